/*
 * Delegate shapes for find and replace operations. Every search delegate takes findText first and
 * matchWhole before matchCase.
 */
namespace MSDN.Html.Editor
{
    internal delegate bool FindFirstDelegate(string findText, bool matchWhole, bool matchCase);

    internal delegate bool FindNextDelegate(string findText, bool matchWhole, bool matchCase);

    /// <summary>
    /// This is the only delegate here that returns an int rather than a bool.
    /// </summary>
    internal delegate int FindReplaceAllDelegate(string findText, string replaceText, bool matchWhole, bool matchCase);

    internal delegate bool FindReplaceOneDelegate(string findText, string replaceText, bool matchWhole, bool matchCase);

    /// <summary>
    /// Takes no arguments and returns nothing.
    /// </summary>
    internal delegate void FindReplaceResetDelegate();
}
