/*
 * Shows a read-only listing of a table or view one page at a time in a grid, and exports all of
 * its rows to Excel or PDF. Form1_Load builds the columns from Campos, asks lstBusca for the page
 * count, loads the header logo and company name, and then calls CarregaDtS for page 1. The
 * navigation buttons and the page box only change Pagina and call CarregaDtS again. Campos,
 * NameFields, QtdRegPag and QtdPaginas are shared by the page count, the page queries and GetAll,
 * so they must agree. When the user closes the window it is hidden instead, and showing it again
 * clears the columns and reruns Form1_Load.
 */
using Util;

namespace BaseForm
{
    using NorviTro;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// Paged listing window: builds grid columns from Campos, loads one page at a time through
    /// lstBusca, and exports all rows to Excel or PDF.
    /// </summary>
    public class RelCadastros : Form, IRelCadastros
    {
        /// <summary>
        /// Database column names in Campos order, used as the field list for every page query and
        /// for GetAll. It is null until Form1_Load runs.
        /// </summary>
        private string[] NameFields;
        /// <summary>
        /// Rows per page, set once by the constructor and used for both the page count and the page
        /// queries.
        /// </summary>
        private int QtdRegPag;
        /// <summary>
        /// Total pages from GetQtdPagina. When it is zero, all navigation is disabled and GetAll
        /// asks for 0 × QtdRegPag = 0 rows.
        /// </summary>
        private int QtdPaginas;
        private IContainer components;
        private DataGridView dtgLista;
        private BindingSource bsReport;
        private ToolStrip tsOpcoes;
        private ToolStripSeparator toolStripSeparator1;
        private Panel pnlRelatorio;
        private ToolStripButton tlsFirst;
        private ToolStripButton tlsPrevious;
        private ToolStripTextBox tlstPagina;
        private ToolStripLabel toolStripLabel1;
        private ToolStripLabel toolStripLabel2;
        private ToolStripButton tlsNext;
        private ToolStripButton tlsLast;
        private ToolStripSeparator toolStripSeparator2;
        private Panel panel2;
        private Panel pnlRodape;
        private Label label1;
        private Label lblPag;
        private Label lblData;
        private Panel pnlCabecalho;
        private Label lblCabecalho;
        private ToolStripDropDownButton tlsMExportar;
        private ToolStripMenuItem tlsMExcel;
        private ToolStripMenuItem tlsMPdf;
        private ToolStripLabel tlsTotPag;
        private Panel pnlLogo;
        private Label lblNomeEmpresa;
        private PictureBox pctLogoEmpresa;

        /// <summary>
        /// Filtro stays empty and both ids stay zero, and these are the values passed to every
        /// lstBusca call.
        /// </summary>
        public RelCadastros(string NomeRelatorio, List<CamposRelatorio> campos, Color cor)
        {
            this.InitializeComponent();
            this.NomeRelatorio = NomeRelatorio;
            this.Campos = campos;
            this.Table = string.Empty;
            this.IxColunaInicial = 0;
            this.Filtro = "";
            this.FiltroFormatado = string.Empty;
            this.QtdPaginas = 0;
            this.id_programa = 0;
            this.id_usuario = 0;
            this.FieldInativacao = string.Empty;
            this.FieldPk = string.Empty;
            this.Cor = cor;
            this.lstBusca = new BLBase.ListaBuscaPesq();
            // Rows per page. This constructor and the one above use 28, and the third uses 30.
            this.QtdRegPag = 28;
        }

        /// <summary>
        /// Same as the first constructor, except that filtro is kept in Filtro for the page count
        /// and page queries. GetAll still reads FiltroFormatado, which stays empty.
        /// </summary>
        public RelCadastros(string NomeRelatorio, List<CamposRelatorio> campos, Color cor, string filtro)
        {
            this.InitializeComponent();
            this.NomeRelatorio = NomeRelatorio;
            this.Campos = campos;
            this.Table = string.Empty;
            this.IxColunaInicial = 0;
            this.Filtro = filtro;
            this.FiltroFormatado = string.Empty;
            this.QtdPaginas = 0;
            this.id_programa = 0;
            this.id_usuario = 0;
            this.FieldInativacao = string.Empty;
            this.FieldPk = string.Empty;
            this.Cor = cor;
            this.lstBusca = new BLBase.ListaBuscaPesq();
            this.QtdRegPag = 28;
        }

