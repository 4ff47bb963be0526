/*
 * The access and menu layer is exercised through the program's real controller classes and screens
 * against the database. MenuFixture wipes the rows of earlier runs, compiles a small module
 * assembly, and writes a system, a user, an operator, a menu folder, a module button and rights;
 * every MenuTests test then reads them by id. Tests that need the signed-in main window share the
 * one instance Principal creates. The helpers find controls by name, pump the message loop while
 * polling a condition, and answer modal dialogs from a WinForms timer, so code blocked in
 * ShowDialog can still be driven. Dispose closes that window and deletes the compiled module.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MenuBase;
using MenuDinamico;
using Xunit;

namespace Sistema.Tests
{
    /// <summary>
    /// The access model a test run works on, written through the program's own classes: its own
    /// system, the driving school (user) TESTE with its default profile and administrator ANA,
    /// the operator BETO, a menu folder "Cadastros" with a button for the module
    /// ModuloTeste.dll (built here: ModuloTeste.frmModuloTeste, a BaseForm.frmBase) and BETO's
    /// rights to it. The main window signs in once per process (SingleMenuManager keeps the first
    /// ribbon), so the tests share it.
    /// </summary>
    public class MenuFixture : IDisposable
    {
        /// <summary>
        /// Filled by the constructor; IdAna and IdPerfil are read from the operator that writing
        /// the user creates, not from writes made here.
        /// </summary>
        public readonly int IdSistemas, IdUsuario, IdPerfil, IdAna, IdBeto, IdPasta, IdModulo;
        public const string Senha = "senha1";
        /// <summary>
        /// Created on the first Principal call and kept, so later tests reuse the same signed-in
        /// session.
        /// </summary>
        private frmPrincipal principal;

        public MenuFixture()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-BR");
            // The rows of earlier runs go first.
            string sistemas = "(select id_sistemas from (select id_sistemas from criar_db.sistemas_tbl where descricao in ('Sistema de teste', 'Programa cadastrado')) s)";
            // Child tables are emptied first (menu rights, menu items, operators, profiles,
            // users), then the systems, so no row is left pointing at a deleted one. The two
            // descriptions cover the system this fixture writes and the one
            // CadastraProgramaPerfilEOperadorQueEntra saves. The subquery is wrapped in the
            // derived table s because MySQL will not read, in a plain subquery, the table the same
            // delete modifies.
            foreach (string tabela in new[] { "menu_acessos_tbl where id_menu_sistemas in (select id_menu_sistemas from criar_db.menu_sistemas_tbl where id_sistemas in {0})",
                "menu_sistemas_tbl", "operadores_tbl", "grupos_operadores_tbl", "usuarios_tbl", "sistemas_tbl" })
                dbBase.SingleConnect.ExecuteCMDLivreUnhandled("delete from criar_db." + string.Format(tabela.Contains(" ") ? tabela : tabela + " where id_sistemas in {0}", sistemas), false);
            // Compiled before any row names ModuloTeste.dll, so the file is in the program's
            // folder before any test signs in.
            CompilaModulo();
            IdSistemas = new SistemasControl().write(new Sistemas { DESCRICAO = "Sistema de teste", VERSAO = "1.0" });
            // A new user comes with its default profile and administrator operator (ANA).
            IdUsuario = new UsuariosControl().write(new Usuarios { NOME = "Autoescola de teste", TIPO_INSCRICAO = 'J', INSCRICAO = "11.222.333/0001-81", USUARIO = "ANA", SENHA = Senha, Confirmacao = BLBase.Functions.MD5(Senha), DOMINIO = "TESTE", ID_SISTEMAS = IdSistemas });
            Operadores ana;
            // ANA is found by login name and domain within this system; the fixture stops right
            // here if writing the user did not create her.
            Assert.True(new OperadoresControl().GetLoginByUsuario(out ana, "ANA@TESTE", IdSistemas));
            IdAna = ana.ID_OPERADORES;
            IdPerfil = ana.ID_GRUPOS_OPERADORES;
            // BETO joins the same user and the same default profile as ANA.
            IdBeto = new OperadoresControl().write(new Operadores { NOME = "Beto Lima", TIPO_INSCRICAO = 'F', INSCRICAO = "111.444.777-35", USUARIO = "BETO", SENHA = Senha, Confirmacao = Senha, ID_SISTEMAS = IdSistemas, ID_USUARIOS = IdUsuario, ID_GRUPOS_OPERADORES = IdPerfil });
            MenuItemControl itens = new MenuItemControl();
            // The folder row has no parent. The module button hangs under it through ID_PAI and
            // names the assembly in FUNCAOITEM.
            IdPasta = itens.write(new MenuBase.MenuItem { NOMEITEM = "tabCadastros", TEXTOITEM = "Cadastros", TIPOITEM = Util.Enums.TipoMenu.Pasta, ORDEMITEM = 1, ID_PROGRAMA = IdSistemas });
            IdModulo = itens.write(new MenuBase.MenuItem { NOMEITEM = "btnModulo", TEXTOITEM = "Módulo de teste", TIPOITEM = Util.Enums.TipoMenu.Tela, FUNCAOITEM = "ModuloTeste.dll", ORDEMITEM = 1, ID_PAI = IdPasta, ID_PROGRAMA = IdSistemas });
            // Rights are written for the owner kind "Operador". The folder's right goes first,
            // because the id it returns is the ID_PAI of the module's right.
            MenuAcessosControl acessos = new MenuAcessosControl("Operador");
            int pasta = acessos.write(new MenuAcessos { IdMenuProgramas = IdPasta, IdProprietario = IdBeto, INCLUIR = 'S', ALTERAR = 'S', EXCLUIR = 'S', IMPRIMIR = 'S', TELAINICIAL = 'N', Ordem = 1 });
            // On the module BETO may include and print but not alter or delete;
            // EntraComoOperadorEOBotaoAbreOModuloComOsDireitos checks that these reach the opened
            // form.
            acessos.write(new MenuAcessos { IdMenuProgramas = IdModulo, IdProprietario = IdBeto, ID_PAI = pasta, INCLUIR = 'S', ALTERAR = 'N', EXCLUIR = 'N', IMPRIMIR = 'S', TELAINICIAL = 'N', Ordem = 1 });
        }

        /// <summary>The module the menu row points at, built into the program's folder.</summary>
        private static void CompilaModulo()
        {
            // The DLL is written next to the test assembly and references BaseForm.exe, Util.dll
            // and Elegant.Ui.dll from that same folder.
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            string[] refs = { "System.dll", "System.Windows.Forms.dll", Path.Combine(bin, "BaseForm.exe"), Path.Combine(bin, "Util.dll"), Path.Combine(bin, "Elegant.Ui.dll") };
            // The assembly's description is the text
            // CadastroDeMenuGravaPastaEItemQueAbreAModuloDll expects to appear when the module is
            // picked; the form derives from frmBase and carries ExtendedProperties.
            CompilerResults r = new Microsoft.CSharp.CSharpCodeProvider().CompileAssemblyFromSource(
                new CompilerParameters(refs, Path.Combine(bin, "ModuloTeste.dll")),
                "[assembly: System.Reflection.AssemblyDescription(\"Módulo de teste\")]\n" +
                "namespace ModuloTeste { [Util.Annotations.ExtendedProperties(\"MODTST\", true, true, false, true)] public class frmModuloTeste : BaseForm.frmBase { } }");
            // Warnings are allowed; any error fails the fixture, and with it every test of the
            // class.
            Assert.Empty(r.Errors.Cast<CompilerError>().Where(e => !e.IsWarning));
        }

        /// <summary>The main window, signed in as BETO@TESTE (the first call signs in).</summary>
        public frmPrincipal Principal()
        {
            // Logar must succeed before the window is shown; later calls return the same window
            // without signing in again.
            if (principal == null)
            {
                principal = new frmPrincipal(IdSistemas);
                Assert.True(principal.Logar("BETO@TESTE", Senha));
                principal.Show();
            }
            return principal;
        }

        public void Dispose()
        {
            // principal stays null when no test asked for the main window.
            if (principal != null)
                principal.Close();
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ModuloTeste.dll"));
        }
    }

    public class MenuTests : IClassFixture<MenuFixture>
    {
        private readonly MenuFixture fx;

        /// <summary>
        /// xUnit passes the one MenuFixture instance to every test of the class; the culture is set
        /// again on the thread that runs this test.
        /// </summary>
        public MenuTests(MenuFixture fx)
        {
            this.fx = fx;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-BR");
        }

        /// <summary>
        /// Searches the whole control tree and returns the first match; no match throws on index 0
        /// of the empty array, and a match of another type fails the cast.
        /// </summary>
        private static T Controle<T>(Control pai, string nome) where T : Control
        {
            return (T)pai.Controls.Find(nome, true)[0];
        }

        /// <summary>
        /// Polls for up to 20 seconds, pumping messages with DoEvents between checks so that
        /// timers, BeginInvoke calls and BackgroundWorker completions run on this thread. The
        /// condition is checked once more at the end, so a timeout fails the test.
        /// </summary>
        private static void Espera(Func<bool> condicao)
        {
            DateTime fim = DateTime.Now.AddSeconds(20);
            while (!condicao() && DateTime.Now < fim)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(condicao());
        }

        private static string Textos(Control c)
        {
            // Depth first: a dialog yields its title followed by the texts of all its labels and
            // buttons, separated by spaces.
            return c.Text + " " + string.Join(" ", c.Controls.Cast<Control>().Select(Textos));
        }

        /// <summary>
        /// Runs inicio and waits for fim while answering the modal dialogs met: the program's
        /// messages are recorded and closed; the open dialog of type T gets acao.
        /// </summary>
        private static List<string> Responde<T>(Action<T> acao, Action inicio, Func<bool> fim) where T : Form
        {
            List<string> mensagens = new List<string>();
            bool agindo = false;
            // A WinForms timer ticks on this thread while messages are pumped, by Espera or by the
            // modal loop of a ShowDialog that inicio starts.
            using (System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 100 })
            {
                t.Tick += delegate
                {
                    // Any other visible modal form counts as a program message: its texts are
                    // recorded and it is closed.
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal && !(f is T)).ToList())
                    {
                        mensagens.Add(Textos(f));
                        f.Close();
                    }
                    T dlg = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                    // agindo keeps the action from being queued again while an earlier one has not
                    // finished.
                    if (dlg != null && !agindo)
                    {
                        // Acted on outside the tick, so that the tick can still close the
                        // messages the action opens.
                        agindo = true;
                        // agindo is cleared only after acao returns, so a dialog still open after
                        // a failed attempt gets the action again on a later tick; the retries in
                        // the tests work this way.
                        dlg.BeginInvoke(new Action(delegate { acao(dlg); agindo = false; }));
                    }
                };
                t.Start();
                // inicio runs after the timer starts, because it may block in ShowDialog until the
                // timer's actions close the dialog.
                inicio();
                // When inicio has blocked until its dialog closed, the work is already done by
                // now, so fim can simply return true.
                Espera(fim);
            }
            return mensagens;
        }

        [Fact]
        public void EntraComoOperadorEOBotaoAbreOModuloComOsDireitos()
        {
            // The shared window was signed in as BETO, so the global session values hold the
            // fixture's ids.
            frmPrincipal frm = fx.Principal();
            Assert.Equal(fx.IdBeto, VariaveisSistema.idOperador);
            Assert.Equal(fx.IdUsuario, VariaveisSistema.IdUsuarios);
            Assert.Equal(fx.IdSistemas, VariaveisSistema.IdSistemas);
            // The button is found by "btn" followed by the menu item's text.
            Util.Button btn = frm.Controls.Find("btnMódulo de teste", true).OfType<Util.Button>().First();
            btn.PerformClick();
            // Single both finds the module among the MDI children and checks that only one copy
            // was opened.
            BaseForm.frmBase modulo = frm.MdiChildren.OfType<BaseForm.frmBase>().Single(f => f.GetType().FullName == "ModuloTeste.frmModuloTeste");
            Assert.True(btn.OPEN);
            // These flags follow BETO's right on the module: INCLUIR and IMPRIMIR are 'S', ALTERAR
            // and EXCLUIR are 'N'.
            Assert.True(modulo._Incluir && modulo._Imprimir);
            Assert.False(modulo._Alterar || modulo._Excluir);
            Assert.Equal(fx.IdBeto, modulo._id_oper_logado);
            Assert.Equal(fx.IdSistemas, modulo.id_programa);
            // Pressed again, the open module comes to the front instead of a second copy.
            btn.PerformClick();
            Assert.Single(frm.MdiChildren.Where(f => f.GetType().FullName == "ModuloTeste.frmModuloTeste"));
            modulo.Close();
            Assert.False(btn.OPEN);
        }

        [Fact]
        public void SenhaErradaERecusadaComAMensagemDoPrograma()
        {
            // A separate window that never signs in leaves the shared one alone; DialogWatcher
            // closes the error box shown on each failed attempt.
            using (frmPrincipal frm = new frmPrincipal(fx.IdSistemas))
            using (DialogWatcher d = new DialogWatcher())
            {
                Assert.False(frm.Logar("BETO@TESTE", "errada"));
                // The right password under another domain fails as well, since the login is
                // matched by both the name and the domain.
                Assert.False(frm.Logar("BETO@OUTRO", MenuFixture.Senha));
                Assert.Null(frm.Oper);
                Assert.Equal(2, d.Textos.Count(t => t.Contains("Usuário ou senha estão incorretos")));
            }
        }

        [Fact]
        public void SessaoOciosaEscondeAsTelasEVoltaComASenha()
        {
            // TempoTravarSesssao set to 1 makes the idle lock come almost at once; finally puts it
            // back to 600 so the shared window does not lock during other tests.
            frmPrincipal frm = fx.Principal();
            bool ocultaNaSuspensao = false;
            int passo = 0;
            VariaveisSistema.TempoTravarSesssao = 1;
            List<string> mensagens;
            try
            {
                // inicio does nothing, since the lock comes by itself when the window is idle. The
                // first attempt types a wrong password, whose message the timer records and closes
                // while dlgInativo stays open, and the second types the right one. passo counts
                // the attempts, and the wait ends after two once the main window is visible again.
                mensagens = Responde<dlgInativo>(dlg =>
                {
                    // Read while the lock dialog is up, to show that the main window was hidden
                    // during the lock.
                    ocultaNaSuspensao = !frm.Visible;
                    dlg.txtSenha.Text = passo++ == 0 ? "errada" : MenuFixture.Senha;
                    // btnLogar_Click is private, so it is invoked through reflection with a null
                    // sender.
                    typeof(dlgInativo).GetMethod("btnLogar_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dlg, new object[] { null, EventArgs.Empty });
                }, delegate { }, () => passo == 2 && frm.Visible);
            }
            finally
            {
                VariaveisSistema.TempoTravarSesssao = 600;
            }
            Assert.True(ocultaNaSuspensao);
            Assert.Contains(mensagens, m => m.Contains("Senha inválida"));
        }

        [Fact]
        public void LoginAdministradorAutorizaSoOAdministrador()
        {
            // The dialog checks logins against the global system id, so it is set to the fixture's
            // system.
            VariaveisSistema.IdSistemas = fx.IdSistemas;
            int tentativa = 0;
            DialogResult resultado = DialogResult.None;
            // BETO, who is not the administrator, is refused with a message and the dialog stays
            // open; the retry as ANA closes it with OK, leaving tentativa at 2.
            List<string> mensagens = Responde<dlgLoginAdministrador>(dlg =>
            {
                Controle<Control>(dlg, "txtLogin").Text = tentativa++ == 0 ? "BETO@TESTE" : "ANA@TESTE";
                Controle<Control>(dlg, "txtSenha").Text = MenuFixture.Senha;
                Controle<NorviTro.CRIARButton>(dlg, "btnConcluido").PerformClick();
            }, () => resultado = new dlgLoginAdministrador().ShowDialog(), () => true);
            Assert.Equal(DialogResult.OK, resultado);
            Assert.Equal(2, tentativa);
            Assert.Contains(mensagens, m => m.Contains("administrador"));
        }

        [Fact]
        public void CadastroDeMenuGravaPastaEItemQueAbreAModuloDll()
        {
            // Cancel answers any question, such as one about unsaved changes, and each one lands
            // in Textos and fails the final check instead of being accepted.
            using (DialogWatcher mensagens = new DialogWatcher(DialogResult.Cancel))
            using (frmCadMenu frm = new frmCadMenu { id_programa = fx.IdSistemas, _Incluir = true, _Alterar = true, _Excluir = true })
            {
                frm.Show();
                TreeView trv = Controle<TreeView>(frm, "trvMenus");
                NorviTro.CRIARButton add = Controle<NorviTro.CRIARButton>(frm, "btnAdd");
                Control descricao = Controle<Control>(frm, "txtDescricao");
                // With the root selected, the first Add makes a folder, which is then named; the
                // second Add puts an item under it, and that item is saved as a screen that opens
                // the chosen DLL.
                trv.SelectedNode = trv.Nodes[0];
                add.PerformClick();
                descricao.Text = "Relatórios";
                add.PerformClick();
                // Choosing the module fills in its description, which the operator then changes.
                Controle<NorviTro.CRIARComboBox>(frm, "cmbFuncao").Combo.SelectedValue = "ModuloTeste.dll";
                Assert.Equal("Módulo de teste", descricao.Text);
                descricao.Text = "Módulo nos relatórios";
                // The new folder, last on the ribbon, moves up above Cadastros.
                trv.SelectedNode = trv.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "Relatórios");
                Controle<NorviTro.CRIARButton>(frm, "btnUp").PerformClick();
                List<string> pastas = trv.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).ToList();
                // One move up must leave Relatórios directly before Cadastros.
                Assert.Equal(pastas.IndexOf("Cadastros") - 1, pastas.IndexOf("Relatórios"));
                Controle<NorviTro.CRIARButton>(frm, "btnSalvar").PerformClick();
                // The save finishes in the background; groupBox1 is enabled again once it is done,
                // which Espera lets happen by pumping messages.
                Espera(() => Controle<GroupBox>(frm, "groupBox1").Enabled);
                // Saved, it closes without asking about unsaved changes.
                frm.Close();
                Assert.Empty(mensagens.Textos);
            }
            // Read back from the database: the folder by its text, its only child, and the
            // folder's order compared with that of Cadastros.
            MenuBase.MenuItem pasta = new MenuItemControl().GetAllItemsMenu(fx.IdSistemas).Single(p => p.TEXTOITEM == "Relatórios");
            MenuBase.MenuItem item = pasta.FILHOS.Single();
            Assert.Equal("Módulo nos relatórios", item.TEXTOITEM);
            Assert.Equal("ModuloTeste.dll", item.FUNCAOITEM);
            Assert.Equal(Util.Enums.TipoMenu.Tela, item.TIPOITEM);
            Assert.True(pasta.ORDEMITEM < new MenuItemControl().GetAllItemsMenu(fx.IdSistemas).Single(p => p.TEXTOITEM == "Cadastros").ORDEMITEM);
            // Read again by its key into an item the caller holds, which keeps its system.
            MenuBase.MenuItem lido = new MenuBase.MenuItem { ID_PROGRAMA = fx.IdSistemas };
            // GetMenuItemByIDthis fills the object it is passed; ID_PROGRAMA is set beforehand,
            // and the check expects it unchanged.
            new MenuItemControl().GetMenuItemByIDthis(item.ID_MENU_PROGRAMAS, lido);
            Assert.Equal("Módulo nos relatórios|ModuloTeste.dll|" + pasta.ID_MENU_PROGRAMAS + "|" + fx.IdSistemas, lido.TEXTOITEM + "|" + lido.FUNCAOITEM + "|" + lido.ID_PAI + "|" + lido.ID_PROGRAMA);
        }

        [Fact]
        public void PermissoesDaoAoOperadorOsItensDoMenu()
        {
            using (DialogWatcher mensagens = new DialogWatcher())
            using (frmPermissoesNew frm = new frmPermissoesNew("Operador") { id_programa = fx.IdSistemas, _id_usuario = fx.IdUsuario })
            {
                frm.Show();
                // Choosing ANA makes her the owner of the rights being edited; Cadastros is then
                // selected and included.
                Controle<ListaPesquisas.LoaderForeignNew>(frm, "ldrEntidade").SetaValor(new OperadoresControl().GetLoginByidOper(fx.IdAna));
                TreeView menus = Controle<TreeView>(frm, "trvMenus");
                menus.SelectedNode = menus.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == "Cadastros");
                Controle<NorviTro.CRIARButton>(frm, "btnIncluir").PerformClick();
                // The folder comes with its module, all rights given; Alterar is taken away.
                TreeView perm = Controle<TreeView>(frm, "trvPermissoes");
                // The path runs from the root through the included folder to its module.
                perm.SelectedNode = perm.Nodes[0].Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == "Módulo de teste");
                Controle<CheckBox>(frm, "chkAlterar").Checked = false;
                Controle<NorviTro.CRIARButton>(frm, "btnSalvar").PerformClick();
                Espera(() => Controle<GroupBox>(frm, "groupBox1").Enabled);
                Assert.Empty(mensagens.Textos);
            }
            MenuAcessosControl acessos = new MenuAcessosControl("Operador");
            // ANA's top-level rights (parent 0) must hold just the folder, and its only child is
            // the module, with Incluir kept and Alterar taken away.
            MenuAcessos pasta = acessos.GetFilhos(fx.IdAna, 0, true).Single();
            Assert.Equal(fx.IdPasta, pasta.IdMenuProgramas);
            MenuAcessos modulo = pasta.FILHOS.Single();
            Assert.Equal(fx.IdModulo, modulo.IdMenuProgramas);
            Assert.Equal('S', modulo.INCLUIR);
            Assert.Equal('N', modulo.ALTERAR);
        }

        [Fact]
        public void CadastraProgramaPerfilEOperadorQueEntra()
        {
            using (DialogWatcher mensagens = new DialogWatcher())
            {
                // Each screen opens through Tela with a new record started and is disposed after
                // saving, before the next one opens.
                using (frmProgramasN frm = Tela(new frmProgramasN()))
                {
                    Controle<Control>(frm, "txtPrograma").Text = "Programa cadastrado";
                    Controle<Control>(frm, "txtVersao").Text = "2.0";
                    frm.btnSalvar.PerformClick();
                }
                // The program saved here has the description the fixture's constructor deletes on
                // the next run.
                Assert.Contains(new SistemasControl().GetSistemas(), s => s.DESCRICAO == "Programa cadastrado" && s.VERSAO == "2.0");

                using (frmPerfisAcessosNew frm = Tela(new frmPerfisAcessosNew()))
                {
                    Controle<Control>(frm, "criarTxtDescricao").Text = "Instrutores";
                    frm.btnSalvar.PerformClick();
                }
                // The profile is looked up under the fixture's system, the id_programa Tela gave
                // the screen.
                PerfisOperadores perfil = new PerfisOperadoresControl().GetGruposOperadores(fx.IdSistemas).Single(p => p.DESCRICAO == "Instrutores");

                using (frmOperadoresNew frm = Tela(new frmOperadoresNew()))
                {
                    Controle<Control>(frm, "ctxtNome").Text = "Carla Dias";
                    Controle<Control>(frm, "txtPrefixo").Text = "CARLA";
                    Controle<Control>(frm, "txtSenha").Text = "carla1";
                    Controle<Control>(frm, "txtConfirmacaoSenha").Text = "carla1";
                    Controle<Control>(frm, "txtInscricao").Text = "39053344705";
                    Controle<ListaPesquisas.LoaderForeignNew>(frm, "ldrPerfisOperadores").SetaValor(perfil);
                    frm.btnSalvar.PerformClick();
                }
                Assert.Empty(mensagens.Textos);
                Operadores carla;
                // The new operator signs in as CARLA@TESTE with the domain of the user the screen
                // was given, and she holds the profile just saved.
                Assert.True(new OperadoresControl().GetLoginByUsuarioSenha(out carla, "CARLA@TESTE", "carla1", fx.IdSistemas, false));
                Assert.Equal(perfil.ID_GRUPOS_OPERADORES, carla.ID_GRUPOS_OPERADORES);
                // A second CARLA of the same driving school is refused.
                carla.ID_OPERADORES = 0;
                Assert.False(new OperadoresControl().isValidExterno(carla));
                Assert.Contains(carla.Validacoes, v => v.Mensagem == "Nome de usuário duplicado");
            }
        }

        [Fact]
        public void JanelaPrincipalTomaATelaEOEditorDeAlunosMostraSeusBotoes()
        {
            // No window manager maximizes it here (Xvfb): it takes the working area itself.
            frmPrincipal frm = fx.Principal();
            // Bounds must equal the working area exactly, as frmPrincipal sizes itself.
            Assert.Equal(Screen.PrimaryScreen.WorkingArea, frm.Bounds);
            // frmClientes is created by its type name from the Clientes assembly and shown
            // maximized inside the main window.
            using (BaseForm.frmCadastroBaseNew cad = (BaseForm.frmCadastroBaseNew)Activator.CreateInstance(Type.GetType("Clientes.frmClientes,Clientes", true)))
            {
                cad.MdiParent = frm;
                cad.Show(FormWindowState.Maximized, 0, 0, frm.BackColor);
                // Opening a new record shows the editor; after one message pump its Save button
                // must lie wholly inside the main window's client area, compared in screen
                // coordinates.
                Controle<MenuStrip>(cad, "menu").Items.Find("novoTs", true)[0].PerformClick();
                Application.DoEvents();
                Assert.True(frm.RectangleToScreen(frm.ClientRectangle).Contains(cad.btnSalvar.RectangleToScreen(cad.btnSalvar.ClientRectangle)));
            }
        }

        /// <summary>An access screen as the application menu opens it, with a new record started.</summary>
        private T Tela<T>(T frm) where T : BaseForm.frmCadastroBaseNew
        {
            // All four rights are granted, so the screen allows the new record and its save.
            frm.id_programa = fx.IdSistemas;
            frm._id_usuario = fx.IdUsuario;
            frm._Incluir = frm._Alterar = frm._Excluir = frm._Imprimir = true;
            frm.Show();
            // "Novo" of the grid's menu opens the editor on a new record.
            Controle<MenuStrip>(frm, "menu").Items.Find("novoTs", true)[0].PerformClick();
            return frm;
        }
    }
}
