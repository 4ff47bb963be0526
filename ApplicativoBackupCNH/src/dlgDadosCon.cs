/*
 * The dialog edits the saved database connection. The constructor loads it through bd.get() into
 * three text boxes. Ok copies the trimmed texts back into the same object and tests them with
 * ConexaoValida(this), which reports a failure on this dialog. It writes them and returns OK only
 * when the test passes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ApplicativoBackupCNH
{
    /// <summary>
    /// Dados de conexão com o banco (servidor, usuário, senha): Ok testa e grava, Cancelar desiste.
    /// </summary>
    public class dlgDadosCon : Form
    {
        /// <summary>
        /// One instance lives from construction to Ok, so the values loaded at start and the ones
        /// typed on Ok are held and written by the same object.
        /// </summary>
        private readonly BancoDeDados bd = new BancoDeDados();
        private readonly TextBox txtServidor = new TextBox { Location = new Point(90, 12), Width = 180 };
        private readonly TextBox txtUsuario = new TextBox { Location = new Point(90, 40), Width = 180 };
        private readonly TextBox txtSenha = new TextBox { Location = new Point(90, 68), Width = 180, UseSystemPasswordChar = true };

        public dlgDadosCon()
        {
            Text = "Dados de conexão";
            ClientSize = new Size(284, 136);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowIcon = false;
            Controls.Add(new Label { Text = "Servidor", Location = new Point(12, 15), AutoSize = true });
            Controls.Add(new Label { Text = "Usuário", Location = new Point(12, 43), AutoSize = true });
            Controls.Add(new Label { Text = "Senha", Location = new Point(12, 71), AutoSize = true });
            Controls.AddRange(new Control[] { txtServidor, txtUsuario, txtSenha });
            Button btnOk = new Button { Text = "Ok", Location = new Point(114, 102) };
            // Only Cancelar gets a DialogResult here; giving one to Ok would close the dialog
            // after every click, even when the connection test in btnOk_Click fails.
            Button btnCancelar = new Button { Text = "Cancelar", Location = new Point(195, 102), DialogResult = DialogResult.Cancel };
            btnOk.Click += btnOk_Click;
            Controls.Add(btnOk);
            Controls.Add(btnCancelar);
            AcceptButton = btnOk;
            CancelButton = btnCancelar;
            // get() has to run before the three reads below, which call Trim on SERVIDOR, USUARIO
            // and SENHA.
            bd.get();
            txtServidor.Text = bd.SERVIDOR.Trim();
            txtUsuario.Text = bd.USUARIO.Trim();
            txtSenha.Text = bd.SENHA.Trim();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Trimmed the same way as the loaded values, so spaces around what the operator typed
            // are neither tested nor saved.
            bd.SERVIDOR = txtServidor.Text.Trim();
            bd.USUARIO = txtUsuario.Text.Trim();
            bd.SENHA = txtSenha.Text.Trim();
            // Only a connection that works is saved; otherwise the dialog stays open.
            if (bd.ConexaoValida(this))
            {
                bd.write();
                // Setting DialogResult closes the modal dialog and makes ShowDialog return OK to
                // its caller.
                DialogResult = DialogResult.OK;
            }
        }
    }
}
