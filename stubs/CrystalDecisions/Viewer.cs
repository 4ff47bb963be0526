// Stand-in for the CrystalDecisions report renderer (not served), written from the callers:
// the viewer control shows the report's plain text listing in a read-only text box.
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace CrystalDecisions.Windows.Forms
{
    public enum ToolPanelViewType { None }

    public class CrystalReportViewer : UserControl
    {
        private readonly TextBox txtListagem;
        private object reportSource;

        public CrystalReportViewer()
        {
            txtListagem = new TextBox
            {
                Multiline = true,
                ReadOnly = true,
                WordWrap = false,
                ScrollBars = ScrollBars.Both,
                Dock = DockStyle.Fill,
                Font = new Font(FontFamily.GenericMonospace, 9f)
            };
            Controls.Add(txtListagem);
        }

        public int ActiveViewIndex { get; set; }
        public bool ShowCloseButton { get; set; }
        public bool ShowGroupTreeButton { get; set; }
        public ToolPanelViewType ToolPanelView { get; set; }
        public TableLogOnInfos LogOnInfo { get; set; }

        /// <summary>Setting a ReportDocument shows its listing.</summary>
        public object ReportSource
        {
            get { return reportSource; }
            set
            {
                reportSource = value;
                RefreshReport();
            }
        }

        public void RefreshReport()
        {
            ReportDocument rpt = reportSource as ReportDocument;
            txtListagem.Lines = rpt == null ? new string[0] : rpt.Listagem().Replace("\r", "").Split('\n');
        }
    }
}
