namespace NorviTro
{
    /// <summary>
    /// Caption label of the screens: the Elegant.Ui label (Id, TextAlignment,
    /// UseVisualThemeForBackground are what the designers set).
    /// </summary>
    public class CRIARLabel : Elegant.Ui.Label
    {
    }
}