        /// <summary>
        /// A dynamic report (GeradorRelatorioDinamico) listed like a registration: its fields in their order and width,
        /// read from its view.
        /// </summary>
        public RelCadastros(BLBase.RelatorioDinamico RelDin, string filtro, Color cor)
            : this(RelDin.Nome, RelDin.Campos.OrderBy(c => c.Ordem).Select(c => new CamposRelatorio(c.Descricao, c.Campo, c.Largura)).ToList(), cor, filtro)
        {
            // This runs after the chained constructor has set Table to empty, so the view name
            // becomes the table that is queried.
            this.Table = RelDin.Visao;
        }

        /// <summary>
        /// Takes every query setting at once and uses pages of 30 rows. The QtdPaginas passed here
        /// is overwritten by the count fetched in Form1_Load.
        /// </summary>
        public RelCadastros(List<CamposRelatorio> Campos, string Table, int ixColunaInicial, string Filtro, int QtdPaginas, string FiltroFormatado, int id_programa, int id_usuario, string FieldInativacao, string FieldPk)
        {
            this.InitializeComponent();
            this.Campos = Campos;
            this.Table = Table;
            this.IxColunaInicial = ixColunaInicial;
            this.Filtro = Filtro;
            this.FiltroFormatado = FiltroFormatado;
            this.QtdPaginas = QtdPaginas;
            this.id_programa = id_programa;
            this.id_usuario = id_usuario;
            this.FieldInativacao = FieldInativacao;
            this.FieldPk = FieldPk;
            this.lstBusca = new BLBase.ListaBuscaPesq();
            this.QtdRegPag = 30;
        }
               

        /// <summary>
        /// OnVisibleChanged also calls this after clearing the grid columns, so every step here
        /// must work on a second run.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // Data loading is skipped in the designer.
            if (!this.DesignMode)
            {
                lblData.Text = DateTime.Now.ToString("dd/MM/yyyy");
                lblCabecalho.Text = this.NomeRelatorio;
                this.Text = this.NomeRelatorio;
                // Reset to the first page on every load, including a reload after the window is
                // shown again.
                Pagina = 1;

                // The columns must exist before any data load, because GetDt and GetAll read
                // dtgLista.Columns[IxFiltro].DataPropertyName.
                MontaGrid();

                if (string.IsNullOrEmpty(FieldInativacao))
                {
                    // The page count uses the same QtdRegPag as the page queries, so both stay
                    // consistent.
                    QtdPaginas = lstBusca.GetQtdPagina(Table, QtdRegPag, id_programa, id_usuario, Filtro);
                }
                else
                {
                    // When an inactivation field is set, it is passed so the count matches the
                    // filtered listing.
                    QtdPaginas = lstBusca.GetQtdPagina(Table, QtdRegPag, id_programa, id_usuario, FieldInativacao, Filtro);
                }
                // The toolbar total shows the raw count, while lblPag handles the zero case on its
                // own in RefreshPaginaAtualQtdPag.
                tlsTotPag.Text = QtdPaginas.ToString();
                lblCabecalho.Visible = lblData.Visible = tlsTotPag.Visible = true;

                // The binding is cleared before the page data is loaded.
                bsReport.DataSource = null;
                // Sized from Campos so that each field has one slot.
                NameFields = new string[Campos.Count];
                int i = 0;

                //CERREGA LOGO E TITULO ALOGO
                pctLogoEmpresa.Left = pnlLogo.Width / 2 - pctLogoEmpresa.Width / 2;
                string nome_emp;
                // GetLogoSetEmp returns the logo and fills nome_emp through the out parameter.
                var imgLogo = lstBusca.GetLogoSetEmp(id_usuario, id_programa, out nome_emp);
                pctLogoEmpresa.Image = imgLogo;
                lblNomeEmpresa.Text = nome_emp;

                // NameFields keeps the same order as Campos, and so the same order as the grid
                // columns and the export headers.
                foreach (var campoRelatorio in Campos)
                {
                    NameFields[i] = campoRelatorio.NomeDaColunaNoBanco;
                    i++;
                }

                // Loads the first page now that NameFields is filled. The navigation handlers
                // reuse this same array.
                CarregaDtS(NameFields);

            }

        }

        /// <summary>
        /// Called by the load and by every navigation handler. It clamps Pagina, refreshes the
        /// labels and arrows, then fetches and rebinds the page. For example, with 3 pages and
        /// Pagina 5, Pagina becomes 3 before the query runs.
        /// </summary>
        private void CarregaDtS(string[] NameFields)
        {
            // Only the upper bound is clamped here, and only when there is at least one page. With
            // zero pages Pagina keeps its value and the label shows "0 de 0".
            if (QtdPaginas < Pagina && QtdPaginas > 0)
            {
                Pagina = QtdPaginas;
            }

            RefreshPaginaAtualQtdPag();

            AtualizaEnableArrows();

            DataTable dt = new DataTable();
            int id = 0;

            // popula os dados na grid
            dt = GetDt(NameFields, id);

            // The new table replaces the previous page, and no rows from the old page are kept.
            bsReport.DataSource = dt;
            // Bound again: Mono's grid fills the new rows' cells only on binding.
            dtgLista.DataSource = null;
            dtgLista.DataSource = bsReport;
        }

