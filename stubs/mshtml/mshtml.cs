// Stand-in for the browser's HTML document interfaces (mshtml). Under Mono there is no COM and the
// WebBrowser control has no document, so these are plain interfaces that let UtilCNHSystem
// compile: its embedded DispHTMLDocument returns the three empty ones, and dlgCapturaBiometriaControl
// sets the text of a script element. Written from those callers only.
namespace mshtml
{
    /// <summary>A script element of the page; text is the script's source.</summary>
    public interface IHTMLScriptElement
    {
        string text { get; set; }
    }

    /// <summary>The document's selection (returned by DispHTMLDocument.selection).</summary>
    public interface IHTMLSelectionObject
    {
    }

    /// <summary>A style sheet (returned by DispHTMLDocument.createStyleSheet).</summary>
    public interface IHTMLStyleSheet
    {
    }

    /// <summary>The document's window (returned by DispHTMLDocument.parentWindow).</summary>
    public interface IHTMLWindow2
    {
    }
}
