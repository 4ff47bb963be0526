namespace OExutor
{
    partial class frmExecucao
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
            this.dgvScripts = new System.Windows.Forms.DataGridView();
            this.colVersao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNomeScript = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSituacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHora = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pgbExecucao = new System.Windows.Forms.ProgressBar();
            this.btnExecutar = new System.Windows.Forms.Button();
            this.btnFechar = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvScripts)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvScripts
            // 
            this.dgvScripts.AllowUserToAddRows = false;
            this.dgvScripts.AllowUserToDeleteRows = false;
            this.dgvScripts.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dgvScripts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colVersao,
            this.colNomeScript,
            this.colSituacao,
            this.colHora});
            this.dgvScripts.Location = new System.Drawing.Point(12, 12);
            this.dgvScripts.Name = "dgvScripts";
            this.dgvScripts.ReadOnly = true;
            this.dgvScripts.RowHeadersVisible = false;
            this.dgvScripts.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvScripts.Size = new System.Drawing.Size(660, 300);
            this.dgvScripts.TabIndex = 0;
            // 
            // colVersao
            // 
            this.colVersao.DataPropertyName = "Versao";
            this.colVersao.HeaderText = "Versão";
            this.colVersao.Name = "colVersao";
            this.colVersao.Width = 70;
            // 
            // colNomeScript
            // 
            this.colNomeScript.DataPropertyName = "NomeScript";
            this.colNomeScript.HeaderText = "Script";
            this.colNomeScript.Name = "colNomeScript";
            this.colNomeScript.Width = 250;
            // 
            // colSituacao
            // 
            this.colSituacao.DataPropertyName = "Situacao";
            this.colSituacao.HeaderText = "Situação";
            this.colSituacao.Name = "colSituacao";
            this.colSituacao.Width = 265;
            // 
            // colHora
            // 
            this.colHora.DataPropertyName = "HoraExecucaoFormat";
            this.colHora.HeaderText = "Hora";
            this.colHora.Name = "colHora";
            this.colHora.Width = 70;
            // 
            // pgbExecucao
            // 
            this.pgbExecucao.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pgbExecucao.Location = new System.Drawing.Point(12, 322);
            this.pgbExecucao.Name = "pgbExecucao";
            this.pgbExecucao.Size = new System.Drawing.Size(480, 23);
            this.pgbExecucao.TabIndex = 1;
            // 
            // btnExecutar
            // 
            this.btnExecutar.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnExecutar.Location = new System.Drawing.Point(502, 322);
            this.btnExecutar.Name = "btnExecutar";
            this.btnExecutar.Size = new System.Drawing.Size(80, 23);
            this.btnExecutar.TabIndex = 2;
            this.btnExecutar.Text = "Executar";
            this.btnExecutar.Click += new System.EventHandler(this.btnExecutar_Click);
            // 
            // btnFechar
            // 
            this.btnFechar.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnFechar.Location = new System.Drawing.Point(592, 322);
            this.btnFechar.Name = "btnFechar";
            this.btnFechar.Size = new System.Drawing.Size(80, 23);
            this.btnFechar.TabIndex = 3;
            this.btnFechar.Text = "Fechar";
            this.btnFechar.Click += new System.EventHandler(this.btnFechar_Click);
            // 
            // frmExecucao
            // 
            this.ClientSize = new System.Drawing.Size(684, 357);
            this.Controls.Add(this.dgvScripts);
            this.Controls.Add(this.pgbExecucao);
            this.Controls.Add(this.btnExecutar);
            this.Controls.Add(this.btnFechar);
            this.Name = "frmExecucao";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Execução de scripts";
            this.Load += new System.EventHandler(this.frmExecucao_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvScripts)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView dgvScripts;
        private System.Windows.Forms.DataGridViewTextBoxColumn colVersao;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNomeScript;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSituacao;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHora;
        private System.Windows.Forms.ProgressBar pgbExecucao;
        private System.Windows.Forms.Button btnExecutar;
        private System.Windows.Forms.Button btnFechar;
    }
}
