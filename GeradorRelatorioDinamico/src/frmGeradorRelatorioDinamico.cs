/*
 * Selector window for dynamic reports: a combo with its caption, plus Exibir and Fechar buttons
 * inside the inherited group box, with Exibir as the accept button and Fechar as the cancel
 * button. Its behavior comes from frmGeradorRelatorioDinamicoControl, created in the constructor.
 */
namespace GeradorRelatorioDinamico
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using BaseForm;
    using Util.Annotations;
    using BLBase;
    using ListaPesquisas;
    using MenuBase;
    using Util;

    [ExtendedProperties("GERDIN", true, true, true, true)]
    public class frmGeradorRelatorioDinamico : frmBaseSemRibbon
    {
        #region Fields (5) 
        private IContainer components;
        private NorviTro.CRIARLabel lblRelatorio;
        internal NorviTro.CRIARButton btnFechar;
        internal NorviTro.CRIARButton btnExibir;
        internal NorviTro.CRIARComboBox cmbRelatorio;

        #endregion Fields 

        #region Constructors (1) 

        public frmGeradorRelatorioDinamico()
        {
            InitializeComponent();
            // The controller is not kept in a field; the handlers it attaches to this form's
            // events hold it.
            new frmGeradorRelatorioDinamicoControl(this);
        }


        #endregion Constructors 

        #region Methods (2) 
        // Protected Methods (1) 

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Private Methods (1) 

        private void InitializeComponent()
        {
            this.cmbRelatorio = new NorviTro.CRIARComboBox();
            this.lblRelatorio = new NorviTro.CRIARLabel();
            this.btnExibir = new NorviTro.CRIARButton();
            this.btnFechar = new NorviTro.CRIARButton();

            this.groupBox1.SuspendLayout();
            this.SuspendLayout();

            this.groupBox1.Controls.Add(this.btnFechar);
            this.groupBox1.Controls.Add(this.btnExibir);
            this.groupBox1.Controls.Add(this.lblRelatorio);
            this.groupBox1.Controls.Add(this.cmbRelatorio);
            this.groupBox1.Size = new Size(385, 304);
            this.groupBox1.TabIndex = 0;

            this.btnAjuda.Location = new Point(478, 12);
            this.btnAjuda.ScreenTip.Text = "F1 Ajuda";

            this.cmbRelatorio.Location = new System.Drawing.Point(18, 42);
            this.cmbRelatorio.Name = "cmbRelatorio";
            this.cmbRelatorio.Obrigatorio = true;
            this.cmbRelatorio.Property = null;
            this.cmbRelatorio.Size = new System.Drawing.Size(303, 21);
            this.cmbRelatorio.TabIndex = 1;

            this.lblRelatorio.Location = new System.Drawing.Point(18, 26);
            this.lblRelatorio.Name = "lblRelatorio";
            this.lblRelatorio.Size = new System.Drawing.Size(156, 13);
            this.lblRelatorio.TabIndex = 0;
            this.lblRelatorio.Text = "Qual relatório você deseja gerar?";

            this.btnExibir.Anchor = global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left;
            this.btnExibir.Id = "0a180447-448f-47ea-83aa-b38169dbd171";
            this.btnExibir.Location = new System.Drawing.Point(8, 275);
            this.btnExibir.Name = "btnExibir";
            this.btnExibir.Size = new System.Drawing.Size(75, 23);
            this.btnExibir.TabIndex = 2;
            this.btnExibir.Text = "Exibir";

            this.btnFechar.Anchor = global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right;
            this.btnFechar.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
            this.btnFechar.Id = "ed7bed7d-21a0-4cdd-9b87-39470e065541";
            this.btnFechar.Location = new System.Drawing.Point(303, 275);
            this.btnFechar.Name = "btnFechar";
            this.btnFechar.Size = new System.Drawing.Size(75, 23);
            this.btnFechar.TabIndex = 3;
            this.btnFechar.Text = "Fechar";

            base.AcceptButton = this.btnExibir;
            base.AutoScaleDimensions = new SizeF(96F, 96F);
            base.CancelButton = this.btnFechar;
            base.ClientSize = new Size(394, 313);
            base.Name = "frmGeradorRelatorioDinamico";
            this.Text = "Gerador de relatório dinâmico";
            base.Controls.SetChildIndex(this.groupBox1, 0);
            base.Controls.SetChildIndex(this.btnAjuda, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            base.ResumeLayout(false);
        }
        #endregion Methods 
    }
}
