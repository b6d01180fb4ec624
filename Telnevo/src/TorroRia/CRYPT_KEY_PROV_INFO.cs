using System;
using System.Runtime.InteropServices;

namespace TorroRia
{
	/// <summary>
	/// This mirrors the native struct field by field. Strings marshal as UTF-16, and reordering or
	/// retyping a field breaks interop.
	/// </summary>
	public struct CRYPT_KEY_PROV_INFO {

		[MarshalAs(UnmanagedType.LPWStr)]
		public string pwszContainerName;	// Container Name
		[MarshalAs(UnmanagedType.LPWStr)]
		public string pwszProvName;			// Provider Name
		public uint dwProvType;				// DWORD
		public uint dwFlags;				// DWORD
		public uint cProvParam;				// DWORD
		public IntPtr rgProvParam;			// PCRYPT_KEY_PROV_PARAM
		public uint dwKeySpec;				// DWORD
	}

}
