/*
 * Lets an element collection be counted, enumerated and indexed. GetEnumerator hides IEnumerable's
 * own and, through EnumeratorToEnumVariantMarshaler, turns the COM enumerator into an IEnumerator,
 * so foreach works on the collection.
 */
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace mshtml
{
    [ComImport, DefaultMember("item"), Guid("3050F21F-98B5-11CF-BB82-00AA00BDCE0B"), TypeIdentifier]
    public interface IHTMLElementCollection : IEnumerable
    {
        [DispId(1500)]
        int length { [DispId(1500), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1500), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.3300.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4)]
        new IEnumerator GetEnumerator();

        /// <summary>
        /// Both arguments are optional VARIANTs and the result is a raw IDispatch object, so
        /// callers cast it, for example to IHTMLElement.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
        object item([In][Optional][MarshalAs(UnmanagedType.Struct)] object name, [In][Optional][MarshalAs(UnmanagedType.Struct)] object index);
    }
}
