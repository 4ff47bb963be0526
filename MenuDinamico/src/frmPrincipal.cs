using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Elegant.Ui;
using MenuBase;

namespace MenuDinamico
{
    /// <summary>
    /// The main window: MDI parent of the modules, holding the ribbon and the application menu that
    /// MenuManager builds from the signed-in operator's menu rows. After TempoTravarSesssao seconds
    /// without keyboard or mouse the session is suspended (dlgInativo).
    /// </summary>
    public class frmPrincipal : Form, IMessageFilter
    {
        private readonly int IdSistemas;
        private readonly Ribbon ribPrincipal = new Ribbon();
        private readonly ApplicationMenu appMenu = new ApplicationMenu();
        private readonly Panel pnlStatus = new Panel();
        private readonly System.Windows.Forms.Label lblOperador = new System.Windows.Forms.Label();
        private readonly Timer tmrInativo = new Timer { Interval = 1000 };
        private DateTime UltimaAtividade = DateTime.Now;
        private bool Suspensa;

        /// <summary>The signed-in operator (null before the sign-in).</summary>
        public Operadores Oper { get; private set; }

        public frmPrincipal(int IdSistemas)
        {
            this.IdSistemas = IdSistemas;
            Text = "Sistema";
            IsMdiContainer = true;
            // Where no window manager maximizes it (Xvfb), it takes the screen's working area.
            StartPosition = FormStartPosition.Manual;
            Bounds = Screen.PrimaryScreen.WorkingArea;
            WindowState = FormWindowState.Maximized;
            ribPrincipal.Dock = DockStyle.Top;
            ribPrincipal.Height = 130;
            ribPrincipal.ApplicationMenu = appMenu;
            // Bottom status bar; its right panel shows the integration's state (StatusIntegracao).
            pnlStatus.Dock = DockStyle.Bottom;
            pnlStatus.Height = 23;
            lblOperador.Dock = DockStyle.Fill;
            lblOperador.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            VariaveisSistema.PnlRightStatusBar = new Panel { Dock = DockStyle.Right, Width = 300, Visible = false };
            pnlStatus.Controls.Add(lblOperador);
            pnlStatus.Controls.Add(VariaveisSistema.PnlRightStatusBar);
            Controls.Add(ribPrincipal);
            Controls.Add(pnlStatus);
            tmrInativo.Tick += tmrInativo_Tick;
        }

        /// <summary>
        /// Asks for the sign-in (unless signed in already); closing the sign-in ends the program.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (Oper != null)
                return;
            using (dlgLogin dlg = new dlgLogin())
            {
                dlg.TryLogin += delegate(object sender, TryLoginEventArgs args) { args.Cancelar = !Logar(args.Usuario, args.Senha); };
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    Close();
            }
        }

        /// <summary>
        /// Signs in as USUARIO@DOMINIO; a wrong user or password is refused with the code's message
        /// (OperadoresControl). Then the session variables are set and the ribbon and the
        /// application menu are built from the operator's menu rows.
        /// </summary>
        public bool Logar(string Usuario, string Senha)
        {
            Operadores oper;
            if (!new OperadoresControl().GetLoginByUsuarioSenha(out oper, Usuario, Senha, IdSistemas, true))
                return false;
            Oper = oper;
            VariaveisSistema.idOperador = oper.ID_OPERADORES;
            VariaveisSistema.IdUsuarios = oper.ID_USUARIOS;
            VariaveisSistema.IdSistemas = oper.ID_SISTEMAS;
            // Regulated records may be altered by administrators only (CadControlMaster).
            BaseForm.VariaveisDesign.UsuarioAdministrador = oper.DESENVOLVEDOR == 'S';
            if (VariaveisSistema.TempoTravarSesssao <= 0)
                VariaveisSistema.TempoTravarSesssao = 600;
            SingleOperOnline.StartSend(oper.ID_OPERADORES);
            Sistemas sis = new SistemasControl().GetSistemasID(oper.ID_SISTEMAS);
            Text = (sis.DESCRICAO + " " + sis.VERSAO).Trim();
            lblOperador.Text = oper.UsuarioFormatado + " - " + oper.NOME;
            // The access screens are the administrators' (operators marked Administrador).
            if (oper.DESENVOLVEDOR == 'S')
            {
                AdicionaTela("Itens de menu", () => new frmCadMenu());
                AdicionaTela("Permissões de operadores", () => new frmPermissoesNew("Operador"));
                AdicionaTela("Permissões de perfis", () => new frmPermissoesNew("Perfil"));
                AdicionaTela("Usuários", () => new frmUsuariosNew());
                AdicionaTela("Operadores", () => new frmOperadoresNew());
                AdicionaTela("Perfis de acesso", () => new frmPerfisAcessosNew());
                AdicionaTela("Programas", () => new frmProgramasN());
                AdicionaItem("Configurações", delegate { new frmConfiguracoes(this) { MdiParent = this }.Show(); });
            }
            SingleMenuManager.GeraMenu(oper.ID_OPERADORES, oper.ID_USUARIOS, oper.ID_SISTEMAS, this, appMenu, ribPrincipal);
            // A school with the traffic department's integration sees its service's state there.
            if (new blCnhSystem.ParametrosControl().GetValorByChave("POSSUI_INTEGRACAO", oper.ID_USUARIOS) == "S")
                new blCnhSystem.StatusIntegracao();
            AdicionaItem("Sair", delegate { Close(); });
            UltimaAtividade = DateTime.Now;
            Application.AddMessageFilter(this);
            tmrInativo.Start();
            return true;
        }

