/*
 * Gives an element's tagName and parentElement read-only, and lets innerText and outerHTML be read
 * or replaced as BSTR strings. parentElement returns this same interface, so callers climb the
 * tree by reading it repeatedly. With no InterfaceType attribute, the interface defaults to
 * ComInterfaceType.InterfaceIsDual.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace mshtml
{
    [ComImport, Guid("3050F1FF-98B5-11CF-BB82-00AA00BDCE0B"), TypeIdentifier]
    public interface IHTMLElement
    {
        [DispId(-2147417108)]
        string tagName { [MethodImpl(MethodImplOptions.InternalCall), DispId(-2147417108)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(-2147418104)]
        IHTMLElement parentElement { [DispId(-2147418104), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(-2147417085)]
        string innerText { [DispId(-2147417085), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(-2147417085), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(-2147417084)]
        string outerHTML { [DispId(-2147417084), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(-2147417084), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
    }
}
