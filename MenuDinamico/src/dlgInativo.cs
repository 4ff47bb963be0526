namespace MenuDinamico
{
    using BLBase;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Dialogos;
    using NorviTro;

    /// <summary>
    /// Lock dialog for a suspended session. The user's login is filled in from the current system
    /// variables and cannot be edited, so only the password has to be typed to resume.
    /// </summary>
    public class dlgInativo : Form
    {
        private IContainer components;
        private frmPrincipal frm;
        /// <summary>
        /// Forms that are shown again once the password matches. Null or disposed entries are
        /// skipped.
        /// </summary>
        private List<Form> frms;
        private PictureBox pctboxLogin;
        private CRIARLabel lblLogin;
        private CRIARLabel lblSenha;
        public CRIARTextBox txtSenha;
        private CRIARTextBox txtLogin;
        private CRIARButton btnLogar;
        private MenuBase.OperadoresControl ctlOper;
        private MenuBase.Operadores Oper;

        public dlgInativo(frmPrincipal frm, List<Form> frms)
        {
            this.InitializeComponent();
            this.frm = frm;
            this.frms = frms;
            this.StartPosition = FormStartPosition.CenterScreen;
            ctlOper = new MenuBase.OperadoresControl();
            // Loads the system's logo and the logged-in operator using the ids held in
            // VariaveisSistema. The login box shows the operator's USUARIO joined with "@" to the
            // DOMINIO of its user record.
            var sis = (MenuBase.Sistemas)new MenuBase.SistemasControl().getById(MenuBase.VariaveisSistema.IdSistemas);
            this.pctboxLogin.Image = sis.LOGOTIPO;
            this.Oper = (MenuBase.Operadores)this.ctlOper.getById(MenuBase.VariaveisSistema.idOperador);
            MenuBase.Usuarios uOPer = (MenuBase.Usuarios)new MenuBase.UsuariosControl().getById(this.Oper.ID_USUARIOS);
            this.txtLogin.Text = this.Oper.USUARIO + "@" + uOPer.DOMINIO;
        }

        /// <summary>
        /// Alt+F4 is swallowed so the dialog cannot be closed from the keyboard. Because KeyPreview
        /// is on, Enter pressed in any control triggers the login attempt.
        /// </summary>
        private void dlgInativo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Alt && e.KeyCode == Keys.F4)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
            if (e.KeyCode == Keys.Return)
            {
                btnLogar_Click(new object(), EventArgs.Empty);
            }
        }

		private void btnLogar_Click(object sender, EventArgs e)
		{
			// The typed text is passed through Functions.MD5 and compared with the stored SENHA.
			// On a match every live form in frms is shown and the dialog closes; otherwise an
			// error dialog appears and this one stays open.
			if (this.Oper.SENHA == Functions.MD5(this.txtSenha.Text))
			{
				foreach (Form frm1 in this.frms)
				{
					if (frm1 == null || frm1.IsDisposed) continue;
					frm1.Show();
				}
				this.Close();
			}
			else
			{
				DialogosCl.Show("Senha inválida", "Atenção", this.BackColor, TpDialogo.Erro, this);
			}
		}

        private void dlgInativo_Load(object sender, EventArgs e)
        {
            // Focus is queued with BeginInvoke so it runs after Load has returned and the form is
            // visible.
            BeginInvoke(new del_bool(txtSenha.Focus));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pctboxLogin = new PictureBox();
            this.lblLogin = new CRIARLabel();
            this.lblSenha = new CRIARLabel();
            this.txtSenha = new CRIARTextBox();
            this.txtLogin = new CRIARTextBox();
            this.btnLogar = new CRIARButton();
            ((ISupportInitialize)this.pctboxLogin).BeginInit();

            this.SuspendLayout();
            // 
            // pctboxLogin
            // 
            this.pctboxLogin.BackColor = System.Drawing.Color.Transparent;
            this.pctboxLogin.Dock = System.Windows.Forms.DockStyle.Top;
            this.pctboxLogin.ImageLocation = "";
            this.pctboxLogin.Location = new System.Drawing.Point(0, 0);
            this.pctboxLogin.Name = "pctboxLogin";
            this.pctboxLogin.Size = new System.Drawing.Size(272, 127);
            this.pctboxLogin.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pctboxLogin.TabIndex = 2;
            this.pctboxLogin.TabStop = false;
            // 
            // lblLogin
            // 
            this.lblLogin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLogin.Id = "cf672b35-11ed-4d6e-a891-7cc8b21c3dd4";
            this.lblLogin.Location = new System.Drawing.Point(50, 128);
            this.lblLogin.Name = "lblLogin";
            this.lblLogin.Size = new System.Drawing.Size(44, 16);
            this.lblLogin.TabIndex = 0;
            this.lblLogin.Text = "Usuário";
            this.lblLogin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblLogin.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblLogin.UseVisualThemeForBackground = false;
            // 
            // lblSenha
            // 
            this.lblSenha.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSenha.Id = "5ba7d389-1c46-4fc3-a682-efa49de5291a";
            this.lblSenha.Location = new System.Drawing.Point(50, 166);
            this.lblSenha.Name = "lblSenha";
            this.lblSenha.Size = new System.Drawing.Size(47, 11);
            this.lblSenha.TabIndex = 2;
            this.lblSenha.Text = "Senha";
            this.lblSenha.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblSenha.UseVisualThemeForBackground = false;
            // 
            // txtSenha
            // 
            this.txtSenha.AcceptsReturn = false;
            this.txtSenha.AllTextSelect = false;
            this.txtSenha.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtSenha.BackColor = System.Drawing.Color.Transparent;
            this.txtSenha.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtSenha.CorDaBorda = System.Drawing.Color.Transparent;
            this.txtSenha.Id = null;
            this.txtSenha.IsPassword = true;
            this.txtSenha.isReadOnly = false;
            this.txtSenha.Location = new System.Drawing.Point(50, 179);
            this.txtSenha.MaxLength = 32767;
            this.txtSenha.Multiline = false;
            this.txtSenha.Name = "txtSenha";
            this.txtSenha.Obrigatorio = true;
            this.txtSenha.PasswordChar = '*';
            this.txtSenha.Property = null;
            this.txtSenha.Size = new System.Drawing.Size(186, 23);
            this.txtSenha.TabIndex = 3;
            this.txtSenha.TamanhoPadrao = true;
            // 
            // txtLogin
            // 
            this.txtLogin.AcceptsReturn = false;
            this.txtLogin.AllTextSelect = false;
            this.txtLogin.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtLogin.BackColor = System.Drawing.Color.Transparent;
            this.txtLogin.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtLogin.CorDaBorda = System.Drawing.Color.Transparent;
            this.txtLogin.Id = null;
            this.txtLogin.IsPassword = false;
            this.txtLogin.isReadOnly = true;
            this.txtLogin.Location = new System.Drawing.Point(50, 144);
            this.txtLogin.MaxLength = 30;
            this.txtLogin.Multiline = false;
            this.txtLogin.Name = "txtLogin";
            this.txtLogin.Obrigatorio = true;
            this.txtLogin.PasswordChar = '\0';
            this.txtLogin.Property = null;
            this.txtLogin.Size = new System.Drawing.Size(186, 23);
            this.txtLogin.TabIndex = 1;
            this.txtLogin.TamanhoPadrao = true;
            // 
            // btnLogar
            // 
            this.btnLogar.BackColor = System.Drawing.Color.Transparent;
            this.btnLogar.DialogResult = DialogResult.None;
            this.btnLogar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLogar.Id = "07d403bc-6190-42a2-8f8a-67caeed8eeea";
            this.btnLogar.Image = null;
            this.btnLogar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnLogar.Location = new System.Drawing.Point(50, 206);
            this.btnLogar.Name = "btnLogar";
            this.btnLogar.OPEN = false;
            this.btnLogar.ScreenTipCaption = "";
            this.btnLogar.ScreenTipText = "";
            this.btnLogar.Size = new System.Drawing.Size(83, 24);
            this.btnLogar.TabIndex = 4;
            this.btnLogar.TextBtn = "Reiniciar sessão";
            this.btnLogar.Click += new System.EventHandler(this.btnLogar_Click);
            // 
            // dlgInativo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(272, 232);
            this.ControlBox = false;
            this.Controls.Add(this.btnLogar);
            this.Controls.Add(this.lblLogin);
            this.Controls.Add(this.lblSenha);
            this.Controls.Add(this.txtSenha);
            this.Controls.Add(this.txtLogin);
            this.Controls.Add(this.pctboxLogin);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgInativo";
            this.ShowIcon = false;
            this.Text = "Sessão suspensa";
            this.Load += new System.EventHandler(this.dlgInativo_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dlgInativo_KeyDown);
            ((ISupportInitialize)this.pctboxLogin).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Matches the signature of Control.Focus so that call can be queued.
        /// </summary>
        private delegate bool del_bool();
    }
}