        private void RefreshPaginaAtualQtdPag()
        {
            // Shows "0" as the current page when there are no pages, whatever Pagina holds.
            lblPag.Text = "Página: " + (QtdPaginas == 0 ? "0" : Pagina.ToString()) + " de " + QtdPaginas.ToString();
            // The page box always shows Pagina, even when lblPag reads "0 de 0".
            tlstPagina.Text = Pagina.ToString();
            lblPag.Visible = true;
        }

        /// <summary>
        /// Chooses the lstBusca overload by whether FieldInativacao is set, the same test used for
        /// the page count in Form1_Load and in GetAll. The column name it passes comes from the
        /// grid column at IxFiltro, so MontaGrid must have run first.
        /// </summary>
        private DataTable GetDt(string[] NameFields, int id)
        {
            if (!string.IsNullOrEmpty(FieldInativacao))
            {
                // Adds FieldInativacao after FieldPk, and otherwise passes the same arguments as
                // the branch below.
                return lstBusca.ListaBuscaDtPagina(Table, dtgLista.Columns[IxFiltro].DataPropertyName, FieldPk, FieldInativacao, NameFields, QtdRegPag, Pagina, id_programa, id_usuario, Filtro, Descending, false);
            }
            else
            {
                return lstBusca.ListaBuscaDtPagina(Table, dtgLista.Columns[IxFiltro].DataPropertyName, FieldPk, NameFields, QtdRegPag, Pagina, id_programa, id_usuario, Filtro, Descending, false);
            }

        }

        /// <summary>
        /// For example, with 1 page all four arrows are off, and with 3 pages on page 2 all four
        /// are on.
        /// </summary>
        private void AtualizaEnableArrows()
        {
            if (QtdPaginas == 0)
            {
                tlsFirst.Enabled = tlsPrevious.Enabled = tlsLast.Enabled = tlsNext.Enabled = false;
                tlstPagina.Enabled = false;
            }
            else
            {
                // First and Previous are off on page 1, and Next and Last are off on the last
                // page. The click handlers rely on this to keep Pagina within 1..QtdPaginas.
                tlsFirst.Enabled = tlsPrevious.Enabled = Pagina == 1 ? false : true;
                tlsLast.Enabled = tlsNext.Enabled = Pagina < QtdPaginas ? true : false;
            }
        }

        /// <summary>
        /// Adds one text column per Campos entry, in order. It never removes existing columns,
        /// which is why OnVisibleChanged clears them before reloading.
        /// </summary>
        public void MontaGrid()
        {
            int i = 0;
            // Normalizes TamanhoPerc first, because the minimum widths below and the PDF sizes are
            // taken from the normalized values.
            AcertaTamanhoColuna();

            foreach (var coluna in Campos)
            {
                DataGridViewTextBoxColumn Coluna = new DataGridViewTextBoxColumn();

                // Cabeçalho ou Column.HeaderText que aparece na coluna no datagrid
                Coluna.HeaderText = coluna.TextoCabecalho;

                // Column.Name ou Column.Name - Esta propriedade refere-se ao nome que você quer
                // referencia-la no código, exemplo: dtGrid.Columns("ColunaTeste").Visible = False
                Coluna.Name = "cln" + coluna.TextoCabecalho;

                // Column.DataPropertyName - Esta propriedade refere-se ao nome do campo no banco de dados
                Coluna.DataPropertyName = coluna.NomeDaColunaNoBanco;

                // Clicking a header does not reorder the bound rows. Order comes from Descending
                // in the query.
                Coluna.SortMode = DataGridViewColumnSortMode.Programmatic;

                // Width is fixed from the grid width at load time. For example, a 943 px grid with
                // a 25% field gives round(235.75) = 236 px.
                Coluna.MinimumWidth = int.Parse(Math.Round(dtgLista.Width * (double.Parse(coluna.TamanhoPerc.ToString()) / double.Parse("100")), 0).ToString());

                //ADICIONA AS COLUNAS NO DATAGRID
                dtgLista.Columns.Add(Coluna);
                i++;
            }
        }

