/*
 * Runs the report-screen base classes end to end over bills written to MariaDB for one user. Two
 * screens are built here: one with a paged preview grid and its control, and one with a plain
 * grid. The tests drive each screen through search, preview or direct print. They then read back
 * what the report received, either by exporting the preview to a temporary file or from the
 * listing file a print leaves in the temp folder, and look for parameters, table names and rows in
 * that text. Each test instance first deletes the user's bills, so only the rows a test writes can
 * reach a report.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BLBase;
using BlModuloFinanceiro;
using BlModuloFinanceiro.MontaQueryCustom;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using dbBase;
using NorviTro;
using PrintCnhSystem;
using Xunit;

namespace Sistema.Tests
{
    /// <summary>
    /// The base of the report screens (PrintCnhSystem: frmRelatorioBase, RelatorioControlMaster,
    /// RptViewer) on screens built the way 040-053 build theirs, over bills of user 9702 in MariaDB;
    /// the report renderer is the stand-in, whose listing shows what the report was handed.
    /// </summary>
    public class RelatorioTests
    {
        /// <summary>
        /// Every bill written and every query and report parameter is tied to this user id. xUnit
        /// builds a new instance for each test, so the constructor clears these bills before each
        /// one.
        /// </summary>
        private const int Usuario = 9702;

        public RelatorioTests()
        {
            // Numbers and dates that the screens and reports turn into text follow the pt-BR
            // culture, which the expected strings rely on.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-BR");
            // Without this delete, bills left by an earlier run would add rows to the preview and
            // break the exact row comparison in the first test.
            SingleConnect.ExecuteCMDLivreUnhandled("delete from titulos_tbl where id_usuarios = " + Usuario, false);
        }

        /// <summary>
        /// Its only role is to be a distinct report type: ChangeRpt swaps to it, and the print
        /// listing starts with this type name and names its file after it.
        /// </summary>
        public class RelTitulosDetalhado : ReportDocument { }

        /// <summary>A report screen with a paged preview, as 040-042, 047, 048, 050-053 have.</summary>
        public class frmRelTitulos : frmRelatorioBase
        {
            public readonly GridPaginacao grpVisualizacao = new GridPaginacao();
            public readonly CheckBox chkDetalhado = new CheckBox();

            public frmRelTitulos()
            {
                _IsFinalForm = true;
                groupBox1.Controls.Add(grpVisualizacao);
                groupBox1.Controls.Add(chkDetalhado);
                grpVisualizacao.Table = "titulos_grid_vw";
                grpVisualizacao.FieldPk = "id_titulos";
                // With two rows per page, the three bills to pay span two preview pages, so the
                // first test checks that the report gets every row of the query and not just the
                // visible page.
                grpVisualizacao.RegistrosPorPagina = 2;
                grpVisualizacao.TipoRestricaoAdicional = TiposCompQuery.Filtro;
                // The first test shows that with this query the bill to receive does not reach the
                // report, while all three bills to pay do.
                grpVisualizacao.MQuery = new MontaQueryCustomTitulos("P");
                grpVisualizacao.AddCampoDataGrid(new CamposDataGrid("Número", "numero", "string"), new CamposDataGrid("Valor", "valor_documento", "double"));
            }

            public override void AtribuiRelControl()
            {
                // A plain document is handed in here, and ChangeRpt replaces it only when the
                // detailed option is checked.
                RelControl = new frmRelTitulosControl(this, "Relatório de títulos a pagar", new ReportDocument());
            }
        }

        public class frmRelTitulosControl : RelatorioControlMaster
        {
            private readonly frmRelTitulos frmEsp;

            public frmRelTitulosControl(frmRelatorioBase frm, string TextoTela, ReportDocument rptDoc)
                : base(frm, TextoTela, rptDoc, "Visualização de títulos a pagar")
            {
                // The cast ties this control to frmRelTitulos; built with any other screen it
                // throws InvalidCastException.
                frmEsp = (frmRelTitulos)frm;
            }

            public ReportDocument Rpt { get { return _rptDoc; } }

            /// <summary>
            /// A search has to run before the preview is allowed: Pesquisar fills the grid for the
            /// given user, and AtualizaEnable then re-reads the row count and rights to set the
            /// preview button.
            /// </summary>
            public void Consultar(int idUsuario)
            {
                frmEsp.grpVisualizacao.id_usuario = idUsuario;
                frmEsp.grpVisualizacao.Pesquisar();
                AtualizaEnable();
            }

            protected override void CarregaParametros()
            {
                // Each parameter shows up in the report listing as "  name = value", which the
                // tests search for line by line.
                AtribuiParametro("CabecalhoRelatorio", "Relatório de títulos a pagar");
                AtribuiParametro("cod_usuarios", frmEsp.grpVisualizacao.id_usuario.ToString());
                // The first test reads back a top margin of 5 from the report document's print
                // options.
                MarginTop = MarginBot = 5;
            }

            protected override void CarregaOrdenacoes() { }

            protected override int GetQtdPreview()
            {
                // The row count returned here gates the preview button: the second test sees it
                // disabled when the search finds no rows.
                return frmEsp.grpVisualizacao.QtdRegistros;
            }

            protected override void ChangeRpt()
            {
                // When unchecked, the document passed to the constructor stays in place. When
                // checked, the detailed layout replaces it before the parameters are applied.
                if (frmEsp.chkDetalhado.Checked)
                    _rptDoc = new RelTitulosDetalhado();
            }
        }

        /// <summary>A report screen whose preview is a plain grid, as RelConsultaProdutividade to RelFluxoCaixaDiario and RelProcessosInativos have.</summary>
        public class frmRelGrade : frmRelatorioBase
        {
            /// <summary>
            /// The listing names the table after this Name when the grid's rows were added by hand,
            /// as the third test checks.
            /// </summary>
            public readonly DataGridView dgv = new DataGridView { Name = "dgvConsultas" };

            public frmRelGrade()
            {
                groupBox1.Controls.Add(dgv);
            }

            public override void AtribuiRelControl()
            {
                // Using the detailed type here makes direct printing write a listing file that
                // matches the pattern the third test reads.
                RelControl = new frmRelGradeControl(this, "Relatório da grade", new RelTitulosDetalhado());
            }
        }

        public class frmRelGradeControl : RelatorioControlMaster
        {
            public frmRelGradeControl(frmRelatorioBase frm, string TextoTela, ReportDocument rptDoc)
                : base(frm, TextoTela, rptDoc, "")
            {
            }

            protected override void CarregaParametros()
            {
                AtribuiParametro("RPT", "RelGrade");
            }

            protected override void CarregaOrdenacoes() { }

            protected override int GetQtdPreview()
            {
                // Rows come from whatever the test puts in the grid, either a bound DataTable or
                // rows added by hand.
                return ((frmRelGrade)frm).dgv.Rows.Count;
            }
        }

        /// <summary>
        /// Writes one bill of the given kind per value, all for the test user and dated today, and
        /// returns their numbers in the same order.
        /// </summary>
        private static string[] Titulos(char tipo, params double[] valores)
        {
            TitulosControl ctl = new TitulosControl();
            return valores.Select(v =>
            {
                // GetProxNum is called per bill, so each number is "REL" plus a fresh value. The
                // first test picks out report rows by that prefix.
                Titulos t = new Titulos { IDUsuarios = Usuario, IDAgentes = 1, Numero = "REL" + ctl.GetProxNum(0), Tipo = tipo, DataEmissao = DateTime.Today, DataVencimento = DateTime.Today, ValorDocumento = v };
                // write returns the new key; a non-positive result means the bill was refused, and
                // the test stops here.
                Assert.True(ctl.write(t) > 0);
                return t.Numero;
            }).ToArray();
        }

        /// <summary>
        /// Exports the open preview to a temporary file and returns its text, so assertions can
        /// read what the report was given; the file is deleted after reading.
        /// </summary>
        private static string Listagem(RptViewer vw)
        {
            string arq = Path.GetTempFileName();
            vw.ExportToDisk(ExportFormatType.PortableDocFormat, arq);
            string texto = File.ReadAllText(arq);
            File.Delete(arq);
            return texto;
        }

        [Fact]
        public void Visualizar_mostra_todas_as_linhas_da_consulta_com_os_parametros()
        {
            string[] pagar = Titulos('P', 10, 20, 30);
            string[] receber = Titulos('R', 40);
            using (frmRelTitulos frm = new frmRelTitulos { _Imprimir = true })
            {
                frm.Show();
                frmRelTitulosControl ctl = (frmRelTitulosControl)frm.RelControl;
                Assert.Equal("Relatório de títulos a pagar", frm.Text);
                // Before any search the grid has no rows, so the preview button starts disabled.
                Assert.False(frm.btnVisualizar.Enabled);

                ctl.Consultar(Usuario);
                Assert.True(frm.btnVisualizar.Enabled);
                frm.btnVisualizar.PerformClick();

                // Single fails if a viewer from an earlier test is still open, which is why the
                // finally block closes this one.
                RptViewer vw = Application.OpenForms.OfType<RptViewer>().Single();
                try
                {
                    Assert.Equal("Visualização de títulos a pagar", vw.Text);
                    string[] linhas = Listagem(vw).Replace("\r", "").Split('\n');
                    Assert.Contains("  CabecalhoRelatorio = Relatório de títulos a pagar", linhas);
                    Assert.Contains("  cod_usuarios = " + Usuario, linhas);
                    Assert.Contains("Tabela: titulos_grid_vw", linhas);
                    // The three bills to pay, over both pages of the preview; not the one to receive.
                    int coluna = Array.IndexOf(linhas.First(l => l.StartsWith("id_titulos\t")).Split('\t'), "numero");
                    // Only cells that start with "REL" in that column are compared. Both sides are
                    // sorted, so the three numbers must match exactly, whichever preview page each
                    // came from.
                    Assert.Equal(pagar.OrderBy(n => n), linhas.Select(l => l.Split('\t')).Where(c => c.Length > coluna && c[coluna].StartsWith("REL")).Select(c => c[coluna]).OrderBy(n => n));
                    // The number of the bill to receive must appear nowhere in the listing.
                    Assert.DoesNotContain(receber[0], string.Join("\n", linhas));
                    Assert.Equal(5, ctl.Rpt.PrintOptions.PageMargins.topMargin);
                }
                finally
                {
                    // Closed here so the Single lookup in later tests finds only their own viewer.
                    vw.Close();
                }
            }
        }

        [Fact]
        public void Visualizar_desligado_sem_linhas_ou_sem_direito_de_imprimir()
        {
            // One bill exists for the test user, so the screen without the print right has rows;
            // only the missing right can keep its button off.
            Titulos('P', 10);
            using (frmRelTitulos semDireito = new frmRelTitulos { _Imprimir = false })
            using (frmRelTitulos vazio = new frmRelTitulos { _Imprimir = true })
            {
                semDireito.Show();
                ((frmRelTitulosControl)semDireito.RelControl).Consultar(Usuario);
                Assert.False(semDireito.btnVisualizar.Enabled);

                vazio.Show();
                ((frmRelTitulosControl)vazio.RelControl).Consultar(Usuario + 1);
                // The next user id gets no bills from this class, so this search returns zero rows
                // and the button stays off even with the print right.
                Assert.False(vazio.btnVisualizar.Enabled);
            }
        }

        [Fact]
        public void Grade_simples_manda_as_suas_linhas_e_a_impressao_usa_o_layout_escolhido()
        {
            string[] pagar = Titulos('P', 15, 25);
            // What the stand-in printed: its one listing file, read and removed.
            Func<string> impresso = () =>
            {
                string arq = Directory.GetFiles(Path.GetTempPath(), "RelTitulosDetalhado-impressao-*.txt").Single();
                string texto = File.ReadAllText(arq);
                File.Delete(arq);
                return texto;
            };
            // Listing files left by earlier runs are removed first; otherwise Single in impresso
            // would see more than one file.
            foreach (string velho in Directory.GetFiles(Path.GetTempPath(), "RelTitulosDetalhado-impressao-*.txt"))
                File.Delete(velho);

            // A grid bound to the rows read from MariaDB (RelProcessosInativos).
            using (frmRelGrade frm = new frmRelGrade())
            {
                frm.Show();
                // The grid is bound to rows read straight from the database, ordered by number, so
                // both bills print in a known order.
                frm.dgv.DataSource = SingleConnect.ExecuteQueryLivreUnhandled("select numero, valor_documento from titulos_tbl where id_usuarios = " + Usuario + " order by numero");
                // ProcessarDireto prints without opening a preview, and the listing file is what
                // it leaves behind.
                frm.RelControl.ProcessarDireto();
                string texto = impresso();
                Assert.StartsWith("Relatório: RelTitulosDetalhado", texto);
                Assert.Contains("  RPT = RelGrade", texto);
                Assert.Contains(pagar[0] + "\t15", texto);
                Assert.Contains(pagar[1] + "\t25", texto);
            }

            // Rows added by hand (RelConsultaProdutividade): the listing names the columns by their headers.
            using (frmRelGrade frm = new frmRelGrade())
            {
                frm.Show();
                // With hand-made columns and no bound table, the listing uses the column header
                // texts, not the column names.
                frm.dgv.Columns.Add("clnNome", "Nome");
                frm.dgv.Columns.Add("clnAcertos", "Acertos");
                frm.dgv.Rows.Add("Fulano", "9");
                frm.RelControl.ProcessarDireto();
                string texto = impresso();
                Assert.Contains("Tabela: dgvConsultas", texto);
                Assert.Contains("Nome\tAcertos", texto);
                Assert.Contains("Fulano\t9", texto);
            }

            // The screen's option picks the layout (ChangeRpt) before the parameters go to it.
            using (frmRelTitulos frm = new frmRelTitulos { _Imprimir = true })
            {
                frm.Show();
                // The option is set before printing because ChangeRpt runs during ProcessarDireto
                // and picks the layout before the parameters are loaded into it.
                frm.chkDetalhado.Checked = true;
                frmRelTitulosControl ctl = (frmRelTitulosControl)frm.RelControl;
                ctl.Consultar(Usuario);
                ctl.ProcessarDireto();
                // The control now holds the detailed type, and the header parameter still reached
                // it.
                Assert.IsType<RelTitulosDetalhado>(ctl.Rpt);
                Assert.Contains("  CabecalhoRelatorio = Relatório de títulos a pagar", impresso());
            }
        }
    }
}
