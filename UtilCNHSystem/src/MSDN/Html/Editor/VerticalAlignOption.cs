/*
 * Vertical alignment choices, with Portuguese display text.
 */
namespace MSDN.Html.Editor
{
    using System.ComponentModel;

    public enum VerticalAlignOption
    {
        /// <summary>
        /// Default is 0, then Top is 1 and Bottom is 2.
        /// </summary>
        [Description("Padrão")]
        Default,
        [Description("Superior")]
        Top,
        [Description("Inferior")]
        Bottom
    }
}