        /// <summary>
        /// Rescales TamanhoPerc in place on the shared CamposRelatorio objects, so the grid and the
        /// PDF both see the new values. For example, 2, 1 and 1 sum to 4 and become 50, 25 and 25,
        /// while a sum of exactly 100 leaves every value unchanged.
        /// </summary>
        private void AcertaTamanhoColuna()
        {
             int somaPerc = Campos.Select(p => p.TamanhoPerc).Sum();

             if (somaPerc != 100)
            {
                foreach (var campoRelatorio in Campos)
                {
                    // Each share becomes round(part / total × 100). Rounding can leave the sum off
                    // by one, e.g. three fields of 1 give 33 + 33 + 33 = 99. The total must not be
                    // zero.
                    campoRelatorio.TamanhoPerc = int.Parse(Math.Round(double.Parse(campoRelatorio.TamanhoPerc.ToString()) / double.Parse(somaPerc.ToString()) * 100, 0).ToString());
                }
            }
        }

        /// <summary>
        /// Each navigation handler only sets Pagina and leaves the clamping, relabeling and reload
        /// to CarregaDtS.
        /// </summary>
        private void tlsFirst_Click(object sender, EventArgs e)
        {
            Pagina = 1;
            CarregaDtS(NameFields);
        }

        private void tlsPrevious_Click(object sender, EventArgs e)
        {
            // This can go below 1 only if the button is enabled on page 1. CarregaDtS does not
            // raise Pagina back up.
            Pagina--;
            CarregaDtS(NameFields);
        }

        private void tlsNext_Click(object sender, EventArgs e)
        {
            // This goes past QtdPaginas only if Next is enabled on the last page, and CarregaDtS
            // would then pull Pagina back to the last page.
            Pagina++;
            CarregaDtS(NameFields);
        }

        private void tlsLast_Click(object sender, EventArgs e)
        {
            // With zero pages this would set Pagina to 0, but every arrow is disabled in that
            // case.
            Pagina = QtdPaginas;
            CarregaDtS(NameFields);
        }

        //PARA MUDAR A QUERY CASO NECESSARIO
        public BLBase.TiposCompQuery TipoRestricaoAdicional
        {
            // Write-only. The value is forwarded to lstBusca to change how its query is built.
            set
            { lstBusca.ChangeMontaQuery(value); }
        }

