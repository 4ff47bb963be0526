/*
 * Runs the registration screen for payment conditions. The form builds its controller in
 * SetCadControl, and the controller wires the installment editor's events and copies fields
 * between the screen and a CondicoesPagamento object. The installments live in
 * bsGridParcela.DataSource as a List<ParcelaCondicoesPagamento>, which add, remove, renumber,
 * count and CarregaObjeto all cast to that type; clear and CarregaTela are what assign it. Adding
 * or removing an installment sets _AlteracaoEspecial to true, and CarregaTela and clear reset it
 * to false.
 */
using System.Collections.Generic;
using NorviTro;
using BaseForm;
using System.Linq;
using System.Windows.Forms;
using System;
using BlModuloFinanceiro;
using System.Security.Principal;
using Util.Annotations;
using Util;
using System.Data;
using BLBase;

namespace CondicoesPagto
{
    /// <summary>
    /// Classe de cadastro de Condições de pagamento
    /// </summary>
    [ExtendedProperties("CNDCSP")]
    public partial class frmCondicoesPagto : frmCadastroBaseNew
    {
       
        #region Construtor

        /// <summary>
        /// Construtor
        /// </summary>
        public frmCondicoesPagto()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Grid columns are keyed by the property names "descricao" and "parcelas", the report
        /// reuses them at widths 80 and 20, and 7 is passed as the controller's records-per-page
        /// argument.
        /// </summary>
        protected override void SetCadControl()
        {

            BLBase.CamposDataGrid[] CamposGrid = new BLBase.CamposDataGrid[2];
            CamposGrid[0] = new BLBase.CamposDataGrid("Descrição", "descricao", "string");
            CamposGrid[1] = new BLBase.CamposDataGrid("Qtd. de parcelas", "parcelas", "int");
            List<CamposRelatorio> CamposRel = new List<CamposRelatorio>();
            CamposRel.Add(new CamposRelatorio(CamposGrid[0], 80));
            CamposRel.Add(new CamposRelatorio(CamposGrid[1], 20));
            string RelNome = "Relatório de condições de pagamento";
            this.ControlerForm = new frmCondicoesPagtoControl(this, new CondicoesPagamento(), new CondicoesPagamentoControl(), 7, CamposGrid, TiposCompQuery.Equal_FN, string.Empty, "Condições de pagamento", CamposRel, RelNome);

           
        }

        /// <summary>
        /// The designer attaches this empty handler to btnAddParcela.Click; adding an installment
        /// is done by the controller's btnAddParcela_Click, which subscribes to the same event.
        /// </summary>
        private void btnNovoContato_Click(object sender, EventArgs e)
        {
        
        }



        #endregion
    }

    /// <summary>
    /// Controlador de tela de cadastro de condições de pagamento
    /// </summary>
    public class frmCondicoesPagtoControl : CadControlMaster
    {
        #region Variáveis

        /// <summary>
        /// The form cast to its concrete type, so the controller can reach its internal controls.
        /// </summary>
        private frmCondicoesPagto frmEsp;

        #endregion

        #region Construtor

        public frmCondicoesPagtoControl(frmCadastroBaseNew frm, busMaster obj, BLBase.ControlMaster objControl, int RegistrosPorPagina, BLBase.CamposDataGrid[] CamposGrid, BLBase.TiposCompQuery tpQueryAdicional, string FieldInativacao, string nomeEntidade, List<CamposRelatorio> CamposRel, string NomeRelatorio) : base(frm, obj, objControl, RegistrosPorPagina, CamposGrid, tpQueryAdicional, FieldInativacao, nomeEntidade, CamposRel, NomeRelatorio)
        {
            // Throws InvalidCastException if the controller is built for a form of another type.
            frmEsp = (frmCondicoesPagto) frm;

            frmEsp.btnAddParcela.Click += new EventHandler(btnAddParcela_Click);
            frmEsp.btnRemoverParcela.Click += new EventHandler(btnRemoverParcela_Click);
            frmEsp.bsGridParcela.CurrentChanged += new EventHandler(bsGridParcela_CurrentChanged);
            frmEsp.mskDiasParaPagamento.txtChanged += new EventHandler(mskDiasParaPagamento_TextChanged);
            // txtKeyDown hands over plain EventArgs, so this lambda casts them to KeyEventArgs and
            // depends on the control raising key event args.
            frmEsp.mskDiasParaPagamento.txtKeyDown += delegate (object s, EventArgs e) { mskDiasParaPagamento_KeyDown(s, (KeyEventArgs)e); };
            frmEsp.mskDiasParaPagamento.Enter += new EventHandler(mskDiasParaPagamento_Enter);
            frmEsp.chkPadrao.CheckedChanged += new EventHandler(chkPadrao_CheckedChanged);

            frmEsp.mskDiasParaPagamento.Text = "";
            // The field is cleared first, so the add button starts disabled until a value is
            // typed.
            frmEsp.btnAddParcela.Enabled = frmEsp.mskDiasParaPagamento.Text != String.Empty;
            frmEsp.btnSalvar.Click += new EventHandler(btnSalvar_Click);
        }

