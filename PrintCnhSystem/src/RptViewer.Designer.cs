namespace PrintCnhSystem
{
    partial class RptViewer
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.crVr = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.SuspendLayout();
            // 
            // crVr
            // 
            this.crVr.ActiveViewIndex = -1;
            this.crVr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.crVr.Cursor = System.Windows.Forms.Cursors.Default;
            this.crVr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crVr.Location = new System.Drawing.Point(0, 0);
            this.crVr.Name = "crVr";
            this.crVr.ShowCloseButton = false;
            this.crVr.ShowGroupTreeButton = false;
            this.crVr.Size = new System.Drawing.Size(488, 411);
            this.crVr.TabIndex = 0;
            this.crVr.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // RptViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(488, 411);
            this.Controls.Add(this.crVr);
            this.Name = "RptViewer";
            this.ShowIcon = false;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.RptViewer_FormClosed);
            this.Load += new System.EventHandler(this.RptViewer_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private CrystalDecisions.Windows.Forms.CrystalReportViewer crVr;
    }
}
