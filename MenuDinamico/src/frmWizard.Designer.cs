namespace MenuDinamico
{
    partial class frmWizard
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;        

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCadSistema = new NorviTro.CRIARButton();
            this.lblStatusCadSistema = new NorviTro.CRIARLabel();
            this.grpSistema = new System.Windows.Forms.GroupBox();
            this.pctSistema = new System.Windows.Forms.PictureBox();
            this.lblSistema = new NorviTro.CRIARLabel();
            this.cboSistemas = new NorviTro.CRIARComboBox();
            this.grpUsuario = new System.Windows.Forms.GroupBox();
            this.lblUsuario = new NorviTro.CRIARLabel();
            this.pctUsuarios = new System.Windows.Forms.PictureBox();
            this.cboUsuarios = new NorviTro.CRIARComboBox();
            this.lblStatusUsuario = new NorviTro.CRIARLabel();
            this.btnCadUsr = new NorviTro.CRIARButton();
            this.grpGrupoOper = new System.Windows.Forms.GroupBox();
            this.pctGrOper = new System.Windows.Forms.PictureBox();
            this.lblCadGrOper = new NorviTro.CRIARLabel();
            this.btnCadGrOper = new NorviTro.CRIARButton();
            this.grpOper = new System.Windows.Forms.GroupBox();
            this.pctOper = new System.Windows.Forms.PictureBox();
            this.lblStatusOper = new NorviTro.CRIARLabel();
            this.btnCadOper = new NorviTro.CRIARButton();
            this.btnConcluido = new NorviTro.CRIARButton();
            this.btnCancelar = new NorviTro.CRIARButton();
            this.grpSistema.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctSistema)).BeginInit();
            this.grpUsuario.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctUsuarios)).BeginInit();
            this.grpGrupoOper.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctGrOper)).BeginInit();
            this.grpOper.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctOper)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCadSistema
            // 
            this.btnCadSistema.BackColor = System.Drawing.Color.Transparent;
            this.btnCadSistema.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCadSistema.Id = "18b287ec-746f-4bce-bc4d-5ce3825eb2a2";
            this.btnCadSistema.Image = null;
            this.btnCadSistema.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCadSistema.Location = new System.Drawing.Point(509, 16);
            this.btnCadSistema.Name = "btnCadSistema";
            this.btnCadSistema.OPEN = false;
            this.btnCadSistema.ScreenTipCaption = "";
            this.btnCadSistema.ScreenTipText = "";
            this.btnCadSistema.Size = new System.Drawing.Size(75, 23);
            this.btnCadSistema.TabIndex = 1;
            this.btnCadSistema.TextBtn = "Cadastrar";
            this.btnCadSistema.Click += new System.EventHandler(this.btnCadSistema_Click);
            // 
            // lblStatusCadSistema
            // 
            this.lblStatusCadSistema.AutoSize = true;
            this.lblStatusCadSistema.Id = "123b6019-4a66-44ff-b6ef-8a46456f876f";
            this.lblStatusCadSistema.Location = new System.Drawing.Point(11, 26);
            this.lblStatusCadSistema.Name = "lblStatusCadSistema";
            this.lblStatusCadSistema.Size = new System.Drawing.Size(55, 13);
            this.lblStatusCadSistema.TabIndex = 2;
            this.lblStatusCadSistema.Text = "Em aberto";
            this.lblStatusCadSistema.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblStatusCadSistema.UseVisualThemeForBackground = false;
            // 
            // grpSistema
            // 
            this.grpSistema.Controls.Add(this.pctSistema);
            this.grpSistema.Controls.Add(this.lblSistema);
            this.grpSistema.Controls.Add(this.cboSistemas);
            this.grpSistema.Controls.Add(this.lblStatusCadSistema);
            this.grpSistema.Controls.Add(this.btnCadSistema);
            this.grpSistema.Location = new System.Drawing.Point(12, 12);
            this.grpSistema.Name = "grpSistema";
            this.grpSistema.Size = new System.Drawing.Size(587, 49);
            this.grpSistema.TabIndex = 3;
            this.grpSistema.TabStop = false;
            this.grpSistema.Text = "1° Passo - Cadastrar um sistema";
            // 
            // pctSistema
            // 
            this.pctSistema.Image = global::MenuDinamico.Properties.Resources.grad_alert_icon;
            this.pctSistema.Location = new System.Drawing.Point(62, 16);
            this.pctSistema.Name = "pctSistema";
            this.pctSistema.Size = new System.Drawing.Size(25, 23);
            this.pctSistema.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pctSistema.TabIndex = 3;
            this.pctSistema.TabStop = false;
            // 
            // lblSistema
            // 
            this.lblSistema.AutoSize = true;
            this.lblSistema.Id = "9abeadff-bfba-41a9-9b0d-d22dedb8e76f";
            this.lblSistema.Location = new System.Drawing.Point(322, 22);
            this.lblSistema.Name = "lblSistema";
            this.lblSistema.Size = new System.Drawing.Size(44, 13);
            this.lblSistema.TabIndex = 4;
            this.lblSistema.Text = "Sistema";
            this.lblSistema.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblSistema.UseVisualThemeForBackground = false;
            this.lblSistema.Visible = false;
            // 
            // cboSistemas
            // 
            this.cboSistemas.BackColor = System.Drawing.Color.Transparent;
            this.cboSistemas.Id = "f7776c84-c1cc-4b99-9d28-238e296748c7";
            this.cboSistemas.Location = new System.Drawing.Point(370, 18);
            this.cboSistemas.Name = "cboSistemas";
            this.cboSistemas.Obrigatorio = false;
            this.cboSistemas.Property = null;
            this.cboSistemas.Size = new System.Drawing.Size(121, 23);
            this.cboSistemas.TabIndex = 3;
            this.cboSistemas.TamanhoPadrao = true;
            this.cboSistemas.Visible = false;
            // 
            // grpUsuario
            // 
            this.grpUsuario.Controls.Add(this.lblUsuario);
            this.grpUsuario.Controls.Add(this.pctUsuarios);
            this.grpUsuario.Controls.Add(this.cboUsuarios);
            this.grpUsuario.Controls.Add(this.lblStatusUsuario);
            this.grpUsuario.Controls.Add(this.btnCadUsr);
            this.grpUsuario.Enabled = false;
            this.grpUsuario.Location = new System.Drawing.Point(9, 67);
            this.grpUsuario.Name = "grpUsuario";
            this.grpUsuario.Size = new System.Drawing.Size(587, 49);
            this.grpUsuario.TabIndex = 4;
            this.grpUsuario.TabStop = false;
            this.grpUsuario.Text = "2° Passo - Cadastrar um usuário";
            // 
            // lblUsuario
            // 
            this.lblUsuario.AutoSize = true;
            this.lblUsuario.Id = "33c1ad6e-617d-4c9f-860d-48d7ec3a3501";
            this.lblUsuario.Location = new System.Drawing.Point(326, 20);
            this.lblUsuario.Name = "lblUsuario";
            this.lblUsuario.Size = new System.Drawing.Size(43, 13);
            this.lblUsuario.TabIndex = 6;
            this.lblUsuario.Text = "Usuário";
            this.lblUsuario.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblUsuario.UseVisualThemeForBackground = false;
            this.lblUsuario.Visible = false;
            // 
            // pctUsuarios
            // 
            this.pctUsuarios.Image = global::MenuDinamico.Properties.Resources.grad_alert_icon;
            this.pctUsuarios.Location = new System.Drawing.Point(65, 16);
            this.pctUsuarios.Name = "pctUsuarios";
            this.pctUsuarios.Size = new System.Drawing.Size(25, 23);
            this.pctUsuarios.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pctUsuarios.TabIndex = 8;
            this.pctUsuarios.TabStop = false;
            // 
            // cboUsuarios
            // 
            this.cboUsuarios.BackColor = System.Drawing.Color.Transparent;
            this.cboUsuarios.Id = "8ccda073-e36f-4ed7-b149-f6284eb0b10a";
            this.cboUsuarios.Location = new System.Drawing.Point(373, 16);
            this.cboUsuarios.Name = "cboUsuarios";
            this.cboUsuarios.Obrigatorio = false;
            this.cboUsuarios.Property = null;
            this.cboUsuarios.Size = new System.Drawing.Size(121, 23);
            this.cboUsuarios.TabIndex = 5;
            this.cboUsuarios.TamanhoPadrao = true;
            this.cboUsuarios.Visible = false;
            // 
            // lblStatusUsuario
            // 
            this.lblStatusUsuario.AutoSize = true;
            this.lblStatusUsuario.Id = "328db029-3c6a-426e-9e03-78d96a662f0e";
            this.lblStatusUsuario.Location = new System.Drawing.Point(14, 26);
            this.lblStatusUsuario.Name = "lblStatusUsuario";
            this.lblStatusUsuario.Size = new System.Drawing.Size(55, 13);
            this.lblStatusUsuario.TabIndex = 2;
            this.lblStatusUsuario.Text = "Em aberto";
            this.lblStatusUsuario.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblStatusUsuario.UseVisualThemeForBackground = false;
            // 
            // btnCadUsr
            // 
            this.btnCadUsr.BackColor = System.Drawing.Color.Transparent;
            this.btnCadUsr.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCadUsr.Id = "255eb263-e25f-48d6-a96e-cf1c9b7f4ddc";
            this.btnCadUsr.Image = null;
            this.btnCadUsr.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCadUsr.Location = new System.Drawing.Point(509, 16);
            this.btnCadUsr.Name = "btnCadUsr";
            this.btnCadUsr.OPEN = false;
            this.btnCadUsr.ScreenTipCaption = "";
            this.btnCadUsr.ScreenTipText = "";
            this.btnCadUsr.Size = new System.Drawing.Size(75, 23);
            this.btnCadUsr.TabIndex = 1;
            this.btnCadUsr.TextBtn = "Cadastrar";
            this.btnCadUsr.Click += new System.EventHandler(this.btnCadUsr_Click);
            // 
            // grpGrupoOper
            // 
            this.grpGrupoOper.Controls.Add(this.pctGrOper);
            this.grpGrupoOper.Controls.Add(this.lblCadGrOper);
            this.grpGrupoOper.Controls.Add(this.btnCadGrOper);
            this.grpGrupoOper.Enabled = false;
            this.grpGrupoOper.Location = new System.Drawing.Point(9, 122);
            this.grpGrupoOper.Name = "grpGrupoOper";
            this.grpGrupoOper.Size = new System.Drawing.Size(587, 49);
            this.grpGrupoOper.TabIndex = 5;
            this.grpGrupoOper.TabStop = false;
            this.grpGrupoOper.Text = "3° Passo - Cadastrar um grupo de operadores";
            // 
            // pctGrOper
            // 
            this.pctGrOper.Image = global::MenuDinamico.Properties.Resources.grad_alert_icon;
            this.pctGrOper.Location = new System.Drawing.Point(65, 16);
            this.pctGrOper.Name = "pctGrOper";
            this.pctGrOper.Size = new System.Drawing.Size(25, 23);
            this.pctGrOper.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pctGrOper.TabIndex = 9;
            this.pctGrOper.TabStop = false;
            // 
            // lblCadGrOper
            // 
            this.lblCadGrOper.AutoSize = true;
            this.lblCadGrOper.Id = "34ff6850-c2c2-4c40-ab4f-ecde594f7003";
            this.lblCadGrOper.Location = new System.Drawing.Point(14, 26);
            this.lblCadGrOper.Name = "lblCadGrOper";
            this.lblCadGrOper.Size = new System.Drawing.Size(55, 13);
            this.lblCadGrOper.TabIndex = 2;
            this.lblCadGrOper.Text = "Em aberto";
            this.lblCadGrOper.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblCadGrOper.UseVisualThemeForBackground = false;
            // 
            // btnCadGrOper
            // 
            this.btnCadGrOper.BackColor = System.Drawing.Color.Transparent;
            this.btnCadGrOper.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCadGrOper.Id = "243fdcf6-4dc5-4685-9ab5-72a9e28429e6";
            this.btnCadGrOper.Image = null;
            this.btnCadGrOper.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCadGrOper.Location = new System.Drawing.Point(509, 16);
            this.btnCadGrOper.Name = "btnCadGrOper";
            this.btnCadGrOper.OPEN = false;
            this.btnCadGrOper.ScreenTipCaption = "";
            this.btnCadGrOper.ScreenTipText = "";
            this.btnCadGrOper.Size = new System.Drawing.Size(75, 23);
            this.btnCadGrOper.TabIndex = 1;
            this.btnCadGrOper.TextBtn = "Cadastrar";
            this.btnCadGrOper.Click += new System.EventHandler(this.btnCadGrOper_Click);
            // 
            // grpOper
            // 
            this.grpOper.Controls.Add(this.pctOper);
            this.grpOper.Controls.Add(this.lblStatusOper);
            this.grpOper.Controls.Add(this.btnCadOper);
            this.grpOper.Enabled = false;
            this.grpOper.Location = new System.Drawing.Point(9, 177);
            this.grpOper.Name = "grpOper";
            this.grpOper.Size = new System.Drawing.Size(587, 49);
            this.grpOper.TabIndex = 6;
            this.grpOper.TabStop = false;
            this.grpOper.Text = "4° Passo - Cadastrar um operador";
            // 
            // pctOper
            // 
            this.pctOper.Image = global::MenuDinamico.Properties.Resources.grad_alert_icon;
            this.pctOper.Location = new System.Drawing.Point(65, 16);
            this.pctOper.Name = "pctOper";
            this.pctOper.Size = new System.Drawing.Size(25, 23);
            this.pctOper.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pctOper.TabIndex = 10;
            this.pctOper.TabStop = false;
            // 
            // lblStatusOper
            // 
            this.lblStatusOper.AutoSize = true;
            this.lblStatusOper.Id = "1e49c413-5608-4511-b196-d1afa83d47b1";
            this.lblStatusOper.Location = new System.Drawing.Point(14, 26);
            this.lblStatusOper.Name = "lblStatusOper";
            this.lblStatusOper.Size = new System.Drawing.Size(55, 13);
            this.lblStatusOper.TabIndex = 2;
            this.lblStatusOper.Text = "Em aberto";
            this.lblStatusOper.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblStatusOper.UseVisualThemeForBackground = false;
            // 
            // btnCadOper
            // 
            this.btnCadOper.BackColor = System.Drawing.Color.Transparent;
            this.btnCadOper.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCadOper.Id = "045e5c53-a398-421f-a92d-dc6bfd1f964b";
            this.btnCadOper.Image = null;
            this.btnCadOper.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCadOper.Location = new System.Drawing.Point(509, 16);
            this.btnCadOper.Name = "btnCadOper";
            this.btnCadOper.OPEN = false;
            this.btnCadOper.ScreenTipCaption = "";
            this.btnCadOper.ScreenTipText = "";
            this.btnCadOper.Size = new System.Drawing.Size(75, 23);
            this.btnCadOper.TabIndex = 1;
            this.btnCadOper.TextBtn = "Cadastrar";
            this.btnCadOper.Click += new System.EventHandler(this.btnCadOper_Click);
            // 
            // btnConcluido
            // 
            this.btnConcluido.BackColor = System.Drawing.Color.Transparent;
            this.btnConcluido.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnConcluido.Enabled = false;
            this.btnConcluido.Id = "3a336032-6d9a-418e-9aca-3c9bf664c682";
            this.btnConcluido.Image = null;
            this.btnConcluido.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConcluido.Location = new System.Drawing.Point(518, 231);
            this.btnConcluido.Name = "btnConcluido";
            this.btnConcluido.OPEN = false;
            this.btnConcluido.ScreenTipCaption = "";
            this.btnConcluido.ScreenTipText = "";
            this.btnConcluido.Size = new System.Drawing.Size(75, 23);
            this.btnConcluido.TabIndex = 7;
            this.btnConcluido.TextBtn = "Concluído";
            this.btnConcluido.Click += new System.EventHandler(this.btnConcluido_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.BackColor = System.Drawing.Color.Transparent;
            this.btnCancelar.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCancelar.Id = "1c6a4dc0-61c7-4bbe-8caa-04042345f163";
            this.btnCancelar.Image = null;
            this.btnCancelar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancelar.Location = new System.Drawing.Point(9, 230);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.OPEN = false;
            this.btnCancelar.ScreenTipCaption = "";
            this.btnCancelar.ScreenTipText = "";
            this.btnCancelar.Size = new System.Drawing.Size(75, 23);
            this.btnCancelar.TabIndex = 8;
            this.btnCancelar.TextBtn = "Cancelar";
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // frmWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.ClientSize = new System.Drawing.Size(611, 257);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnConcluido);
            this.Controls.Add(this.grpOper);
            this.Controls.Add(this.grpGrupoOper);
            this.Controls.Add(this.grpUsuario);
            this.Controls.Add(this.grpSistema);
            this.Name = "frmWizard";
            this.ShowIcon = false;
            this.Text = "Crie o seu sistema.";
            this.Load += new System.EventHandler(this.frmWizard_Load);
            this.Controls.SetChildIndex(this.grpSistema, 0);
            this.Controls.SetChildIndex(this.grpUsuario, 0);
            this.Controls.SetChildIndex(this.grpGrupoOper, 0);
            this.Controls.SetChildIndex(this.grpOper, 0);
            this.Controls.SetChildIndex(this.btnConcluido, 0);
            this.Controls.SetChildIndex(this.btnCancelar, 0);
            this.Controls.SetChildIndex(this.btnAjuda, 0);
            this.grpSistema.ResumeLayout(false);
            this.grpSistema.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctSistema)).EndInit();
            this.grpUsuario.ResumeLayout(false);
            this.grpUsuario.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctUsuarios)).EndInit();
            this.grpGrupoOper.ResumeLayout(false);
            this.grpGrupoOper.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctGrOper)).EndInit();
            this.grpOper.ResumeLayout(false);
            this.grpOper.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctOper)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private NorviTro.CRIARButton btnCadSistema;
        private NorviTro.CRIARLabel lblStatusCadSistema;
        private System.Windows.Forms.GroupBox grpSistema;
        private System.Windows.Forms.GroupBox grpUsuario;
        private NorviTro.CRIARLabel lblStatusUsuario;
        private NorviTro.CRIARButton btnCadUsr;
        private System.Windows.Forms.GroupBox grpGrupoOper;
        private NorviTro.CRIARLabel lblCadGrOper;
        private NorviTro.CRIARButton btnCadGrOper;
        private System.Windows.Forms.GroupBox grpOper;
        private NorviTro.CRIARLabel lblStatusOper;
        private NorviTro.CRIARButton btnCadOper;
        private NorviTro.CRIARButton btnConcluido;
        private System.Windows.Forms.PictureBox pctUsuarios;
        private System.Windows.Forms.PictureBox pctGrOper;
        private System.Windows.Forms.PictureBox pctOper;
        private System.Windows.Forms.PictureBox pctSistema;
        private NorviTro.CRIARComboBox cboSistemas;
        private NorviTro.CRIARLabel lblSistema;
        private NorviTro.CRIARButton btnCancelar;
        private NorviTro.CRIARLabel lblUsuario;
        private NorviTro.CRIARComboBox cboUsuarios;
    }
}
