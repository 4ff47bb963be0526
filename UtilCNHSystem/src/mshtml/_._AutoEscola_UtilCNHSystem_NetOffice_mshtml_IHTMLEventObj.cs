/*
 * Reads an event's ctrlKey flag and reads or sets its keyCode and returnValue, each through its
 * DispId. returnValue travels as a VARIANT typed object, so callers must check its runtime type.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace mshtml
{
    [ComImport, TypeIdentifier, Guid("3050F32D-98B5-11CF-BB82-00AA00BDCE0B")]
    public interface IHTMLEventObj
    {
        [DispId(1003)]
        bool ctrlKey { [DispId(1003), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1007)]
        object returnValue { [DispId(1007), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)] get; [DispId(1007), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }

        [DispId(1011)]
        int keyCode { [MethodImpl(MethodImplOptions.InternalCall), DispId(1011)] get; [DispId(1011), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
    }
}
