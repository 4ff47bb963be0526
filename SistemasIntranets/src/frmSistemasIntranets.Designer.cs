namespace SistemasIntranets
{
    partial class frmSistemasIntranets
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSistemasIntranets));
            this.bgWorkDetran = new System.ComponentModel.BackgroundWorker();
            this.flwPainel = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.flwPainel);
            this.groupBox1.Location = new System.Drawing.Point(2, -2);
            this.groupBox1.Size = new System.Drawing.Size(687, 142);
            // 
            // btnAjuda
            // 
            this.btnAjuda.Location = new System.Drawing.Point(668, 1);
            this.btnAjuda.ScreenTip.Text = "F1 Ajuda";
            this.btnAjuda.Image = ((System.Drawing.Image)(resources.GetObject("btnAjuda.SmallImages.Images")));
            // 
            // bgWorkDetran
            // 
            this.bgWorkDetran.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWorkDetran_DoWork);
            this.bgWorkDetran.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgWorkDetran_RunWorkerCompleted);
            // 
            // flwPainel
            // 
            this.flwPainel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flwPainel.Location = new System.Drawing.Point(5, 8);
            this.flwPainel.Name = "flwPainel";
            this.flwPainel.Size = new System.Drawing.Size(678, 132);
            this.flwPainel.TabIndex = 0;
            // 
            // frmSistemasIntranets
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.ClientSize = new System.Drawing.Size(691, 143);
            this.Name = "frmSistemasIntranets";
            this.Text = "Produtos Contoso";
            this.Load += new System.EventHandler(this.frmSistemasIntranets_Load);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.btnAjuda, 0);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
