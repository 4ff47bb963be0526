/*
 * Declares COM interop types for calling IOleCommandTarget: OLECMD entries go to QueryStatus,
 * CommandId and CommandOption values go to Exec after a cast to uint, and the HRESULT constants
 * are compared with the int each method returns.
 */
namespace Aldedor.COM
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Sequential layout keeps the two ints in their declared order, so each array element has the
    /// native two-field shape.
    /// </summary>
    [ComVisible(true), StructLayout(LayoutKind.Sequential)]
    internal struct OLECMD
    {
        private int cmdID;
        private int cmdf;
    }

    internal enum CommandId
    {
        IDM_NOACTIVATENORMALOLECONTROLS = 0x91C,
        IDM_NOACTIVATEDESIGNTIMECONTROLS = 0x91D,
        IDM_NOACTIVATEJAVAAPPLETS = 0x91E,
        IDM_NOFIXUPURLSONPASTE = 0x91F
    }

    internal enum CommandOption
    {
        OLECMDEXECOPT_DODEFAULT = 0,
        OLECMDEXECOPT_PROMPTUSER = 1,
        OLECMDEXECOPT_DONTPROMPTUSER = 2,
        OLECMDEXECOPT_SHOWHELP = 3
    }

    /// <summary>
    /// Holds int constants only. S_OK is 0, S_FALSE is 1, and every E_ code here is negative.
    /// </summary>
    internal struct HRESULT
    {
        public const int S_OK = 0;
        public const int S_FALSE = 1;
        public const int E_PENDING = -2147483638;
        public const int E_NOTIMPL = -2147467263;
        public const int E_NOINTERFACE = -2147467262;
        public const int E_POINTER = -2147467261;
        public const int E_ABORT = -2147467260;
        public const int E_FAIL = -2147467259;
        public const int E_ACCESSDENIED = -2147024890;
        public const int E_HANDLE = -2147024890;
        public const int E_INVALIDARG = -2147024809;
        public const int E_UNEXPECTED = -2147418113;
    }
}


namespace Aldedor.COM.IOleCommandTarget
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport with InterfaceIsIUnknown binds these methods to an existing COM object's vtable in
    /// their declared order. OLECMD resolves from the enclosing Aldedor.COM namespace.
    /// </summary>
    [ComImport, ComVisible(true), Guid("B722BCCB-4E68-101B-A2BC-00AA00404770"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IOleCommandTarget
    {
        /// <summary>
        /// PreserveSig returns the raw HRESULT instead of throwing. In, Out lets changes made by
        /// the native side reach prgCmds.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        int QueryStatus(ref Guid pguidCmdGroup, uint cCmds, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=1)] OLECMD[] prgCmds, ref IntPtr pCmdText);
        /// <summary>
        /// pvaIn and pvaOut are object by ref, which COM interop marshals as VARIANT by default.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        int Exec(ref Guid pguidCmdGroup, uint nCmdID, uint nCmdExecOpt, ref object pvaIn, ref object pvaOut);
    }
}
