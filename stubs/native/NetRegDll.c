/* Stand-in for NetRegDll.dll, the product's network library. The profile database, the AP
   settings store, the file-header store and the RAS phone book do real work on files in the
   stand-in folder; the wireless card, adapters, RAS dial state, firewall, proxy and printers
   are a plain device stand-in whose state is read from a text file in that folder. */

/* ---- common helpers ---- */

/* ---- wireless card (CWLAN_*) and AP store (APMgrAPI_*) ---- */

/* ---- profile database (PFMgrAPI_*) and file-header store (FileHeaderMgrAPI_*) ---- */

/* ---- adapters, RAS phone book, PAC (settings dialogs) ---- */

/* ---- repair connection, DHCP mode ---- */
