namespace Util
{
    /// <summary>
    /// Masked text box of the project's screens; cleared like any text box by LimpaRecusivo.
    /// </summary>
    public class CutomMskTextBox : System.Windows.Forms.MaskedTextBox
    {
    }
}