        private void btnSalvar_Click(object sender, EventArgs e)
        {
           
        }

        private void chkPadrao_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void mskDiasParaPagamento_Enter(object sender, EventArgs e)
        {
            // Puts the caret at the start of the mask, so typed digits fill it from the first
            // position.
            SendKeys.Send("{HOME}");
        }

        private void mskDiasParaPagamento_KeyDown(object sender, KeyEventArgs e)
        {
            // Return in the days field works like the add button, but only while that button is
            // enabled, meaning the field holds text.
            if (e.KeyCode == Keys.Return)
            {
                if (this.frmEsp.btnAddParcela.Enabled)
                {
                    this.btnAddParcela_Click(sender, e);
                }
            }
        }

        #endregion

        #region Eventos da parcela

        private void mskDiasParaPagamento_TextChanged(object sender, EventArgs e)
        {
            this.frmEsp.btnAddParcela.Enabled = this.frmEsp.mskDiasParaPagamento.Text != String.Empty;
        }

        private void bsGridParcela_CurrentChanged(object sender, EventArgs e)
        {
            // Remove is offered only when the grid has a current row for btnRemoverParcela_Click
            // to take out.
            this.frmEsp.btnRemoverParcela.Enabled = this.frmEsp.bsGridParcela.Current != null;
        }

        private void AtualizaQtdParcela()
        {
            // Reads the count from the bound list; a null DataSource makes this throw
            // NullReferenceException.
            frmEsp.txtQtdTotalParcelas.Text = ((List<ParcelaCondicoesPagamento>)frmEsp.bsGridParcela.DataSource).Count.ToString();
        }

        private void btnRemoverParcela_Click(object sender, EventArgs e)
        {
            // Order matters here: AcertaNumeroParcelas binds a new list, and AtualizaQtdParcela
            // must count that new list.
            frmEsp.bsGridParcela.Remove(frmEsp.bsGridParcela.Current);
            this.AcertaNumeroParcelas();
            this.AtualizaQtdParcela();
            this._AlteracaoEspecial = true;
        }

        private void btnAddParcela_Click(object sender, EventArgs e)
        {
            ((List<ParcelaCondicoesPagamento>)frmEsp.bsGridParcela.DataSource).Add(new ParcelaCondicoesPagamento { QuantidadeDias = Util.Util.ParseInt(frmEsp.mskDiasParaPagamento.Text) });
            // The new installment went straight into the underlying List, which raises no change
            // notice. Renumbering binds a fresh list, so the grid shows the added row.
            this.AcertaNumeroParcelas();
            frmEsp.mskDiasParaPagamento.Text = String.Empty;
            this.AtualizaQtdParcela();
            frmEsp.mskDiasParaPagamento.Focus();
            SendKeys.Send("{HOME}");
            this._AlteracaoEspecial = true;
        }

