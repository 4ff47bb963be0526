namespace ApplicativoBackupCNH
{
	public partial class frmRestauracao : global::System.Windows.Forms.Form
	{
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
			this.ffs = new global::Elegant.Ui.FormFrameSkinner();
			this.btnIniciarRestauracao = new global::Elegant.Ui.Button();
			this.btnCancelar = new global::Elegant.Ui.Button();
			this.lblPathCriarDb = new global::Elegant.Ui.Label();
			this.txtPathArqBkpCriarDB = new global::System.Windows.Forms.TextBox();
			this.btnPathSelectCriaDb = new global::Elegant.Ui.Button();
			this.txtPathSelectCriarCnhsystemDb = new global::System.Windows.Forms.TextBox();
			this.btnPathSelecCriarCnhsystemDb = new global::Elegant.Ui.Button();
			this.lblPathArqBkpCriarCnhSystem = new global::Elegant.Ui.Label();
			this.bgWork = new global::System.ComponentModel.BackgroundWorker();
			base.SuspendLayout();
			this.ffs.Form = this;
			this.btnIniciarRestauracao.Anchor = (global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Bottom);
			this.btnIniciarRestauracao.Id = "48b4e196-4496-434b-b999-528feae643eb";
			this.btnIniciarRestauracao.Location = new global::System.Drawing.Point(9, 131);
			this.btnIniciarRestauracao.Name = "btnIniciarRestauracao";
			this.btnIniciarRestauracao.Size = new global::System.Drawing.Size(107, 23);
			this.btnIniciarRestauracao.TabIndex = 6;
			this.btnIniciarRestauracao.Text = "Iniciar restauração";
			this.btnIniciarRestauracao.Click += new global::System.EventHandler(this.btnIniciarRestauracao_Click);
			this.btnCancelar.Anchor = (global::System.Windows.Forms.AnchorStyles.Right | global::System.Windows.Forms.AnchorStyles.Bottom);
			this.btnCancelar.Id = "ba267b7b-a9ee-4c91-810c-3923de746ff8";
			this.btnCancelar.Location = new global::System.Drawing.Point(296, 131);
			this.btnCancelar.Name = "btnCancelar";
			this.btnCancelar.Size = new global::System.Drawing.Size(75, 23);
			this.btnCancelar.TabIndex = 7;
			this.btnCancelar.Text = "Cancelar";
			this.btnCancelar.Click += new global::System.EventHandler(this.btnCancelar_Click);
			this.lblPathCriarDb.Id = "3754d35f-310c-4a61-a94b-d21320a0c41c";
			this.lblPathCriarDb.Location = new global::System.Drawing.Point(9, 13);
			this.lblPathCriarDb.Name = "lblPathCriarDb";
			this.lblPathCriarDb.Size = new global::System.Drawing.Size(193, 13);
			this.lblPathCriarDb.TabIndex = 0;
			this.lblPathCriarDb.Text = "Selecione o caminho do arquivo criar_db";
			this.txtPathArqBkpCriarDB.Location = new global::System.Drawing.Point(9, 32);
			this.txtPathArqBkpCriarDB.Name = "txtPathArqBkpCriarDB";
			this.txtPathArqBkpCriarDB.Size = new global::System.Drawing.Size(335, 20);
			this.txtPathArqBkpCriarDB.TabIndex = 1;
			this.btnPathSelectCriaDb.Id = "85b71824-76a9-42e9-90d5-1639ef5fce4f";
			this.btnPathSelectCriaDb.Location = new global::System.Drawing.Point(347, 32);
			this.btnPathSelectCriaDb.Name = "btnPathSelectCriaDb";
			this.btnPathSelectCriaDb.Size = new global::System.Drawing.Size(24, 20);
			this.btnPathSelectCriaDb.TabIndex = 2;
			this.btnPathSelectCriaDb.Text = "...";
			this.btnPathSelectCriaDb.Click += new global::System.EventHandler(this.btnPathSelectCriaDb_Click);
			this.txtPathSelectCriarCnhsystemDb.Location = new global::System.Drawing.Point(9, 74);
			this.txtPathSelectCriarCnhsystemDb.Name = "txtPathSelectCriarCnhsystemDb";
			this.txtPathSelectCriarCnhsystemDb.Size = new global::System.Drawing.Size(335, 20);
			this.txtPathSelectCriarCnhsystemDb.TabIndex = 4;
			this.btnPathSelecCriarCnhsystemDb.Id = "ef78bf35-15fe-4665-88e4-fb15648f4ccf";
			this.btnPathSelecCriarCnhsystemDb.Location = new global::System.Drawing.Point(347, 74);
			this.btnPathSelecCriarCnhsystemDb.Name = "btnPathSelecCriarCnhsystemDb";
			this.btnPathSelecCriarCnhsystemDb.Size = new global::System.Drawing.Size(24, 20);
			this.btnPathSelecCriarCnhsystemDb.TabIndex = 5;
			this.btnPathSelecCriarCnhsystemDb.Text = "...";
			this.btnPathSelecCriarCnhsystemDb.Click += new global::System.EventHandler(this.btnPathSelecCriarCnhsystemDb_Click);
			this.lblPathArqBkpCriarCnhSystem.Id = "47492c57-ae2b-4697-9320-b89324ba260b";
			this.lblPathArqBkpCriarCnhSystem.Location = new global::System.Drawing.Point(9, 58);
			this.lblPathArqBkpCriarCnhSystem.Name = "lblPathArqBkpCriarCnhSystem";
			this.lblPathArqBkpCriarCnhSystem.Size = new global::System.Drawing.Size(249, 13);
			this.lblPathArqBkpCriarCnhSystem.TabIndex = 3;
			this.lblPathArqBkpCriarCnhSystem.Text = "Selecione o caminho do arquivo criar_cnhsystem_db";
			this.bgWork.DoWork += new global::System.ComponentModel.DoWorkEventHandler(this.bgWork_DoWork);
			this.bgWork.RunWorkerCompleted += new global::System.ComponentModel.RunWorkerCompletedEventHandler(this.bgWork_RunWorkerCompleted);
			base.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new global::System.Drawing.Size(380, 162);
			base.Controls.Add(this.lblPathArqBkpCriarCnhSystem);
			base.Controls.Add(this.txtPathSelectCriarCnhsystemDb);
			base.Controls.Add(this.btnPathSelecCriarCnhsystemDb);
			base.Controls.Add(this.lblPathCriarDb);
			base.Controls.Add(this.txtPathArqBkpCriarDB);
			base.Controls.Add(this.btnPathSelectCriaDb);
			base.Controls.Add(this.btnCancelar);
			base.Controls.Add(this.btnIniciarRestauracao);
			this.MaximizeBox = false;
			base.Name = "frmRestauracao";
			this.ShowIcon = false;
			base.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Restauração da base de dados";
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		private global::NorviTro.Loading ldg;

		private global::System.ComponentModel.IContainer components;

		private global::Elegant.Ui.FormFrameSkinner ffs;

		private global::Elegant.Ui.Button btnCancelar;

		private global::Elegant.Ui.Button btnIniciarRestauracao;

		private global::Elegant.Ui.Label lblPathCriarDb;

		private global::System.Windows.Forms.TextBox txtPathArqBkpCriarDB;

		private global::Elegant.Ui.Button btnPathSelectCriaDb;

		private global::Elegant.Ui.Label lblPathArqBkpCriarCnhSystem;

		private global::System.Windows.Forms.TextBox txtPathSelectCriarCnhsystemDb;

		private global::Elegant.Ui.Button btnPathSelecCriarCnhsystemDb;

		private global::System.ComponentModel.BackgroundWorker bgWork;
	}
}
