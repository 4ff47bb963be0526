/*
 * Custom list box that paints each item's background in a settable selection color instead of the
 * system highlight, drawing item text in black.
 */
using System.Windows.Forms;
using System.Drawing;

namespace UtilCNHSystem
{
    public class CustomListBox : ListBox
    {
        private Color _sel_color;
        public Color SelectionColor
        {
            get { return _sel_color; }
            set { _sel_color = value; }
        }

             

        public CustomListBox() : base()
        {
            if (!this.DesignMode)
            {
                this.DrawItem += new DrawItemEventHandler(this.MakeCustomSelect);
             }
            
        }

        private void MakeCustomSelect(object sender, DrawItemEventArgs e)
        {
            
            if (!this.DesignMode)
            {
                // Index is negative when there is no item to draw, such as on an empty list.
                if (e.Index < 0) return;
                // Clearing the Selected flag with XOR makes DrawBackground fill with the back
                // color passed here, SelectionColor, rather than the system highlight.
                if ((e.State & DrawItemState.Selected) == DrawItemState.Selected) e = new DrawItemEventArgs(e.Graphics, e.Font, e.Bounds, e.Index, e.State ^ DrawItemState.Selected, e.ForeColor, this._sel_color);
                e.DrawBackground();
                e.Graphics.DrawString(this.Items[e.Index].ToString(), e.Font, Brushes.Black, e.Bounds, StringFormat.GenericDefault);
                e.DrawFocusRectangle();
            }
            
        }


    }
}
