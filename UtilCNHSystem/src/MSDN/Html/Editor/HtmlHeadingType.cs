/*
 * Heading levels numbered like their tags.
 */
namespace MSDN.Html.Editor
{
    public enum HtmlHeadingType
    {
        /// <summary>
        /// Members run from 1 to 5 with no member at 0, so default(HtmlHeadingType) is an unnamed
        /// value.
        /// </summary>
        H1 = 1,
        H2 = 2,
        H3 = 3,
        H4 = 4,
        H5 = 5
    }
}
