/*
 * Collects a login and a password and lets whoever subscribes to TryLogin decide whether to accept
 * them. On Entrar the trimmed login and the password as typed go into a TryLoginEventArgs, and the
 * handlers run. If a handler sets Cancelar, only the password is cleared and refocused for another
 * try; otherwise the dialog closes with OK.
 */
using System;
using System.Windows.Forms;
using MenuBase;

namespace MenuDinamico
{
    /// <summary>
    /// The sign-in: the operator types USUARIO@DOMINIO and the password. Each try is handed to
    /// TryLogin; the dialog closes with OK unless the handler cancels it.
    /// </summary>
    public class dlgLogin : Form
    {
        public event TryLoginHandler TryLogin;
        /// <summary>
        /// Upper casing converts letters as they are typed, so handlers always receive the login in
        /// capitals.
        /// </summary>
        public readonly TextBox txtLogin = new TextBox { Left = 20, Top = 30, Width = 230, CharacterCasing = CharacterCasing.Upper };
        public readonly TextBox txtSenha = new TextBox { Left = 20, Top = 78, Width = 230, PasswordChar = '*' };

        public dlgLogin()
        {
            Text = "Entrar";
            ClientSize = new System.Drawing.Size(270, 150);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Button btnEntrar = new Button { Text = "Entrar", Left = 94, Top = 112, Width = 75 };
            // The Cancel DialogResult closes the modal dialog with Cancel without running any code
            // here.
            Button btnCancelar = new Button { Text = "Cancelar", Left = 175, Top = 112, Width = 75, DialogResult = DialogResult.Cancel };
            btnEntrar.Click += btnEntrar_Click;
            Controls.Add(new Label { Text = "Usuário (usuário@domínio)", Left = 20, Top = 12, Width = 230 });
            Controls.Add(txtLogin);
            Controls.Add(new Label { Text = "Senha", Left = 20, Top = 60, Width = 230 });
            Controls.Add(txtSenha);
            Controls.Add(btnEntrar);
            Controls.Add(btnCancelar);
            // Enter runs btnEntrar_Click and Esc acts as Cancelar.
            AcceptButton = btnEntrar;
            CancelButton = btnCancelar;
        }

        public void btnEntrar_Click(object sender, EventArgs e)
        {
            // Only the login is trimmed, so spaces inside the password count.
            TryLoginEventArgs args = new TryLoginEventArgs { Usuario = txtLogin.Text.Trim(), Senha = txtSenha.Text };
            if (TryLogin != null)
                TryLogin(this, args);
            // A refused try keeps the login text and the dialog stays open.
            if (args.Cancelar)
            {
                txtSenha.Clear();
                txtSenha.Focus();
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
