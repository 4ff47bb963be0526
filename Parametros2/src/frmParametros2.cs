/*
 * Form for editing system parameters; once loaded outside design mode, it passes itself to a
 * frmParametrosNewControl, which is kept in ctl for the form's lifetime.
 */
namespace Parametros2
{
    using System.Windows.Forms;
    using Util;
    using ProjectControlsCnhSystem;
    using System;


    [global::Util.Annotations.ExtendedProperties("PRMTRS")]
    public partial class frmParametros2 : BaseForm.frmBaseSemRibbon
    {
        frmParametrosNewControl ctl;

        public frmParametros2()
        {
            InitializeComponent();
        }

        private void frmParametrosNew_Load(object sender, EventArgs e)
        {
            // Skipped in the designer, so opening the form there does not build the controller.
            if (!DesignMode)
                ctl = new frmParametrosNewControl(this);
        }

        private void itpItemPlanilhaInclusao_Load(object sender, EventArgs e)
        {

        }

        private void itpAtlAlunos_Load(object sender, EventArgs e)
        {

        }
    }
}
