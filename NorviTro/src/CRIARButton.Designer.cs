namespace NorviTro
{
    partial class CRIARButton
    {
        private System.ComponentModel.IContainer components = null;

        private MyButton btnBase;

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
            this.btnBase = new MyButton();
            this.SuspendLayout();
            // 
            // btnBase
            // 
            this.btnBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnBase.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBase.Location = new System.Drawing.Point(0, 0);
            this.btnBase.Name = "btnBase";
            this.btnBase.Size = new System.Drawing.Size(75, 26);
            this.btnBase.TabIndex = 0;
            this.btnBase.UseVisualStyleBackColor = true;
            // 
            // CRIARButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.btnBase);
            this.Name = "CRIARButton";
            this.Size = new System.Drawing.Size(75, 26);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
