/*
 * Horizontal alignment choices, each with Portuguese display text.
 */
namespace MSDN.Html.Editor
{
    using System.ComponentModel;

    public enum HorizontalAlignOption
    {
        /// <summary>
        /// Default is 0, so an unset field reads as Default.
        /// </summary>
        [Description("Padrão")]
        Default,
        [Description("Esquerda")]
        Left,
        [Description("Centro")]
        Center,
        [Description("Direita")]
        Right
    }
}
