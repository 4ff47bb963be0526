/*
 * Builds a ribbon drop-down whose popup is an application-menu right-pane popup, returned through
 * Container so the caller can fill it. The popup's Showing event is wired to whatever handler
 * DdClick holds at the moment Generate runs.
 */
using System;
using Elegant.Ui;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace MenuBase
{
    public class DropDownN : IControlMenu
    {
        public MenuAcessos Ma { get; set; }

        public DropDownN()
        {
            Ma = null;
        }

        #region IControlMenu Members

        public System.Windows.Forms.Control Generate(string Descricao, string Funcao, Image Icone, out Component Container)
        {
            DropDown dd = new DropDown();
            ApplicationMenuRightPanePopupMenu applicationMenuRightPanePopupMenu = new ApplicationMenuRightPanePopupMenu();
            // += adds the delegate DdClick holds now. If it is null, nothing is subscribed, and
            // assigning DdClick later does not reach drop-downs already generated.
            applicationMenuRightPanePopupMenu.Showing += this.DdClick;
            applicationMenuRightPanePopupMenu.BeginInit();
            // 
            // dropDown
            // 
            dd.Location = new System.Drawing.Point(0, 0);
            dd.Name = Descricao;
            dd.Popup = applicationMenuRightPanePopupMenu;
            dd.Size = new System.Drawing.Size(160, 25);
            // Tag holds Ma as it is at this call, which is null unless it was set beforehand.
            dd.Tag = Ma;
            dd.Text = Descricao;
            dd.TogglePopupByClickWhenOpen = false;
            applicationMenuRightPanePopupMenu.PlacementMode = PopupPlacementMode.TopOrBottom;
            applicationMenuRightPanePopupMenu.Size = new System.Drawing.Size(100, 100);
            // Drop-downs use a 48x48 icon.
            dd.LargeImages.Images.Add(new ControlImage("Normal", CsLibImag.ImgMngr.RedimensionarImagem(Icone, 48, 48)));
            applicationMenuRightPanePopupMenu.EndInit();

            Container = applicationMenuRightPanePopupMenu;

            return dd;
        }
        #endregion

     
        #region Events Generico

        public EventHandler DdClick;
     

        #endregion
    }
}
