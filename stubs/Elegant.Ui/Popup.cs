// Stand-in for the Elegant.Ui controls library (not served), written from the callers only:
// popup menus holding controls, shown as a panel laid over the owner's form beside the owner.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Elegant.Ui
{
    public enum PopupPlacementMode
    {
        Bottom,
        Top,
        Right,
        TopOrBottom
    }

    /// <summary>The controls of a popup menu.</summary>
    public class PopupMenuItemCollection : Collection<Control>
    {
        private readonly PopupMenu menu;

        internal PopupMenuItemCollection(PopupMenu menu)
        {
            this.menu = menu;
        }

        public void AddRange(Control[] items)
        {
            foreach (Control item in items) Add(item);
        }

        protected override void InsertItem(int index, Control item)
        {
            base.InsertItem(index, item);
            // A plain button closes the menu when clicked; a drop-down opens its own popup instead.
            if (!(item is DropDown)) item.Click += menu.Item_Click;
        }

        protected override void RemoveItem(int index)
        {
            this[index].Click -= menu.Item_Click;
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            foreach (Control item in this) item.Click -= menu.Item_Click;
            base.ClearItems();
        }
    }

    /// <summary>
    /// Menu of controls shown beside its Owner (set by DropDown.Popup). Showing is raised before
    /// the items are laid out, so handlers may still fill Items. A click outside every open
    /// popup closes them.
    /// </summary>
    public class PopupMenu : Component, ISupportInitialize
    {
        private static readonly List<PopupMenu> abertos = new List<PopupMenu>();
        private static ClickFilter filtro;

        private readonly PopupMenuItemCollection items;
        private FlowLayoutPanel panel;

        public PopupMenu()
        {
            items = new PopupMenuItemCollection(this);
            Size = new Size(100, 100);
        }

        public PopupMenu(IContainer container) : this()
        {
            if (container != null) container.Add(this);
        }

        public PopupMenuItemCollection Items { get { return items; } }
        public PopupPlacementMode PlacementMode { get; set; }
        public bool KeepPopupsWithOffsetPlacementWithinPlacementArea { get; set; }
        /// <summary>Design size; the shown menu takes the size of its items.</summary>
        public Size Size { get; set; }
        /// <summary>The control the popup opens from.</summary>
        public Control Owner { get; internal set; }

        public event EventHandler Showing;

        public void BeginInit() { }
        public void EndInit() { }

        internal bool IsOpen { get { return panel != null && panel.Parent != null; } }

        /// <summary>Shows the items beside Owner, as PlacementMode says.</summary>
        internal void Show()
        {
            Form form = Owner != null ? Owner.FindForm() : null;
            if (form == null) return;
            if (Showing != null) Showing(this, EventArgs.Empty);

            if (panel == null)
            {
                panel = new FlowLayoutPanel();
                panel.FlowDirection = FlowDirection.TopDown;
                panel.WrapContents = false;
                panel.AutoSize = true;
                panel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                panel.BorderStyle = BorderStyle.FixedSingle;
                panel.BackColor = SystemColors.Window;
                panel.Padding = new Padding(1);
            }
            panel.SuspendLayout();
            panel.Controls.Clear();
            foreach (Control item in items) panel.Controls.Add(item);
            panel.ResumeLayout(true);
            Size size = panel.GetPreferredSize(Size.Empty);
            panel.Size = size;

            Point p;
            switch (PlacementMode)
            {
                case PopupPlacementMode.Top:
                    p = new Point(0, -size.Height);
                    break;
                case PopupPlacementMode.Right:
                    p = new Point(Owner.Width, 0);
                    break;
                case PopupPlacementMode.TopOrBottom:
                    p = form.PointToClient(Owner.PointToScreen(new Point(0, Owner.Height))).Y + size.Height > form.ClientSize.Height
                        ? new Point(0, -size.Height) : new Point(0, Owner.Height);
                    break;
                default:
                    p = new Point(0, Owner.Height);
                    break;
            }
            Show(form, form.PointToClient(Owner.PointToScreen(p)));
        }

        /// <summary>Shows the items at location, in the client area of form, kept inside it.</summary>
        private void Show(Form form, Point location)
        {
            Size size = panel.Size;
            location.X = Math.Max(0, Math.Min(location.X, form.ClientSize.Width - size.Width));
            location.Y = Math.Max(0, Math.Min(location.Y, form.ClientSize.Height - size.Height));
            panel.Location = location;
            form.Controls.Add(panel);
            panel.BringToFront();
            if (!abertos.Contains(this)) abertos.Add(this);
            if (filtro == null)
            {
                filtro = new ClickFilter();
                Application.AddMessageFilter(filtro);
            }
        }

        /// <summary>Closes this popup and the popups opened from its items.</summary>
        internal void Close()
        {
            if (!IsOpen) return;
            foreach (Control item in items)
            {
                DropDown dd = item as DropDown;
                if (dd != null && dd.Popup != null) dd.Popup.Close();
            }
            panel.Parent.Controls.Remove(panel);
            abertos.Remove(this);
        }

        /// <summary>A clicked item closes this menu and the menus it was opened from.</summary>
        internal void Item_Click(object sender, EventArgs e)
        {
            Close();
            foreach (PopupMenu outer in abertos.ToArray())
                if (outer.panel.Contains(Owner)) outer.Item_Click(sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && panel != null)
            {
                Close();
                panel.Controls.Clear();
                panel.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>Closes the open popups when the mouse is pressed outside all of them and their owners.</summary>
        private class ClickFilter : IMessageFilter
        {
            public bool PreFilterMessage(ref Message m)
            {
                // WM_LBUTTONDOWN, WM_RBUTTONDOWN, WM_NCLBUTTONDOWN
                if ((m.Msg == 0x201 || m.Msg == 0x204 || m.Msg == 0xA1) && abertos.Count > 0)
                {
                    Point pt = Control.MousePosition;
                    foreach (PopupMenu menu in abertos)
                    {
                        if (menu.panel.RectangleToScreen(menu.panel.ClientRectangle).Contains(pt)) return false;
                        if (menu.Owner != null && menu.Owner.RectangleToScreen(menu.Owner.ClientRectangle).Contains(pt)) return false;
                    }
                    foreach (PopupMenu menu in abertos.ToArray()) menu.Close();
                }
                return false;
            }
        }
    }

    /// <summary>Popup of a drop-down inside the application menu.</summary>
    public class ApplicationMenuRightPanePopupMenu : PopupMenu
    {
        public ApplicationMenuRightPanePopupMenu() { }
        public ApplicationMenuRightPanePopupMenu(IContainer container) : base(container) { }
    }

    /// <summary>The ribbon's main menu; it opens below the ribbon's application button (Ribbon.ApplicationMenu).</summary>
    public class ApplicationMenu : PopupMenu
    {
        public ApplicationMenu() { }
        public ApplicationMenu(IContainer container) : base(container) { }
    }
}
