/*
 * Handler shape for events carrying HtmlExceptionEventArgs.
 */
namespace MSDN.Html.Editor
{
    public delegate void HtmlExceptionEventHandler(object sender, HtmlExceptionEventArgs e);
}
