using System.Drawing;
using System.Windows.Forms;

namespace Util
{
    public static class LayoutHelper
    {
        /// <summary>
        /// First Form among the control's parents (for an MDI child, the MDI parent), or null.
        /// </summary>
        public static Form GetParentForm(Control ctl)
        {
            Control c = ctl.Parent;
            while (c != null && !(c is Form)) c = c.Parent;
            return (Form)c;
        }

        /// <summary>
        /// Places frm, at its current size, over the middle of ctl's visible area.
        /// </summary>
        public static void CentralizeOnControl(Control ctl, Form frm)
        {
            Rectangle r = ctl.RectangleToScreen(ctl.ClientRectangle);
            frm.StartPosition = FormStartPosition.Manual;
            frm.Location = new Point(r.X + (r.Width - frm.Width) / 2, r.Y + (r.Height - frm.Height) / 2);
        }

        /// <summary>
        /// Brings every tab control inside ctl back to its first page.
        /// </summary>
        public static void ReiniciarAbas(Control ctl)
        {
            foreach (Control c in ctl.Controls)
            {
                if (c is TabControl && ((TabControl)c).TabCount > 0) ((TabControl)c).SelectedIndex = 0;
                ReiniciarAbas(c);
            }
        }
    }
}
