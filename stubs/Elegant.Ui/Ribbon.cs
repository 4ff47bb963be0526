// Stand-in for the Elegant.Ui controls library (not served), written from the callers only:
// the ribbon as a strip of tab captions above the current tab page, whose groups hold the buttons.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Elegant.Ui
{
    /// <summary>Only default(...) is used by the callers.</summary>
    public enum RibbonApplicationButtonStyle { }

    /// <summary>Only default(...) is used by the callers.</summary>
    public enum QuickAccessToolbarPlacementMode { }

    /// <summary>The ribbon's tab pages; adding or removing one updates the ribbon.</summary>
    public class RibbonTabPageCollection : Collection<RibbonTabPage>
    {
        private readonly Ribbon ribbon;

        internal RibbonTabPageCollection(Ribbon ribbon)
        {
            this.ribbon = ribbon;
        }

        public void AddRange(RibbonTabPage[] pages)
        {
            foreach (RibbonTabPage page in pages) Add(page);
        }

        protected override void InsertItem(int index, RibbonTabPage item)
        {
            base.InsertItem(index, item);
            ribbon.PaginaIncluida(index, item);
        }

        protected override void RemoveItem(int index)
        {
            RibbonTabPage page = this[index];
            base.RemoveItem(index);
            ribbon.PaginaRemovida(page);
        }

        protected override void ClearItems()
        {
            RibbonTabPage[] pages = new RibbonTabPage[Count];
            CopyTo(pages, 0);
            base.ClearItems();
            foreach (RibbonTabPage page in pages) ribbon.PaginaRemovida(page);
        }
    }

    /// <summary>
    /// Tab captions on a strip at the top; clicking one makes its page current and shows it below.
    /// The application button at the left of the strip opens ApplicationMenu.
    /// </summary>
    public class Ribbon : Panel, ISupportInitialize
    {
        private readonly ToolStrip strip = new ToolStrip();
        private readonly ToolStripButton appButton = new ToolStripButton("Menu");
        private readonly RibbonTabPageCollection tabPages;
        private RibbonTabPage currentTabPage;
        private ApplicationMenu applicationMenu;
        private bool applicationButtonVisible = true;

        public Ribbon()
        {
            tabPages = new RibbonTabPageCollection(this);
            strip.Dock = DockStyle.Top;
            strip.GripStyle = ToolStripGripStyle.Hidden;
            appButton.Visible = false;
            appButton.Click += delegate
            {
                if (applicationMenu == null) return;
                if (applicationMenu.IsOpen) applicationMenu.Close();
                else
                {
                    // Opens below the strip, under this button.
                    applicationMenu.Owner = strip;
                    applicationMenu.Show();
                }
            };
            strip.Items.Add(appButton);
            Controls.Add(strip);
        }

        public RibbonTabPageCollection TabPages { get { return tabPages; } }

        public RibbonTabPage CurrentTabPage
        {
            get { return currentTabPage; }
            set
            {
                if (currentTabPage == value) return;
                currentTabPage = value;
                MostraPagina();
                OnCurrentTabPageChanged(EventArgs.Empty);
            }
        }

        public event EventHandler CurrentTabPageChanged;

        protected virtual void OnCurrentTabPageChanged(EventArgs e)
        {
            if (CurrentTabPageChanged != null) CurrentTabPageChanged(this, e);
        }

        /// <summary>Menu opened by the application button (the button shows while this is set).</summary>
        public ApplicationMenu ApplicationMenu
        {
            get { return applicationMenu; }
            set { applicationMenu = value; MostraBotaoAplicacao(); }
        }

        public bool ApplicationButtonVisible
        {
            get { return applicationButtonVisible; }
            set { applicationButtonVisible = value; MostraBotaoAplicacao(); }
        }

        public bool ApplicationButtonEnabled
        {
            get { return appButton.Enabled; }
            set { appButton.Enabled = value; }
        }

        public string Id { get; set; }
        public string ApplicationButtonAccessibleDescription { get; set; }
        public string ApplicationButtonAccessibleName { get; set; }
        public bool ApplicationButtonAnimationEnabled { get; set; }
        public RibbonApplicationButtonStyle ApplicationButtonStyle { get; set; }
        public string HelpButtonAccessibleDescription { get; set; }
        public string HelpButtonAccessibleName { get; set; }
        public string MinimizeButtonAccessibleDescription { get; set; }
        public string MinimizeButtonAccessibleName { get; set; }
        public bool QuickAccessToolbarCustomizationDialogEnabled { get; set; }
        public bool QuickAccessToolbarCustomizationEnabled { get; set; }
        public QuickAccessToolbarPlacementMode QuickAccessToolbarPlacementMode { get; set; }

        public void BeginInit() { }
        public void EndInit() { }

        private void MostraBotaoAplicacao()
        {
            appButton.Visible = applicationButtonVisible && applicationMenu != null;
        }

        internal void PaginaIncluida(int index, RibbonTabPage page)
        {
            ToolStripButton caption = new ToolStripButton(page.Text);
            caption.Tag = page;
            caption.Click += delegate { CurrentTabPage = page; };
            page.TextChanged += delegate { caption.Text = page.Text; };
            // Captions follow the application button, in the order of the pages.
            strip.Items.Insert(index + 1, caption);
            page.Dock = DockStyle.Fill;
            page.Visible = false;
            Controls.Add(page);
            // The strip must be docked first so the filled page takes only the space below it.
            strip.SendToBack();
            if (currentTabPage == null) CurrentTabPage = page;
            else MostraPagina();
        }

        internal void PaginaRemovida(RibbonTabPage page)
        {
            foreach (ToolStripItem item in strip.Items)
                if (item.Tag == page)
                {
                    strip.Items.Remove(item);
                    break;
                }
            Controls.Remove(page);
            if (currentTabPage == page) CurrentTabPage = tabPages.Count > 0 ? tabPages[0] : null;
        }

        private void MostraPagina()
        {
            foreach (RibbonTabPage page in tabPages) page.Visible = page == currentTabPage;
            foreach (ToolStripItem item in strip.Items)
            {
                ToolStripButton caption = item as ToolStripButton;
                if (caption != null && caption.Tag != null) caption.Checked = caption.Tag == currentTabPage;
            }
        }
    }

    /// <summary>One page of the ribbon, holding its groups.</summary>
    public class RibbonTabPage : Panel, ISupportInitialize
    {
        public string Id { get; set; }
        public string KeyTip { get; set; }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A group of ribbon controls laid out in a flow (top-down groups wrap into columns).</summary>
    public class RibbonGroup : FlowLayoutPanel, ISupportInitialize
    {
        public string Id { get; set; }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (Parent != null)
            {
                Parent.Resize -= Parent_Resize;
                Parent.Resize += Parent_Resize;
                Parent_Resize(Parent, e);
            }
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            // A self-sizing top-down group is widened to hold all its columns (Mono leaves the width as it was).
            if (AutoSize && FlowDirection == FlowDirection.TopDown)
            {
                int right = 0;
                foreach (Control c in Controls)
                    if (c.Visible) right = Math.Max(right, c.Right + c.Margin.Right);
                right += Padding.Right;
                if (right > Width) Width = right;
            }
        }

        // A self-sizing top-down group is kept within the page's height so it wraps into columns.
        private void Parent_Resize(object sender, EventArgs e)
        {
            if (AutoSize && FlowDirection == FlowDirection.TopDown && Parent != null && Parent.ClientSize.Height > Top)
                MaximumSize = new Size(0, Parent.ClientSize.Height - Top);
        }
    }
}
