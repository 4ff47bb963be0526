/*
 * Shows a dialog that asks for an administrator login and password and reports the outcome through
 * DialogResult. The login box's key handler moves focus on Enter, fills in the login from a single
 * prefix match on the asterisk key, and disposes the form on Escape. The confirm button checks the
 * pair through OperadoresControl and closes with OK only when that check succeeds, while the
 * cancel button closes with No. InitializeComponent must run before the handler is attached,
 * because it creates txtLogin.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using System.Drawing;

using NorviTro;

using MenuBase;


namespace MenuDinamico
{
    public class dlgLoginAdministrador : BaseForm.dlgBase
    {
        private System.ComponentModel.IContainer components;

        private CRIARTextBox txtLogin;
        private CRIARLabel CRIARLabel1;
        private CRIARLabel CRIARLabel2;
        private CRIARMaskEdit txtSenha;

        public dlgLoginAdministrador()
        {          
            InitializeComponent();

            this.txtLogin.txtKeyDown += new System.Windows.Forms.KeyEventHandler(this.txtLogin_txtKeyDown);
            
        }


        void txtLogin_txtKeyDown(object sender, KeyEventArgs e)
        {
            // Enter is swallowed and sent on as a Tab, so focus moves to the next field instead of
            // adding a line break to the multiline login box.
            if ((e.KeyCode == Keys.Enter) && ((CRIARTextBox)sender).Name == "txtLogin")
            {
                e.SuppressKeyPress = true;
                SendKeys.Send("{TAB}");
                return;
            }

            if ((e.KeyCode == Keys.Enter) && ((CRIARTextBox)sender).Name == "txtSenha")
            {
                btnConcluido_Click(sender, e);
                return;
            }

            // Asterisk, from the keypad or as Shift+8, looks up logins that start with the typed
            // text. With exactly one match, for example ADM when only ADMIN exists, the box is
            // filled and focus goes to the password. The asterisk itself is never typed into the
            // box.
            if ((e.KeyCode == Keys.Multiply || (e.Shift && e.KeyCode == Keys.D8)))
            {
                if (((CRIARTextBox)sender).Name == "txtLogin")
                {
                    List<Operadores> __Operadores = new OperadoresControl().GetLoginsByPrefixo(txtLogin.Text);

                    if (__Operadores.Count == 1)
                    {
                        this.txtLogin.Text = __Operadores[0].UsuarioFormatado;
                        this.txtSenha.Focus();
                    }
                   
                    e.SuppressKeyPress = true;
                    return;
                }
            }
            if (e.KeyCode == Keys.Escape)
            {
                this.Dispose();
                return;
            }
        }

        void btnConcluido_Click(object sender, EventArgs e)
        {
            OperadoresControl _OperadoresControl = new OperadoresControl();
            Operadores _Operadores = new Operadores();

            bool Resultado = _OperadoresControl.GetLoginAdministradorByUsuarioSenha(out _Operadores, this.txtLogin.Text, this.txtSenha.Text, VariaveisSistema.IdSistemas, false);

            if (Resultado)
            {
                DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
            }
             this.txtLogin.Focus();
        }

        void btnCancelar_Click(object sender, EventArgs e)
        {
            // Cancelling gives No rather than Cancel, so callers should test for OK.
            DialogResult = System.Windows.Forms.DialogResult.No;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(dlgLoginAdministrador));
            this.txtLogin = new NorviTro.CRIARTextBox();
            this.CRIARLabel1 = new NorviTro.CRIARLabel();
            this.CRIARLabel2 = new NorviTro.CRIARLabel();
            this.txtSenha = new NorviTro.CRIARMaskEdit();
            this.pnlTopo.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnConcluido
            // 
            this.btnConcluido.Image = ((System.Drawing.Image)(resources.GetObject("btnConcluido.Image")));
            this.btnConcluido.Location = new System.Drawing.Point(9, 157);
            this.btnConcluido.TabIndex = 5;
            this.btnConcluido.Click += new System.EventHandler(this.btnConcluido_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Image = ((System.Drawing.Image)(resources.GetObject("btnCancelar.Image")));
            this.btnCancelar.Location = new System.Drawing.Point(208, 159);
            this.btnCancelar.TabIndex = 6;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // pnlTopo
            // 
            this.pnlTopo.Size = new System.Drawing.Size(303, 23);
            this.pnlTopo.TabIndex = 0;
            // 
            // txtLogin
            // 
            this.txtLogin.AcceptsReturn = false;
            this.txtLogin.AllTextSelect = false;
            this.txtLogin.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtLogin.BackColor = System.Drawing.Color.Transparent;
            this.txtLogin.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtLogin.CorDaBorda = System.Drawing.Color.Black;
            this.txtLogin.Id = null;
            this.txtLogin.IsPassword = false;
            this.txtLogin.isReadOnly = false;
            this.txtLogin.Location = new System.Drawing.Point(29, 55);
            this.txtLogin.MaxLength = 30;
            this.txtLogin.Multiline = true;
            this.txtLogin.Name = "txtLogin";
            this.txtLogin.Obrigatorio = false;
            this.txtLogin.PasswordChar = '\0';
            this.txtLogin.Property = null;
            this.txtLogin.Size = new System.Drawing.Size(249, 23);
            this.txtLogin.TabIndex = 2;
            this.txtLogin.TamanhoPadrao = true;
            // 
            // CRIARLabel1
            // 
            this.CRIARLabel1.AutoSize = true;
            this.CRIARLabel1.ForeColor = System.Drawing.Color.Black;
            this.CRIARLabel1.Id = null;
            this.CRIARLabel1.Location = new System.Drawing.Point(29, 39);
            this.CRIARLabel1.Name = "CRIARLabel1";
            this.CRIARLabel1.Size = new System.Drawing.Size(33, 13);
            this.CRIARLabel1.TabIndex = 1;
            this.CRIARLabel1.Text = "Login";
            this.CRIARLabel1.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.CRIARLabel1.UseVisualThemeForBackground = false;
            // 
            // CRIARLabel2
            // 
            this.CRIARLabel2.AutoSize = true;
            this.CRIARLabel2.ForeColor = System.Drawing.Color.Black;
            this.CRIARLabel2.Id = null;
            this.CRIARLabel2.Location = new System.Drawing.Point(29, 92);
            this.CRIARLabel2.Name = "CRIARLabel2";
            this.CRIARLabel2.Size = new System.Drawing.Size(38, 13);
            this.CRIARLabel2.TabIndex = 3;
            this.CRIARLabel2.Text = "Senha";
            this.CRIARLabel2.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.CRIARLabel2.UseVisualThemeForBackground = false;
            // 
            // txtSenha
            // 
            this.txtSenha.AllowPromptAsInput = true;
            this.txtSenha.BackColor = System.Drawing.Color.Transparent;
            this.txtSenha.Calendario = false;
            this.txtSenha.CorDaBorda = System.Drawing.Color.Black;
            this.txtSenha.Culture = new System.Globalization.CultureInfo("en-US");
            this.txtSenha.HidePromptOnLeave = false;
            this.txtSenha.Id = null;
            this.txtSenha.IsPassword = true;
            this.txtSenha.Location = new System.Drawing.Point(29, 108);
            this.txtSenha.Mascara = "";
            this.txtSenha.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.txtSenha.mTextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.txtSenha.Name = "txtSenha";
            this.txtSenha.Obrigatorio = false;
            this.txtSenha.PermiteEspacos = true;
            this.txtSenha.PromptChar = ' ';
            this.txtSenha.Property = "SENHA";
            this.txtSenha.Size = new System.Drawing.Size(249, 22);
            this.txtSenha.SoNumeros = false;
            this.txtSenha.TabIndex = 4;
            this.txtSenha.TamanhoPadrao = true;
            this.txtSenha.UsePassowrd = true;
            // 
            // dlgLoginAdministrador
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(303, 189);
            this.Controls.Add(this.txtSenha);
            this.Controls.Add(this.CRIARLabel2);
            this.Controls.Add(this.CRIARLabel1);
            this.Controls.Add(this.txtLogin);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.Name = "dlgLoginAdministrador";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Login Administrador";
            this.Controls.SetChildIndex(this.btnConcluido, 0);
            this.Controls.SetChildIndex(this.btnCancelar, 0);
            this.Controls.SetChildIndex(this.pnlTopo, 0);
            this.Controls.SetChildIndex(this.txtLogin, 0);
            this.Controls.SetChildIndex(this.CRIARLabel1, 0);
            this.Controls.SetChildIndex(this.CRIARLabel2, 0);
            this.Controls.SetChildIndex(this.txtSenha, 0);
            this.pnlTopo.ResumeLayout(false);
            this.pnlTopo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