        /// <summary>
        /// Sorts the installments by QuantidadeDias ascending, numbers them from 1, and binds the
        /// sorted list. OrderBy is stable, so equal day counts keep their order. For example, days
        /// 30, 10 and 20 are numbered 10→1, 20→2 and 30→3.
        /// </summary>
        public void AcertaNumeroParcelas()
        {
            List<ParcelaCondicoesPagamento> lstParcelaQueEstaNoGrid = new List<ParcelaCondicoesPagamento>();
            // Only the list is copied; the installment objects are shared, so setting
            // NumeroParcela changes the same instances.
            lstParcelaQueEstaNoGrid.AddRange((List<ParcelaCondicoesPagamento>)frmEsp.bsGridParcela.DataSource);

            List<ParcelaCondicoesPagamento> lstParcelasOrdenadas = new List<ParcelaCondicoesPagamento>();
            lstParcelasOrdenadas.AddRange(lstParcelaQueEstaNoGrid.OrderBy(p => p.QuantidadeDias));

            //acerta a numeração
            int numeroDaParcela = 1;
            foreach (ParcelaCondicoesPagamento parcela in lstParcelasOrdenadas)
            {
                parcela.NumeroParcela = numeroDaParcela;
                numeroDaParcela++;
            }

            frmEsp.bsGridParcela.DataSource = lstParcelasOrdenadas;
        }

        #endregion

        #region CarregaObjeto

        /// <summary>
        /// Carrega o objeto com os dados da tela.
        /// </summary>
        protected override void CarregaObjeto()
        {
            // Keeps the current record's primary key, so saving refers to the same record.
            int PK = obj.GetPK();
            CondicoesPagamento cndPagto = new CondicoesPagamento();
            cndPagto.IDCondicoesPagamento = PK;
            cndPagto.Descricao = this.frmEsp.txtDescricao.Text;
            // Taken from the read-only count box, which AtualizaQtdParcela and CarregaTela keep in
            // step with the grid.
            cndPagto.Parcelas = Util.Util.ParseInt(frmEsp.txtQtdTotalParcelas.Text);
            // Stored as the text "S" or "N"; CarregaTela checks the box only for exactly "S".
            cndPagto.Padrao = this.frmEsp.chkPadrao.Checked ? "S" : "N";
            // Assigns the same list instance that is bound to the grid, not a copy.
            cndPagto.lstParcelas= (List<ParcelaCondicoesPagamento>)this.frmEsp.bsGridParcela.DataSource;
            CondicoesPagamentoControl contrCond = new CondicoesPagamentoControl();

            // obj keeps its identity and takes its values from cndPagto.
            obj.FromOther(cndPagto);
        }

        #endregion

        #region CarregaTela

        /// <summary>
        /// Carrega os dados do objeto na tela.
        /// </summary>
        protected override void CarregaTela()
        {
            CondicoesPagamento condp = (CondicoesPagamento)obj;

            frmEsp.txtDescricao.Text = condp.Descricao;
            frmEsp.txtQtdTotalParcelas.Text = condp.Parcelas.ToString();
            frmEsp.bsGridParcela.DataSource = condp.lstParcelas;
            frmEsp.chkPadrao.Checked = condp.Padrao == "S" ? true : false;
           
            // Loading a record leaves no pending installment change.
            this._AlteracaoEspecial = false;
        }
        
        #endregion

        #region Eventos especiais

        /// <summary>
        /// Focus no primeiro campo do editor.
        /// </summary>
        protected override void FocusPrimeiroCampoEditor()
        {
            frmEsp.txtDescricao.Focus();
        }

        protected override void TrataObjetoZerado(busMaster objZerado)
        {
        }

        private void AdicionaParcela()
        {
        }

        #endregion

        /// <summary>
        /// Limpa os campos da tela
        /// </summary>
        /// <param name="LimpaCombos">Booleano que determina se os combos serão limpados</param>
        /// <param name="LimpaPictureBox">Booleano que determina se o campo de foto será limpado</param>
        protected override void clear(bool LimpaCombos, bool LimpaPictureBox)
        {
            base.clear(LimpaCombos, LimpaPictureBox);

            // Runs after the base clear and binds an empty list, so later add and count casts find
            // a list and the grid starts empty.
            this.frmEsp.bsGridParcela.DataSource = new List<ParcelaCondicoesPagamento>();

            // A cleared screen has no installment changes pending.
            this._AlteracaoEspecial = false;
        }
    }
}
