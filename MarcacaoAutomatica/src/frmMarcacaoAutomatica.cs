using System;
using System.Windows.Forms;

namespace MarcacaoAutomatica
{
    /// <summary>
    /// Automatic lesson booking: for a student and process, the student's weekly availability and
    /// a period, the lessons are proposed (dlgGradeAula) and booked. frmMarcacaoAutomaticaControl
    /// does the work; the two special permissions let the operator book with pending payments or
    /// without lesson credits (without them those cases are refused).
    /// </summary>
    [Util.Annotations.ExtendedProperties(new string[] { "Marcar Aula com Pendência Financeira", "Marcar Aula sem Crédito de Aula" }, "MRCAUT")]
    public partial class frmMarcacaoAutomatica : BaseForm.frmBaseSemRibbon
    {
        /// <summary>Stays null while in design mode.</summary>
        frmMarcacaoAutomaticaControl ctl;

        public frmMarcacaoAutomatica()
        {
            InitializeComponent();
        }

        private void frmMarcacaoAutomatica_Load(object sender, EventArgs e)
        {
            // The controller reads the ids and rights the menu set on the screen, so it is built at
            // Load, not in the constructor.
            if (!DesignMode)
                ctl = new frmMarcacaoAutomaticaControl(this);
        }

        private void btnFechar_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
