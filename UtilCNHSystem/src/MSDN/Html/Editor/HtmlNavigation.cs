/*
 * Handler shape for events carrying HtmlNavigationEventArgs.
 */
namespace MSDN.Html.Editor
{
    public delegate void HtmlNavigationEventHandler(object sender, HtmlNavigationEventArgs e);
}
