/*
 * Edits a node tree: appendChild and insertBefore add newChild, and replaceNode swaps this node
 * for replacement, each returning an IHTMLDOMNode wrapper. An IHTMLElement from DispHTMLDocument
 * becomes usable here through a C# cast. On a COM object that cast issues QueryInterface for this
 * Guid and throws InvalidCastException if the object does not support it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace mshtml
{
    [ComImport, Guid("3050F5DA-98B5-11CF-BB82-00AA00BDCE0B"), TypeIdentifier]
    public interface IHTMLDOMNode
    {
        /// <summary>
        /// refChild is an optional VARIANT, so it is typed object rather than IHTMLDOMNode.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-2147417061)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IHTMLDOMNode insertBefore([In][MarshalAs(UnmanagedType.Interface)] IHTMLDOMNode newChild, [In][MarshalAs(UnmanagedType.Struct)][Optional] object refChild);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(-2147417045)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IHTMLDOMNode replaceNode([In][MarshalAs(UnmanagedType.Interface)] IHTMLDOMNode replacement);

        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-2147417039)]
        IHTMLDOMNode appendChild([In][MarshalAs(UnmanagedType.Interface)] IHTMLDOMNode newChild);

        [DispId(-2147417036)]
        IHTMLDOMNode firstChild { [DispId(-2147417036), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
