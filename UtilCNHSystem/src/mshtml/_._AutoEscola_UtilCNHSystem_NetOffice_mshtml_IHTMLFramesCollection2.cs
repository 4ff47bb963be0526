/*
 * Looks up a frame entry through item. The index is passed by reference as a VARIANT and the
 * result comes back as object, which callers must cast.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace mshtml
{
    [ComImport, TypeIdentifier, DefaultMember("item"), Guid("332C4426-26CB-11D0-B483-00C04FD90119")]
    public interface IHTMLFramesCollection2
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object item([In][MarshalAs(UnmanagedType.Struct)] ref object pvarIndex);
    }
}
