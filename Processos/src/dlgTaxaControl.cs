/*
 * Drives the editor for one fee (ProcessosTaxas) charged on a process: it binds the dlgTaxa form's
 * lookups, date and value fields to the object held in obj. The constructor wires every handler
 * and configures the lookups. CarregaTela fills the screen from the object, and CarregaObjeto
 * copies the screen and the ids given at construction back into it. The three Leave handlers
 * switch the four settlement fields between required and optional as a group. When the form closes
 * after a partial payment by the office, the user is offered a new title for the unpaid
 * difference.
 */
#region

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using BaseForm;
using BlModuloFinanceiro;
using BlModuloFinanceiro.ConfigPesqs;
using blCnhSystem;
using BLBase;
using Dialogos;
using ListaPesquisas;
using MenuBase;
using NorviTro;
using UtilCNHSystem;
using Util;
using System.Windows.Forms;
using IConfiguracaoPesquisa = ListaPesquisas.IConfiguracaoPesquisa;

#endregion

namespace Processos
{
    /// <summary>
    /// Classe de negócio do editor de taxas do processo.
    /// </summary>
    public class dlgTaxaControl : dlgControlMaster
    {
        #region Atributos

        /// <summary>
        /// The dlgTaxa form passed to the constructor, set once there and read by every handler and
        /// override.
        /// </summary>
        private dlgTaxa frmEsp;

        /// <summary>
        /// These four ids are fixed at construction and written into the object by CarregaObjeto,
        /// replacing whatever values it carried.
        /// </summary>
        private int _IdUsuario;
        private int _IdClientes;
        private int _IdProcesso;
        private int _IdOperador;
        /// <summary>
        /// External handler forwarded when the LADV button is clicked; it may be null, and the
        /// click is then ignored.
        /// </summary>
        private EventHandler bntLadvClicl;

        #endregion

        /// <summary>
        /// Id do Usuário do processo atual.
        /// </summary>
        public int IdUsuarios
        {
            get { return _IdUsuario; }
            set { _IdUsuario = value; }
        }

        /// <summary>
        /// Id do cliente do processo atual.
        /// </summary>
        public int IdClientes
        {
            get { return _IdClientes; }
            set { _IdClientes = value; }
        }

        /// <summary>
        /// Id do processo.
        /// </summary>
        public int IdProcesso
        {
            get { return _IdProcesso; }
            set { _IdProcesso = value; }
        }

        /// <summary>
        /// Id do operador.
        /// </summary>
        public int IdOperador
        {
            get { return _IdOperador; }
            set { _IdOperador = value; }
        }

        /// <summary>
        /// Has no backing field: it reads and writes the Enabled flag of the fee lookup directly,
        /// so it decides whether the user can change which fee item is charged.
        /// </summary>
        public bool AlteraTaxa
        {
            get { return frmEsp.ldrTaxa.Enabled; }
            set { frmEsp.ldrTaxa.Enabled = value; }
        }

        /// <summary>
        /// Lista de taxas.
        /// </summary>
        public List<ProcessosTaxas> lstTaxas { get; set; }

        #region Construtores

