/*
 * Shows a help picture chosen by the string passed to the constructor. On load, "Folha", "Margens"
 * or "Layout" each pick a resource image, resized to the picture box while keeping its aspect. Any
 * other value leaves the box empty. The button closes the dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RelRecibo
{
  public partial class dlgInformacao : Form
  {
    private string Tp;

    public dlgInformacao(string Tp)
    {
      InitializeComponent();
      this.Tp = Tp;
    }

    private void dlgInformacao_Load(object sender, EventArgs e)
    {
      if (Tp == "Folha")
      {
        pctInf.Image = CsLibImag.ImgMngr.RedimensionarKeepingAspect(Properties.Resources.HelpFolha, pctInf.Width, pctInf.Height);
      }
      else if (Tp == "Margens")
      {
        pctInf.Image = CsLibImag.ImgMngr.RedimensionarKeepingAspect(Properties.Resources.HelpMargens, pctInf.Width, pctInf.Height);
      }
      else if (Tp == "Layout")
      {
        pctInf.Image = CsLibImag.ImgMngr.RedimensionarKeepingAspect(Properties.Resources.LayoutHelper, pctInf.Width, pctInf.Height);
      }
    }

    private void btnFechar_Click(object sender, EventArgs e)
    {
      Close();
    }
  }
}
