/*
 * Lets the user pick one certificate from a system store through the native selection dialog, or
 * loads a whole store into a collection. The chosen native context is copied into a managed
 * certificate before the context and the store are released.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.Runtime.InteropServices;

namespace eNMWirelessMgrUI
{
	[ClassInterface(ClassInterfaceType.None)]
	public class CertMgr
	{
        public static X509Certificate getCertificate(int store, string storeName)
        {
            IntPtr hStore;
            IntPtr hPreCertCtx = IntPtr.Zero;
            hStore = IntPtr.Zero;

            X509Certificate Cert = null;
		
            hStore = CertUtility.CertOpenStore(CertUtility.CERT_STORE_PROV_SYSTEM, 0, 0, store, storeName);
		
            if(hStore != IntPtr.Zero)
            {
                // Passing the location flag as dwDontUseColumn hides that column; a zero result
                // means nothing was chosen, and Cert stays null.
                hPreCertCtx = CertUtility.CryptUIDlgSelectCertificateFromStore(hStore, IntPtr.Zero, null, null, CertUtility.CRYPTUI_SELECT_LOCATION_COLUMN , 0, IntPtr.Zero);
                if(hPreCertCtx != IntPtr.Zero)
                {
                    Cert = CertUtility.CertFromContext(hPreCertCtx);
                    CertUtility.CertFreeCertificateContext(hPreCertCtx);
                }
                CertUtility.CertCloseStore(hStore , 0);
            }
	
            return Cert;
        }


        public static X509CertificateCollection getCertificateCollection(int store, string storeName)
        {
            return new CertificateCollection(store ,storeName);
        }
    }

	
}
