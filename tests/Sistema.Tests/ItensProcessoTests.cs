/*
 * Seeds MariaDB for one fixed user, after deleting what an earlier run left: an item type stored
 * under ID_TIPO_ITENS_AULA, three items of that type, a service with categories A and B, and one
 * saved student. NovoProcesso opens frmProcessos, starts a new record through the base form's
 * non-public novoTs menu item, sets the student and picks the service on its own step. The process
 * tests then read the category combo from the screen, save, or open the add-items dialog.
 * MostraNomes checks a grid twice: the formatted cell text, and the pixels DrawToBitmap paints in
 * the first row's name cell.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using blCnhSystem;
using dbBase;
using MenuBase;
using Processos;
using Xunit;

namespace Sistema.Tests
{
    /// <summary>
    /// Processos and Orcamentos as a user sees them on the screen (Xvfb): a service with two
    /// categories shows its category combo where it belongs and the process is saved with the
    /// category chosen; the item lists of the processes' add-items dialog and of the quote show each
    /// item's name. Against MariaDB for user 9743, with a student, the service and three items.
    /// </summary>
    public class ItensProcessoTests
    {
        /// <summary>
        /// Every row the tests create for a user carries this id, so the constructor can wipe
        /// earlier runs by it.
        /// </summary>
        private const int Usuario = 9743;
        /// <summary>
        /// The shared "ItensP " prefix is how the constructor finds the service, items and type of
        /// an earlier run; MostraNomes expects each name followed directly by "(ItensP AULA)".
        /// </summary>
        private static readonly string[] Itens = { "ItensP Aula de baliza", "ItensP Aula prática", "ItensP Simulador" };
        private readonly int servico;
        private readonly Clientes aluno;

        public ItensProcessoTests()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-BR");
            VariaveisSistema.IdUsuarios = Usuario;
            // Complementary rows go first because they are found through processos_tbl; once the
            // processes were deleted, the subselect would match nothing and these rows would stay.
            Executa("delete from processos_complementares_tbl where id_processos in (select id_processos from processos_tbl where id_usuarios = " + Usuario + ")");
            foreach (string t in new[] { "processos_tbl", "clientes_tbl", "parametros_tbl" })
                Executa("delete from " + t + " where id_usuarios = " + Usuario);
            Executa("delete from servicos_categorias_tbl where id_servicos in (select id_servicos from servicos_tbl where descricao like 'ItensP %')");
            foreach (string t in new[] { "servicos_tbl", "itens_tbl", "tipos_itens_tbl" })
                Executa("delete from " + t + " where descricao like 'ItensP %'");
            int tipo = Insere("insert into tipos_itens_tbl (descricao) values ('ItensP AULA')");
            Executa("insert into parametros_tbl (chave, valor, id_usuarios, data_base) values ('ID_TIPO_ITENS_AULA', '" + tipo + "', " + Usuario + ", '2000-01-01'), ('ID_ARTEFATO_FOTO_CLIENTE', '0', " + Usuario + ", '2000-01-01')");
            foreach (string d in Itens)
                Insere("insert into itens_tbl (descricao, id_tipos_itens, valor) values ('" + d + "', " + tipo + ", 80)");
            servico = Insere("insert into servicos_tbl (descricao, carga_horaria_pratica, carga_horaria_teorica, emite_certificado, emite_contrato) values ('ItensP Habilitação AB', 20, 0, 'N', 'N')");
            Executa("insert into servicos_categorias_tbl (id_servicos, categoria) values (" + servico + ", 'A'), (" + servico + ", 'B')");
            aluno = new Clientes
            {
                Nome = "ItensP Bia", IDUsuarios = Usuario, Inscricao = "12345678062", Nascimento = new DateTime(1995, 3, 4), Registro = "MG123", RegistroData = new DateTime(2012, 1, 2),
                EndCompleto = new EnderecoCompleto { Cep = "38000000", Logradouro = "Rua A", Numero = "10", Bairro = "Centro", Uf = "MG", IDMunicipios = 3170107 }
            };
            // write returns the new id, or 0 when validation fails, as NegocioTests shows; the id
            // is kept on the object that NovoProcesso later hands to the student lookup.
            aluno.IDClientes = new ClientesControl().write(aluno);
        }

        private static void Executa(string sql)
        {
            SingleConnect.ExecuteCMDLivreUnhandled(sql, false);
        }

        /// <summary>
        /// The id query is appended to the insert so that one call runs both and returns the id the
        /// insert generated, e.g. the new item type's id used for the items.
        /// </summary>
        private static int Insere(string sql)
        {
            return Convert.ToInt32(SingleConnect.ExecuteCMDLivreEscalar(sql + "; select last_insert_id()"));
        }

        /// <summary>Lets the screen and the X server draw.</summary>
        private static void Desenha()
        {
            // Ten rounds of pumping messages and waiting 30 ms, about 300 ms in all, so pending
            // paints reach the X server before a capture or the next selection.
            for (int i = 0; i < 10; i++) { Application.DoEvents(); Thread.Sleep(30); }
        }

        /// <summary>Pixels darker than mid-grey in a part of an image: text or borders drawn there.</summary>
        private static int Escuros(Bitmap b, Rectangle r)
        {
            int n = 0;
            // The rectangle is clamped to the bitmap, so any part outside it counts nothing: a 10
            // x 10 area at (-5, -5) counts only its 5 x 5 inside, and an empty rectangle gives 0.
            for (int x = Math.Max(r.Left, 0); x < Math.Min(r.Right, b.Width); x++)
                for (int y = Math.Max(r.Top, 0); y < Math.Min(r.Bottom, b.Height); y++)
                    if (b.GetPixel(x, y).GetBrightness() < 0.5) n++;
            return n;
        }

        /// <summary>What the X server shows where a control sits in its parent.</summary>
        private static int EscurosNaTela(Control c)
        {
            // The pixels are copied from the screen rather than drawn from the control, so a combo
            // that is hidden or never laid out yields only what lies behind it.
            using (Bitmap b = new Bitmap(c.Width, c.Height))
            {
                using (Graphics g = Graphics.FromImage(b))
                    g.CopyFromScreen(c.Parent.PointToScreen(c.Location), Point.Empty, c.Size);
                return Escuros(b, new Rectangle(Point.Empty, c.Size));
            }
        }

        /// <summary>A list of items: each name is in its cells, and the first row's name is painted.</summary>
        private static void MostraNomes(DataGridView g)
        {
            List<string> celulas = g.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells["clnTipo"].FormattedValue)).ToList();
            // Each item must appear as its name with the type glued on, e.g. "ItensP
            // Simulador(ItensP AULA)".
            Assert.All(Itens, i => Assert.Contains(i + "(ItensP AULA)", celulas));
            using (Bitmap b = new Bitmap(g.Width, g.Height))
            {
                g.DrawToBitmap(b, new Rectangle(Point.Empty, g.Size));
                // More than 20 dark pixels in the first row's name cell count as text drawn; if
                // that row is not displayed, the rectangle is empty and the count is 0.
                Assert.True(Escuros(b, g.GetCellDisplayRectangle(g.Columns["clnTipo"].Index, 0, false)) > 20, "nome não desenhado");
            }
        }

        private frmProcessos NovoProcesso()
        {
            frmProcessos frm = new frmProcessos { _id_usuario = Usuario };
            frm._Incluir = frm._Alterar = frm._Excluir = frm._Imprimir = true;
            frm.Show();
            Application.DoEvents();
            ((ToolStripMenuItem)typeof(BaseForm.frmCadastroBaseNew).GetField("novoTs", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(frm)).PerformClick();
            frm.ldrNome.SetaValor(aluno);
            // The service is chosen on its own step, as the user does.
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frm.etapaServico, new object[] { EventArgs.Empty });
            Desenha();
            // The service is chosen by id from the combo's own data; Single throws if it is
            // missing or listed twice, which fails the test here.
            frm.cmbServico.Combo.SelectedItem = ((IEnumerable<Servicos>)frm.cmbServico.Combo.DataSource).Single(s => s.IDServicos == servico);
            Desenha();
            return frm;
        }

        [Fact]
        public void ServicoComDuasCategoriasMostraACategoriaEOProcessoSalvaComAEscolhida()
        {
            using (frmProcessos frm = NovoProcesso())
            {
                Assert.True(EscurosNaTela(frm.cmbCategoria) > 20, "combo de categoria não aparece");
                frm.cmbCategoria.Combo.SelectedIndex = frm.cmbCategoria.Combo.Items.Cast<ServicosCategorias>().ToList().FindIndex(c => c.Categoria == "A");
                frm.cmbTipoProcesso.Combo.SelectedValue = TipoProcesso.P;
                using (new DialogWatcher(DialogResult.Yes))
                    frm.btnSalvar.PerformClick();
                // Rows[0] is this process's row, because the constructor removed every earlier
                // process of the user.
                Assert.Equal("A", SingleConnect.ExecuteQueryLivreUnhandled("select c.categoria_pretendida from processos_complementares_tbl c join processos_tbl p using (id_processos) where p.id_usuarios = " + Usuario).Rows[0][0]);
            }
        }

        [Fact]
        public void ListaDoDialogoDeItensDoProcessoMostraONomeDeCadaItem()
        {
            using (frmProcessos frm = NovoProcesso())
            {
                frm.cmbCategoria.Combo.SelectedIndex = 1;
                Exception erro = null;
                // A Windows Forms timer's ticks are handled by the message loop on this thread, so
                // they can run while the dialog opened by the click below is up.
                var t = new System.Windows.Forms.Timer { Interval = 300 };
                t.Tick += delegate
                {
                    dlgAdicaoItens dlg = Application.OpenForms.OfType<dlgAdicaoItens>().FirstOrDefault();
                    if (dlg == null) return;
                    t.Stop();
                    // An assertion thrown inside Tick would not reach the test, so it is kept and
                    // checked after the click returns.
                    try { MostraNomes(dlg.dgv_Itens); }
                    catch (Exception e) { erro = e; }
                    // Closing the dialog lets the click below return.
                    dlg.Close();
                };
                t.Start();
                frm.btnNovoItem.PerformClick();
                t.Dispose();
                Assert.Null(erro);
            }
        }

        [Fact]
        public void ListaDeItensDoOrcamentoMostraONomeDeCadaItem()
        {
            using (Orcamentos.frmOrcamentos frm = new Orcamentos.frmOrcamentos { _id_usuario = Usuario, id_programa = 1, parametro = "Normal" })
            {
                frm._Incluir = frm._Alterar = frm._Excluir = frm._Imprimir = true;
                frm.Show();
                ((ToolStripMenuItem)typeof(BaseForm.frmCadastroBaseNew).GetField("novoTs", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(frm)).PerformClick();
                Desenha();
                MostraNomes(frm.dgvItens);
            }
        }
    }
}
