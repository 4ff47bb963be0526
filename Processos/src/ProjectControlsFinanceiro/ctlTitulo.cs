/*
 * Turns a ctlTitData into the bills of a sale and shows them in a grid. Setting objDados loads the
 * term and method combos, copies the discount and down payment into the money fields and calls
 * GeraTitulos, which rebuilds lstTit and rebinds the grid. When the user edits the header,
 * CabecalhoAlterado writes the combos and fields back into that same ctlTitData and regenerates
 * the bills. The _atualizando flag is shared by both paths so that values written by code do not
 * re-enter CabecalhoAlterado. Bills with a key above zero are carried through every rebuild, and
 * only unsaved bills are replaced.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BaseForm;
using BlModuloFinanceiro;
using blCnhSystem;
using MenuBase;
using NorviTro;
using ProjectControlsCnhSystem;

namespace ProjectControlsFinanceiro
{
    /// <summary>
    /// What the bills of a sale are built from: payment term and method, total, discount, down
    /// payment, interest and the ids each bill carries (client agent, cost centre, account).
    /// </summary>
    public class ctlTitData
    {
        public CondicoesPagamento condPag { get; set; }
        public FormasPagamento FrmPag { get; set; }
        public int IdAgentes { get; set; }
        public int IdCentroCusto { get; set; }
        public int IdConta { get; set; }
        public int IdLocalBaixa { get; set; }
        /// <summary>
        /// GeraTitulos passes this to ValorPresenteSimples together with the instalment count, and
        /// NovoTitulo copies it into PercentualJuros on each bill.
        /// </summary>
        public double JurosMes { get; set; }
        /// <summary>
        /// The amount before any discount. CabecalhoAlterado also uses it as the base of the
        /// maximum discount.
        /// </summary>
        public double ValorTotal { get; set; }
        /// <summary>"R" an amount, "P" a percentage, anything else no discount.</summary>
        public string TipoDesconto { get; set; }
        /// <summary>
        /// Read as an amount or a percentage according to TipoDesconto. CabecalhoAlterado writes it
        /// back as an amount only.
        /// </summary>
        public double Desconto { get; set; }
        /// <summary>
        /// A value of zero or less turns the discount cap in CabecalhoAlterado off.
        /// </summary>
        public double PorcentagemMaximaDesconto { get; set; }
        public bool IsAdministrador { get; set; }
        /// <summary>
        /// GeraTitulos uses it only when the term has more than one instalment and the first
        /// instalment has zero days. Otherwise it is ignored.
        /// </summary>
        public double Entrada { get; set; }
        /// <summary>ChaveOrigem of the bills ("prc" for a process).</summary>
        public string Chave { get; set; }
        /// <summary>
        /// Passed as is to CalculaParcelas when the due dates are worked out.
        /// </summary>
        public List<DateTime> Feriados { get; set; }
        public frmBase frmPai { get; set; }
        /// <summary>'R' receivable, 'P' payable.</summary>
        public char TpTitulo { get; set; }

        public ctlTitData()
        {
            // The payment term and method start as empty objects rather than null, because
            // GeraTitulos, NovoTitulo and CabecalhoAlterado use them without checking for null.
            condPag = new CondicoesPagamento();
            FrmPag = new FormasPagamento();
            TipoDesconto = "";
            Feriados = new List<DateTime>();
            TpTitulo = 'R';
        }
    }

    /// <summary>
    /// The bills of a sale: a header with the payment term, payment method, discount and down
    /// payment, and the list of bills built from them (GeraTitulos), one per instalment of the term.
    /// </summary>
    public class ctlTitulo : UserControl
    {
        private readonly Panel pnlHeader = new Panel();
        internal readonly CRIARComboBox cmbCondPag = new CRIARComboBox();
        internal readonly CRIARComboBox cmbFrmPag = new CRIARComboBox();
        private readonly MonetaryTextBox mskDesconto = new MonetaryTextBox();
        private readonly MonetaryTextBox mskEntrada = new MonetaryTextBox();
        internal readonly DataGridView dgvTitulos = new DataGridView();
        public readonly Button btnImprimirBoleto = new Button();
        /// <summary>
        /// Holds the caller's object by reference, so every change CabecalhoAlterado and
        /// GeraTitulos make to it can be seen by the caller.
        /// </summary>
        private ctlTitData _objDados;
        /// <summary>
        /// Starts empty so that the filters in GeraTitulos and CabecalhoAlterado never run on null.
        /// The lstTit setter keeps that rule when it is given null.
        /// </summary>
        private List<Titulos> _lstTit = new List<Titulos>();
        /// <summary>
        /// Set to true while code fills the header, so that selection events raised by those writes
        /// do not run CabecalhoAlterado.
        /// </summary>
        private bool _atualizando;

        public ctlTitulo()
        {
            Label lblCond = new Label { Text = "Condição:", AutoSize = true, Location = new Point(3, 7) };
            cmbCondPag.Location = new Point(62, 3);
            cmbCondPag.Size = new Size(170, 22);
            Label lblForma = new Label { Text = "Forma:", AutoSize = true, Location = new Point(240, 7) };
            cmbFrmPag.Location = new Point(285, 3);
            cmbFrmPag.Size = new Size(150, 22);
            Label lblDesc = new Label { Text = "Desconto:", AutoSize = true, Location = new Point(443, 7) };
            mskDesconto.Location = new Point(503, 3);
            mskDesconto.Size = new Size(70, 22);
            mskDesconto.Obrigatorio = false;
            Label lblEnt = new Label { Text = "Entrada:", AutoSize = true, Location = new Point(580, 7) };
            mskEntrada.Location = new Point(633, 3);
            mskEntrada.Size = new Size(70, 22);
            mskEntrada.Obrigatorio = false;
            pnlHeader.Controls.AddRange(new Control[] { lblCond, cmbCondPag, lblForma, cmbFrmPag, lblDesc, mskDesconto, lblEnt, mskEntrada });
            pnlHeader.Dock = DockStyle.Top;
            pnlHeader.Height = 30;

            dgvTitulos.Dock = DockStyle.Fill;
            dgvTitulos.AutoGenerateColumns = false;
            dgvTitulos.AllowUserToAddRows = dgvTitulos.AllowUserToDeleteRows = false;
            dgvTitulos.ReadOnly = true;
            dgvTitulos.RowHeadersVisible = false;
            dgvTitulos.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvTitulos.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvTitulos.Columns.Add(new DataGridViewTextBoxColumn { Name = "clnParcela", HeaderText = "Parcela", DataPropertyName = "Parcela" });
            dgvTitulos.Columns.Add(new DataGridViewTextBoxColumn { Name = "clnVencimento", HeaderText = "Vencimento", DataPropertyName = "DataVencimento", DefaultCellStyle = new DataGridViewCellStyle { Format = "dd/MM/yyyy" } });
            dgvTitulos.Columns.Add(new DataGridViewTextBoxColumn { Name = "clnValor", HeaderText = "Valor", DataPropertyName = "ValorDocumento", DefaultCellStyle = new DataGridViewCellStyle { Format = "c" } });
            dgvTitulos.Columns.Add(new DataGridViewTextBoxColumn { Name = "clnSituacao", HeaderText = "Situação", DataPropertyName = "Situacao" });

            btnImprimirBoleto.Text = "Imprimir boleto";
            btnImprimirBoleto.Dock = DockStyle.Bottom;
            btnImprimirBoleto.Visible = false;

            // The grid is added first and the header last. Docking gives the header and the button
            // their space first, and the Fill grid then takes whatever is left.
            Controls.Add(dgvTitulos);
            Controls.Add(btnImprimirBoleto);
            Controls.Add(pnlHeader);
            Size = new Size(733, 223);

            cmbCondPag.Combo.DisplayMember = "Descricao";
            cmbFrmPag.Combo.DisplayMember = "Descricao";
            // The combos react as soon as the selection changes. The money fields react only on
            // Leave, so the bills are not rebuilt on every keystroke.
            cmbCondPag.Combo.SelectedIndexChanged += delegate { CabecalhoAlterado(); };
            cmbFrmPag.Combo.SelectedIndexChanged += delegate { CabecalhoAlterado(); };
            mskDesconto.Leave += delegate { CabecalhoAlterado(); };
            mskEntrada.Leave += delegate { CabecalhoAlterado(); };
        }

        public double OldValue { get; set; }
        public List<KeyValuePair<string, bool>> PermissoesEspeciaisCustom { get; set; }
        public bool ShowHeader { get { return pnlHeader.Visible; } set { pnlHeader.Visible = value; } }
        /// <summary>Property of the term combo, the name the validation of the sale marks.</summary>
        public string PropertyCmbCondPag { get { return cmbCondPag.Property; } set { cmbCondPag.Property = value; } }
        public string PropertyCmbFrmPag { get { return cmbFrmPag.Property; } set { cmbFrmPag.Property = value; } }

        /// <summary>Setting it shows its term, method, discount and down payment and rebuilds the bills.</summary>
        public ctlTitData objDados
        {
            get { return _objDados; }
            set
            {
                _objDados = value;
                // A null value stores the reference but leaves the combos, the fields and the grid
                // showing what they had before.
                if (value == null)
                    return;
                _atualizando = true;
                // The lists are loaded only once, on the first non-null assignment, and never in
                // the designer.
                if (cmbCondPag.Combo.DataSource == null && !DesignMode)
                {
                    cmbCondPag.Combo.DataSource = new CondicoesPagamentoControl().GetCondicoesPagamento();
                    cmbFrmPag.Combo.DataSource = new FormasPagamentoControl().GetFormasPagamento();
                }
                // Picks the loaded term whose key matches. A key of zero or less matches nothing,
                // so the combo is left with no selection. An unloaded DataSource (designer) is
                // treated as an empty list.
                cmbCondPag.Combo.SelectedItem = ((List<CondicoesPagamento>)cmbCondPag.Combo.DataSource ?? new List<CondicoesPagamento>()).FirstOrDefault(c => c.GetPK() == value.condPag.GetPK() && c.GetPK() > 0);
                cmbFrmPag.Combo.SelectedItem = ((List<FormasPagamento>)cmbFrmPag.Combo.DataSource ?? new List<FormasPagamento>()).FirstOrDefault(f => f.GetPK() == value.FrmPag.GetPK() && f.GetPK() > 0);
                mskDesconto.Valor = value.Desconto;
                mskEntrada.Valor = value.Entrada;
                // The flag is cleared before GeraTitulos. The bills are built once here, not once
                // for each header write.
                _atualizando = false;
                GeraTitulos();
            }
        }

        public List<Titulos> lstTit
        {
            get { return _lstTit; }
            set
            {
                _lstTit = value ?? new List<Titulos>();
                // Cleared first so that the grid rebinds and rereads its rows even when the same
                // list instance is assigned again.
                dgvTitulos.DataSource = null;
                dgvTitulos.DataSource = _lstTit;
            }
        }

        /// <summary>
        /// One bill per instalment of the term over the total less the discount, with the month
        /// interest added, through OperacoesFinanceiras.CalculaParcelas (a down payment on a term
        /// whose first instalment is due at once becomes bill 1; due dates leave holidays and
        /// Sundays). Bills already saved (with a key) are kept as they are.
        /// </summary>
        public void GeraTitulos()
        {
            if (_objDados == null)
                return;
            // Saved bills are kept as they are. If any saved bill remains, no new bill is
            // generated and the grid shows only the saved ones.
            List<Titulos> lst = _lstTit.Where(t => t.GetPK() > 0).ToList();
            List<ParcelaCondicoesPagamento> parcelas = _objDados.condPag.lstParcelas.OrderBy(p => p.NumeroParcela).ToList();
            // An empty term also gives an empty list.
            if (lst.Count == 0 && parcelas.Count > 0)
            {
                // For example, a total of 1000 with TipoDesconto "R" and Desconto 100 gives 900,
                // and that 900 then goes through ValorPresenteSimples with the instalment count
                // and the month interest.
                double valor = _objDados.ValorTotal;
                if (_objDados.TipoDesconto == "R")
                    valor -= _objDados.Desconto;
                else if (_objDados.TipoDesconto == "P")
                    valor = blCnhSystem.OperacoesFinanceiras.CalculaDesconto(valor, _objDados.Desconto);
                valor = blCnhSystem.OperacoesFinanceiras.ValorPresenteSimples(valor, parcelas.Count, _objDados.JurosMes);
                DateTime hoje = BLBase.Functions.GetDataHoraAtual();
                // For example, with Entrada 200 and instalments at 0, 30 and 60 days this is true.
                // With a single instalment, or a first instalment after 0 days, the down payment
                // is dropped.
                bool comEntrada = _objDados.Entrada > 0 && parcelas[0].QuantidadeDias == 0 && parcelas.Count > 1;
                // Writes the sorted instalments back into the caller's term, so that
                // CalculaParcelas receives them in NumeroParcela order.
                _objDados.condPag.lstParcelas = parcelas;
                foreach (Titulos parcela in BlModuloFinanceiro.OperacoesFinanceiras.CalculaParcelas(valor, _objDados.condPag, _objDados.Feriados, false, comEntrada ? _objDados.Entrada : 0))
                {
                    // Only the number, due date and value are taken from each computed bill. All
                    // other fields come from NovoTitulo, and the value is rounded to cents.
                    Titulos tit = NovoTitulo(parcela.Parcela, parcela.DataVencimento, hoje);
                    tit.ValorDocumento = Math.Round(parcela.ValorDocumento, 2);
                    lst.Add(tit);
                }
            }
            // Goes through the setter so that the grid is rebound to the new list.
            lstTit = lst;
        }

        /// <summary>
        /// Each new bill is open ('A') with Gerado and Imprimir set to 'N'. Emission and inclusion
        /// share the same moment (hoje), and the ids are copied from the current _objDados.
        /// </summary>
        private Titulos NovoTitulo(int parcela, DateTime vencimento, DateTime hoje)
        {
            return new Titulos
            {
                Parcela = parcela,
                DataEmissao = hoje,
                DataVencimento = vencimento,
                Tipo = _objDados.TpTitulo,
                IDUsuarios = VariaveisSistema.IdUsuarios,
                IDAgentes = _objDados.IdAgentes,
                IDCentroCusto = _objDados.IdCentroCusto,
                IDContas = _objDados.IdConta,
                IdFormasPagamento = _objDados.FrmPag.GetPK(),
                ChaveOrigem = _objDados.Chave,
                PercentualJuros = _objDados.JurosMes,
                Situacao = 'A',
                Gerado = 'N',
                Imprimir = 'N',
                IDOperadores_inclusao = VariaveisSistema.idOperador,
                Data_hora_inclusao = hoje
            };
        }

        private void CabecalhoAlterado()
        {
            // Ignored while objDados is filling the header, and before any data has been set.
            if (_atualizando || _objDados == null)
                return;
            // No selection is stored as an empty term or method rather than null.
            _objDados.condPag = cmbCondPag.Combo.SelectedItem as CondicoesPagamento ?? new CondicoesPagamento();
            _objDados.FrmPag = cmbFrmPag.Combo.SelectedItem as FormasPagamento ?? new FormasPagamento();
            // Above the parameter's maximum percentage only an administrator may give a discount.
            double maximo = Math.Round(_objDados.ValorTotal * _objDados.PorcentagemMaximaDesconto / 100, 2);
            // For example, a total of 1500 with a maximum of 10% gives 150.00. A typed discount of
            // 200 then raises the warning and the field is set back to 150.00.
            if (!_objDados.IsAdministrador && _objDados.PorcentagemMaximaDesconto > 0 && mskDesconto.Valor > maximo)
            {
                Dialogos.DialogosCl.Show("O desconto máximo permitido é de " + _objDados.PorcentagemMaximaDesconto + "% (" + maximo.ToString("C") + ").", "Atenção", BackColor, Dialogos.TpDialogo.Alerta, FindForm());
                // Flagged for the same reason as in objDados, so that writing the capped value
                // does not re-enter this method.
                _atualizando = true;
                mskDesconto.Valor = maximo;
                _atualizando = false;
            }
            _objDados.Desconto = mskDesconto.Valor;
            // A discount typed in the header is always an amount ("R"). Zero clears the type, so
            // GeraTitulos applies no discount, and a percentage received through objDados is
            // replaced here.
            _objDados.TipoDesconto = mskDesconto.Valor > 0 ? "R" : "";
            _objDados.Entrada = mskEntrada.Valor;
            // A new term or amount replaces the bills not yet saved.
            _lstTit = _lstTit.Where(t => t.GetPK() > 0).ToList();
            GeraTitulos();
        }
    }
}
