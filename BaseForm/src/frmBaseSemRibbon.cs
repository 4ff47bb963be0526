using System.Windows.Forms;

namespace BaseForm
{
    /// <summary>
    /// Screen without a ribbon of its own: its controls sit in groupBox1, which the screens size
    /// in their designers.
    /// </summary>
    public class frmBaseSemRibbon : frmBase
    {
        public GroupBox groupBox1;

        public frmBaseSemRibbon()
        {
            groupBox1 = new GroupBox();
            groupBox1.Name = "groupBox1";
            groupBox1.Location = new System.Drawing.Point(2, 0);
            groupBox1.Size = new System.Drawing.Size(ClientSize.Width - 4, ClientSize.Height - 2);
            Controls.Add(groupBox1);
        }
    }
}