        /// <summary>
        /// Construtor de classe.
        /// </summary>
        /// <param name="NomeEntidade">Nome da entidade</param>
        /// <param name="obj">Objeto</param>
        /// <param name="Control">Classe de negocio</param>
        /// <param name="Acao">Ação atual do form.</param>
        /// <param name="BackColor">Cor do background.</param>
        /// <param name="frm">Editor.</param>
        /// <param name="IdUsuario">Id do usuário.</param>
        /// <param name="IdClientes">Id do cliente atual.</param>
        /// <param name="IdProcessos">Id do processo.</param>
        /// <param name="idOperador">Id do operador..</param>
        public dlgTaxaControl(string NomeEntidade, busMaster obj, ControlMaster Control, string Acao, Color BackColor, dlgBase frm, int IdUsuario, int IdClientes, int IdProcessos, int idOperador, EventHandler bntLadvClicl)
            : base(NomeEntidade, obj, Control, Acao, BackColor, frm)
        {
            // Throws InvalidCastException if frm is not a dlgTaxa, so this controller only works
            // with that form.
            frmEsp = (dlgTaxa)frm;

            _IdUsuario = IdUsuario;
            _IdClientes = IdClientes;
            _IdProcesso = IdProcessos;
            _IdOperador = idOperador;

            frmEsp.mskValorPago.ValueChanged += mskValorPago_txtValidated;

            // The fee lookup is limited to the item type whose id is stored as text under the
            // "ID_TIPO_ITENS_TAXA" parameter. That parameter is read for the logged-in system
            // user, not for the IdUsuario argument.
            frmEsp.ldrTaxa.ConfigPesquisa =
                new ConfigPesqItem(
                    Util.Util.ParseInt(new ParametrosControl().GetByChave("ID_TIPO_ITENS_TAXA", MenuBase.VariaveisSistema.IdUsuarios).Valor));
            // The local lookup gets the user id before its search configuration is assigned.
            frmEsp.ldrLocalBaixa.setIdUsuario(IdUsuario);
            frmEsp.ldrLocalBaixa.ConfigPesquisa = new ConfigPesqLocaisBaixa();
            frmEsp.ldrFornecedor.ConfigPesquisa = new ConfigPesqAgentes('T',true);
            // Choosing another fee item refreshes the displayed fee value through
            // ldrTaxa_ObjChanged.
            frmEsp.ldrTaxa.ObjChanged += ldrTaxa_ObjChanged;
            frmEsp.mskDtEntrega.Leave += mskDtEntrega_Leave;
            frmEsp.btnConcluir.PreviewClick += btnConcluir_PreviewClick;
            lstTaxas = new List<ProcessosTaxas>();
            frmEsp.ldrLocalBaixa.Leave += ldrLocalBaixa_Leave;
            frmEsp.mskValorPago.Leave += mskValorPago_Leave;
            frmEsp.chkPagaPeloCliente.CheckedChanged += chkPagaPeloCliente_CheckedChanged;
            // The difference-title prompt runs on every close of the form, whatever button or
            // result closed it.
            frmEsp.FormClosing += FrmEspOnFormClosing;
            frmEsp.btnEmitirLadv.Click += btnEmitirLADV_Click;
            this.bntLadvClicl = bntLadvClicl;
            // The title number is filled on Load, after the form exists and obj is already
            // assigned.
            frmEsp.Load += FrmEsp_Load;
            
        }

