/*
 * Declares the managed bindings for a COM type library: a dual dispatch interface with two
 * methods, a creatable coclass that implements it, and an event source interface with its
 * connection-point plumbing. Callers create the object through the coclass interface and call its
 * methods directly. The event provider wraps an object as an IConnectionPointContainer and finds
 * the connection point for the event interface. It tracks sink helpers by cookie, and on disposal
 * it unadvises each cookie and releases the connection point.
 */
namespace WGLF3Lib {
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System;
    
    
    /// <summary>
    /// Holds the cookie that identifies one advised sink; it starts at 0, and Finalize passes it to
    /// Unadvise.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IWGLF3ObjectEvents_SinkHelper : _IWGLF3ObjectEvents
    {
        
        public int m_dwCookie;
        
        internal _IWGLF3ObjectEvents_SinkHelper()
        {
            m_dwCookie = 0;
        }
    }

	/// <summary>
	/// Assigns the connection point and the sink list only in Init, so disposal skips all
	/// unadvising while the connection point is still null.
	/// </summary>
	internal sealed class _IWGLF3ObjectEvents_EventProvider: _IWGLF3ObjectEvents_Event , System.IDisposable
	{
	
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		
		private System.Collections.ArrayList m_aEventSinkHelpers;
		
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
		
		private void Init()
		{
			// The interface ID is built from a 16-byte array in GUID byte order.
			System.Guid g_IID = new System.Guid(new byte[] {
																																												97,
																																												157,
																																												100,
																																												28,
																																												238,
																																												75,
																																												214,
																																												17,
																																												191,
																																												213,
																																												0,
																																												80,
																																												4,
																																												28,
																																												174,
																																												237});
			this.m_ConnectionPointContainer.FindConnectionPoint(ref g_IID, out this.m_ConnectionPoint);
			// The sink list is created only after the connection point lookup has returned.
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
		
		public _IWGLF3ObjectEvents_EventProvider(object container)
		{
			// Casting a COM object performs a QueryInterface, so an object without connection
			// point support throws InvalidCastException here.
			this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
		}
		
		/// <summary>
		/// Runs the cleanup directly and then suppresses finalization, so the same work does not
		/// run a second time from the finalizer queue.
		/// </summary>
		public void Dispose() {
			this.Finalize();
			System.GC.SuppressFinalize(this);
		}

		public void Finalize()
		{
			// Locks on the provider itself so that two concurrent cleanups do not unadvise the
			// same cookies at the same time.
			System.Threading.Monitor.Enter(this);
			try
			{
				if ((this.m_ConnectionPoint != null))
				{
					for (int i = 0; (i < this.m_aEventSinkHelpers.Count); i = (i + 1))
					{
						this.m_ConnectionPoint.Unadvise(((_IWGLF3ObjectEvents_SinkHelper)(this.m_aEventSinkHelpers[i])).m_dwCookie);
					}
					// Drops the runtime callable wrapper's reference to the connection point once
					// every sink is detached.
					System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
	}

    /// <summary>
    /// The event dispatch interface declares no members, so its sinks receive no typed callbacks.
    /// </summary>
    [Guid("1C649D61-4BEE-11D6-BFD5-0050041CAEED")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [ComImport()]
    public interface _IWGLF3ObjectEvents
    {
    }
    
    /// <summary>
    /// Links the event interface to its provider type, which the runtime uses when handlers are
    /// added or removed.
    /// </summary>
    [ComEventInterface(typeof(_IWGLF3ObjectEvents), typeof(_IWGLF3ObjectEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _IWGLF3ObjectEvents_Event
    {
    }
    
    /// <summary>
    /// Because of the CoClass attribute, `new WGLF3Object()` creates a WGLF3ObjectClass instance;
    /// this interface shares the GUID of IWGLF3Object.
    /// </summary>
    [Guid("1C649D5D-4BEE-11D6-BFD5-0050041CAEED")]
    [CoClass(typeof(WGLF3ObjectClass))]
    [ComImport()]
    public interface WGLF3Object : IWGLF3Object, _IWGLF3ObjectEvents_Event
    {
    }
    
    [Guid("1C649D5D-4BEE-11D6-BFD5-0050041CAEED")]
    [TypeLibType(TypeLibTypeFlags.FDual|TypeLibTypeFlags.FDispatchable)]
    [ComImport()]
    public interface IWGLF3Object
    {
        
        /// <summary>
        /// Each string is marshaled as a BSTR and each port or timeout as an unsigned 32-bit value,
        /// in the order given.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void Init([In, MarshalAs(UnmanagedType.BStr)] string bstrAddress, [In] uint nTCPPort, [In] uint nFTPPort, [In, MarshalAs(UnmanagedType.BStr)] string bstrUser, [In, MarshalAs(UnmanagedType.BStr)] string bstrPwd, [In, MarshalAs(UnmanagedType.BStr)] string bstrDownloadDir, [In, MarshalAs(UnmanagedType.BStr)] string bstrTempDir, [In, MarshalAs(UnmanagedType.BStr)] string bstrRawdataDir, [In, MarshalAs(UnmanagedType.BStr)] string bstrUtilityDir, [In, MarshalAs(UnmanagedType.BStr)] string bstrKeyDir, [In] uint nPollAckTimeout, [In] uint nDoneAckTimeout);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        void GetFile();
    }
    
    /// <summary>
    /// The source-interface string is a null-separated list that ends with a double null.
    /// </summary>
    [Guid("1C649D60-4BEE-11D6-BFD5-0050041CAEED")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComSourceInterfaces("WGLF3Lib._IWGLF3ObjectEvents\0\0")]
    [ComImport()]
	public class WGLF3ObjectClass : IWGLF3Object, WGLF3Object, _IWGLF3ObjectEvents_Event
	{
        /// <summary>
        /// The extern InternalCall methods have no managed body; the runtime forwards each call to
        /// the underlying COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern void Init([In, MarshalAs(UnmanagedType.BStr)] string bstrAddress, [In] uint nTCPPort, [In] uint nFTPPort, [In, MarshalAs(UnmanagedType.BStr)] string bstrUser, [In, MarshalAs(UnmanagedType.BStr)] string bstrPwd, [In, MarshalAs(UnmanagedType.BStr)] string bstrDownloadDir, [In, MarshalAs(UnmanagedType.BStr)] string bstrTempDir, [In, MarshalAs(UnmanagedType.BStr)] string bstrRawdataDir, [In, MarshalAs(UnmanagedType.BStr)] string bstrUtilityDir, [In, MarshalAs(UnmanagedType.BStr)] string bstrKeyDir, [In] uint nPollAckTimeout, [In] uint nDoneAckTimeout);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern void GetFile();
	}
}
