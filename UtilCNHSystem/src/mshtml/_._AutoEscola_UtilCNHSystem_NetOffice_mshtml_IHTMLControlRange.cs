/*
 * Reads and removes entries of a control range. length gives the count, item returns the entry at
 * an index as IHTMLElement, and remove takes the same kind of index. item carries DispId 0 and is
 * the DefaultMember.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace mshtml
{
    [ComImport, DefaultMember("item"), Guid("3050F29C-98B5-11CF-BB82-00AA00BDCE0B"), TypeIdentifier]
    public interface IHTMLControlRange
    {
        [DispId(1004), MethodImpl(MethodImplOptions.InternalCall)]
        void remove([In] int index);

        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0)]
        IHTMLElement item([In] int index);

        [DispId(1005)]
        int length { [DispId(1005), MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}