        /// <summary>
        /// Finds the titles whose origin is this fee record under origin key "PRT" and shows the
        /// first one's number. If there is none, txtTitulo keeps its current text.
        /// </summary>
        private void FrmEsp_Load(object sender, EventArgs e)
        {
            var lista =new TitulosControl().GetByIdOrigemChave(
                   ((ProcessosTaxas) obj).IDProcessosTaxas, "PRT");

            // The count check guarantees FirstOrDefault returns an element, so reading Numero
            // cannot hit null.
            if (lista.Count() > 0)
            {
                frmEsp.txtTitulo.Text = lista.FirstOrDefault().Numero;
            }

                
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Passes this controller as sender, not the button, so the external handler gets access to
        /// the controller and its ids.
        /// </summary>
        private void btnEmitirLADV_Click(object sender, EventArgs e)
        {
            if (bntLadvClicl != null)
                bntLadvClicl(this,e);
        }

        /// <summary>
        /// Offers a new title only when the client did not pay, something was paid, and the paid
        /// value is below the fee value in txtValorTaxa. For example, a fee of 150.00 with 100.00
        /// paid shows a difference of 50.00, and answering Yes writes a title for 50.00.
        /// txtValorTaxa must hold a number that parses in the current culture; CarregaTela and
        /// ldrTaxa_ObjChanged write it with two decimals in that same culture. The close is never
        /// cancelled here.
        /// </summary>
        private void FrmEspOnFormClosing(object sender, FormClosingEventArgs formClosingEventArgs)
        {
            // If the user answers Yes, TituloIntegracao must be set, because the new title copies
            // most of its fields from it.
            ProcessosTaxas processosTaxas = (ProcessosTaxas) obj;
            if (!frmEsp.chkPagaPeloCliente.Checked && frmEsp.mskValorPago.Valor > 0 &&
                frmEsp.mskValorPago.Valor < double.Parse(frmEsp.txtValorTaxa.Text))
            {
                if (DialogosCl.Show(
                    string.Format(
                        "O valor deste documento é de {0}.\r\nFoi realizada a baixa no valor de {1}.\r\nExiste uma diferença de {2}.\r\nDeseja gerar um novo título com essa diferença?",
                        string.Format("{0:c}", double.Parse(frmEsp.txtValorTaxa.Text)),
                        string.Format("{0:c}", frmEsp.mskValorPago.Valor),
                        string.Format("{0:c}", double.Parse(frmEsp.txtValorTaxa.Text) - frmEsp.mskValorPago.Valor)),
                    "Atenção", frmEsp.BackColor, TpDialogo.YesNo, frmEsp) == DialogResult.Yes)
                {
                    Titulos titulos = null;
                    TitulosControl tituloControl = new TitulosControl();
                    // Most fields are copied from the integration title, with these exceptions:
                    // the id is 0 and the number comes from GetProxNum(0). The three user and
                    // operator ids come from the logged-in system user. The document value is the
                    // unpaid difference, the status is 'A', and the history cites the original
                    // number and today's date.
                    titulos = new Titulos
                    {
                        IDTitulos = 0,
                        Numero = tituloControl.GetProxNum(0),
                        Tipo = processosTaxas.TituloIntegracao.Tipo,
                        DataEmissao = processosTaxas.TituloIntegracao.DataEmissao,
                        DataVencimento = processosTaxas.TituloIntegracao.DataVencimento,
                        IDAgentes = processosTaxas.TituloIntegracao.IDAgentes,
                        Serie = processosTaxas.TituloIntegracao.Serie,
                        IDUsuarios = MenuBase.VariaveisSistema.IdUsuarios,
                        IDCentroCusto = processosTaxas.TituloIntegracao.IDCentroCusto,
                        IDContas = processosTaxas.TituloIntegracao.IDContas,
                        PermiteSalvar = processosTaxas.TituloIntegracao.PermiteSalvar,
                        IdFormasPagamento = processosTaxas.TituloIntegracao.IdFormasPagamento,
                        NomeRelacionado = processosTaxas.TituloIntegracao.NomeRelacionado,
                        IDOperadores_inclusao = MenuBase.VariaveisSistema.IdUsuarios,
                        Data_hora_inclusao = DateTime.Now,
                        Parcela = processosTaxas.TituloIntegracao.Parcela,
                        ValorDocumento = double.Parse(frmEsp.txtValorTaxa.Text) - frmEsp.mskValorPago.Valor,
                        Situacao = 'A',
                        NovaDataVencimento = processosTaxas.TituloIntegracao.NovaDataVencimento,
                        ValorCustoBancario = processosTaxas.TituloIntegracao.ValorCustoBancario,
                        IdOperadoresAtual = MenuBase.VariaveisSistema.IdUsuarios,
                        ChaveOrigem = processosTaxas.TituloIntegracao.ChaveOrigem,
                        PercentualJuros = processosTaxas.TituloIntegracao.PercentualJuros,
                        IdOrigem = processosTaxas.TituloIntegracao.IdOrigem,
                        Prorrogado = processosTaxas.TituloIntegracao.Prorrogado,
                        Imprimir = processosTaxas.TituloIntegracao.Imprimir,
                        ValorJurosPago = processosTaxas.TituloIntegracao.ValorJurosPago,
                        ValorMultaPago = processosTaxas.TituloIntegracao.ValorMultaPago,
                        Historico = string.Format("Título referente a diferença do documento {0}.\r\nGerado em {1}.",
                                               processosTaxas.TituloIntegracao.Numero, DateTime.Now.ToShortDateString()),

                    };
                    // The new title is written before its number is shown, so the confirmation
                    // reports the number that write received.
                    tituloControl.write(titulos);
                    DialogosCl.Show(
                           string.Format("Novo título gerado. Número:{0}.", titulos.Numero),
                           "Confirmação", frmEsp.BackColor, TpDialogo.Show, frmEsp);
                }
            }
        }

        /// <summary>
        /// Shows the eight settlement controls only when the client does not pay. On checking, it
        /// zeroes the paid value and clears the local, date and supplier, so CarregaObjeto then
        /// saves empty settlement data.
        /// </summary>
        private void chkPagaPeloCliente_CheckedChanged(object sender, EventArgs eventArgs)
        {
            frmEsp.lblFornecedor.Visible = frmEsp.mskDtEntrega.Visible = frmEsp.ldrLocalBaixa.Visible = frmEsp.lblDataPagamento.Visible =
                frmEsp.mskValorPago.Visible = frmEsp.lblValorPago.Visible = frmEsp.lblLocalBaixa.Visible =
                    frmEsp.ldrFornecedor.Visible = !frmEsp.chkPagaPeloCliente.Checked;
            if(frmEsp.chkPagaPeloCliente.Checked)
            {
                frmEsp.mskValorPago.Valor = 0;
                frmEsp.ldrLocalBaixa.Clear();
                frmEsp.mskDtEntrega.Text = string.Empty;
                frmEsp.ldrFornecedor.Clear();
            }
        }

        /// <summary>
        /// Makes all four settlement fields required if any part of a settlement is present: a paid
        /// value above zero, a selected local, or a date that parses strictly between MinValue and
        /// MaxValue. &amp;&amp; binds tighter than ||, so the two date comparisons form one term.
        /// For example, with 0 paid, no local and a blank date, all four fields become optional.
        /// </summary>
        private void mskValorPago_Leave(object sender, EventArgs e)
        {
            if (frmEsp.mskValorPago.Valor > 0 || frmEsp.ldrLocalBaixa.Codigo > 0 || 
                Util.Util.ParseDateTime(frmEsp.mskDtEntrega.Text) > DateTime.MinValue && Util.Util.ParseDateTime(frmEsp.mskDtEntrega.Text) < DateTime.MaxValue)
            {
                frmEsp.mskDtEntrega.Obrigatorio = true;
                frmEsp.ldrLocalBaixa.Obrigatorio = true;
                frmEsp.mskValorPago.Obrigatorio = true;
                frmEsp.ldrFornecedor.Obrigatorio = true;
            }
            else
            {
              
                frmEsp.mskDtEntrega.Obrigatorio = false;
                frmEsp.ldrLocalBaixa.Obrigatorio = false;
                frmEsp.mskValorPago.Obrigatorio = false;
                frmEsp.ldrFornecedor.Obrigatorio = false;
            }
               
        }
        /// <summary>
        /// Applies the same rule as mskValorPago_Leave, with only the operands in a different
        /// order.
        /// </summary>
        private void ldrLocalBaixa_Leave(object sender, EventArgs e)
        {
            if (frmEsp.ldrLocalBaixa.Codigo > 0 || frmEsp.mskValorPago.Valor > 0 ||
                Util.Util.ParseDateTime(frmEsp.mskDtEntrega.Text) > DateTime.MinValue && Util.Util.ParseDateTime(frmEsp.mskDtEntrega.Text) < DateTime.MaxValue)
            {
                frmEsp.mskDtEntrega.Obrigatorio = true;
                frmEsp.ldrLocalBaixa.Obrigatorio = true;
                frmEsp.mskValorPago.Obrigatorio = true;
                frmEsp.ldrFornecedor.Obrigatorio = true;
            }
            else
            {
                
                frmEsp.mskDtEntrega.Obrigatorio = false;
                frmEsp.ldrLocalBaixa.Obrigatorio = false;
                frmEsp.mskValorPago.Obrigatorio = false;
                frmEsp.ldrFornecedor.Obrigatorio = false;
            }
        }

        /// <summary>
        /// Unlike the other two Leave handlers, this one ignores the selected local. Leaving the
        /// date with only a local chosen, no date and 0 paid therefore makes all four fields
        /// optional again.
        /// </summary>
        private void mskDtEntrega_Leave(object sender, EventArgs e)
        {
            if (Util.Util.ParseDateTime(frmEsp.mskDtEntrega.Text) > DateTime.MinValue && Util.Util.ParseDateTime(frmEsp.mskDtEntrega.Text) < DateTime.MaxValue ||
                frmEsp.mskValorPago.Valor > 0)
            {
                frmEsp.mskDtEntrega.Obrigatorio = true;
                frmEsp.ldrLocalBaixa.Obrigatorio = true;
                frmEsp.mskValorPago.Obrigatorio = true;
                frmEsp.ldrFornecedor.Obrigatorio = true;
            }
            else
            {
                frmEsp.mskDtEntrega.Obrigatorio = false;
                frmEsp.ldrLocalBaixa.Obrigatorio = false;
                frmEsp.mskValorPago.Obrigatorio = false;
                frmEsp.ldrFornecedor.Obrigatorio = false;
            }
        }

        /// <summary>
        /// Looks up the newly selected item by its code and shows its list value with two decimals
        /// as the fee value. That value is the base for the difference check on closing.
        /// </summary>
        private void ldrTaxa_ObjChanged(object sender, EventArgs e)
        {
            frmEsp.txtValorTaxa.Text = string.Format("{0:0.00}", ((Item) new ItemControl().getById(frmEsp.ldrTaxa.Codigo)).Valor);
        }

        private void btnConcluir_PreviewClick(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        private void mskValorPago_txtValidated(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Copies the screen into the bound fee object before it is saved. Valor receives the
        /// amount actually paid, not the item's list value.
        /// </summary>
        protected override void CarregaObjeto()
        {
            ProcessosTaxas taxas = ((ProcessosTaxas)obj);
            taxas.DataPagamento = Util.Util.ParseDateTime(frmEsp.mskDtEntrega.Text);
            taxas.Numero = frmEsp.txtNumeroTaxa.Text;
            taxas.IDUsuarios = _IdUsuario;
            taxas.IDClientes = _IdClientes;
            taxas.IDProcessos = _IdProcesso;
            taxas.Valor = frmEsp.mskValorPago.Valor;
            taxas.IDOperadoresPagamento = _IdOperador;
            // Keeps the original inclusion timestamp on edits; only an object still at MinValue,
            // meaning never stamped, gets the current time.
            taxas.DataHoraInclusao = taxas.DataHoraInclusao != DateTime.MinValue ? taxas.DataHoraInclusao : DateTime.Now;
            taxas.IDItens = frmEsp.ldrTaxa.Codigo;
            taxas.IdLocalBaixa = frmEsp.ldrLocalBaixa.Codigo;
            taxas.PagoPeloCliente = frmEsp.chkPagaPeloCliente.Checked;
            taxas.IDAgentes = frmEsp.ldrFornecedor.Codigo;

           
        }

        protected override void CarregaTela()
        {
            ProcessosTaxas processosTaxas = ((ProcessosTaxas)obj);
            // A MinValue payment date is shown blank; any other date is shown as dd/MM/yyyy.
            frmEsp.mskDtEntrega.Text = processosTaxas.DataPagamento == DateTime.MinValue ?
                                        string.Empty : processosTaxas.DataPagamento.ToString("dd/MM/yyyy");
            frmEsp.txtNumeroTaxa.Text = processosTaxas.Numero;
            // The item is loaded by IDItens, and its list value fills both the fee value and, when
            // needed, the paid value.
            var taxa = (Item)new ItemControl().getById(processosTaxas.IDItens);
            // A stored value of 0 pre-fills the paid field with the item's list value. For
            // example, stored 0 and item 80.00 shows 80.00, while stored 60.00 shows 60.00.
            frmEsp.mskValorPago.Valor = processosTaxas.Valor == 0 ? taxa.Valor : processosTaxas.Valor;
            frmEsp.ldrTaxa.SetaValor(taxa);
            frmEsp.txtValorTaxa.Text = string.Format("{0:0.00}", taxa.Valor);
            frmEsp.ldrLocalBaixa.SetaValor((LocaisBaixa)new LocaisBaixaControl().getById(processosTaxas.IdLocalBaixa));
            // The supplier shown is the fee's own agent if one is set, otherwise the item's
            // default supplier. If neither is set, the lookup is left untouched.
            if (processosTaxas.IDAgentes > 0)
                frmEsp.ldrFornecedor.SetaValor((Agentes)new AgentesControl().getById(processosTaxas.IDAgentes));
            else if (taxa.IdFornecedor > 0)
                frmEsp.ldrFornecedor.SetaValor((Agentes)new AgentesControl().getById(taxa.IdFornecedor));
            // Setting Checked last raises chkPagaPeloCliente_CheckedChanged, which hides the
            // settlement fields and clears them, the supplier too, when the client pays.
            frmEsp.chkPagaPeloCliente.Checked = processosTaxas.PagoPeloCliente;
        }

        /// <summary>
        /// The payment date field gets focus first, since it is the field that starts a settlement.
        /// </summary>
        protected override void FocusPrimeiroCampoEditor()
        {
            frmEsp.mskDtEntrega.Focus();
        }

        #endregion
    }
}
