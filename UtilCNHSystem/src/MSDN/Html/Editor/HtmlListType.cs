/*
 * Chooses between an ordered and an unordered list.
 */
namespace MSDN.Html.Editor
{
    public enum HtmlListType
    {
        Ordered,
        Unordered
    }
}
