/*
 * Shows one page of rows at a time from a table or view in a read-only DataGridView. A filter box
 * sits above the grid, and first/previous/next/last buttons sit below it. Campos defines the
 * columns; IxFiltro picks the column that both orders the query and receives a single-column
 * filter, and Descending sets its direction. Every reload goes through CarregaPagina: it builds
 * the filter SQL, asks ListaBuscaPesq for the row count, the page count and the page's DataTable,
 * clamps Pagina into range and rebinds bsGrid, after which AtualizaSetas refreshes the page label
 * and buttons. The print button passes the same table, filter and order to the IRelCadastros
 * report.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BLBase;

namespace NorviTro
{
    /// <summary>
    /// Paged grid over a table or view: shows RegistrosPorPagina rows at a time through
    /// ListaBuscaPesq, ordered and filtered by the column whose header was clicked (typing in the
    /// filter box searches values starting with the text). The key column comes first in every row.
    /// </summary>
    public class GridPaginacao : UserControl
    {
        /// <summary>
        /// Raised with the current row (bsGrid.Current) as sender, not with the grid itself.
        /// </summary>
        public event EventHandler RegistroAtualMudado;
        public event EventHandler BeforeRefresh;
        public event DataGridViewCellEventHandler CellDoubleClick;
        /// <summary>
        /// Forwards the inner DataGridView as sender, so handlers can paint its cells directly.
        /// </summary>
        public event DataGridViewCellPaintingEventHandler GrpaginacaoCellPainting;

        public readonly BindingSource bsGrid = new BindingSource();
        private readonly DataGridView dtg = new DataGridView();
        private readonly FlowLayoutPanel pnlFiltro = new FlowLayoutPanel();
        private readonly ToolStrip tsPaginas = new ToolStrip();
        private readonly Label lblFiltro = new Label();
        private readonly TextBox txtFiltro = new TextBox();
        private readonly Button tlsLimparFiltro = new Button();
        private readonly Button tlsImprimir = new Button();
        private readonly ToolStripButton tlsFirst = new ToolStripButton("<<");
        private readonly ToolStripButton tlsPrevious = new ToolStripButton("<");
        private readonly ToolStripLabel lblPagina = new ToolStripLabel();
        private readonly ToolStripButton tlsNext = new ToolStripButton(">");
        private readonly ToolStripButton tlsLast = new ToolStripButton(">>");
        private readonly List<CamposDataGrid> Campos = new List<CamposDataGrid>();
        /// <summary>
        /// Reused for every query and also handed to Relatorio on print, so the query mode set in
        /// CarregaPagina carries over to the report.
        /// </summary>
        private readonly ListaBuscaPesq lstBusca = new ListaBuscaPesq();
        /// <summary>
        /// One-based. CarregaPagina clamps it after each count, so the buttons may move it out of
        /// range.
        /// </summary>
        private int Pagina = 1;
        private int QtdPaginas;
        /// <summary>
        /// Index into both Campos and dtg.Columns; they line up because RefreshFields adds one
        /// column per field, in the same order.
        /// </summary>
        private int IxFiltro;
        private bool Descending;
        private bool _Zebrar;
        private bool _Imprimir;
        /// <summary>
        /// SQL condition last sent to ListaBuscaPesq, kept for the print button.
        /// </summary>
        private string Filtro = string.Empty;

        public GridPaginacao()
        {
            dtg.Dock = DockStyle.Fill;
            dtg.AutoGenerateColumns = false;
            dtg.ReadOnly = true;
            dtg.AllowUserToAddRows = dtg.AllowUserToDeleteRows = false;
            dtg.MultiSelect = false;
            dtg.RowHeadersVisible = false;
            dtg.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dtg.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dtg.BackgroundColor = Color.White;
            dtg.DataSource = null;
            dtg.DataSource = bsGrid;
            dtg.ContextMenuStrip = new ContextMenuStrip();
            dtg.ColumnHeaderMouseClick += dtg_ColumnHeaderMouseClick;
            dtg.CellDoubleClick += delegate (object s, DataGridViewCellEventArgs e) { if (CellDoubleClick != null) CellDoubleClick(this, e); };
            dtg.CellPainting += delegate (object s, DataGridViewCellPaintingEventArgs e) { if (GrpaginacaoCellPainting != null) GrpaginacaoCellPainting(s, e); };
            // Keys pressed in the grid and in the filter box both reach this control's own KeyDown
            // and KeyPress handlers.
            dtg.KeyDown += delegate (object s, KeyEventArgs e) { OnKeyDown(e); };
            dtg.KeyPress += delegate (object s, KeyPressEventArgs e) { OnKeyPress(e); };
            bsGrid.CurrentChanged += delegate { if (RegistroAtualMudado != null) RegistroAtualMudado(bsGrid.Current, EventArgs.Empty); };

            lblFiltro.AutoSize = true;
            lblFiltro.Margin = new Padding(3, 6, 0, 0);
            txtFiltro.Name = "txtFiltro";
            txtFiltro.Width = 200;
            // Every keystroke in the filter reruns the query from page 1.
            txtFiltro.TextChanged += delegate { Pesquisar(); };
            txtFiltro.KeyDown += delegate (object s, KeyEventArgs e) { OnKeyDown(e); };
            txtFiltro.KeyPress += delegate (object s, KeyPressEventArgs e) { OnKeyPress(e); };
            tlsLimparFiltro.Text = "Limpar filtro <F5>";
            tlsLimparFiltro.AutoSize = true;
            tlsLimparFiltro.Click += tlsLimparFiltro_Click;
            tlsImprimir.Name = "tlsImprimir";
            tlsImprimir.Text = "Imprimir";
            tlsImprimir.AutoSize = true;
            tlsImprimir.Click += tlsImprimir_Click;
            tlsImprimir.Visible = false;
            // A panel rather than a tool strip: Mono gives a tool strip's text box no width.
            pnlFiltro.WrapContents = false;
            pnlFiltro.Height = 30;
            pnlFiltro.Dock = DockStyle.Top;
            pnlFiltro.Controls.AddRange(new Control[] { lblFiltro, txtFiltro, tlsLimparFiltro, tlsImprimir });
            tsPaginas.GripStyle = ToolStripGripStyle.Hidden;

            tlsFirst.Click += delegate { Pagina = 1; CarregaPagina(); };
            // Pagina may briefly leave range here; CarregaPagina clamps it. Example: going back
            // from page 1 gives 0, which is clamped back to 1.
            tlsPrevious.Click += delegate { Pagina--; CarregaPagina(); };
            tlsNext.Click += delegate { Pagina++; CarregaPagina(); };
            tlsLast.Click += delegate { Pagina = QtdPaginas; CarregaPagina(); };
            tsPaginas.Items.AddRange(new ToolStripItem[] { tlsFirst, tlsPrevious, lblPagina, tlsNext, tlsLast });
            tsPaginas.Dock = DockStyle.Bottom;

            Controls.Add(dtg);
            Controls.Add(pnlFiltro);
            Controls.Add(tsPaginas);
            Size = new Size(400, 250);
            UnicoFiltro = true;
            // Before the first search, the label reads Página 0 de 0 (0 registros), and all four
            // buttons are disabled: 1 is not above 1, and 1 is not below 0.
            AtualizaSetas();
        }

        #region Propriedades
        public string Table { get; set; }
        public string FieldPk { get; set; }
        /// <summary>Column that marks a row as inactive (null while active); rows so marked are left out unless IncluiInativos.</summary>
        public string FieldInativacao { get; set; }
        public bool IncluiInativos { get; set; }
        public int RegistrosPorPagina { get; set; }
        public int id_programa { get; set; }
        public int id_usuario { get; set; }
        /// <summary>Restriction added after the WHERE; Custom (and its other names) uses MQuery.</summary>
        public TiposCompQuery TipoRestricaoAdicional { get; set; }
        public IMontaQuery MQuery { get; set; }
        /// <summary>Column the grid is first ordered and filtered by.</summary>
        public int IndiceColunaInicial { get; set; }
        /// <summary>True: the filter applies to the chosen column; false: to any column.</summary>
        public bool UnicoFiltro { get; set; }
        /// <summary>Listing report opened by the print button.</summary>
        public IRelCadastros Relatorio { get; set; }
        public int QtdRegistros { get; private set; }
        public ContextMenuStrip MenuContextual { get { return dtg.ContextMenuStrip; } }
        public DataRowView SelectedRow { get { return bsGrid.Current as DataRowView; } }

        /// <summary>Shows the print button.</summary>
        public bool Imprimir
        {
            get { return _Imprimir; }
            set { tlsImprimir.Visible = _Imprimir = value; }
        }

        /// <summary>Alternate rows shaded.</summary>
        public bool Zebrar
        {
            get { return _Zebrar; }
            set
            {
                _Zebrar = value;
                dtg.AlternatingRowsDefaultCellStyle.BackColor = value ? Color.Gainsboro : Color.Empty;
            }
        }
        #endregion

        #region Campos
        public void AddCampoDataGrid(params CamposDataGrid[] campos)
        {
            // Fields accumulate across calls. RefreshFields also detaches the data, so rows show
            // again only after the next Pesquisar.
            Campos.AddRange(campos);
            RefreshFields();
        }

        public void ClearFields()
        {
            Campos.Clear();
            RefreshFields();
        }

        /// <summary>
        /// Rebuilds the columns from the fields and empties the rows until the next search.
        /// </summary>
        public void RefreshFields()
        {
            bsGrid.DataSource = null;
            dtg.Columns.Clear();
            foreach (CamposDataGrid c in Campos)
            {
                DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                col.HeaderText = c.TextoCabecalho;
                col.DataPropertyName = c.NomeDaColunaNoBanco;
                col.SortMode = DataGridViewColumnSortMode.Programmatic;
                dtg.Columns.Add(col);
            }
            // An initial index past the end falls back to the first column. Example: with 3 fields
            // and IndiceColunaInicial 5, IxFiltro becomes 0.
            IxFiltro = IndiceColunaInicial < Campos.Count ? IndiceColunaInicial : 0;
            Descending = false;
            // With no fields, the label falls back to Filtro: and no column gets a sort glyph.
            MostraColunaFiltro();
        }
        #endregion

        #region Pesquisa
        /// <summary>Loads the first page with the current filter.</summary>
        public void Pesquisar()
        {
            Pagina = 1;
            CarregaPagina();
        }

        /// <summary>Reloads the current page.</summary>
        public void AtualizaRegistros()
        {
            CarregaPagina();
        }

        public void Focustxt()
        {
            txtFiltro.Focus();
        }

        public void tlsLimparFiltro_Click(object sender, EventArgs e)
        {
            // Clearing the text searches again through TextChanged; an empty box searches anyway.
            if (txtFiltro.Text.Length > 0) txtFiltro.Text = string.Empty;
            else Pesquisar();
        }

        private void CarregaPagina()
        {
            // Without a table or any field, nothing is queried, and the rows and page label stay
            // as they were.
            if (string.IsNullOrEmpty(Table) || Campos.Count == 0)
                return;
            if (BeforeRefresh != null)
                BeforeRefresh(this, EventArgs.Empty);
            lstBusca.CustomMontaQuery = MQuery;
            // The query mode is applied before each load, so changes to MQuery or
            // TipoRestricaoAdicional take effect on the next page load.
            lstBusca.ChangeMontaQuery(TipoRestricaoAdicional);
            Filtro = MontaFiltro();
            string[] fields = Campos.Select(c => c.NomeDaColunaNoBanco).ToArray();
            // The ordering column is always the column that was clicked, or the initial column
            // when none has been clicked.
            string ordem = Campos[IxFiltro].NomeDaColunaNoBanco;
            DataTable dt;
            // The inactivation column goes to the count, page and list calls only when it is set
            // and inactive rows are excluded; otherwise the overloads without it are used.
            if (string.IsNullOrEmpty(FieldInativacao) || IncluiInativos)
            {
                QtdRegistros = lstBusca.GetQtdRegistros(Table, RegistrosPorPagina, id_programa, id_usuario, Filtro);
                QtdPaginas = lstBusca.GetQtdPagina(Table, RegistrosPorPagina, id_programa, id_usuario, Filtro);
                // Example: with 3 pages and Pagina 5, Pagina becomes 3. With no matching rows
                // QtdPaginas is 0, so Min gives 0 and Max lifts it to 1.
                Pagina = Math.Max(1, Math.Min(Pagina, QtdPaginas));
                dt = lstBusca.ListaBuscaDtPagina(Table, ordem, FieldPk, fields, RegistrosPorPagina, Pagina, id_programa, id_usuario, Filtro, Descending);
            }
            else
            {
                QtdRegistros = lstBusca.GetQtdRegistros(Table, RegistrosPorPagina, id_programa, id_usuario, FieldInativacao, Filtro);
                QtdPaginas = lstBusca.GetQtdPagina(Table, RegistrosPorPagina, id_programa, id_usuario, FieldInativacao, Filtro);
                Pagina = Math.Max(1, Math.Min(Pagina, QtdPaginas));
                dt = lstBusca.ListaBuscaDtPagina(Table, ordem, FieldPk, FieldInativacao, fields, RegistrosPorPagina, Pagina, id_programa, id_usuario, Filtro, Descending);
            }
            // Setting the source raises RegistroAtualMudado with the first row (or null).
            bsGrid.DataSource = dt;
            // Bound again: Mono's grid fills the new rows' cells only on binding.
            dtg.DataSource = null;
            // AtualizaSetas must run after the counts above, since it reads QtdPaginas and
            // QtdRegistros.
            dtg.DataSource = bsGrid;
            AtualizaSetas();
        }

        /// <summary>
        /// Condition for the typed text: the column's value starts with it (dates compared as the
        /// grid shows them, dd/mm/yyyy). A field's own filter function, if any, builds it instead.
        /// </summary>
        private string MontaFiltro()
        {
            string texto = txtFiltro.Text.Trim();
            // An empty or blank filter sends no condition, so every row of the table qualifies.
            if (texto.Length == 0)
                return string.Empty;
            if (UnicoFiltro)
                return FiltroCampo(Campos[IxFiltro], texto);
            // Example: with fields NOME and CPF and the text AB, the filter is (NOME like 'AB%' or
            // CPF like 'AB%').
            return "(" + string.Join(" or ", Campos.Select(c => FiltroCampo(c, texto)).ToArray()) + ")";
        }

        private static string FiltroCampo(CamposDataGrid campo, string texto)
        {
            // A field's own filter function returns the whole condition; the formatting, date
            // wrapping and quote doubling below are then skipped.
            if (campo.FFiltroCampo != null)
                return campo.FFiltroCampo(texto);
            if (campo.FFormataFiltro != null)
                texto = campo.FFormataFiltro(texto);
            // Backslashes and single quotes in the text are doubled. Example: O'BRIEN becomes NOME
            // like 'O''BRIEN%'.
            string coluna = campo.NomeDaColunaNoBanco;
            // Example: a datetime column DATA with text 05/03 gives date_format(DATA, '%d/%m/%Y')
            // like '05/03%'. A column already written as date_format is not wrapped again.
            if (string.Equals(campo.Tipo, "datetime", StringComparison.OrdinalIgnoreCase) && !coluna.ToLower().StartsWith("date_format"))
                coluna = "date_format(" + coluna + ", '%d/%m/%Y')";
            // The text goes into the SQL as a quoted literal.
            return coluna + " like '" + texto.Replace("\\", "\\\\").Replace("'", "''") + "%'";
        }
        #endregion

        private void dtg_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A second click on the same column reverses the order.
            Descending = e.ColumnIndex == IxFiltro && !Descending;
            IxFiltro = e.ColumnIndex;
            MostraColunaFiltro();
            Pesquisar();
        }

        private void MostraColunaFiltro()
        {
            // The label names the column the typed text filters on.
            lblFiltro.Text = Campos.Count > 0 ? Campos[IxFiltro].TextoCabecalho + ":" : "Filtro:";
            foreach (DataGridViewColumn col in dtg.Columns)
                col.HeaderCell.SortGlyphDirection = col.Index != IxFiltro ? SortOrder.None
                    : Descending ? SortOrder.Descending : SortOrder.Ascending;
        }

        private void AtualizaSetas()
        {
            // Example: page 2 of 5 with 93 rows reads Página 2 de 5 (93 registros). With no pages
            // the page number shows as 0.
            lblPagina.Text = "Página " + (QtdPaginas == 0 ? 0 : Pagina) + " de " + QtdPaginas + " (" + QtdRegistros + " registros)";
            tlsFirst.Enabled = tlsPrevious.Enabled = Pagina > 1;
            // Next and Last are disabled on the last page, and also when there are no pages.
            tlsNext.Enabled = tlsLast.Enabled = Pagina < QtdPaginas;
        }

        private void tlsImprimir_Click(object sender, EventArgs e)
        {
            if (Relatorio == null)
                return;
            Relatorio.Table = Table;
            Relatorio.FieldPk = FieldPk;
            // When inactive rows are included, the report gets an empty inactivation column, so it
            // does not exclude them either.
            Relatorio.FieldInativacao = IncluiInativos ? string.Empty : FieldInativacao;
            Relatorio.id_programa = id_programa;
            Relatorio.id_usuario = id_usuario;
            Relatorio.lstBusca = lstBusca;
            // The report receives the grid's SQL condition in both properties.
            Relatorio.Filtro = Relatorio.FiltroFormatado = Filtro;
            Relatorio.Descending = Descending;
            // The report orders by its own column showing the grid's order column, or its first.
            string ordem = Campos.Count > 0 ? Campos[IxFiltro].NomeDaColunaNoBanco : null;
            // FindIndex gives -1 when the report has no matching column, and Max turns that into
            // its first column.
            Relatorio.IxFiltro = Math.Max(0, Relatorio.Campos.FindIndex(c => c.NomeDaColunaNoBanco == ordem));
            // The report always starts on its own first page, whatever page the grid is showing.
            Relatorio.Pagina = 1;
            Relatorio.Show();
        }
    }
}
