/*
 * Form whose constructor lays out its date, time, instructor and button controls via
 * InitializeComponent.
 */
using System.Windows.Forms;

namespace MapaAulasNovo
{
    public partial class dlgAddContent : Form
    {
        public dlgAddContent()
        {
            InitializeComponent();
        }
    }
}
