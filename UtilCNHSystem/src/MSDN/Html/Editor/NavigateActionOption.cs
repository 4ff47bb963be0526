/*
 * Where a link target opens, with Portuguese display text.
 */
namespace MSDN.Html.Editor
{
    using System.ComponentModel;

    public enum NavigateActionOption
    {
        /// <summary>
        /// Default is 0, the value of an unset field.
        /// </summary>
        [Description("Padrão")]
        Default,
        [Description("Nova janela")]
        NewWindow,
        [Description("Mesma janela")]
        SameWindow
    }
}
