/*
 * ListBox whose selected items can be dragged out as a List<Clientes> without the press undoing a
 * multi-item selection. WndProc holds back a left press that lands on a selected item. If the
 * mouse then moves, a copy drag of all selected items starts. If the button is instead released
 * over the same item, the held-back press is replayed so the click selects normally. The three
 * private fields carry this state from press to release. The DrawItem handler paints selected rows
 * in SelectionColor instead of the system highlight.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using blCnhSystem;

namespace UtilCNHSystem
{
    //ListBox que pode ser arrastada para outros componentes com suporte a Drag and Drop
    public class MultiSelListBox : ListBox
    {
        /// <summary>
        /// Item index under the last left press, compared on release to tell a click from a press
        /// that ended elsewhere.
        /// </summary>
        private int MouseDownOnIndex;
        /// <summary>
        /// Set when a plain left press hit a selected item and was kept from the base list box; the
        /// next mouse move clears it.
        /// </summary>
        private bool bMouseDownOnSelection;
        /// <summary>
        /// Set when a left press went straight to the base list box; it stops the release from
        /// replaying that press a second time.
        /// </summary>
        private bool bMouseDownOutsideSelection;

        const int WM_LBUTTONDOWN = 0x0201;
        const int WM_LBUTTONUP = 0x0202;
        const int WM_MOUSEMOVE = 0x0200;
        const int MK_LBUTTON = 0x0001;
        private const int WM_RBUTTONDOWN = 0x0204;
        private const int WM_RBUTTONUP = 0x0205;

        private Color _sel_color;
        public Color SelectionColor
        {
            get { return _sel_color; }
            set { _sel_color = value; }
        }

        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            ContextMenu cm = ContextMenu;

            Point pt;
            switch (m.Msg)
            {
                case WM_LBUTTONDOWN:
                    // Point(int) takes X from the low 16 bits and Y from the high 16 bits of the
                    // message coordinates.
                    pt = new Point(m.LParam.ToInt32());
                    MouseDownOnIndex = IndexFromPoint(pt);

                    // The press is held back only when WParam is exactly MK_LBUTTON, so a press
                    // with Shift or Ctrl held still reaches the base selection logic.
                    if (SelectedItems.Count >= 1 && SelectedIndices.Contains(MouseDownOnIndex) && m.WParam.ToInt32() == MK_LBUTTON)
                    {
                        bMouseDownOnSelection = true;
                        return;
                    }
                    bMouseDownOutsideSelection = true;
                    base.WndProc(ref m);
                    break;
                case WM_MOUSEMOVE:
                    if (bMouseDownOnSelection)
                    {
                        List<Clientes> lstClientes = new List<Clientes>();
                        if (SelectedItems != null)
                        {
                            // Every selected item must be a Clientes, or the cast in this loop
                            // throws.
                            foreach (Clientes cli in SelectedItems)
                            {
                                lstClientes.Add(cli);
                            }
                            DoDragDrop(lstClientes, DragDropEffects.Copy);
                        }
                    }
                    bMouseDownOnSelection = false;
                    base.WndProc(ref m);
                    break;
                case WM_LBUTTONUP:
                    pt = new Point(m.LParam.ToInt32());
                    // WParam zero means no button or modifier key was down at release, and
                    // together with the same index this marks a plain click on a selected item.
                    if (MouseDownOnIndex == IndexFromPoint(pt) && m.WParam == IntPtr.Zero && !bMouseDownOutsideSelection)
                    {
                        Message msg = new Message();
                        msg.HWnd = m.HWnd;
                        msg.Msg = WM_LBUTTONDOWN;
                        msg.WParam = m.WParam;
                        msg.LParam = m.LParam;
                        msg.Result = IntPtr.Zero;
                        // The held-back press is replayed to the base list box here, so a click on
                        // a selected item ends up selecting just that item.
                        base.WndProc(ref msg);
                    }
                    bMouseDownOutsideSelection = false;
                    base.WndProc(ref m);
                    break;
                case WM_RBUTTONUP:
                    // The release is passed on to the base list box; MouseClick is raised with
                    // the right button so handlers see right clicks.
                    pt = new Point(m.LParam.ToInt32());
                    OnMouseClick(new MouseEventArgs(MouseButtons.Right, 1, pt.X, pt.Y, 0));
                    base.WndProc(ref m);
                    break;
                default:
                    base.WndProc(ref m);
                    break;
            }
        }

        public MultiSelListBox(): base()
        {
            //Event to make custom selection visual effect
            DrawItem += new DrawItemEventHandler(MakeCustomSelect);
        }

        // Method to draw custom selection visual effect
        private void MakeCustomSelect(object sender, DrawItemEventArgs e)
        {
            // DrawItem is raised only when DrawMode is set to an owner-draw mode.
            if (!DesignMode)
            {
                // A negative index arrives when there is no item to paint, for example when the
                // list is empty.
                if (e.Index < 0)
                {
                    return;
                }

                if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                {
                    // Removing the Selected flag and passing _sel_color as back colour makes
                    // DrawBackground fill the row with SelectionColor instead of the system
                    // highlight.
                    e = new DrawItemEventArgs(e.Graphics,
                                                e.Font,
                                                e.Bounds,
                                                e.Index,
                                                e.State ^ DrawItemState.Selected,
                                                e.ForeColor,
                                                _sel_color);
                }

                e.DrawBackground();
                // Item text is always drawn in black, whether or not the row is selected.
                e.Graphics.DrawString(Items[e.Index].ToString(),
                            e.Font,
                            Brushes.Black,
                            e.Bounds,
                            StringFormat.GenericDefault);
                e.DrawFocusRectangle();
            }
        }
    }
}
