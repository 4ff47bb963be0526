/*
 * Creates a ribbon tab page, named and titled by Descricao, that fills its parent and holds one
 * top-down, auto-sized ribbon group. The group is returned through Container so the caller adds
 * the page's controls into it.
 */
using Elegant.Ui;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace MenuBase
{
    public class TabPageN : IControlMenu
    {
        public MenuAcessos Ma { get; set; }

        public TabPageN()
        {
            Ma = null;
        }

        #region IControlMenu Members

        public System.Windows.Forms.Control Generate(string Descricao, string Funcao, Image Icone, out Component Container)
        {
            // 
            // RibbonTabPage
            // 
            RibbonTabPage tab = new RibbonTabPage();
            tab.BeginInit();
            tab.Dock = DockStyle.Fill;
            tab.KeyTip = null;
            tab.Location = new System.Drawing.Point(0, 0);
            tab.Name = Descricao;
            tab.Text = Descricao;
            // Tag carries Ma as it was set before this call, which is null by default.
            tab.Tag = Ma;
            tab.EndInit();
            RibbonGroup grp = new RibbonGroup();

            grp.BeginInit();
            // The group is added to the tab between its BeginInit and EndInit, before its layout
            // properties are set.
            tab.Controls.Add(grp);

            grp.FlowDirection = FlowDirection.TopDown;
            grp.Location = new System.Drawing.Point(30, 3);
            grp.Name = "grp" + Descricao;
            grp.AutoSize = true;
            grp.TabIndex = 0;
            grp.EndInit();
            
            Container = grp;
            
            return tab;
        }

        #endregion
    }
}
