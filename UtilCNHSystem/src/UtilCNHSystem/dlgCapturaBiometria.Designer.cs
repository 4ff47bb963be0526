using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace UtilCNHSystem
{
    partial class dlgCapturaBiometria : BaseForm.dlgBase 
    {
        /// <summary> 
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.WebBrowser wbApplet;
        internal Timer timer;
        /// <summary> 
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        /// <summary> 
        /// Método necessário para suporte do Designer - não modifique 
        /// o conteúdo deste método com o editor de códigos.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(dlgCapturaBiometria));
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.wbApplet = new System.Windows.Forms.WebBrowser();
            this.pnlTopo.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnConcluido
            // 
            this.btnConcluido.Image = ((System.Drawing.Image)(resources.GetObject("btnConcluido.Image")));
            this.btnConcluido.Location = new System.Drawing.Point(9, 398);
            this.btnConcluido.Visible = false;
            // 
            // btnCancelar
            // 
            this.btnCancelar.Image = ((System.Drawing.Image)(resources.GetObject("btnCancelar.Image")));
            this.btnCancelar.Location = new System.Drawing.Point(259, 398);
            // 
            // pnlTopo
            // 
            this.pnlTopo.Size = new System.Drawing.Size(350, 23);
            // 
            // timer
            // 
            this.timer.Enabled = true;
            this.timer.Interval = 1000;
            // 
            // wbApplet
            // 
            this.wbApplet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.wbApplet.Location = new System.Drawing.Point(0, 23);
            this.wbApplet.MinimumSize = new System.Drawing.Size(20, 20);
            this.wbApplet.Name = "wbApplet";
            this.wbApplet.ScrollBarsEnabled = false;
            this.wbApplet.Size = new System.Drawing.Size(350, 370);
            this.wbApplet.TabIndex = 3;
            this.wbApplet.WebBrowserShortcutsEnabled = false;
            // 
            // dlgCapturaBiometria
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(350, 428);
            this.Controls.Add(this.wbApplet);
            this.Name = "dlgCapturaBiometria";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Controls.SetChildIndex(this.btnConcluido, 0);
            this.Controls.SetChildIndex(this.btnCancelar, 0);
            this.Controls.SetChildIndex(this.pnlTopo, 0);
            this.Controls.SetChildIndex(this.wbApplet, 0);
            this.pnlTopo.ResumeLayout(false);
            this.pnlTopo.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion


    }
}
