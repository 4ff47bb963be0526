/*
 * Declares a delegate type for methods that take one Windows Forms form and return nothing.
 */
namespace MenuDinamico
{
    internal delegate void DelFechaForm(System.Windows.Forms.Form frm);
}
