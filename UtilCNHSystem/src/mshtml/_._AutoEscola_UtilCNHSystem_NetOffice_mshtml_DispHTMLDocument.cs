/*
 * Declares a late-bound view of an HTML document. With InterfaceIsIDispatch, every member call
 * goes through IDispatch by its DispId, so only the DispIds must match the COM object, not member
 * order or count. ComImport, Guid and TypeIdentifier let the runtime treat this interface as
 * equivalent to any other interface with the same GUID. Results marshaled as Interface come back
 * as COM wrappers typed as the other mshtml interfaces: body and createElement give IHTMLElement,
 * which a caller can cast to IHTMLDOMNode to insert into the tree.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace mshtml
{
    [ComImport, Guid("3050F55F-98B5-11CF-BB82-00AA00BDCE0B"), TypeIdentifier]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface DispHTMLDocument
    {
        [DispId(1004)]
        IHTMLElement body { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1004)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(1017)]
        IHTMLSelectionObject selection { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1017)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// bgColor and fgColor travel as VARIANTs (UnmanagedType.Struct), so they are typed object,
        /// and callers must check the runtime type before use.
        /// </summary>
        [DispId(-501)]
        object bgColor { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(-501)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(-501)] [param: MarshalAs(UnmanagedType.Struct)] set; }

        [DispId(-2147413110)]
        object fgColor { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(-2147413110)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(-2147413110)] [param: MarshalAs(UnmanagedType.Struct)] set; }

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1059)]
        bool queryCommandSupported([In][MarshalAs(UnmanagedType.BStr)] string cmdID);

        /// <summary>
        /// showUI defaults to false and value may be omitted. queryCommandSupported can be asked
        /// first with the same cmdID string.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1065)]
        bool execCommand([In][MarshalAs(UnmanagedType.BStr)] string cmdID, [In][Optional][DefaultParameterValue(false)] bool showUI, [In][Optional][MarshalAs(UnmanagedType.Struct)] object value);

        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1067)]
        IHTMLElement createElement([In][MarshalAs(UnmanagedType.BStr)] string eTag);

        [DispId(1034)]
        IHTMLWindow2 parentWindow { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1034)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1071)]
        IHTMLStyleSheet createStyleSheet([Optional][DefaultParameterValue(""), In][MarshalAs(UnmanagedType.BStr)] string bstrHref, [Optional][DefaultParameterValue(-1), In] int lIndex);

        [DispId(1075)]
        IHTMLElement documentElement { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1075)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
