/*
 * Fills a certificate collection at construction with every certificate in a current-user or
 * local-machine system store. The constructor checks the location and calls Init, which enumerates
 * the store and appends a managed copy of each certificate.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;
namespace eNMWirelessMgrUI
{
	[ClassInterface(ClassInterfaceType.None)]
		
	class CertificateCollection:X509CertificateCollection{
		private Int32 		m_store;
		private string m_storeName;

		/// <summary>
		/// Any other location value throws ArgumentOutOfRangeException before a store is opened.
		/// </summary>
		public CertificateCollection(Int32 store , string  storeName){
			switch(store ){
				
			case CertUtility.CERT_SYSTEM_STORE_CURRENT_USER:
			case CertUtility.CERT_SYSTEM_STORE_LOCAL_MACHINE:
			m_store = store;
			m_storeName = storeName;
			Init();
			break;
			default:
		        throw new ArgumentOutOfRangeException();
			}
		}
		private Int32 Init()
		{
			IntPtr hStore  =  IntPtr.Zero;
			IntPtr hPreCertCtx;		
			Int32 certIndex  =  0;
			hStore =  CertUtility.CertOpenStore(
				CertUtility.CERT_STORE_PROV_SYSTEM,
				0,
				0,
				m_store,
				m_storeName);
			
			hPreCertCtx = CertUtility.CertEnumCertificatesInStore(hStore,new IntPtr(0));
			
			certIndex=0;

			
			if(hPreCertCtx  != IntPtr.Zero)
			{
				while(hPreCertCtx !=IntPtr.Zero)
				{
					base.Insert(certIndex,CertUtility.CertFromContext(hPreCertCtx));

					certIndex ++;
					// Handing the current context back frees it, so the contexts are not freed one
					// by one.
					hPreCertCtx = CertUtility.CertEnumCertificatesInStore(hStore,hPreCertCtx);
				}
			}
			CertUtility.CertCloseStore(hStore,0);
			return base.Count;
			
		}
		
	}
}
