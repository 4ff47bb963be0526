/*
 * Drives the registration screens, the lookup field and the paged grid through clicks and typed
 * text against the live relatorio_dinamico_tbl table, then checks both the screen state and the
 * rows in the database. Each test creates its rows with the "TelaBase " prefix, either through a
 * screen or directly through RelatorioDinamicoControl in Grava. The constructor's cleanup, Linhas,
 * and the custom restriction in ConfigPesqRelatorios all match only that prefix. This keeps each
 * test's counts and orderings independent of other data. Dialogs raised during a step are handled
 * by a DialogWatcher set to the answer the step needs, and its Textos are used to check which
 * messages appeared.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BaseForm;
using BLBase;
using dbBase;
using ListaPesquisas;
using NorviTro;
using Xunit;

namespace Sistema.Tests
{
    /// <summary>
    /// The registration base (BaseForm) and the controls the screens are made of (NorviTro,
    /// ListaPesquisas), run against the dynamic-report registrations of MariaDB
    /// (relatorio_dinamico_tbl, through BLBase's RelatorioDinamicoControl).
    /// </summary>
    public class TelaBaseTests
    {
        /// <summary>
        /// Every row the tests write starts with this prefix, and every cleanup and query matches
        /// 'TelaBase %', so rows outside the tests are never counted or removed.
        /// </summary>
        private const string Prefixo = "TelaBase ";

        public TelaBaseTests()
        {
            // Sets the culture of the test thread, so formatting inside the screens follows pt-BR
            // and not the culture of the machine running the tests.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-BR");
            // xUnit builds a new instance for each test, so this runs before every test and
            // physically removes the rows earlier runs left behind, including ones that were only
            // marked as deleted.
            SingleConnect.ExecuteCMDLivreUnhandled("delete from relatorio_dinamico_tbl where nome like 'TelaBase %'", false);
        }

        /// <summary>A registration of dynamic reports built on frmCadastroBase, as a screen builds one.</summary>
        public class frmCadRelatorios : frmCadastroBase
        {
            /// <summary>
            /// Property holds the name of the RelatorioDinamico member the box is tied to, the same
            /// names the validation test expects in its error marks.
            /// </summary>
            public readonly CRIARTextBox txtNome = new CRIARTextBox { Property = "Nome", Location = new System.Drawing.Point(10, 20) };
            public readonly CRIARTextBox txtVisao = new CRIARTextBox { Property = "Visao", Location = new System.Drawing.Point(10, 50) };

            public frmCadRelatorios(RelatorioDinamicoControl controler = null)
            {
                // A test can inject a controller with different rules, as the refused-delete test
                // does; otherwise the ordinary controller is used.
                Controler = controler ?? new RelatorioDinamicoControl();
                ObjetoAtual = new RelatorioDinamico();
                Table = "relatorio_dinamico_tbl";
                Field_PK = "id_relatorio_dinamico";
                // The tests show that deleting sets this column rather than removing the row, and
                // that records with it set are left out of navigation and searches.
                Field_EXCLUIDO = "data_hora_exclusao";
                Text = "Relatórios dinâmicos";
                groupBox1.Controls.Add(txtNome);
                groupBox1.Controls.Add(txtVisao);
            }

            public RelatorioDinamico Atual { get { return (RelatorioDinamico)ObjetoAtual; } }
            public string Resultado { get { return lblResultadoOperacao.Text; } }

            /// <summary>
            /// Left empty, so no field is made read-only.
            /// </summary>
            protected override void CarregaReadOnly() { }

            protected override void CarregaTela()
            {
                txtNome.Text = Atual.Nome;
                txtVisao.Text = Atual.Visao;
            }

            // The orientation the screen gives every record is no change of its own.
            protected override void TrataObjetoZerado(busMaster ObjetoZerado)
            {
                ((RelatorioDinamico)ObjetoZerado).Orientacao = 'R';
            }

            /// <summary>
            /// Copies the boxes back into the object before a save, and fixes Orientacao on every
            /// save whatever the object held.
            /// </summary>
            protected override void CarregaObjetoAtualCamposTela()
            {
                Atual.Nome = txtNome.Text;
                Atual.Visao = txtVisao.Text;
                Atual.Orientacao = 'R';
            }
        }

        /// <summary>
        /// where is appended as raw SQL after the prefix filter, so it must be empty or begin with
        /// "and". Ordering by id returns rows in insertion order.
        /// </summary>
        private static DataTable Linhas(string where)
        {
            return SingleConnect.ExecuteQueryLivreUnhandled("select id_relatorio_dinamico, nome, data_hora_exclusao from relatorio_dinamico_tbl where nome like 'TelaBase %' " + where + " order by id_relatorio_dinamico");
        }

        /// <summary>
        /// Fills both fields the controller requires. The test without a Visao shows that leaving
        /// it out makes the save fail.
        /// </summary>
        private static void Inclui(frmCadRelatorios frm, string nome)
        {
            frm.btnNovo.PerformClick();
            frm.txtNome.Text = Prefixo + nome;
            frm.txtVisao.Text = "clientes_vw";
            frm.btnSalvar.PerformClick();
        }

        [Fact]
        public void CadastroIncluiNavegaEExcluiNoBanco()
        {
            using (frmCadRelatorios frm = new frmCadRelatorios())
            {
                // The screen only acts on the operations these flags allow, so all three are
                // granted before any button is pressed.
                frm._Incluir = frm._Alterar = frm._Excluir = true;
                int idAlunos, idVeiculos;
                // Any question the screen asks while showing, saving or navigating is answered No.
                using (new DialogWatcher(DialogResult.No))
                {
                    frm.Show();
                    Inclui(frm, "Alunos");
                    Assert.Equal("Operação realizada com sucesso", frm.Resultado);
                    Inclui(frm, "Veículos");
                    DataTable dt = Linhas("");
                    Assert.Equal(new[] { Prefixo + "Alunos", Prefixo + "Veículos" }, dt.Rows.Cast<DataRow>().Select(r => (string)r["nome"]));
                    // Rows come back ordered by id, so the first one inserted, Alunos, is row 0
                    // and Veículos is row 1.
                    idAlunos = (int)dt.Rows[0][0];
                    idVeiculos = (int)dt.Rows[1][0];
                    // After a save the screen stays on the record just written, which is the last
                    // one inserted.
                    Assert.Equal(idVeiculos, frm.Atual.GetPK());

                    frm.btnPrevious.PerformClick();
                    Assert.Equal(idAlunos, frm.Atual.GetPK());
                    Assert.Equal(Prefixo + "Alunos", frm.txtNome.Text);
                    frm.btnLast.PerformClick();
                    Assert.Equal(Prefixo + "Veículos", frm.txtNome.Text);
                    // On the last active record the Next button is disabled.
                    Assert.False(frm.btnNext.Enabled);
                }
                // Yes confirms the delete question.
                using (new DialogWatcher(DialogResult.Yes))
                    frm.btnExcluir.PerformClick();
                // Veículos is only marked as deleted, so filtering on a null data_hora_exclusao
                // leaves Alunos alone.
                Assert.Equal(new[] { Prefixo + "Alunos" }, Linhas("and data_hora_exclusao is null").Rows.Cast<DataRow>().Select(r => (string)r["nome"]));
                // After the delete the screen shows a blank object, with a primary key of 0 and
                // empty fields.
                Assert.Equal(0, frm.Atual.GetPK());
                Assert.Equal("", frm.txtNome.Text);
                // The deleted record is no longer the last one.
                using (new DialogWatcher(DialogResult.No))
                    frm.btnLast.PerformClick();
                Assert.NotEqual(idVeiculos, frm.Atual.GetPK());
            }
        }

        /// <summary>The controller of a report that is still in use: it refuses the delete.</summary>
        private class RelatorioEmUsoControl : RelatorioDinamicoControl
        {
            /// <summary>
            /// Refuses every delete and supplies the message the screen is expected to show.
            /// </summary>
            public override bool isValidDelete(busMaster obj, out string Mensagem)
            {
                Mensagem = "Relatório em uso";
                return false;
            }
        }

        [Fact]
        public void CadastroComExclusaoRecusadaMostraAMensagemEFicaNoRegistro()
        {
            // Injects the refusing controller through the optional constructor argument.
            using (frmCadRelatorios frm = new frmCadRelatorios(new RelatorioEmUsoControl()))
            {
                frm._Incluir = frm._Alterar = frm._Excluir = true;
                using (new DialogWatcher(DialogResult.No))
                {
                    frm.Show();
                    Inclui(frm, "Alunos");
                }
                // The key is taken before the delete attempt, so the test can check that the
                // screen did not move.
                int id = frm.Atual.GetPK();
                using (DialogWatcher d = new DialogWatcher(DialogResult.Yes))
                {
                    frm.btnExcluir.PerformClick();
                    // The refusal text reaches the operator in one of the dialogs the watcher
                    // collected.
                    Assert.Contains(d.Textos, t => t.Contains("Relatório em uso"));
                }
                Assert.Equal(id, frm.Atual.GetPK());
                Assert.Equal(Prefixo + "Alunos", frm.txtNome.Text);
                Assert.True(frm.btnExcluir.Enabled);
                // The refused delete leaves the single row without a deletion timestamp.
                Assert.Equal(1, Linhas("and data_hora_exclusao is null").Rows.Count);
            }
        }

        [Fact]
        public void CadastroSemCamposObrigatoriosNaoGrava()
        {
            // The watcher wraps the form's using block, so it also answers any question raised
            // while the form is disposed.
            using (new DialogWatcher(DialogResult.No))
            using (frmCadRelatorios frm = new frmCadRelatorios())
            {
                frm._Incluir = frm._Alterar = true;
                frm.Show();
                frm.btnNovo.PerformClick();
                frm.txtNome.Text = Prefixo + "sem visão";
                frm.btnSalvar.PerformClick();
                // Visao is left empty, so validation fails and the result label shows the failure
                // text instead of the success text.
                Assert.Equal("Problemas encontrados.", frm.Resultado);
            }
            // This is checked after disposal, so nothing was written either by the save or on
            // close.
            Assert.Equal(0, Linhas("").Rows.Count);
        }

        /// <summary>The search of the lookup field, restricted to this test's rows.</summary>
        private class ConfigPesqRelatorios : IConfigPesqCustom, IMontaQuery
        {
            /// <summary>
            /// Supplies the lookup with the object and controller types, its table, primary key,
            /// inactivation column, grid columns and page size.
            /// </summary>
            public busMaster GetObj() { return new RelatorioDinamico(); }
            public ControlMaster GetControl() { return new RelatorioDinamicoControl(); }
            public string GetTituloPesquisa() { return "Pesquisa de relatórios"; }
            public string GetNomeTabela() { return "relatorio_dinamico_tbl"; }
            public string GetNomePk() { return "id_relatorio_dinamico"; }
            public string GetFieldInativacao() { return "data_hora_exclusao"; }
            /// <summary>
            /// The Custom restriction type, together with GetMQueryCustom returning this object,
            /// makes the search use the filter from MontaQuery.
            /// </summary>
            public TiposCompQuery GetTpRestricao() { return TiposCompQuery.Custom; }
            public int GetRegistroPorPagina() { return 2; }
            public CamposDataGrid[] GetFields() { return new[] { new CamposDataGrid("Nome", "nome", "string"), new CamposDataGrid("Visão", "visao", "string") }; }
            public IMontaQuery GetMQueryCustom() { return this; }
            /// <summary>
            /// Ignores the program and user ids and always returns the prefix filter.
            /// </summary>
            public string MontaQuery(int id_programa, int id_usuario) { return "nome like 'TelaBase %'"; }
        }

        /// <summary>
        /// Writes a record directly through the controller, bypassing any screen.
        /// </summary>
        private static void Grava(string nome, bool excluido)
        {
            RelatorioDinamicoControl ctl = new RelatorioDinamicoControl();
            RelatorioDinamico r = new RelatorioDinamico { Nome = Prefixo + nome, Visao = "clientes_vw", Orientacao = 'R' };
            // write returns the new key. Setting it on the object is what lets delete find the
            // same row.
            r.SetPK(ctl.write(r));
            string msg;
            // When excluido is true the row is marked as deleted. The grid test shows it stays in
            // the table and reappears when inactive rows are included. The message is not checked.
            if (excluido)
                ctl.delete(r, out msg);
        }

        [Fact]
        public void LoaderPesquisaNoBancoEDevolveORegistroEscolhido()
        {
            Grava("Processos", false);
            Grava("Alunos", true);
            Grava("Instrutores", false);
            using (Form frm = new Form())
            {
                LoaderForeignNew ldr = new LoaderForeignNew { ConfigPesquisa = new ConfigPesqRelatorios() };
                List<string> eventos = new List<string>();
                // Records the description each time the selected object changes, so the list
                // checks both how many times the event fired and what was shown at that moment.
                ldr.ObjChanged += delegate { eventos.Add(ldr.Descricao); };
                frm.Controls.Add(ldr);
                frm.Show();
                using (DialogWatcher d = new DialogWatcher(DialogResult.OK))
                    ((CRIARButton)ldr.Controls.Find("btnPesq", true)[0]).PerformClick();
                // Ordered by the first column: the deleted "Alunos" is left out, "Instrutores" comes first.
                Assert.Equal(new[] { Prefixo + "Instrutores" }, eventos);
                // Codigo holds the primary key of the chosen row.
                Assert.Equal((int)Linhas("and nome like '%Instrutores'").Rows[0][0], ldr.Codigo);
                Assert.Equal(Prefixo + "Instrutores", ldr.Controls.Find("ctxt", true)[0].Text);
            }
        }

        [Fact]
        public void GradeFiltraPaginaEIncluiInativosQuandoPedido()
        {
            // Four active rows plus one deleted row, Beto.
            foreach (string nome in new[] { "Ana", "Bia", "Bruno", "Carla" })
                Grava(nome, false);
            Grava("Beto", true);
            using (Form frm = new Form())
            {
                GridPaginacao gr = new GridPaginacao { Dock = DockStyle.Fill };
                gr.Table = "relatorio_dinamico_tbl";
                gr.FieldPk = "id_relatorio_dinamico";
                gr.FieldInativacao = "data_hora_exclusao";
                gr.RegistrosPorPagina = 3;
                gr.TipoRestricaoAdicional = TiposCompQuery.Custom;
                gr.MQuery = new ConfigPesqRelatorios();
                gr.AddCampoDataGrid(new CamposDataGrid("Nome", "nome", "string"));
                frm.Controls.Add(gr);
                frm.Show();
                gr.Pesquisar();
                // QtdRegistros counts every active match, 4, while the page of 3 holds only Ana,
                // Bia and Bruno.
                Assert.Equal(4, gr.QtdRegistros);
                Assert.Equal(3, gr.bsGrid.Count);
                Assert.Equal(Prefixo + "Ana", gr.SelectedRow["nome"]);

                Control filtro = gr.Controls.Find("txtFiltro", true)[0];
                filtro.Text = "TelaBase B";
                // Typing in the filter alone refreshes the grid. Of the names starting "TelaBase
                // B", the deleted Beto is left out.
                Assert.Equal(new[] { Prefixo + "Bia", Prefixo + "Bruno" }, gr.bsGrid.Cast<DataRowView>().Select(r => (string)r["nome"]));
                gr.IncluiInativos = true;
                gr.Pesquisar();
                // Once inactive rows are included, the same filter matches Bia, Bruno and Beto, so
                // the count is 3.
                Assert.Equal(3, gr.QtdRegistros);
                // A quote in the text is searched for, not taken as SQL.
                filtro.Text = "TelaBase B'";
                Assert.Equal(0, gr.QtdRegistros);
            }
        }

        /// <summary>The same registration on frmCadastroBaseNew (grid and editor), as the modules build theirs.</summary>
        public class frmRelatoriosNew : frmCadastroBaseNew
        {
            public readonly CRIARTextBox txtNome = new CRIARTextBox { Property = "Nome", Location = new System.Drawing.Point(10, 40) };
            public readonly CRIARTextBox txtVisao = new CRIARTextBox { Property = "Visao", Location = new System.Drawing.Point(10, 70) };

            public frmRelatoriosNew()
            {
                pnlEditor.Controls.Add(txtNome);
                pnlEditor.Controls.Add(txtVisao);
            }

            /// <summary>
            /// The base form calls this to obtain its CadControlMaster, which drives the grid, the
            /// editor and the listing report.
            /// </summary>
            protected override void SetCadControl()
            {
                ControlerForm = new RelatoriosControl(this);
            }
        }

        public class RelatoriosControl : CadControlMaster
        {
            public RelatoriosControl(frmRelatoriosNew frm)
                : base(frm, new RelatorioDinamico(), new RelatorioDinamicoControl(), 10,
                      new[] { new CamposDataGrid("Nome", "nome", "string"), new CamposDataGrid("Visão", "visao", "string") },
                      TiposCompQuery.Default, "data_hora_exclusao", "relatório",
                      new List<CamposRelatorio> { new CamposRelatorio("Nome", "nome", 60), new CamposRelatorio("Visão", "visao", 40) }, "Relatórios")
            {
                // Hands the grid the same prefix filter the lookup uses, so the grid lists only
                // this test's rows.
                SetaMontaQueryCustom(new ConfigPesqRelatorios());
            }

            /// <summary>
            /// frm is the base form; the cast gives access to this screen's two boxes.
            /// </summary>
            private frmRelatoriosNew Tela { get { return (frmRelatoriosNew)frm; } }

            /// <summary>
            /// Copies the boxes into obj before a save; Orientacao is set to 'R' on every save.
            /// </summary>
            protected override void CarregaObjeto()
            {
                ((RelatorioDinamico)obj).Nome = Tela.txtNome.Text;
                ((RelatorioDinamico)obj).Visao = Tela.txtVisao.Text;
                ((RelatorioDinamico)obj).Orientacao = 'R';
            }

            protected override void CarregaTela()
            {
                Tela.txtNome.Text = ((RelatorioDinamico)obj).Nome;
                Tela.txtVisao.Text = ((RelatorioDinamico)obj).Visao;
            }

            /// <summary>
            /// Puts focus on Nome, the first field, when the editor opens.
            /// </summary>
            protected override void FocusPrimeiroCampoEditor()
            {
                Tela.txtNome.Focus();
            }

            protected override void TrataObjetoZerado(busMaster objZerado)
            {
                ((RelatorioDinamico)objZerado).Orientacao = 'R';
            }
        }

        /// <summary>
        /// novoTs and excluirts are non-public instance fields of frmCadastroBaseNew, so they are
        /// reached by reflection. If a field is renamed, GetField returns null and the call throws.
        /// </summary>
        private static void Clica(frmCadastroBaseNew frm, string item)
        {
            ((ToolStripMenuItem)typeof(frmCadastroBaseNew).GetField(item, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(frm)).PerformClick();
        }

        [Fact]
        public void CadastroComGradeIncluiListaImprimeEExclui()
        {
            Grava("Processos", false);
            using (frmRelatoriosNew frm = new frmRelatoriosNew())
            {
                frm._Incluir = frm._Alterar = frm._Excluir = frm._Imprimir = true;
                using (new DialogWatcher(DialogResult.No))
                {
                    frm.Show();
                    // Lets pending messages run so the grid has loaded before its rows are
                    // counted.
                    Application.DoEvents();
                    Assert.Equal(1, frm.grpagBase.bsGrid.Count);
                    Clica(frm, "novoTs");
                    Assert.True(frm.pnlEditor.Visible);
                    frm.txtNome.Text = Prefixo + "Exames";
                    frm.txtVisao.Text = "exames_vw";
                    frm.btnSalvar.PerformClick();
                    Assert.Equal(1, Linhas("and nome like '%Exames'").Rows.Count);
                    Assert.True(frm.btnExcluir.Enabled);
                    frm.btnFecharEditor.PerformClick();
                    Assert.True(frm.pnlGrid.Visible);
                    // The grid lists by name, so the new Exames comes before Processos even though
                    // it was written later.
                    Assert.Equal(new[] { Prefixo + "Exames", Prefixo + "Processos" }, frm.grpagBase.bsGrid.Cast<DataRowView>().Select(r => (string)r["nome"]));

                    // The listing report lists what the grid lists.
                    ((Button)frm.grpagBase.Controls.Find("tlsImprimir", true)[0]).PerformClick();
                    // The print button opens a RelCadastros form; the most recently opened one is
                    // taken as the report just produced.
                    Form rel = Application.OpenForms.OfType<RelCadastros>().Last();
                    DataGridView lista = rel.Controls.Find("dtgLista", true).OfType<DataGridView>().Single();
                    // The first cell of each listing row is the Nome column, the first of the
                    // report columns declared for the controller.
                    Assert.Equal(new[] { Prefixo + "Exames", Prefixo + "Processos" }, lista.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value));
                    // Disposing the report form closes it, so it stays out of
                    // Application.OpenForms for later tests.
                    rel.Dispose();
                }
                using (new DialogWatcher(DialogResult.Yes))
                    Clica(frm, "excluirts");
                // After the delete through the menu, the grid refreshes and drops the deleted
                // record.
                Assert.Equal(new[] { Prefixo + "Processos" }, frm.grpagBase.bsGrid.Cast<DataRowView>().Select(r => (string)r["nome"]));
                Assert.Equal(1, Linhas("and nome like '%Exames' and data_hora_exclusao is not null").Rows.Count);
            }
        }

        [Fact]
        public void CadastroComGradeSemDireitoDeAlterarPerguntaAntesDeDescartarUmNovo()
        {
            Grava("Processos", false);
            // Every question in this test is answered Cancel, including the one raised when the
            // editor is closed.
            using (DialogWatcher d = new DialogWatcher(DialogResult.Cancel))
            using (frmRelatoriosNew frm = new frmRelatoriosNew())
            {
                frm._Incluir = frm._Excluir = frm._Imprimir = true;
                // Including is allowed but altering is not; this is the case in which closing the
                // editor asks first.
                frm._Alterar = false;
                frm.Show();
                Application.DoEvents();
                Clica(frm, "novoTs");
                frm.txtNome.Text = Prefixo + "Exames";
                frm.txtVisao.Text = "exames_vw";
                // An operator who may include but not alter is asked before the new record is
                // dropped; cancelling keeps the editor on it, and it is saved as a new record.
                int perguntas = d.Textos.Count;
                frm.btnFecharEditor.PerformClick();
                Assert.Equal(perguntas + 1, d.Textos.Count);
                Assert.True(frm.pnlEditor.Visible);
                frm.btnSalvar.PerformClick();
                // Ordered by id, the saved Exames follows the earlier Processos, which shows it
                // was written as a new row.
                Assert.Equal(new[] { Prefixo + "Processos", Prefixo + "Exames" }, Linhas("").Rows.Cast<DataRow>().Select(r => (string)r["nome"]));
            }
        }

        /// <summary>A field that records what it is told.</summary>
        private class Campo : Control, IControl
        {
            /// <summary>
            /// Returned by GetProperty. A null Property marks a field that is tied to no member.
            /// </summary>
            public string Property;
            public string Erro;
            public bool Focado;
            public void SetaValor(object valor) { }
            public bool VerificaAlteracao() { return false; }
            /// <summary>
            /// Keeps the message while an error is set and clears it to null when the error is
            /// removed.
            /// </summary>
            public void SetaErro(bool valor, string Mensagem) { Erro = valor ? Mensagem : null; }
            public string GetProperty() { return Property; }
            /// <summary>
            /// Implemented explicitly, so only calls made through IControl set Focado;
            /// Control.Focus is left unchanged.
            /// </summary>
            bool IControl.Focus() { return Focado = true; }
            public List<int> Tabindex() { return new List<int> { TabIndex }; }
        }

        [Fact]
        public void ErrosDeValidacaoMarcamOsCamposEFocamOPrimeiro()
        {
            Panel tela = new Panel();
            // visao has the lowest TabIndex among the required fields, and livre has no Property.
            Campo nome = new Campo { Property = "Nome", TabIndex = 2 }, visao = new Campo { Property = "Visao", TabIndex = 1 }, livre = new Campo { TabIndex = 0 };
            Panel grupo = new Panel();
            // visao sits inside a nested panel, so the manager must search child containers to
            // find it.
            grupo.Controls.Add(visao);
            tela.Controls.AddRange(new Control[] { nome, grupo, livre });
            RelatorioDinamico r = new RelatorioDinamico();

            new VisualErrorManager().AtribuiErros(tela, new RelatorioDinamicoControl(), r);
            Assert.Equal("Campo obrigatório", nome.Erro);
            Assert.Equal("Campo obrigatório", visao.Erro);
            Assert.Null(livre.Erro);
            // Of the fields with errors, visao is focused because its tab index of 1 is lower than
            // nome's 2, even though it is nested.
            Assert.True(visao.Focado);
            Assert.False(nome.Focado);

            r.Nome = "x";
            // With Nome filled, a new pass clears nome's mark, while Visao is still missing.
            new VisualErrorManager().AtribuiErros(tela, new RelatorioDinamicoControl(), r);
            Assert.Null(nome.Erro);
            // LimpaErros removes the marks that are left, including the nested one.
            new VisualErrorManager().LimpaErros(tela);
            Assert.Null(visao.Erro);
        }
    }
}
