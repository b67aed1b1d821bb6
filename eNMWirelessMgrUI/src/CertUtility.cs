/*
 * Declares Win32 CryptoAPI and CryptUI imports with their flag constants, plus a helper that turns
 * a native certificate context into a managed X509Certificate. Callers open a store, get contexts
 * by enumeration or the selection dialog, convert them with CertFromContext, then free the
 * contexts and close the store.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;

namespace eNMWirelessMgrUI
{
	[ClassInterface(ClassInterfaceType.None)]
	public class CertUtility
	{
		public const int CERT_STORE_PROV_SYSTEM = 10;
		/// <summary>
		/// Store-location values for the flags argument of CertOpenStore with the system provider;
		/// CertificateCollection accepts only the current-user and local-machine ones.
		/// </summary>
		public const int CERT_SYSTEM_STORE_CURRENT_USER = 0x00010000;
		public const int CERT_SYSTEM_STORE_LOCAL_MACHINE = 0x00020000;
		public const int CERT_SYSTEM_STORE_CURRENT_SERVICE = 0x40000;
		public const int CERT_SYSTEM_STORE_SERVICES = 0x50000;
		public const int CERT_SYSTEM_STORE_USERS = 0x60000;
		public const int CERT_SYSTEM_STORE_CURRENT_USER_GROUP_POLICY = 0x70000;
		public const int CERT_SYSTEM_STORE_LOCAL_MACHINE_GROUP_POLICY = 0x80000;
		public const int CERT_SYSTEM_STORE_LOCAL_MACHINE_ENTERPRISE  = 0x90000;

		/// <summary>
		/// Bit flags for dwDontUseColumn; each set bit hides one dialog column, and they combine,
		/// e.g. 1|2 = 3 hides both issued-to and issued-by.
		/// </summary>
		public const int CRYPTUI_SELECT_ISSUEDTO_COLUMN = 1;
		public const int CRYPTUI_SELECT_ISSUEDBY_COLUMN = 2;
		public const int CRYPTUI_SELECT_INTENDEDUSE_COLUMN = 4;
		public const int CRYPTUI_SELECT_FRIENDLYNAME_COLUMN = 8;
		public const int CRYPTUI_SELECT_LOCATION_COLUMN = 16;
		public const int CRYPTUI_SELECT_EXPIRATION_COLUMN = 32;

	
		[DllImport("CRYPT32", CharSet = CharSet.Unicode, SetLastError=true)]
		public static extern IntPtr CertOpenSystemStore(IntPtr hprov, string szSubsystemProtocol);

		[DllImport("CRYPT32", CharSet=CharSet.Unicode, SetLastError=true)]
		[return: MarshalAs(UnmanagedType.Bool)]
		public static extern bool CertFreeCertificateContext(IntPtr pCertContext);
        
		[DllImport("Cryptui", CharSet=CharSet.Unicode, SetLastError=true)]
		public static extern IntPtr CryptUIDlgSelectCertificateFromStore(
																		IntPtr hCertStore,
																		IntPtr hwnd,
																		string pwszTitle,
																		string pwszDisplayString,
																		int dwDontUseColumn,
																		int dwFlags,
																		IntPtr pvReserved);
        
		[DllImport("CRYPT32", CharSet=CharSet.Unicode, SetLastError=true)]
		public static extern IntPtr CertOpenStore(
												Int32     storeProvider,
												Int32     encodingType,
												Int32     hcryptProv,
												Int32     flags,
												string     pvPara
												);

		/// <summary>
		/// Passing a previous context returns the next one and frees the previous; passing zero
		/// starts the walk, and a zero return ends it.
		/// </summary>
		[DllImport("CRYPT32", CharSet=CharSet.Unicode, SetLastError=true)]
		public static extern IntPtr CertEnumCertificatesInStore(
																IntPtr storeProvider,
																IntPtr prevCertContext
																);

		/// <summary>
		/// Builds the certificate from a CERT_CONTEXT's encoded bytes (dwCertEncodingType,
		/// pbCertEncoded, cbCertEncoded); Mono cannot wrap the native handle itself.
		/// </summary>
		public static X509Certificate CertFromContext(IntPtr pCertContext)
		{
			// The leading DWORD is padded to pointer width, so the length is read two slots in
			// (offset 8 on 32-bit, 16 on 64-bit) and the data pointer one slot in (4 or 8).
			byte[] data = new byte[Marshal.ReadInt32(pCertContext, 2 * IntPtr.Size)];
			Marshal.Copy(Marshal.ReadIntPtr(pCertContext, IntPtr.Size), data, 0, data.Length);
			return new X509Certificate(data);
		}

		[DllImport("CRYPT32", CharSet=CharSet.Unicode, SetLastError=true)]
		public static extern bool CertCloseStore(
														IntPtr storeProvider,
														Int32 flags
														);
		
	}
}
