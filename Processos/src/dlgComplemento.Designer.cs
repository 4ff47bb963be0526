namespace Processos
{
	partial class dlgComplemento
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
			this.pnlTopo.SuspendLayout();
			this.SuspendLayout();
			// 
			// dlgComplemento
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(370, 160);
			this.Name = "dlgComplemento";
			this.pnlTopo.ResumeLayout(false);
			this.pnlTopo.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
