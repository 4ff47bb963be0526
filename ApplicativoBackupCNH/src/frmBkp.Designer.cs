namespace ApplicativoBackupCNH
{
    partial class frmBkp
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ffs = new Elegant.Ui.FormFrameSkinner();
            this.btnIniciar = new Elegant.Ui.Button();
            this.btnDirSelect = new Elegant.Ui.Button();
            this.txtPathBackup = new System.Windows.Forms.TextBox();
            this.lblPath = new Elegant.Ui.Label();
            this.lblAviso = new System.Windows.Forms.Label();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.configuraçãoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tlsRestauracaoBaseDeDados = new System.Windows.Forms.ToolStripMenuItem();
            this.bgWork = new System.ComponentModel.BackgroundWorker();
            this.grpAgendamento = new System.Windows.Forms.GroupBox();
            this.grpConfig = new System.Windows.Forms.GroupBox();
            this.grpSituacao = new System.Windows.Forms.GroupBox();
            this.rdbAtivo = new Elegant.Ui.RadioButton();
            this.rdbInativo = new Elegant.Ui.RadioButton();
            this.btnConcluir = new Elegant.Ui.Button();
            this.lblHorario = new Elegant.Ui.Label();
            this.mskHorario = new System.Windows.Forms.MaskedTextBox();
            this.btnConfigurar = new Elegant.Ui.Button();
            this.grpBackup = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdbNuncaApagar = new Elegant.Ui.RadioButton();
            this.rdbApos = new Elegant.Ui.RadioButton();
            this.mskQtdDiasApagar = new System.Windows.Forms.MaskedTextBox();
            this.lblDias = new Elegant.Ui.Label();
            this.menuStrip1.SuspendLayout();
            this.grpAgendamento.SuspendLayout();
            this.grpConfig.SuspendLayout();
            this.grpSituacao.SuspendLayout();
            this.grpBackup.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ffs
            // 
            this.ffs.Form = this;
            // 
            // btnIniciar
            // 
            this.btnIniciar.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnIniciar.Id = "57038621-8e13-40bb-bedc-59d6384df2c0";
            this.btnIniciar.Location = new System.Drawing.Point(320, 142);
            this.btnIniciar.Name = "btnIniciar";
            this.btnIniciar.Size = new System.Drawing.Size(75, 23);
            this.btnIniciar.TabIndex = 4;
            this.btnIniciar.Text = "Iniciar backup";
            this.btnIniciar.Click += new System.EventHandler(this.btnIniciar_Click);
            // 
            // btnDirSelect
            // 
            this.btnDirSelect.Id = "2d100602-b630-4b11-be1f-0c3b68bec515";
            this.btnDirSelect.Location = new System.Drawing.Point(371, 35);
            this.btnDirSelect.Name = "btnDirSelect";
            this.btnDirSelect.Size = new System.Drawing.Size(24, 20);
            this.btnDirSelect.TabIndex = 2;
            this.btnDirSelect.Text = "...";
            this.btnDirSelect.Click += new System.EventHandler(this.btnDirSelect_Click);
            // 
            // txtPathBackup
            // 
            this.txtPathBackup.Location = new System.Drawing.Point(3, 35);
            this.txtPathBackup.Name = "txtPathBackup";
            this.txtPathBackup.Size = new System.Drawing.Size(365, 20);
            this.txtPathBackup.TabIndex = 1;
            // 
            // lblPath
            // 
            this.lblPath.Location = new System.Drawing.Point(3, 16);
            this.lblPath.Name = "lblPath";
            this.lblPath.Size = new System.Drawing.Size(154, 13);
            this.lblPath.TabIndex = 0;
            this.lblPath.Text = "Selecione o caminho para salvar";
            // 
            // lblAviso
            // 
            this.lblAviso.BackColor = System.Drawing.Color.White;
            this.lblAviso.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblAviso.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAviso.ForeColor = System.Drawing.Color.Red;
            this.lblAviso.Location = new System.Drawing.Point(4, 68);
            this.lblAviso.Name = "lblAviso";
            this.lblAviso.Size = new System.Drawing.Size(392, 72);
            this.lblAviso.TabIndex = 3;
            this.lblAviso.Text = "Atenção, \r\nEsse aplicativo só funciona na máquina configurada como servidor do aplicativo CNH SYSTEM";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.configuraçãoToolStripMenuItem,
            this.tlsRestauracaoBaseDeDados});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(420, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // configuraçãoToolStripMenuItem
            // 
            this.configuraçãoToolStripMenuItem.Name = "configuraçãoToolStripMenuItem";
            this.configuraçãoToolStripMenuItem.Size = new System.Drawing.Size(91, 20);
            this.configuraçãoToolStripMenuItem.Text = "Configuração";
            this.configuraçãoToolStripMenuItem.Click += new System.EventHandler(this.configuraçãoToolStripMenuItem_Click);
            // 
            // tlsRestauracaoBaseDeDados
            // 
            this.tlsRestauracaoBaseDeDados.Name = "tlsRestauracaoBaseDeDados";
            this.tlsRestauracaoBaseDeDados.Size = new System.Drawing.Size(177, 20);
            this.tlsRestauracaoBaseDeDados.Text = "Restauração da base de dados";
            this.tlsRestauracaoBaseDeDados.Click += new System.EventHandler(this.tlsRestauracaoBaseDeDados_Click);
            // 
            // bgWork
            // 
            this.bgWork.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWork_DoWork);
            this.bgWork.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgWork_RunWorkerCompleted);
            // 
            // grpAgendamento
            // 
            this.grpAgendamento.Controls.Add(this.grpConfig);
            this.grpAgendamento.Controls.Add(this.btnConfigurar);
            this.grpAgendamento.Location = new System.Drawing.Point(9, 199);
            this.grpAgendamento.Name = "grpAgendamento";
            this.grpAgendamento.Size = new System.Drawing.Size(402, 162);
            this.grpAgendamento.TabIndex = 2;
            this.grpAgendamento.TabStop = false;
            this.grpAgendamento.Text = "Agendamento";
            // 
            // grpConfig
            // 
            this.grpConfig.Controls.Add(this.groupBox1);
            this.grpConfig.Controls.Add(this.grpSituacao);
            this.grpConfig.Controls.Add(this.btnConcluir);
            this.grpConfig.Controls.Add(this.lblHorario);
            this.grpConfig.Controls.Add(this.mskHorario);
            this.grpConfig.Enabled = false;
            this.grpConfig.Location = new System.Drawing.Point(103, 19);
            this.grpConfig.Name = "grpConfig";
            this.grpConfig.Size = new System.Drawing.Size(292, 137);
            this.grpConfig.TabIndex = 10;
            this.grpConfig.TabStop = false;
            this.grpConfig.Text = "Configurações do agendamento";
            // 
            // grpSituacao
            // 
            this.grpSituacao.Controls.Add(this.rdbAtivo);
            this.grpSituacao.Controls.Add(this.rdbInativo);
            this.grpSituacao.Location = new System.Drawing.Point(6, 26);
            this.grpSituacao.Name = "grpSituacao";
            this.grpSituacao.Size = new System.Drawing.Size(75, 74);
            this.grpSituacao.TabIndex = 8;
            this.grpSituacao.TabStop = false;
            this.grpSituacao.Text = "Situação";
            // 
            // rdbAtivo
            // 
            this.rdbAtivo.Checked = true;
            this.rdbAtivo.Id = "c38ed59c-40ba-455b-b4d8-faac802eb87d";
            this.rdbAtivo.Location = new System.Drawing.Point(3, 22);
            this.rdbAtivo.Name = "rdbAtivo";
            this.rdbAtivo.RadioGroupName = "Sit";
            this.rdbAtivo.Size = new System.Drawing.Size(54, 24);
            this.rdbAtivo.TabIndex = 6;
            this.rdbAtivo.Text = "Ativo";
            this.rdbAtivo.CheckedChanged += new System.EventHandler(this.rdbAtivo_CheckedChanged);
            // 
            // rdbInativo
            // 
            this.rdbInativo.Id = "75b94476-589e-4d4c-9d12-4cf5848dd940";
            this.rdbInativo.Location = new System.Drawing.Point(3, 48);
            this.rdbInativo.Name = "rdbInativo";
            this.rdbInativo.RadioGroupName = "Sit";
            this.rdbInativo.Size = new System.Drawing.Size(54, 24);
            this.rdbInativo.TabIndex = 7;
            this.rdbInativo.Text = "Inativo";
            this.rdbInativo.CheckedChanged += new System.EventHandler(this.rdbAtivo_CheckedChanged);
            // 
            // btnConcluir
            // 
            this.btnConcluir.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnConcluir.Id = "396c52ad-3b5d-4296-8132-26b3cbfb9d7f";
            this.btnConcluir.Location = new System.Drawing.Point(213, 110);
            this.btnConcluir.Name = "btnConcluir";
            this.btnConcluir.Size = new System.Drawing.Size(75, 23);
            this.btnConcluir.TabIndex = 9;
            this.btnConcluir.Text = "Concluir";
            this.btnConcluir.Click += new System.EventHandler(this.btnConcluir_Click);
            // 
            // lblHorario
            // 
            this.lblHorario.Location = new System.Drawing.Point(86, 32);
            this.lblHorario.Name = "lblHorario";
            this.lblHorario.Size = new System.Drawing.Size(40, 13);
            this.lblHorario.TabIndex = 0;
            this.lblHorario.Text = "Horário";
            // 
            // mskHorario
            // 
            this.mskHorario.Location = new System.Drawing.Point(87, 48);
            this.mskHorario.Mask = "99:99";
            this.mskHorario.Name = "mskHorario";
            this.mskHorario.Size = new System.Drawing.Size(39, 20);
            this.mskHorario.TabIndex = 1;
            // 
            // btnConfigurar
            // 
            this.btnConfigurar.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnConfigurar.Id = "474e4dce-1202-4a99-8370-b6e3e1e4b99d";
            this.btnConfigurar.Location = new System.Drawing.Point(4, 19);
            this.btnConfigurar.Name = "btnConfigurar";
            this.btnConfigurar.Size = new System.Drawing.Size(75, 23);
            this.btnConfigurar.TabIndex = 5;
            this.btnConfigurar.Text = "Configurar";
            this.btnConfigurar.Click += new System.EventHandler(this.btnConfigurar_Click);
            // 
            // grpBackup
            // 
            this.grpBackup.Controls.Add(this.lblPath);
            this.grpBackup.Controls.Add(this.btnDirSelect);
            this.grpBackup.Controls.Add(this.btnIniciar);
            this.grpBackup.Controls.Add(this.lblAviso);
            this.grpBackup.Controls.Add(this.txtPathBackup);
            this.grpBackup.Location = new System.Drawing.Point(9, 27);
            this.grpBackup.Name = "grpBackup";
            this.grpBackup.Size = new System.Drawing.Size(402, 166);
            this.grpBackup.TabIndex = 1;
            this.grpBackup.TabStop = false;
            this.grpBackup.Text = "Backup";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblDias);
            this.groupBox1.Controls.Add(this.mskQtdDiasApagar);
            this.groupBox1.Controls.Add(this.rdbNuncaApagar);
            this.groupBox1.Controls.Add(this.rdbApos);
            this.groupBox1.Location = new System.Drawing.Point(152, 26);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(136, 74);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Apagar backups antigos";
            // 
            // rdbNuncaApagar
            // 
            this.rdbNuncaApagar.Checked = true;
            this.rdbNuncaApagar.Id = "672eb2ae-2382-44ce-b4f2-4a8622289dde";
            this.rdbNuncaApagar.Location = new System.Drawing.Point(3, 22);
            this.rdbNuncaApagar.Name = "rdbNuncaApagar";
            this.rdbNuncaApagar.RadioGroupName = "Apag";
            this.rdbNuncaApagar.Size = new System.Drawing.Size(54, 24);
            this.rdbNuncaApagar.TabIndex = 6;
            this.rdbNuncaApagar.Text = "Nunca";
            this.rdbNuncaApagar.CheckedChanged += new System.EventHandler(this.rdbApos_CheckedChanged);
            // 
            // rdbApos
            // 
            this.rdbApos.Id = "6e2afbbe-47f3-4990-9d37-c0417ce823be";
            this.rdbApos.Location = new System.Drawing.Point(3, 48);
            this.rdbApos.Name = "rdbApos";
            this.rdbApos.RadioGroupName = "Apag";
            this.rdbApos.Size = new System.Drawing.Size(44, 24);
            this.rdbApos.TabIndex = 7;
            this.rdbApos.Text = "Após";
            this.rdbApos.CheckedChanged += new System.EventHandler(this.rdbApos_CheckedChanged);
            // 
            // mskQtdDiasApagar
            // 
            this.mskQtdDiasApagar.Enabled = false;
            this.mskQtdDiasApagar.Location = new System.Drawing.Point(50, 49);
            this.mskQtdDiasApagar.Mask = "999";
            this.mskQtdDiasApagar.Name = "mskQtdDiasApagar";
            this.mskQtdDiasApagar.Size = new System.Drawing.Size(28, 20);
            this.mskQtdDiasApagar.TabIndex = 10;
            // 
            // lblDias
            // 
            this.lblDias.Location = new System.Drawing.Point(81, 53);
            this.lblDias.Name = "lblDias";
            this.lblDias.Size = new System.Drawing.Size(28, 13);
            this.lblDias.TabIndex = 11;
            this.lblDias.Text = "Dias";
            // 
            // frmBkp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 365);
            this.Controls.Add(this.grpBackup);
            this.Controls.Add(this.grpAgendamento);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "frmBkp";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Backup da base de dados";
            this.Load += new System.EventHandler(this.frmBkp_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.grpAgendamento.ResumeLayout(false);
            this.grpConfig.ResumeLayout(false);
            this.grpConfig.PerformLayout();
            this.grpSituacao.ResumeLayout(false);
            this.grpBackup.ResumeLayout(false);
            this.grpBackup.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Elegant.Ui.FormFrameSkinner ffs;
        private Elegant.Ui.Label lblPath;
        private System.Windows.Forms.TextBox txtPathBackup;
        private Elegant.Ui.Button btnDirSelect;
        private Elegant.Ui.Button btnIniciar;
        private System.Windows.Forms.Label lblAviso;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem configuraçãoToolStripMenuItem;
        private System.ComponentModel.BackgroundWorker bgWork;
        private System.Windows.Forms.ToolStripMenuItem tlsRestauracaoBaseDeDados;
        private System.Windows.Forms.GroupBox grpBackup;
        private System.Windows.Forms.GroupBox grpAgendamento;
        private Elegant.Ui.Label lblHorario;
        private System.Windows.Forms.MaskedTextBox mskHorario;
        private System.Windows.Forms.GroupBox grpConfig;
        private System.Windows.Forms.GroupBox grpSituacao;
        private Elegant.Ui.RadioButton rdbAtivo;
        private Elegant.Ui.RadioButton rdbInativo;
        private Elegant.Ui.Button btnConcluir;
        private Elegant.Ui.Button btnConfigurar;
        private System.Windows.Forms.GroupBox groupBox1;
        private Elegant.Ui.Label lblDias;
        private System.Windows.Forms.MaskedTextBox mskQtdDiasApagar;
        private Elegant.Ui.RadioButton rdbNuncaApagar;
        private Elegant.Ui.RadioButton rdbApos;
    }
}
