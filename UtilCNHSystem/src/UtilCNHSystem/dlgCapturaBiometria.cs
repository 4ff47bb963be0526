/*
 * Dialog whose embedded browser, one-second timer and buttons come from InitializeComponent.
 */
using System.Windows.Forms;

namespace UtilCNHSystem
{
    public partial class dlgCapturaBiometria : BaseForm.dlgBase
    {
        public dlgCapturaBiometria()
        {
            InitializeComponent();
        }
    }
}
