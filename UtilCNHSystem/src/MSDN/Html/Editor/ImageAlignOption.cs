/*
 * Image alignment choices, each with Portuguese display text.
 */
namespace MSDN.Html.Editor
{
    using System.ComponentModel;

    public enum ImageAlignOption
    {
        /// <summary>
        /// Values are implicit, from AbsBottom 0 to Top 8, so reordering members changes the number
        /// of every member after the change.
        /// </summary>
        [Description("Absoluta inferior")]
        AbsBottom,
        [Description("Absoluta centro")]
        AbsMiddle,
        [Description("Linha de base")]
        Baseline,
        [Description("Inferior")]
        Bottom,
        [Description("Esquerda")]
        Left,
        [Description("Centro")]
        Middle,
        [Description("Direita")]
        Right,
        [Description("Topo texto")]
        TextTop,
        [Description("Topo")]
        Top
    }
}
