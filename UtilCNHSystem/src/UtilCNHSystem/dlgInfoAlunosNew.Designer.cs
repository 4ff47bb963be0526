using ctlAgrupamentoTest;
using System.Windows.Forms;

namespace UtilCNHSystem
{
    partial class dlgInfoAlunosNew
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Label lblDataAulaText;
        private Label lblHoraAulaText;
        private Label lblTempoFechamentoText;
        private Label lblTempoMaximoAberturaText;
        private Label lblInstrutorText;
        private Label lblDisciplinaText;
        private Label lblTempoMaximoFechamentoText;
        private DataGridView dataGridView1;
        private Label lblDataAula;
        private Label lblHoraAula;
        private Label lblTempoMaximoAbertura;
        private Label lblTempoFechamento;
        private Label lblTempoMaximoFechamento;
        private Label lblDisciplina;
        private Label lblInstrutor;
        private BindingSource bsAlunos;
        private DataGridViewTextBoxColumn clmnNome;
        private DataGridViewTextBoxColumn Financeiro;
        private DataGridViewTextBoxColumn Documentacao;
        private DataGridViewTextBoxColumn clnPresenca;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(dlgInfoAlunosNew));
            this.lblDataAulaText = new System.Windows.Forms.Label();
            this.lblHoraAulaText = new System.Windows.Forms.Label();
            this.lblTempoFechamentoText = new System.Windows.Forms.Label();
            this.lblTempoMaximoAberturaText = new System.Windows.Forms.Label();
            this.lblInstrutorText = new System.Windows.Forms.Label();
            this.lblDisciplinaText = new System.Windows.Forms.Label();
            this.lblTempoMaximoFechamentoText = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.clmnNome = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Financeiro = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Documentacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clnPresenca = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bsAlunos = new System.Windows.Forms.BindingSource(this.components);
            this.lblDataAula = new System.Windows.Forms.Label();
            this.lblHoraAula = new System.Windows.Forms.Label();
            this.lblTempoMaximoAbertura = new System.Windows.Forms.Label();
            this.lblTempoFechamento = new System.Windows.Forms.Label();
            this.lblTempoMaximoFechamento = new System.Windows.Forms.Label();
            this.lblDisciplina = new System.Windows.Forms.Label();
            this.lblInstrutor = new System.Windows.Forms.Label();
            this.pnlTopo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsAlunos)).BeginInit();
            this.SuspendLayout();
            // 
            // btnConcluido
            // 
            this.btnConcluido.Image = ((System.Drawing.Image)(resources.GetObject("btnConcluido.Image")));
            this.btnConcluido.Location = new System.Drawing.Point(9, 241);
            this.btnConcluido.Visible = false;
            // 
            // btnCancelar
            // 
            this.btnCancelar.Image = null;
            this.btnCancelar.Location = new System.Drawing.Point(414, 243);
            this.btnCancelar.TextBtn = "Fechar";
            // 
            // pnlTopo
            // 
            this.pnlTopo.Size = new System.Drawing.Size(498, 10);
            // 
            // lblDataAulaText
            // 
            this.lblDataAulaText.AutoSize = true;
            this.lblDataAulaText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDataAulaText.Location = new System.Drawing.Point(7, 14);
            this.lblDataAulaText.Name = "lblDataAulaText";
            this.lblDataAulaText.Size = new System.Drawing.Size(66, 15);
            this.lblDataAulaText.TabIndex = 3;
            this.lblDataAulaText.Text = "Data aula: ";
            // 
            // lblHoraAulaText
            // 
            this.lblHoraAulaText.AutoSize = true;
            this.lblHoraAulaText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHoraAulaText.Location = new System.Drawing.Point(7, 30);
            this.lblHoraAulaText.Name = "lblHoraAulaText";
            this.lblHoraAulaText.Size = new System.Drawing.Size(116, 15);
            this.lblHoraAulaText.TabIndex = 4;
            this.lblHoraAulaText.Text = "Hora aula abertura: ";
            // 
            // lblTempoFechamentoText
            // 
            this.lblTempoFechamentoText.AutoSize = true;
            this.lblTempoFechamentoText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTempoFechamentoText.Location = new System.Drawing.Point(7, 60);
            this.lblTempoFechamentoText.Name = "lblTempoFechamentoText";
            this.lblTempoFechamentoText.Size = new System.Drawing.Size(132, 15);
            this.lblTempoFechamentoText.TabIndex = 6;
            this.lblTempoFechamentoText.Text = "Hora aula fechamento:";
            // 
            // lblTempoMaximoAberturaText
            // 
            this.lblTempoMaximoAberturaText.AutoSize = true;
            this.lblTempoMaximoAberturaText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTempoMaximoAberturaText.Location = new System.Drawing.Point(7, 45);
            this.lblTempoMaximoAberturaText.Name = "lblTempoMaximoAberturaText";
            this.lblTempoMaximoAberturaText.Size = new System.Drawing.Size(174, 15);
            this.lblTempoMaximoAberturaText.TabIndex = 5;
            this.lblTempoMaximoAberturaText.Text = "Tempo máximo para abertura:";
            // 
            // lblInstrutorText
            // 
            this.lblInstrutorText.AutoSize = true;
            this.lblInstrutorText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInstrutorText.Location = new System.Drawing.Point(8, 89);
            this.lblInstrutorText.Name = "lblInstrutorText";
            this.lblInstrutorText.Size = new System.Drawing.Size(54, 15);
            this.lblInstrutorText.TabIndex = 9;
            this.lblInstrutorText.Text = "Instrutor:";
            // 
            // lblDisciplinaText
            // 
            this.lblDisciplinaText.AutoSize = true;
            this.lblDisciplinaText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDisciplinaText.Location = new System.Drawing.Point(7, 103);
            this.lblDisciplinaText.Name = "lblDisciplinaText";
            this.lblDisciplinaText.Size = new System.Drawing.Size(64, 15);
            this.lblDisciplinaText.TabIndex = 8;
            this.lblDisciplinaText.Text = "Disciplina:";
            // 
            // lblTempoMaximoFechamentoText
            // 
            this.lblTempoMaximoFechamentoText.AutoSize = true;
            this.lblTempoMaximoFechamentoText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTempoMaximoFechamentoText.Location = new System.Drawing.Point(7, 74);
            this.lblTempoMaximoFechamentoText.Name = "lblTempoMaximoFechamentoText";
            this.lblTempoMaximoFechamentoText.Size = new System.Drawing.Size(193, 15);
            this.lblTempoMaximoFechamentoText.TabIndex = 7;
            this.lblTempoMaximoFechamentoText.Text = "Tempo máximo para fechamento:";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmnNome,
            this.Financeiro,
            this.Documentacao,
            this.clnPresenca});
            this.dataGridView1.DataSource = this.bsAlunos;
            this.dataGridView1.Location = new System.Drawing.Point(9, 121);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Size = new System.Drawing.Size(485, 116);
            this.dataGridView1.TabIndex = 10;
            // 
            // clmnNome
            // 
            this.clmnNome.DataPropertyName = "nome";
            this.clmnNome.HeaderText = "Alunos ";
            this.clmnNome.Name = "clmnNome";
            this.clmnNome.ReadOnly = true;
            this.clmnNome.Width = 210;
            // 
            // Financeiro
            // 
            this.Financeiro.DataPropertyName = "financeiro";
            this.Financeiro.HeaderText = "Financeiro";
            this.Financeiro.Name = "Financeiro";
            this.Financeiro.ReadOnly = true;
            this.Financeiro.Width = 80;
            // 
            // Documentacao
            // 
            this.Documentacao.DataPropertyName = "documentos";
            this.Documentacao.HeaderText = "Documentação";
            this.Documentacao.Name = "Documentacao";
            this.Documentacao.ReadOnly = true;
            this.Documentacao.Width = 90;
            // 
            // clnPresenca
            // 
            this.clnPresenca.DataPropertyName = "presenca";
            this.clnPresenca.HeaderText = "Presença";
            this.clnPresenca.Name = "clnPresenca";
            this.clnPresenca.Width = 80;
            // 
            // lblDataAula
            // 
            this.lblDataAula.AutoSize = true;
            this.lblDataAula.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDataAula.Location = new System.Drawing.Point(207, 14);
            this.lblDataAula.Name = "lblDataAula";
            this.lblDataAula.Size = new System.Drawing.Size(15, 15);
            this.lblDataAula.TabIndex = 12;
            this.lblDataAula.Text = "--";
            // 
            // lblHoraAula
            // 
            this.lblHoraAula.AutoSize = true;
            this.lblHoraAula.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHoraAula.Location = new System.Drawing.Point(207, 30);
            this.lblHoraAula.Name = "lblHoraAula";
            this.lblHoraAula.Size = new System.Drawing.Size(15, 15);
            this.lblHoraAula.TabIndex = 13;
            this.lblHoraAula.Text = "--";
            // 
            // lblTempoMaximoAbertura
            // 
            this.lblTempoMaximoAbertura.AutoSize = true;
            this.lblTempoMaximoAbertura.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTempoMaximoAbertura.Location = new System.Drawing.Point(207, 45);
            this.lblTempoMaximoAbertura.Name = "lblTempoMaximoAbertura";
            this.lblTempoMaximoAbertura.Size = new System.Drawing.Size(15, 15);
            this.lblTempoMaximoAbertura.TabIndex = 14;
            this.lblTempoMaximoAbertura.Text = "--";
            // 
            // lblTempoFechamento
            // 
            this.lblTempoFechamento.AutoSize = true;
            this.lblTempoFechamento.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTempoFechamento.Location = new System.Drawing.Point(207, 60);
            this.lblTempoFechamento.Name = "lblTempoFechamento";
            this.lblTempoFechamento.Size = new System.Drawing.Size(15, 15);
            this.lblTempoFechamento.TabIndex = 15;
            this.lblTempoFechamento.Text = "--";
            // 
            // lblTempoMaximoFechamento
            // 
            this.lblTempoMaximoFechamento.AutoSize = true;
            this.lblTempoMaximoFechamento.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTempoMaximoFechamento.Location = new System.Drawing.Point(207, 74);
            this.lblTempoMaximoFechamento.Name = "lblTempoMaximoFechamento";
            this.lblTempoMaximoFechamento.Size = new System.Drawing.Size(15, 15);
            this.lblTempoMaximoFechamento.TabIndex = 16;
            this.lblTempoMaximoFechamento.Text = "--";
            // 
            // lblDisciplina
            // 
            this.lblDisciplina.AutoSize = true;
            this.lblDisciplina.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDisciplina.Location = new System.Drawing.Point(207, 102);
            this.lblDisciplina.Name = "lblDisciplina";
            this.lblDisciplina.Size = new System.Drawing.Size(15, 15);
            this.lblDisciplina.TabIndex = 17;
            this.lblDisciplina.Text = "--";
            // 
            // lblInstrutor
            // 
            this.lblInstrutor.AutoSize = true;
            this.lblInstrutor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInstrutor.Location = new System.Drawing.Point(207, 88);
            this.lblInstrutor.Name = "lblInstrutor";
            this.lblInstrutor.Size = new System.Drawing.Size(15, 15);
            this.lblInstrutor.TabIndex = 18;
            this.lblInstrutor.Text = "--";
            // 
            // dlgInfoAlunosNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(498, 271);
            this.Controls.Add(this.lblInstrutor);
            this.Controls.Add(this.lblDisciplina);
            this.Controls.Add(this.lblTempoMaximoFechamento);
            this.Controls.Add(this.lblTempoFechamento);
            this.Controls.Add(this.lblTempoMaximoAbertura);
            this.Controls.Add(this.lblHoraAula);
            this.Controls.Add(this.lblDataAula);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.lblInstrutorText);
            this.Controls.Add(this.lblDisciplinaText);
            this.Controls.Add(this.lblTempoMaximoFechamentoText);
            this.Controls.Add(this.lblTempoFechamentoText);
            this.Controls.Add(this.lblTempoMaximoAberturaText);
            this.Controls.Add(this.lblHoraAulaText);
            this.Controls.Add(this.lblDataAulaText);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "dlgInfoAlunosNew";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Detalhes sobre a aula";
            this.Load += new System.EventHandler(this.dlgInfoAlunosNew_Load);
            this.Controls.SetChildIndex(this.btnConcluido, 0);
            this.Controls.SetChildIndex(this.btnCancelar, 0);
            this.Controls.SetChildIndex(this.pnlTopo, 0);
            this.Controls.SetChildIndex(this.lblDataAulaText, 0);
            this.Controls.SetChildIndex(this.lblHoraAulaText, 0);
            this.Controls.SetChildIndex(this.lblTempoMaximoAberturaText, 0);
            this.Controls.SetChildIndex(this.lblTempoFechamentoText, 0);
            this.Controls.SetChildIndex(this.lblTempoMaximoFechamentoText, 0);
            this.Controls.SetChildIndex(this.lblDisciplinaText, 0);
            this.Controls.SetChildIndex(this.lblInstrutorText, 0);
            this.Controls.SetChildIndex(this.dataGridView1, 0);
            this.Controls.SetChildIndex(this.lblDataAula, 0);
            this.Controls.SetChildIndex(this.lblHoraAula, 0);
            this.Controls.SetChildIndex(this.lblTempoMaximoAbertura, 0);
            this.Controls.SetChildIndex(this.lblTempoFechamento, 0);
            this.Controls.SetChildIndex(this.lblTempoMaximoFechamento, 0);
            this.Controls.SetChildIndex(this.lblDisciplina, 0);
            this.Controls.SetChildIndex(this.lblInstrutor, 0);
            this.pnlTopo.ResumeLayout(false);
            this.pnlTopo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsAlunos)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
