// Stand-in for the WeifenLuo docking library (not served): the dock manager is a plain panel that
// shows one document at a time, filling it. Written from the callers (LibImageForms) only.
using System.Windows.Forms;

namespace WeifenLuo.WinFormsUI
{
    /// <summary>Panel that holds the document shown in it.</summary>
    public class DockManager : Panel
    {
        public DockContent ActiveDocument { get; internal set; }
        public DockContent ActiveAutoHideContent { get; set; }
    }

    /// <summary>A document shown inside a DockManager.</summary>
    public class DockContent : UserControl
    {
        private DockManager manager;

        /// <summary>Puts the document in the manager, filling it, as its active document.</summary>
        public void Show(DockManager dockManager)
        {
            manager = dockManager;
            Dock = DockStyle.Fill;
            dockManager.Controls.Add(this);
            dockManager.ActiveDocument = this;
            Show();
        }

        /// <summary>Takes the document out of its manager and releases it.</summary>
        public void Close()
        {
            if (manager != null)
            {
                if (manager.ActiveDocument == this)
                    manager.ActiveDocument = null;
                manager.Controls.Remove(this);
                manager = null;
            }
            Dispose();
        }
    }
}
