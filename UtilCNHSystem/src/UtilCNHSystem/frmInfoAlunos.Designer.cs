using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ctlAgrupamentoTest;
using blCnhSystem;
using System.Drawing;

namespace UtilCNHSystem
{
    public class frmInfoAlunos : BaseForm.dlgBase
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Panel panel1;
        private Panel pnlSecundario;

        public frmInfoAlunos(List<Clientes> Alunos)
        {
            InitializeComponent();
            CriaAgrupamentos(Alunos);
        }

        private
        void CriaAgrupamentos(List<Clientes> Alunos)
        {
            foreach (Clientes aluno in Alunos)
            {
                ctlAgrupamento atual = new ctlAgrupamento();
                Label lblAulasRealizadas = new Label();

                atual.Dock = DockStyle.Top;
                atual.Expandido = false;
                atual.AutoSize = true;
                atual.Texto = aluno.Nome;

                lblAulasRealizadas.Text = QuantidadeAulasRealizadas(aluno);
                lblAulasRealizadas.AutoSize = true;

                atual.Controls.Add(lblAulasRealizadas);

                pnlSecundario.Controls.Add(atual);
            }
        }

        private
        ctlAgrupamento CarregaLabels(ctlAgrupamento atual)
        {
            return atual;
        }
        
        private 
        string QuantidadeAulasRealizadas(Clientes aluno)
        {
            AulasAlunosControl aa_control = new AulasAlunosControl();
            int quantidade_realizada = aa_control.QuantidadeAulasByIdClientes_IdProcessos(aluno.IDClientes, aluno.IdProcesso);

            int numeroAulasTeoricas = 15;

            return String.Format("O aluno realizou {0} aulas de {1}.",
                                    quantidade_realizada.ToString() ,numeroAulasTeoricas.ToString());
        }

        private void frmInfoAlunos_Load(object sender, EventArgs e)
        {
        }
        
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

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlSecundario = new System.Windows.Forms.Panel();
            this.pnlTopo.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnConcluido
            // 
            this.btnConcluido.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnConcluido.Location = new System.Drawing.Point(213, 232);
            this.btnConcluido.Size = new System.Drawing.Size(65, 23);
            // 
            // pnlTopo
            // 
            this.pnlTopo.Size = new System.Drawing.Size(284, 23);
            // 
            // panel1
            // 
            this.panel1.AccessibleRole = System.Windows.Forms.AccessibleRole.ScrollBar;
            this.panel1.Controls.Add(this.pnlSecundario);
            this.panel1.Location = new System.Drawing.Point(-1, -2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(286, 267);
            this.panel1.TabIndex = 0;
            this.panel1.Text = "panel1";
            // 
            // pnlSecundario
            // 
            this.pnlSecundario.AccessibleRole = System.Windows.Forms.AccessibleRole.ScrollBar;
            this.pnlSecundario.AutoScroll = true;
            this.pnlSecundario.Location = new System.Drawing.Point(5, 5);
            this.pnlSecundario.Name = "pnlSecundario";
            this.pnlSecundario.Size = new System.Drawing.Size(277, 256);
            this.pnlSecundario.TabIndex = 0;
            // 
            // frmInfoAlunos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Controls.Add(this.panel1);
            this.Name = "frmInfoAlunos";
            this.Text = "Informações Aluno";
            this.Load += new System.EventHandler(this.frmInfoAlunos_Load);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.btnConcluido, 0);
            this.Controls.SetChildIndex(this.btnCancelar, 0);
            this.Controls.SetChildIndex(this.pnlTopo, 0);
            this.pnlTopo.ResumeLayout(false);
            this.pnlTopo.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
