/*
 * Opens the Windows certificate viewer for an X509Certificate2 through a native CryptUI.dll call,
 * owned by a given parent window and with the add-to-store option turned off.
 * ShowCertificateInSystemViewer fills the managed struct, which mirrors the native argument block,
 * and passes it by reference. When the call returns false, the Win32 error code is shown in a
 * message box and nothing is thrown.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
namespace Dorrezo.Common.Util
{
    public class CertificateUtil
    {
        /// <summary>
        /// A C# struct without a StructLayout attribute is laid out sequentially, so the field
        /// order here must stay as it is for the native call to read the right fields.
        /// </summary>
        internal struct CRYPTUI_VIEWCERTIFICATE_STRUCT
        {
            public Int32 dwSize;
            public IntPtr hwndParent;
            public Int32 dwFlags;
            [MarshalAs(UnmanagedType.LPWStr)]
            public String szTitle;
            public IntPtr pCertContext;
            public IntPtr rgszPurposes;
            public Int32 cPurposes;
            public IntPtr pCryptProviderData;
            public Boolean fpCryptProviderDataTrustedUsage;
            public Int32 idxSigner;
            public Int32 idxCert;
            public Boolean fCounterSigner;
            public Int32 idxCounterSigner;
            public Int32 cStores;
            public IntPtr rghStores;
            public Int32 cPropSheetPages;
            public IntPtr rgPropSheetPages;
            public Int32 nStartPage;
        }

        public const int CRYPTUI_DISABLE_ADDTOSTORE = 0x10;

        [DllImport("CryptUI.dll", CharSet = CharSet.Auto, SetLastError = true)]
        internal static extern Boolean CryptUILannetorViewCertificate(ref CRYPTUI_VIEWCERTIFICATE_STRUCT pCertViewInfo, ref Boolean pfPropertiesChanged);


        public static void ShowCertificateInSystemViewer(X509Certificate2 certificateToView, IntPtr ParentWindowHandle)
        {
            CRYPTUI_VIEWCERTIFICATE_STRUCT viewFormat = new CertificateUtil.CRYPTUI_VIEWCERTIFICATE_STRUCT();
            // The size comes from the marshaled struct itself, so it follows any change to the
            // fields.
            viewFormat.dwSize = Marshal.SizeOf(viewFormat);
            viewFormat.pCertContext = certificateToView.Handle;
            viewFormat.szTitle = "Zertifikats-Details";
            viewFormat.dwFlags = CRYPTUI_DISABLE_ADDTOSTORE;
            viewFormat.nStartPage = 0;
            bool properties_changed;
            viewFormat.hwndParent = ParentWindowHandle;
            properties_changed = false;

            // SetLastError on the import makes GetLastWin32Error return the error of this call,
            // not of a later one.
            if (CryptUILannetorViewCertificate(ref viewFormat, ref properties_changed) == false)
            {
                int err = Marshal.GetLastWin32Error();
                MessageBox.Show("Fehler beim Anzeigen des Zertifikats: " + err.ToString(), "Keine Anzeige möglich", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
    }
}
