/*
 * Declares two delegate types with the same shape, each taking a text string and returning a
 * string.
 */
using System.Windows.Forms;

namespace BLBase
{
    public delegate string FormataTextoFiltro(string Texto);

    public delegate string FiltroCampoEspecifico(string Texto);
}
