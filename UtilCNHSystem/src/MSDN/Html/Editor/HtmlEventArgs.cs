namespace MSDN.Html.Editor
{
    using System;

    /// <summary>
    /// Arguments of HtmlExceptionEventHandler (an error inside the HTML editor). Nothing in the
    /// program raises or reads it; it carries no data of its own.
    /// </summary>
    public class HtmlExceptionEventArgs : EventArgs
    {
    }

    /// <summary>
    /// Arguments of HtmlNavigationEventHandler (a navigation from the HTML editor). Nothing in the
    /// program raises or reads it; it carries no data of its own.
    /// </summary>
    public class HtmlNavigationEventArgs : EventArgs
    {
    }
}
