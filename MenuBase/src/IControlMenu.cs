/*
 * Contract for building a menu Control from Descricao, Funcao and Icone, which also hands back a
 * Component through an out parameter.
 */
#region

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace MenuBase
{
    public interface IControlMenu
    {
        Control Generate(string Descricao, string Funcao, Image Icone, out Component Container);
    }
}
