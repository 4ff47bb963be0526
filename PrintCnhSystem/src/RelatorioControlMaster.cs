using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using BLBase;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using NorviTro;

namespace PrintCnhSystem
{
    /// <summary>
    /// Controller of a report screen. The screen's own controller searches into its preview (a
    /// GridPaginacao or a DataGridView) and supplies the report's parameters (CarregaParametros),
    /// its sort (CarregaOrdenacoes), the preview count (GetQtdPreview) and, if it has several
    /// layouts, the one to use (ChangeRpt). This base does the rest once for all of them: the rows
    /// the preview lists, read again in full from the database (or taken from the grid), go to the
    /// report through SetDataSource, and the report is shown (Visualizar) or printed (ProcessarDireto).
    /// </summary>
    public abstract class RelatorioControlMaster
    {
        protected frmRelatorioBase frm;
        protected frmRelatorioBase _frm;
        protected ReportDocument _rptDoc;
        protected string NomeEntidade;

        /// <summary>Page margins for the report; all 0 keeps the layout's own.</summary>
        public int MarginTop;
        public int MarginBot;
        public int MarginLeft;
        public int MarginRight;

        /// <param name="TextoTela">Title of the screen.</param>
        /// <param name="NomeEntidade">Title of the viewer window (the screen's title if empty).</param>
        public RelatorioControlMaster(frmRelatorioBase frm, string TextoTela, ReportDocument rptDoc, string NomeEntidade)
        {
            this.frm = _frm = frm;
            _rptDoc = rptDoc;
            this.NomeEntidade = string.IsNullOrEmpty(NomeEntidade) ? TextoTela : NomeEntidade;
            frm.Text = TextoTela;
        }

        protected abstract void CarregaParametros();
        protected abstract void CarregaOrdenacoes();
        protected abstract int GetQtdPreview();

        /// <summary>Chooses the layout (_rptDoc) from the screen's options; the default keeps the one given.</summary>
        protected virtual void ChangeRpt()
        {
        }

        /// <summary>
        /// Visualizar is offered when the operator may print and the preview has rows. Safe to call
        /// from a background worker.
        /// </summary>
        protected void AtualizaEnable()
        {
            if (frm.InvokeRequired)
                frm.Invoke(new MethodInvoker(AtualizaEnable));
            else
                frm.btnVisualizar.Enabled = frm._Imprimir && GetQtdPreview() > 0;
        }

        /// <summary>
        /// Hands a value to the report's formula of that name, written as the formula's type reads it.
        /// </summary>
        protected void AtribuiParametro(string Parametro, string Valor)
        {
            FormulaFieldDefinition f = _rptDoc.DataDefinition.FormulaFields[Parametro];
            DateTime d = Util.Util.ParseDateTime(Valor);
            switch (f.ValueType)
            {
                case FieldValueType.DateField:
                case FieldValueType.DateTimeField:
                    f.Text = string.Format("DateTime ( {0},{1},{2},{3},{4},{5})", d.Year, d.Month, d.Day, d.Hour, d.Minute, d.Second);
                    break;
                case FieldValueType.TimeField:
                    f.Text = "Time(" + Valor.Replace(":", ",") + ")";
                    break;
                case FieldValueType.StringField:
                    f.Text = "\"" + Valor + "\"";
                    break;
                default:
                    f.Text = Valor;
                    break;
            }
        }

        /// <summary>The report with its parameters, sort, rows and margins, ready to show or print.</summary>
        private ReportDocument PreparaRelatorio()
        {
            ChangeRpt();
            CarregaParametros();
            CarregaOrdenacoes();
            object dados = GetDados(frm);
            if (dados != null)
                _rptDoc.SetDataSource(dados);
            if (MarginTop != 0 || MarginBot != 0 || MarginLeft != 0 || MarginRight != 0)
            {
                PageMargins pm = _rptDoc.PrintOptions.PageMargins;
                pm.topMargin = MarginTop;
                pm.bottomMargin = MarginBot;
                pm.leftMargin = MarginLeft;
                pm.rightMargin = MarginRight;
                _rptDoc.PrintOptions.ApplyPageMargins(pm);
            }
            return _rptDoc;
        }

        /// <summary>Shows the report in the viewer (btnVisualizar).</summary>
        public void Visualizar()
        {
            RptViewer vw = new RptViewer(PreparaRelatorio());
            vw.Text = NomeEntidade;
            vw.Show();
        }

        /// <summary>Prints the report straight to the printer, without the viewer.</summary>
        public void ProcessarDireto()
        {
            PreparaRelatorio().PrintToPrinter(1, false, 0, 0);
        }

        /// <summary>
        /// The rows of the screen's preview. A GridPaginacao gives every row of its query (all pages,
        /// read from the database as the grid reads them, without the typed quick filter); otherwise a
        /// DataGridView gives its bound list or table, or, unbound, its rows by column header.
        /// </summary>
        private static object GetDados(Control tela)
        {
            GridPaginacao grid = Procura<GridPaginacao>(tela);
            if (grid != null && !string.IsNullOrEmpty(grid.Table))
            {
                IMontaQuery mq = MontaQueryFactory.Create(grid.TipoRestricaoAdicional) ?? grid.MQuery ?? MontaQueryFactory.GetMQueryDefaul();
                string sql = "select * from " + grid.Table + " where " + mq.MontaQuery(grid.id_programa, grid.id_usuario).ToLower();
                if (!string.IsNullOrEmpty(grid.FieldInativacao) && !grid.IncluiInativos)
                    sql += " and " + grid.FieldInativacao + " is null";
                DataTable dt = dbBase.SingleConnect.ExecuteQueryLivre(sql);
                dt.TableName = grid.Table;
                return dt;
            }

            DataGridView dgv = Procura<DataGridView>(tela);
            if (dgv == null)
                return null;
            object fonte = dgv.DataSource is BindingSource ? ((BindingSource)dgv.DataSource).DataSource : dgv.DataSource;
            if (fonte is DataTable || (fonte is IList && ((IList)fonte).Count > 0))
                return fonte;

            DataTable linhas = new DataTable(dgv.Name);
            foreach (DataGridViewColumn c in dgv.Columns)
                linhas.Columns.Add(c.HeaderText);
            foreach (DataGridViewRow r in dgv.Rows)
                if (!r.IsNewRow)
                {
                    object[] valores = new object[dgv.Columns.Count];
                    for (int i = 0; i < valores.Length; i++)
                        valores[i] = r.Cells[i].Value;
                    linhas.Rows.Add(valores);
                }
            return linhas;
        }

        /// <summary>The first control of the type on the screen (a GridPaginacao's own grid is not searched).</summary>
        private static T Procura<T>(Control pai) where T : Control
        {
            foreach (Control c in pai.Controls)
            {
                if (c is T)
                    return (T)c;
                if (c is GridPaginacao)
                    continue;
                T achado = Procura<T>(c);
                if (achado != null)
                    return achado;
            }
            return null;
        }
    }
}
