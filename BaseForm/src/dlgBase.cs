/*
 * Dialog form whose constructor builds its designer layout: confirm and cancel buttons and a top
 * caption panel.
 */
using System.Windows.Forms;

namespace BaseForm
{
    public partial class dlgBase : Form
    {
        
        public dlgBase()
        {
            // The control fields stay null until this call creates them.
            InitializeComponent();
        }




       

   

    }
}
