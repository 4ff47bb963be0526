namespace Util
{
    /// <summary>
    /// Ribbon button that opens a screen; OPEN tells whether the screen it opened is still open.
    /// </summary>
    public class Button : Elegant.Ui.Button
    {
        public bool OPEN { get; set; }
    }
}
