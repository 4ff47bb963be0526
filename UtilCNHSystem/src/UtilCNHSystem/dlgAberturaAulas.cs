/*
 * Shows a dialog holding only a WebBrowser docked under the inherited top panel, above the
 * inherited buttons; the form has no logic of its own beyond its layout.
 */
using BaseForm;

namespace UtilCNHSystem
{
    public class dlgAberturaAulas : dlgBase
    {
        #region Construtor
        public dlgAberturaAulas()
        {
            InitializeComponent();
        }
        #endregion

        #region Codigo do contanier
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Internal so other code in the same assembly can drive what the browser shows.
        /// </summary>
        internal System.Windows.Forms.WebBrowser wbAberturaAulas;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(dlgAberturaAulas));
            this.wbAberturaAulas = new System.Windows.Forms.WebBrowser();
            this.pnlTopo.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnConcluido
            // 
            this.btnConcluido.Image = ((System.Drawing.Image)(resources.GetObject("btnConcluido.Image")));
            this.btnConcluido.Location = new System.Drawing.Point(9, 370);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Image = ((System.Drawing.Image)(resources.GetObject("btnCancelar.Image")));
            this.btnCancelar.Location = new System.Drawing.Point(724, 372);
            // 
            // pnlTopo
            // 
            this.pnlTopo.Size = new System.Drawing.Size(808, 23);
            // 
            // wbAberturaAulas
            // 
            this.wbAberturaAulas.Dock = System.Windows.Forms.DockStyle.Top;
            this.wbAberturaAulas.Location = new System.Drawing.Point(0, 23);
            this.wbAberturaAulas.MinimumSize = new System.Drawing.Size(20, 20);
            this.wbAberturaAulas.Name = "wbAberturaAulas";
            this.wbAberturaAulas.Size = new System.Drawing.Size(808, 337);
            this.wbAberturaAulas.TabIndex = 3;
            // 
            // dlgAberturaAulas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(808, 402);
            this.Controls.Add(this.wbAberturaAulas);
            this.Name = "dlgAberturaAulas";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Controls.SetChildIndex(this.btnConcluido, 0);
            this.Controls.SetChildIndex(this.btnCancelar, 0);
            this.Controls.SetChildIndex(this.pnlTopo, 0);
            this.Controls.SetChildIndex(this.wbAberturaAulas, 0);
            this.pnlTopo.ResumeLayout(false);
            this.pnlTopo.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
