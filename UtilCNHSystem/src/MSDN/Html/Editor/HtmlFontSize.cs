/*
 * Font sizes keyed by their numbers.
 */
namespace MSDN.Html.Editor
{
    public enum HtmlFontSize
    {
        /// <summary>
        /// Default is 0, and xxSmall to xxLarge run from 1 to 7, the HTML font size range.
        /// </summary>
        Default = 0,
        xxSmall = 1,
        xSmall = 2,
        Small = 3,
        Medium = 4,
        Large = 5,
        xLarge = 6,
        xxLarge = 7
    }
}
