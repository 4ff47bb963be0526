/*
 * Edits and stores the database connection and proxy settings. On load, Carrega fills the fields
 * from the stored MenuBase.BancoDeDados and BLBase.ProxyConfig, putting defaults in empty values.
 * Save first validates. It then asks to close the other MDI children of frmPrinc, and writes both
 * configurations only once none remain open. Test builds a connection from the current field
 * values without saving them. Form-level key handling adds shortcuts for save, test, close and a
 * toggle for the title prefix.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MenuDinamico
{

    [global::Util.Annotations.ExtendedProperties("CFGDBM")]
    public partial class frmConfiguracoes : Form
    {
        /// <summary>
        /// Set by the caller. The Dispose override sets its OPEN back to false when this form is
        /// disposed.
        /// </summary>
        public Util.Button btnCall;
        private Form frmPrinc;
        private bool ShowingIdentify = false;
        /// <summary>
        /// frmPrinc may be null. GetTelasAbertas then returns an empty list, so saving never asks
        /// to close other forms.
        /// </summary>
        public frmConfiguracoes(Form frmPrinc)
        {
            InitializeComponent();
            this.frmPrinc = frmPrinc;
            (new MenuBase.BancoDeDados()).get();
        }

        /// <summary>
        /// Carrega controle frmConfiguracoes.
        /// </summary>
        void frmConfiguracoes_Load(object sender, EventArgs e)
        {
            Carrega();
        }

        void btnFechar_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Runs in this order: validate, clear out other open forms, write the database settings,
        /// write the proxy settings, then reload the fields. Any early return leaves both
        /// configurations unwritten.
        /// </summary>
        void btnSalvar_Click(object sender, EventArgs e)
        {
            if (isvalid())
            {
                List<Form> Forms = GetTelasAbertas();
                if (Forms.Count > 0)
                {
                    if (DialogResult.Yes == Dialogos.DialogosCl.Show("Todos os outros formulários abertos devem ser fechados para salvar essa configuração.\r\nDeseja fazer isso agora?", "Atenção", this.BackColor, Dialogos.TpDialogo.YESNO, this))
                    {
                        foreach (Form frm in Forms)
                        {
                            frm.Close();
                        }
                        //Se tiver algum formulário aberto não salva a configuração.
                        Forms = GetTelasAbertas();
                        // A child can still be open after Close, for example if its closing was
                        // cancelled, so the list is rebuilt and checked again.
                        if (Forms.Count > 0)
                        {
                            Dialogos.DialogosCl.Show("Ainda existem formulários abertos.\r\nA configuração não será salva.", "Atenção", this.BackColor, Dialogos.TpDialogo.OK, this);
                            return;
                        }
                    }
                    else
                    {
                        return;
                    }
                }

                // Values are trimmed before writing. Unlike the checks in isvalid, a field holding
                // only spaces is written as empty.
                new MenuBase.BancoDeDados
                {
                    CAMINHO = txtCaminho.Text.Trim(),
                    SENHA = txtSenha.Text.Trim(),
                    SERVIDOR = txtServidor.Text.Trim(),
                    USUARIO = txtUsuario.Text.Trim(),
                    PORTA = txtPorta.Text.Trim()
                }.write();

                new BLBase.ProxyConfig
                {
                    Servidor = txtServidorProxy.Text.Trim(),
                    Usuario = txtUsuarioProxy.Text.Trim(),
                    Senha = txtSenhaProxy.Text.Trim(),
                    Dominio = txtDominioProxy.Text.Trim(),
                    Porta = Util.Util.ParseInt(mskPortaProxy.Text),
                    UtilizaProxy = chkProxy.Checked
                }.Write();

                // Reloads from storage so the fields show what was actually written, with defaults
                // filled into empty values.
                Carrega();
                Dialogos.DialogosCl.Show("Configurações alteradas com sucesso.\r\nA nova configuração já está ativa.", "Atenção", this.BackColor, Dialogos.TpDialogo.OK, this);
                tbcConfig.SelectTab(0);
                // As an MDI child the form stays open on its first tab. Otherwise it closes after
                // a successful save.
                if (!this.IsMdiChild)
                {
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Retorna todas as telas abertas
        /// </summary>
        private List<Form> GetTelasAbertas()
        {
            // Tag is compared by reference as object. Any child whose Tag is the same object as
            // this form's Tag is left out, and when both are null that includes every child with
            // no Tag.
            List<Form> Forms = new List<Form>();
            if (frmPrinc != null)
            {
                foreach (Form frm in frmPrinc.MdiChildren)
                {
                    if (frm.Tag != this.Tag)
                    {
                        Forms.Add(frm);
                    }
                }
            }

            return Forms;
        }

        void Carrega()
        {
            // Empty stored values fall back to defaults for database, password, user and port, so
            // port "" becomes "3306". The server has no default.
            MenuBase.BancoDeDados Dados = new MenuBase.BancoDeDados();
            Dados.get();

            txtCaminho.Text = Dados.CAMINHO.Trim() == "" ? "sistema_db" : Dados.CAMINHO.Trim();
            txtSenha.Text = Dados.SENHA.Trim() == "" ? "SENHA_PADRAO" : Dados.SENHA.Trim();
            txtServidor.Text = Dados.SERVIDOR.Trim();
            txtUsuario.Text = Dados.USUARIO.Trim() == "" ? "sistema_usuario" : Dados.USUARIO.Trim();
            txtPorta.Text = Dados.PORTA.Trim() == "" ? "3306" : Dados.PORTA.Trim();


            BLBase.ProxyConfig ProxyConfig = new BLBase.ProxyConfig();
            ProxyConfig.Get();
            txtServidorProxy.Text = ProxyConfig.Servidor;
            txtUsuarioProxy.Text = ProxyConfig.Usuario;
            txtSenhaProxy.Text = ProxyConfig.Senha;
            // The port is an int, so an unset port shows as its number, for example "0".
            mskPortaProxy.Text = ProxyConfig.Porta.ToString();
            txtDominioProxy.Text = ProxyConfig.Dominio;
            // Set last, because setting Checked raises CheckedChanged when the value changes.
            // Going from true to false clears the proxy fields just filled. Going to true enables
            // grpProxy.
            chkProxy.Checked = ProxyConfig.UtilizaProxy;
        }

        private bool isvalid()
        {
            // Every check runs, so each empty field adds its own error. Focus ends on the last
            // failing field in check order, for example txtUsuario when both txtCaminho and
            // txtUsuario are empty.
            Mensagens.isValidControl OKcontrole = new Mensagens.isValidControl(4);

            if (txtCaminho.Text == String.Empty)
            {
                OKcontrole.SetErroInformeO(lblPath.Text.Replace(':', ' '));
                txtCaminho.Focus();
            }

            if (txtPorta.Text == String.Empty)
            {
                OKcontrole.SetErroInformeO(lblPorta.Text.Replace(':', ' '));
                txtPorta.Focus();
            }

            if (txtServidor.Text == String.Empty)
            {
                OKcontrole.SetErroInformeO(lblServidor.Text.Replace(':', ' '));
                txtServidor.Focus();
            }

            if (txtUsuario.Text == String.Empty)
            {
                OKcontrole.SetErroInformeO(lblUsuario.Text.Replace(':', ' '));
                txtUsuario.Focus();
            }

            return OKcontrole.VerificaValido();
        }

        /// <summary>
        /// InitialDirectory is assigned only after a file is chosen, so it applies from the next
        /// time the dialog opens.
        /// </summary>
        void CaminhoPesq_Click(object sender, EventArgs e)
        {
            openFileDialog1.Title = "Escolha o caminho";
            openFileDialog1.FileName = "*.*";
            if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                openFileDialog1.InitialDirectory = @"@C:\";
                txtCaminho.Text = openFileDialog1.FileName;
                txtCaminho.Focus();
            }
        }

        #region "Para o GridView funcionar"

        /// <summary>
        /// Stores state and position only for an MDI child. Keys combine the form Name with a
        /// suffix, for example "frmConfiguracoesTop", and are persisted with Save.
        /// </summary>
        void frmCadMenu_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this.IsMdiChild)
            {
                MenuBase.MenuSet.Default[this.Name + "WState"] = this.WindowState;
                MenuBase.MenuSet.Default[this.Name + "Top"] = this.Top;
                MenuBase.MenuSet.Default[this.Name + "Left"] = this.Left;
                MenuBase.MenuSet.Default.Save();
            }
        }

        /// <summary>
        /// Restores a previously saved window state and position before showing the form.
        /// </summary>
        public void Show(FormWindowState St, int Top, int Left)
        {
            this.WindowState = St;
            this.Top = Top;
            this.Left = Left;
            base.Show();
        }

        #endregion

        /// <summary>
        /// Tests the values currently typed, which may differ from the stored ones.
        /// </summary>
        void btnTestar_Click(object sender, EventArgs e)
        {
            new MenuBase.BancoDeDados
            {
                CAMINHO = txtCaminho.Text.Trim(),
                SENHA = txtSenha.Text.Trim(),
                SERVIDOR = txtServidor.Text.Trim(),
                USUARIO = txtUsuario.Text.Trim(),
                PORTA = txtPorta.Text.Trim()
            }.TestarConexao();
        }

        /// <summary>
        /// Expects sender to be a CRIARTextBox. F4 opens the file dialog only when the sender is
        /// txtCaminho.
        /// </summary>
        void KeyDown_metodo(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F4)
            {
                string name = ((NorviTro.CRIARTextBox)sender).Name;
                if (name == "txtCaminho")
                {
                    CaminhoPesq_Click(sender, e);
                }
            }
        }

        /// <summary>
        /// With KeyPreview on, the form sees keys before its controls. Enter is suppressed and
        /// replaced by Tab to move focus, F2 saves, F3 tests and Escape closes.
        /// </summary>
        void frmConfiguracoes_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                SendKeys.Send("{TAB}");
            }

            if (e.KeyCode == Keys.F2)
            {
                btnSalvar_Click(sender, e);
            }
            else
                if (e.KeyCode == Keys.F3)
                {
                    e.SuppressKeyPress = true;
                    btnTestar_Click(sender, e);
                }
                else
                    if (e.KeyCode == Keys.Escape)
                    {
                        Close();
                    }

            // The prefix is IdentifyingName plus " - " and stays empty when the attribute is
            // absent. In that case neither branch changes the title.
            if (e.Shift && e.KeyCode == Keys.I && e.Control)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                string back = string.Empty;

                if (this.GetType().IsDefined(typeof(Util.Annotations.ExtendedProperties), true))
                {
                    back = ((Util.Annotations.ExtendedProperties)this.GetType().GetCustomAttributes(typeof(Util.Annotations.ExtendedProperties), true)[0]).IdentifyingName;
                    back += " - ";
                }

                if (!ShowingIdentify && back != string.Empty)
                {
                    this.Text = back + this.Text;
                    ShowingIdentify = true;
                }
                else
                {
                    if (back != string.Empty)
                    {
                        // Replace removes every occurrence of the prefix from the title, not only
                        // the leading one.
                        this.Text = this.Text.Replace(back, "");
                        ShowingIdentify = false;
                    }
                }
            }
        }

        /// <summary>
        /// Unchecking disables the proxy group and clears its fields, so a later save writes a
        /// blank proxy configuration with UtilizaProxy false.
        /// </summary>
        private void chkProxy_CheckedChanged(object sender, EventArgs e)
        {
            grpProxy.Enabled = chkProxy.Checked;

            if (!grpProxy.Enabled)
            {
                txtServidorProxy.Clear();
                mskPortaProxy.Clear();
                txtUsuarioProxy.Clear();
                txtServidorProxy.Clear();
                txtDominioProxy.Clear();
                txtSenhaProxy.Clear();
            }
        }
    }
    //Fim da classe.
}
//Fim do namespace.
