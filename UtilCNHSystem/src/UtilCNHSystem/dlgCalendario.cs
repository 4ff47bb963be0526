/*
 * Empty dialog form that has only a default constructor and no controls.
 */
using System.Windows.Forms;
using Util;

namespace UtilCNHSystem
{
    public class dlgCalendario : Form
    {
        public dlgCalendario()
        {
            
        }
    }
}
