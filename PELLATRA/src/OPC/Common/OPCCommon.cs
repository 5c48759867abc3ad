/*
 * Declares COM interop views of the OPC common, shutdown and server-list interfaces and the
 * standard GUID enumerator, each bound to a fixed IID and derived from IUnknown. The runtime
 * builds vtable calls from declaration order, so methods must stay in this order. Methods without
 * PreserveSig turn a failing HRESULT into an exception.
 */
using System;
using System.Runtime.InteropServices;

namespace OPC.Common
{
	// <summary>
	// Common interfaces, structures and enumerations shared among DA/AE/DX OPC custom interfaces.
	// </summary>  

    #region OPC WActual Interfaces

    [ComImport, Guid("0002E000-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), ComVisible(true)]
	interface IEnumGUID
	{
		/// <summary>
		/// rgelt points to a caller buffer for celt 16-byte GUIDs; a short batch is a success code,
		/// so check pceltFetched rather than wait for an exception.
		/// </summary>
		void Next([In] int celt, [In]IntPtr rgelt, out int pceltFetched);
		void Skip([In] int celt);
		void Reset();
		void Clone([MarshalAs(UnmanagedType.IUnknown)] out object ppUnk);
	}

	[ComImport, Guid("F31DFDE2-07B6-11d2-B2D8-0060083BA1FB"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), ComVisible(true)]
	internal interface IOPCCommon
	{
		void SetLocaleID([In] int dwLcid);
		void GetLocaleID(out int pdwLcid);
		/// <summary>
		/// PreserveSig returns the HRESULT instead of throwing; the out pointer holds pdwCount
		/// locale IDs in COM-allocated memory that the caller frees.
		/// </summary>
		[PreserveSig]
		int QueryAvailableLocaleIDs(out int pdwCount, out IntPtr pdwLcid);
		void GetErrorString([In] int dwError, [MarshalAs(UnmanagedType.LPWStr)] out string ppString);
		void SetClientName([In,MarshalAs(UnmanagedType.LPWStr)] string szName);
	}

	[ComImport, Guid("F31DFDE1-07B6-11d2-B2D8-0060083BA1FB"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), ComVisible(true)]
	internal interface IOPCShutdown
	{
		void ShutdownRequest([In,MarshalAs(UnmanagedType.LPWStr)] string szReason);
	}

	/// <summary>
	// IOPCServerList interface used in COM enumeration
	/// </summary>
	[ComImport, Guid("13486D50-4821-11D2-A494-3CB306C10000"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), ComVisible(true)]
	internal interface IOPCServerList
	{
		void EnumClassesOfCategories(
			[In]int cImplemented, 
			[In]ref Guid catidImpl, 
			[In]int cRequired, 
			[In]ref Guid catidReq, 
			[MarshalAs(UnmanagedType.IUnknown)] out object ppUnk);
		void GetClassDetails(
			[In]ref Guid clsid, 
			[MarshalAs(UnmanagedType.LPWStr)] out string ppszProgID, 
			[MarshalAs(UnmanagedType.LPWStr)] out string ppszUserType);
		void CLSIDFromProgID(
			[In,MarshalAs(UnmanagedType.LPWStr)] string szProgId, 
			out Guid clsid);
	}

    #endregion OPC Interfaces
}