        private void AdicionaItem(string Texto, EventHandler Click)
        {
            Elegant.Ui.Button btn = new Elegant.Ui.Button { Text = Texto, Width = 160 };
            btn.Click += Click;
            appMenu.Items.Add(btn);
        }

        /// <summary>
        /// An application menu entry that opens an access screen as an MDI child (brought to the
        /// front when already open), with the signed-in operator, user and system.
        /// </summary>
        private void AdicionaTela<T>(string Texto, Func<T> Cria) where T : BaseForm.frmBase
        {
            AdicionaItem(Texto, delegate
            {
                Form aberta = MdiChildren.FirstOrDefault(p => Texto.Equals(p.Tag));
                if (aberta != null)
                {
                    aberta.Activate();
                    return;
                }
                T frm = Cria();
                frm._id_oper_logado = VariaveisSistema.idOperador;
                frm._id_usuario = VariaveisSistema.IdUsuarios;
                frm.id_programa = VariaveisSistema.IdSistemas;
                frm._Incluir = frm._Alterar = frm._Excluir = frm._Imprimir = true;
                frm.Tag = Texto;
                frm.MdiParent = this;
                frm.Show(FormWindowState.Normal, 0, 0, BackColor);
            });
        }

        /// <summary>
        /// Keyboard and mouse use keeps the session going.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            // WM_KEYDOWN, WM_SYSKEYDOWN, WM_MOUSEMOVE, WM_LBUTTONDOWN, WM_RBUTTONDOWN, WM_MOUSEWHEEL
            if (m.Msg == 0x100 || m.Msg == 0x104 || m.Msg == 0x200 || m.Msg == 0x201 || m.Msg == 0x204 || m.Msg == 0x20A)
                UltimaAtividade = DateTime.Now;
            return false;
        }

        private void tmrInativo_Tick(object sender, EventArgs e)
        {
            if (!Suspensa && (DateTime.Now - UltimaAtividade).TotalSeconds >= VariaveisSistema.TempoTravarSesssao)
                Suspende();
        }

        /// <summary>
        /// Hides the open windows and asks for the operator's password again (dlgInativo shows them
        /// back). Modal dialogs stay, since hiding one would end it.
        /// </summary>
        private void Suspende()
        {
            Suspensa = true;
            List<Form> frms = Application.OpenForms.Cast<Form>().Where(p => p.Visible && !p.Modal).ToList();
            foreach (Form frm in frms)
                frm.Hide();
            using (dlgInativo dlg = new dlgInativo(this, frms))
                dlg.ShowDialog();
            UltimaAtividade = DateTime.Now;
            Suspensa = false;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            tmrInativo.Stop();
            if (Oper != null)
            {
                Application.RemoveMessageFilter(this);
                SingleOperOnline.StopSend();
            }
            base.OnFormClosed(e);
        }
    }
}
