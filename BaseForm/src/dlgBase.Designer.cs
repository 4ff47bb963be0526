using System.Drawing;
using System.Collections.Generic;

namespace BaseForm
{
    partial class dlgBase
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
            
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(dlgBase));
            this.btnConcluido = new NorviTro.CRIARButton();
            this.btnCancelar = new NorviTro.CRIARButton();
            this.pnlTopo = new System.Windows.Forms.Panel();
            this.lblAcao = new Elegant.Ui.Label();
            this.formFrameSkinner1 = new Elegant.Ui.FormFrameSkinner();
            this.pnlTopo.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnConcluido
            // 
            this.btnConcluido.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnConcluido.Id = "2cc16a31-8c3f-4e81-9941-cc543acff8cf";
            this.btnConcluido.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConcluido.Location = new System.Drawing.Point(9, 128);
            this.btnConcluido.Name = "btnConcluido";
            this.btnConcluido.Size = new System.Drawing.Size(89, 23);
            this.btnConcluido.Image = ((System.Drawing.Image)(resources.GetObject("btnConcluido.SmallImages.Images")));
            this.btnConcluido.TabIndex = 0;
            this.btnConcluido.Text = "Concluído";
            // 
            // btnCancelar
            // 
            this.btnCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelar.Id = "f11be373-d991-4534-94bb-03c2e5482814";
            this.btnCancelar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancelar.Location = new System.Drawing.Point(275, 130);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(82, 23);
            this.btnCancelar.Image = ((System.Drawing.Image)(resources.GetObject("btnCancelar.SmallImages.Images")));
            this.btnCancelar.TabIndex = 1;
            this.btnCancelar.Text = "Cancelar";
            // 
            // pnlTopo
            // 
            this.pnlTopo.Controls.Add(this.lblAcao);
            this.pnlTopo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTopo.Location = new System.Drawing.Point(0, 0);
            this.pnlTopo.Name = "pnlTopo";
            this.pnlTopo.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.pnlTopo.Size = new System.Drawing.Size(370, 23);
            this.pnlTopo.TabIndex = 2;
            // 
            // lblAcao
            // 
            this.lblAcao.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblAcao.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAcao.Id = "ba9df5cd-77db-4ea0-903d-9fb9a985ff40";
            this.lblAcao.Location = new System.Drawing.Point(10, 0);
            this.lblAcao.Name = "lblAcao";
            this.lblAcao.Size = new System.Drawing.Size(0, 23);
            this.lblAcao.TabIndex = 0;
            // 
            // formFrameSkinner1
            // 
            this.formFrameSkinner1.Form = this;
            // 
            // dlgBase
            // 
            this.AcceptButton = this.btnConcluido;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(218)))), ((int)(((byte)(242)))));
            this.CancelButton = this.btnCancelar;
            this.ClientSize = new System.Drawing.Size(370, 160);
            this.Controls.Add(this.pnlTopo);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnConcluido);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgBase";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.pnlTopo.ResumeLayout(false);
            this.pnlTopo.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        protected internal NorviTro.CRIARButton btnConcluido;
        protected internal NorviTro.CRIARButton btnCancelar;
        protected internal System.Windows.Forms.Panel pnlTopo;
        protected internal Elegant.Ui.Label lblAcao;
        private Elegant.Ui.FormFrameSkinner formFrameSkinner1;



    }
}
