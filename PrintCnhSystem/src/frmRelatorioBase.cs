using System;
using System.Drawing;

namespace PrintCnhSystem
{
    /// <summary>
    /// Base of the report screens (040-053): the filters and the preview sit in groupBox1 with the
    /// Visualizar and Fechar buttons. When the screen loads, AtribuiRelControl gives it its
    /// RelatorioControlMaster, which enables Visualizar once the preview has rows and, on its click,
    /// fills the report and shows it in RptViewer.
    /// </summary>
    public class frmRelatorioBase : BaseForm.frmBaseSemRibbon
    {
        public Elegant.Ui.Button btnVisualizar;
        public Elegant.Ui.Button btnFechar;

        /// <summary>Set by the concrete report screens (the ones the menu opens).</summary>
        protected bool _IsFinalForm;

        public RelatorioControlMaster RelControl { get; protected set; }

        public frmRelatorioBase()
        {
            btnVisualizar = new Elegant.Ui.Button();
            btnVisualizar.Name = "btnVisualizar";
            btnVisualizar.Text = "Visualizar";
            btnVisualizar.Size = new Size(75, 23);
            // Off until a search fills the preview (RelatorioControlMaster.AtualizaEnable).
            btnVisualizar.Enabled = false;
            btnVisualizar.Click += delegate { if (RelControl != null) RelControl.Visualizar(); };

            btnFechar = new Elegant.Ui.Button();
            btnFechar.Name = "btnFechar";
            btnFechar.Text = "Fechar";
            btnFechar.Size = new Size(75, 23);
            btnFechar.Click += delegate { Close(); };

            groupBox1.Controls.Add(btnVisualizar);
            groupBox1.Controls.Add(btnFechar);
        }

        /// <summary>
        /// Creates the screen's controller (RelControl = new ...Control(this, title, report)).
        /// </summary>
        public virtual void AtribuiRelControl()
        {
        }

        /// <summary>
        /// The controller is made once the screen is built, so it finds the screen's controls.
        /// </summary>
        protected override void frmBase_Load(object sender, EventArgs e)
        {
            base.frmBase_Load(sender, e);
            if (RelControl == null)
                AtribuiRelControl();
        }
    }
}