        private void tlstPagina_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits get through. Any other key is replaced by char 0, so it is not typed.
            if (!char.IsNumber(e.KeyChar))
            {
                e.Handled = false;
                e.KeyChar = (char)0;
            }
        }

        /// <summary>
        /// The typed page is clamped: above the total goes to the last page, and zero or below goes
        /// to page 1.
        /// </summary>
        private void tlstPagina_Leave(object sender, EventArgs e)
        {
            // With 5 pages, typing 9 loads page 5, 0 loads page 1, and 3 loads page 3. Every
            // branch reloads, even when the page does not change.
            int intPag = Util.Util.ParseInt(tlstPagina.Text);

            if (intPag > QtdPaginas)
            {
                Pagina = QtdPaginas;
                CarregaDtS(NameFields);
            }
            else if (intPag <= 0)
            {
                Pagina = 1;
                CarregaDtS(NameFields);
            }
            else
            {
                Pagina = intPag;
                CarregaDtS(NameFields);
            }
        }

        /// <summary>
        /// The color passed to the error dialogs of both exports.
        /// </summary>
        public Color Cor { get; set; }

        /// <summary>
        /// Passed to every page query and to GetAll, so the grid and the exports use the same
        /// order.
        /// </summary>
        public bool Descending { get; set; }

        /// <summary>
        /// Exports every row from GetAll, not just the visible page, passing "Dados" and the Campos
        /// headers. It then opens the file with the program the system associates with it.
        /// </summary>
        private void tlsMExcel_Click(object sender, EventArgs e)
        {
            SaveFileDialog save = new SaveFileDialog();
            save.Filter = "Arquivos excel|*.xlsx";
            // The default name is the report title followed by today's date as eight digits.
            save.FileName = lblCabecalho.Text + DateTime.Now.ToString("yyyyMMdd");

            if (save.ShowDialog() == DialogResult.OK)
            {
                // If the export fails, the message is shown and the method returns, so the file is
                // never opened.
                try
                {
                    string[] headers = new string[Campos.Count];
                    int i = 0;
                    foreach (var campoRelatorio in Campos)
                    {
                        headers[i] = campoRelatorio.TextoCabecalho;
                        i++;
                    }

                    new BLBase.ExcelMannager().Export2Excel(GetAll(), save.FileName, "Dados", headers);
                }
                catch
                {
                    Dialogos.DialogosCl.Show("Problema na exportação. \r\nVerifique se o arquivo não esta aberto.", "Atenção", this.Cor, Dialogos.TpDialogo.Erro, this);
                    return;
                }

                // Opening the file has its own try, so a missing spreadsheet program gets its own
                // message, separate from an export failure.
                try
                {
                    System.Diagnostics.Process.Start(save.FileName);
                }
                catch
                {
                    Dialogos.DialogosCl.Show("Problema ao abri o arquivo.\r\nVerifique se existe um editor de planilhas instalado.", "Atenção", this.Cor, Dialogos.TpDialogo.Erro, this);
                }
            }
        }

        /// <summary>
        /// Follows the same flow as the Excel export. It also passes the title, the width
        /// percentages, and the logo and company name from the header.
        /// </summary>
        private void tlsMPdf_Click(object sender, EventArgs e)
        {
            SaveFileDialog save = new SaveFileDialog();
            save.Filter = "Arquivos pdf|*.pdf";
            save.FileName = lblCabecalho.Text + DateTime.Now.ToString("yyyyMMdd");
            if (save.ShowDialog() == DialogResult.OK)
            {
                string[] headers = new string[Campos.Count];
                int[] sizes = new int[Campos.Count];
                int i = 0;
                foreach (var campoRelatorio in Campos)
                {
                    headers[i] = campoRelatorio.TextoCabecalho;
                    // These are the normalized percentages from AcertaTamanhoColuna.
                    sizes[i] = campoRelatorio.TamanhoPerc;
                    i++;
                }
                // Created outside the try, so only the PDF generation call is guarded.
                BLBase.PdfMannager pdfMannager = new BLBase.PdfMannager();
                try
                {
                    // The PDF reuses the logo and company name already shown in the header.
                    pdfMannager.GeraPDFTabela(save.FileName, lblCabecalho.Text, GetAll(), headers, sizes, pctLogoEmpresa.Image, lblNomeEmpresa.Text);
                }
                catch
                {
                    Dialogos.DialogosCl.Show("Problema na exportação. \r\nVerifique se o arquivo não esta aberto.", "Atenção", this.Cor, Dialogos.TpDialogo.Erro, this);
                    return;
                }

                try
                {
                    System.Diagnostics.Process.Start(save.FileName);
                }
                catch
                {
                    Dialogos.DialogosCl.Show("Problema ao abri o arquivo.\r\nVerifique se existe um leitor de pdf instalado.", "Atenção", this.Cor, Dialogos.TpDialogo.Erro, this);
                }

            }

        }

        /// <summary>
        /// Disposing components also disposes bsReport, which was created inside that container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the toolbar on top, a spacer panel, and the report panel holding the header
        /// (logo, title and company name), the grid, and a footer with the date and page label.
        /// AutoGenerateColumns is off, so the grid shows only the columns MontaGrid adds.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dtgLista = new System.Windows.Forms.DataGridView();
            this.bsReport = new System.Windows.Forms.BindingSource(this.components);
            this.tsOpcoes = new System.Windows.Forms.ToolStrip();
            this.tlsMExportar = new System.Windows.Forms.ToolStripDropDownButton();
            this.tlsMPdf = new System.Windows.Forms.ToolStripMenuItem();
            this.tlsMExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tlsFirst = new System.Windows.Forms.ToolStripButton();
            this.tlsPrevious = new System.Windows.Forms.ToolStripButton();
            this.tlstPagina = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.tlsTotPag = new System.Windows.Forms.ToolStripLabel();
            this.tlsNext = new System.Windows.Forms.ToolStripButton();
            this.tlsLast = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.pnlRelatorio = new System.Windows.Forms.Panel();
            this.pnlCabecalho = new System.Windows.Forms.Panel();
            this.lblCabecalho = new System.Windows.Forms.Label();
            this.lblNomeEmpresa = new System.Windows.Forms.Label();
            this.pnlLogo = new System.Windows.Forms.Panel();
            this.pctLogoEmpresa = new System.Windows.Forms.PictureBox();
            this.pnlRodape = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.lblPag = new System.Windows.Forms.Label();
            this.lblData = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.dtgLista)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsReport)).BeginInit();
            this.tsOpcoes.SuspendLayout();
            this.pnlRelatorio.SuspendLayout();
            this.pnlCabecalho.SuspendLayout();
            this.pnlLogo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctLogoEmpresa)).BeginInit();
            this.pnlRodape.SuspendLayout();
            this.SuspendLayout();
            // 
            // dtgLista
            // 
            this.dtgLista.AllowUserToAddRows = false;
            this.dtgLista.AllowUserToDeleteRows = false;
            this.dtgLista.AllowUserToResizeColumns = false;
            this.dtgLista.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            this.dtgLista.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dtgLista.AutoGenerateColumns = false;
            this.dtgLista.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dtgLista.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dtgLista.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dtgLista.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dtgLista.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.ButtonFace;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtgLista.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dtgLista.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgLista.DataSource = this.bsReport;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dtgLista.DefaultCellStyle = dataGridViewCellStyle3;
            this.dtgLista.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtgLista.EnableHeadersVisualStyles = false;
            this.dtgLista.Location = new System.Drawing.Point(8, 103);
            this.dtgLista.Name = "dtgLista";
            this.dtgLista.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtgLista.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dtgLista.RowHeadersVisible = false;
            this.dtgLista.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtgLista.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dtgLista.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgLista.Size = new System.Drawing.Size(943, 359);
            this.dtgLista.TabIndex = 0;
            // 
            // tsOpcoes
            // 
            this.tsOpcoes.BackColor = System.Drawing.SystemColors.Control;
            this.tsOpcoes.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsOpcoes.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlsMExportar,
            this.toolStripSeparator1,
            this.tlsFirst,
            this.tlsPrevious,
            this.tlstPagina,
            this.toolStripLabel1,
            this.toolStripLabel2,
            this.tlsTotPag,
            this.tlsNext,
            this.tlsLast,
            this.toolStripSeparator2});
            this.tsOpcoes.Location = new System.Drawing.Point(8, 4);
            this.tsOpcoes.Name = "tsOpcoes";
            this.tsOpcoes.Padding = new System.Windows.Forms.Padding(0, 0, 1, 6);
            this.tsOpcoes.Size = new System.Drawing.Size(961, 29);
            this.tsOpcoes.TabIndex = 1;
            // 
            // tlsMExportar
            // 
            this.tlsMExportar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tlsMExportar.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlsMPdf,
            this.tlsMExcel});
            this.tlsMExportar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlsMExportar.Name = "tlsMExportar";
            this.tlsMExportar.Size = new System.Drawing.Size(63, 20);
            this.tlsMExportar.Text = "&Exportar";
            this.tlsMExportar.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            // 
            // tlsMPdf
            // 
            this.tlsMPdf.Name = "tlsMPdf";
            this.tlsMPdf.Size = new System.Drawing.Size(152, 22);
            this.tlsMPdf.Text = "&Pdf";
            this.tlsMPdf.Click += new System.EventHandler(this.tlsMPdf_Click);
            // 
            // tlsMExcel
            // 
            this.tlsMExcel.Name = "tlsMExcel";
            this.tlsMExcel.Size = new System.Drawing.Size(152, 22);
            this.tlsMExcel.Text = "E&xcel";
            this.tlsMExcel.Click += new System.EventHandler(this.tlsMExcel_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 23);
            // 
            // tlsFirst
            // 
            this.tlsFirst.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tlsFirst.Image = global::BaseForm.Properties.Resources._2leftarrow_32;
            this.tlsFirst.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlsFirst.Name = "tlsFirst";
            this.tlsFirst.Size = new System.Drawing.Size(23, 20);
            this.tlsFirst.Text = "Primeira página";
            this.tlsFirst.Click += new System.EventHandler(this.tlsFirst_Click);
            // 
            // tlsPrevious
            // 
            this.tlsPrevious.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tlsPrevious.Image = global::BaseForm.Properties.Resources._1leftarrow_32;
            this.tlsPrevious.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlsPrevious.Name = "tlsPrevious";
            this.tlsPrevious.Size = new System.Drawing.Size(23, 20);
            this.tlsPrevious.Text = "Página anterior";
            this.tlsPrevious.Click += new System.EventHandler(this.tlsPrevious_Click);
            // 
            // tlstPagina
            // 
            this.tlstPagina.Name = "tlstPagina";
            this.tlstPagina.Size = new System.Drawing.Size(50, 23);
            this.tlstPagina.Leave += new System.EventHandler(this.tlstPagina_Leave);
            this.tlstPagina.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tlstPagina_KeyPress);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(12, 20);
            this.toolStripLabel1.Text = "/";
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(0, 20);
            // 
            // tlsTotPag
            // 
            this.tlsTotPag.Name = "tlsTotPag";
            this.tlsTotPag.Size = new System.Drawing.Size(42, 20);
            this.tlsTotPag.Text = "totpag";
            this.tlsTotPag.Visible = false;
            // 
            // tlsNext
            // 
            this.tlsNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tlsNext.Image = global::BaseForm.Properties.Resources._1rightarrow_32;
            this.tlsNext.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlsNext.Name = "tlsNext";
            this.tlsNext.Size = new System.Drawing.Size(23, 20);
            this.tlsNext.Text = "Próxima página";
            this.tlsNext.Click += new System.EventHandler(this.tlsNext_Click);
            // 
            // tlsLast
            // 
            this.tlsLast.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tlsLast.Image = global::BaseForm.Properties.Resources._2rightarrow_32;
            this.tlsLast.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlsLast.Name = "tlsLast";
            this.tlsLast.Size = new System.Drawing.Size(23, 20);
            this.tlsLast.Text = "Última página";
            this.tlsLast.Click += new System.EventHandler(this.tlsLast_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 23);
            // 
            // pnlRelatorio
            // 
            this.pnlRelatorio.BackColor = System.Drawing.Color.White;
            this.pnlRelatorio.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlRelatorio.Controls.Add(this.dtgLista);
            this.pnlRelatorio.Controls.Add(this.pnlCabecalho);
            this.pnlRelatorio.Controls.Add(this.pnlRodape);
            this.pnlRelatorio.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRelatorio.Location = new System.Drawing.Point(8, 43);
            this.pnlRelatorio.Name = "pnlRelatorio";
            this.pnlRelatorio.Padding = new System.Windows.Forms.Padding(8, 16, 8, 8);
            this.pnlRelatorio.Size = new System.Drawing.Size(961, 495);
            this.pnlRelatorio.TabIndex = 2;
            // 
            // pnlCabecalho
            // 
            this.pnlCabecalho.Controls.Add(this.lblCabecalho);
            this.pnlCabecalho.Controls.Add(this.lblNomeEmpresa);
            this.pnlCabecalho.Controls.Add(this.pnlLogo);
            this.pnlCabecalho.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCabecalho.Location = new System.Drawing.Point(8, 16);
            this.pnlCabecalho.Name = "pnlCabecalho";
            this.pnlCabecalho.Size = new System.Drawing.Size(943, 87);
            this.pnlCabecalho.TabIndex = 2;
            // 
            // lblCabecalho
            // 
            this.lblCabecalho.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCabecalho.Font = new System.Drawing.Font("Microsoft Sans Serif", 17F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCabecalho.Location = new System.Drawing.Point(181, 0);
            this.lblCabecalho.Name = "lblCabecalho";
            this.lblCabecalho.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblCabecalho.Size = new System.Drawing.Size(762, 51);
            this.lblCabecalho.TabIndex = 0;
            this.lblCabecalho.Text = "Cabeçalho relatório";
            this.lblCabecalho.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCabecalho.Visible = false;
            // 
            // lblNomeEmpresa
            // 
            this.lblNomeEmpresa.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblNomeEmpresa.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNomeEmpresa.Location = new System.Drawing.Point(181, 51);
            this.lblNomeEmpresa.Name = "lblNomeEmpresa";
            this.lblNomeEmpresa.Padding = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.lblNomeEmpresa.Size = new System.Drawing.Size(762, 36);
            this.lblNomeEmpresa.TabIndex = 1;
            this.lblNomeEmpresa.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlLogo
            // 
            this.pnlLogo.Controls.Add(this.pctLogoEmpresa);
            this.pnlLogo.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLogo.Location = new System.Drawing.Point(0, 0);
            this.pnlLogo.Name = "pnlLogo";
            this.pnlLogo.Size = new System.Drawing.Size(181, 87);
            this.pnlLogo.TabIndex = 1;
            // 
            // pctLogoEmpresa
            // 
            this.pctLogoEmpresa.Location = new System.Drawing.Point(10, 3);
            this.pctLogoEmpresa.Name = "pctLogoEmpresa";
            this.pctLogoEmpresa.Size = new System.Drawing.Size(160, 80);
            this.pctLogoEmpresa.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pctLogoEmpresa.TabIndex = 0;
            this.pctLogoEmpresa.TabStop = false;
            // 
            // pnlRodape
            // 
            this.pnlRodape.Controls.Add(this.label1);
            this.pnlRodape.Controls.Add(this.lblPag);
            this.pnlRodape.Controls.Add(this.lblData);
            this.pnlRodape.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlRodape.Location = new System.Drawing.Point(8, 462);
            this.pnlRodape.Name = "pnlRodape";
            this.pnlRodape.Size = new System.Drawing.Size(943, 23);
            this.pnlRodape.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(74, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(770, 23);
            this.label1.TabIndex = 1;
            this.label1.Text = "EXEMPLO SOFTWARE LTDA";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPag
            // 
            this.lblPag.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblPag.Location = new System.Drawing.Point(844, 0);
            this.lblPag.Name = "lblPag";
            this.lblPag.Size = new System.Drawing.Size(99, 23);
            this.lblPag.TabIndex = 2;
            this.lblPag.Text = "Pags";
            this.lblPag.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblPag.Visible = false;
            // 
            // lblData
            // 
            this.lblData.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblData.Location = new System.Drawing.Point(0, 0);
            this.lblData.Name = "lblData";
            this.lblData.Size = new System.Drawing.Size(74, 23);
            this.lblData.TabIndex = 0;
            this.lblData.Text = "Data";
            this.lblData.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblData.Visible = false;
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(8, 33);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(961, 10);
            this.panel2.TabIndex = 3;
            // 
            // RelCadastros
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDark;
            this.ClientSize = new System.Drawing.Size(977, 546);
            this.Controls.Add(this.pnlRelatorio);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.tsOpcoes);
            this.Name = "RelCadastros";
            this.Padding = new System.Windows.Forms.Padding(8, 4, 8, 8);
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtgLista)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsReport)).EndInit();
            this.tsOpcoes.ResumeLayout(false);
            this.tsOpcoes.PerformLayout();
            this.pnlRelatorio.ResumeLayout(false);
            this.pnlCabecalho.ResumeLayout(false);
            this.pnlLogo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctLogoEmpresa)).EndInit();
            this.pnlRodape.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Fetches every row as one page: page 1 with QtdPaginas * QtdRegPag rows, e.g. 4 pages ×
        /// 28 = 112 rows. It uses FiltroFormatado rather than Filtro, and NameFields is filled only
        /// in Form1_Load.
        /// </summary>
        public DataTable GetAll()
        {
            // Uses the same overload choice as GetDt, and like GetDt it needs the grid columns to
            // exist for IxFiltro.
            if (!string.IsNullOrEmpty(FieldInativacao))
            {
                return lstBusca.ListaBuscaDtPagina(Table, dtgLista.Columns[IxFiltro].DataPropertyName, FieldPk, FieldInativacao, NameFields,
                                                   QtdPaginas * QtdRegPag, 1, id_programa, id_usuario, FiltroFormatado, Descending, false);
            }
            else
            {
                return lstBusca.ListaBuscaDtPagina(Table, dtgLista.Columns[IxFiltro].DataPropertyName, FieldPk, NameFields, QtdPaginas * QtdRegPag, 1, id_programa, id_usuario, FiltroFormatado, Descending, false);
            }
        }

        /// <summary>
        /// Set when a user close is turned into a hide. OnVisibleChanged clears it and reloads the
        /// window the next time it is shown.
        /// </summary>
        private bool Reabrir;

        /// <summary>
        /// The grid that prints it shows the same window again: closing only hides it, and showing it
        /// again reloads the data.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Only closes started by the user are cancelled. Closes with any other reason go
            // through and end the form.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = Reabrir = true;
                Hide();
            }
            base.OnFormClosing(e);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible && Reabrir)
            {
                Reabrir = false;
                // MontaGrid only adds columns, so without this step every reopen would repeat each
                // column.
                dtgLista.Columns.Clear();
                // The reload resets Pagina to 1 and fetches a new count, logo and first page.
                Form1_Load(this, e);
            }
        }

        public string NomeRelatorio { get; set; }

        public string Table { get; set; }
        public int IxColunaInicial { get; set; }
        public List<CamposRelatorio> Campos { get; set; }
        public string Filtro { get; set; }
        /// <summary>
        /// Index into dtgLista.Columns whose DataPropertyName is passed to every query. This class
        /// never sets it, so it stays 0 unless a caller changes it, and it must be less than the
        /// number of columns.
        /// </summary>
        public int IxFiltro { get; set; }
        /// <summary>
        /// The current page, counting from 1. The navigation handlers change it and CarregaDtS
        /// clamps it to the page count.
        /// </summary>
        public int Pagina { get; set; }
        /// <summary>
        /// Created in each constructor. The page count, the logo, the page queries and the
        /// query-type change all go through it.
        /// </summary>
        public BLBase.ListaBuscaPesq lstBusca { get; set; }
        public string FieldInativacao { get; set; }
        public string FieldPk { get; set; }
        public int id_programa { get; set; }
        public int id_usuario { get; set; }
        /// <summary>
        /// Read only by GetAll. The page count and the page queries use Filtro instead.
        /// </summary>
        public string FiltroFormatado { get; set; }

        /// <summary>
        /// Explicit interface member that forwards to Form.Show.
        /// </summary>
        void IRelCadastros.Show()
        {
            base.Show();
        }
    }
}
