namespace NorviTro
{
    partial class ctlNotificacao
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lblFechaMen = new CRIARLabel();
            this.lblStatus = new CRIARLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblFechaMen
            // 
            this.lblFechaMen.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblFechaMen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFechaMen.Id = null;
            this.lblFechaMen.Location = new System.Drawing.Point(307, 0);
            this.lblFechaMen.Name = "lblFechaMen";
            this.lblFechaMen.Size = new System.Drawing.Size(15, 24);
            this.lblFechaMen.TabIndex = 3;
            this.lblFechaMen.Text = "X";
            this.lblFechaMen.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblFechaMen.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblFechaMen.UseVisualThemeForBackground = false;
            this.lblFechaMen.Click += new System.EventHandler(this.lblFechaMen_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStatus.Id = "01518cf4-99d5-42a6-bdad-9f75e956ee93";
            this.lblStatus.Location = new System.Drawing.Point(32, 0);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(275, 24);
            this.lblStatus.TabIndex = 4;
            this.lblStatus.Text = "Algum Texto";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblStatus.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblStatus.UseVisualThemeForBackground = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox1.Location = new System.Drawing.Point(5, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(27, 24);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // ctlNotificacao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.lblFechaMen);
            this.Controls.Add(this.pictureBox1);
            this.Name = "ctlNotificacao";
            this.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.Size = new System.Drawing.Size(327, 24);
            this.Load += new System.EventHandler(this.ctlNotificacao_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox1;
        private CRIARLabel lblFechaMen;
        private CRIARLabel lblStatus;
    }
}
