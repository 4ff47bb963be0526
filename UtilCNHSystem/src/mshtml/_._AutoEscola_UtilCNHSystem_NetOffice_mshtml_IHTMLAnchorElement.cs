/*
 * Exposes an anchor's href and target as BSTR strings, each read and written through its DispId.
 * DefaultMember names href, the DispId 0 member, as the type's default for reflection-based
 * late-bound access.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace mshtml
{
    [ComImport, DefaultMember("href"), Guid("3050F1DA-98B5-11CF-BB82-00AA00BDCE0B"), TypeIdentifier]
    public interface IHTMLAnchorElement
    {
        [DispId(0)]
        string href { [DispId(0), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(1003)]
        string target { [DispId(1003), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1003), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
    }
}
