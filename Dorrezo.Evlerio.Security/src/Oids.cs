using System;

namespace Dorrezo.Evlerio.Security
{
    /// <summary>
    /// Informationen about the OID-convention.
    /// </summary>
    public static class Oids
    {
        /// <summary>
        /// Cached values derived from the current user's organisation. They stay until Initialize
        /// clears them, even if the user changes.
        /// </summary>
        private static string _SystemOid = null;
        private static string _InstallationGuid = null;
        private static string _SystemOidDIMDI = null;
        /// <summary>
        /// Initialisiert the OIDs.
        /// </summary>
        public static void Initialize()
        {
            // Only clears the cache; the next getter that finds its field empty reloads all three.
            _SystemOid = null; //reset
            _InstallationGuid = null; //reset
            _SystemOidDIMDI = null; //reset
        }

        /// <summary>
        /// Initialisiere Systems Oid, InstallationGuid und SystemDimdiOid
        /// </summary>
        private static void Init()
        {
            string s = World.Instance.CurrentUser.Organisation.RootOID;
            //trennen von Systemoid und iInstallation-Guid
            int lastIndex = s.LastIndexOf(".");
            // Keeps everything before the last dot, so a root with several parts loses only its
            // final one.
            _SystemOid = s.Substring(0, lastIndex);
            // Only the text after the last dot.
            _InstallationGuid = s.Substring(lastIndex + 1);
            //Init SystemOidDIMDI

            _SystemOidDIMDI = World.Instance.CurrentUser.Organisation.DIMDIRootOID;
        }

        /// <summary>
        /// Gets the system's OID.
        /// </summary>
        /// <remarks>
        /// The OID is the root OID of the current user's organisation without its last part.
        /// </remarks>
        /// <example>
        ///    <code>
        ///    String systemOid = Oids.SystemOid;
        ///    </code>
        /// </example>
        /// <value>An OID.</value>
        public static string SystemOid
        {
            get
            {
                // Init fills all three fields at once, so any getter primes the others.
                if (string.IsNullOrEmpty(_SystemOid))
                {
                    Init();
                }
                return _SystemOid;
            }
        }

        /// <summary>
        /// Gets the SystemOidDIMDIProperty.
        /// </summary>
        /// <remarks>
        /// The OID is the DIMDI root OID of the current user's organisation.
        /// </remarks>
        /// <example>
        ///    <code>
        ///    String systemOid = Oids.SystemOidDIMDI;
        ///    </code>
        /// </example>
        /// <value>An OID.</value>
        public static string SystemOidDIMDI
        {
            get
            {
                // An empty or null DIMDI root OID triggers Init again on every read.
                if (string.IsNullOrEmpty(_SystemOidDIMDI))
                {
                    Init();
                }
                return _SystemOidDIMDI;
            }
        }

        /// <summary>
        /// Gets the SystemOidP4MProperty.
        /// </summary>
        /// <value>An OID.</value>
        public static string SystemOidP4M
        {
            get
            {
                // Tests the DIMDI field because this value is built from it.
                if (string.IsNullOrEmpty(_SystemOidDIMDI))
                {
                    Init();
                }
                return _SystemOidDIMDI + ".1";
            }
        }

        /// <summary>
        /// Gets the Installation Guid.
        /// </summary>
        /// <value>A Guid.</value>
        public static string InstallationGuid
        {
            get
            {
                // Init reads from World.Instance.CurrentUser, which must be set by the first read.
                if (string.IsNullOrEmpty(_InstallationGuid))
                {
                    Init();
                }
                return _InstallationGuid;
            }
        }

        /// <summary>
        /// The OIDs for documents. 
        /// </summary>
        /// <remarks>
        /// This is the organisation's root OID plus 
        /// the subchapter for documents:
        /// <c>rootOid.subchapter</c>.
        /// </remarks>
        /// <value>An OID.</value>
        public static String Document
        {
            get { return World.Instance.CurrentUser.Organisation.RootOID + ".1"; }
        }

        /// <summary>
        /// The OIDs for patients. 
        /// </summary>
        /// <remarks>
        /// This is the organisation's root OID plus 
        /// the subchapter for patients:
        /// <c>rootOid.subchapter</c>.
        /// </remarks>
        /// <value>An OID.</value>
        public static String Patient
        {
            get { return World.Instance.CurrentUser.Organisation.RootOID + ".3"; }
        }

        /// <summary>
        /// The OIDs for employees. 
        /// </summary>
        /// <remarks>
        /// This is the organisation's root OID plus 
        /// the subchapter for employees:
        /// <c>rootOid.subchapter</c>.
        /// </remarks>
        /// <value>An OID.</value>
        public static String Employee
        {
            get { return World.Instance.CurrentUser.Organisation.RootOID + ".5"; }
        }

        /// <summary>
        /// The OIDs for messages. 
        /// </summary>
        /// <remarks>
        /// This is the organisation's root OID plus 
        /// the subchapter for messages:
        /// <c>rootOid.subchapter</c>.
        /// </remarks>
        /// <value>An OID.</value>
        public static String Message
        {
            get { return World.Instance.CurrentUser.Organisation.RootOID + ".50"; }
        }

        /// <summary>
        /// The OIDs for EncounterEvents.
        /// </summary>
        /// <remarks>
        /// This is the organisation's root OID plus 
        /// the subchapter for EncounterEvents:
        /// <c>rootOid.subchapter</c>.
        /// </remarks>
        /// <value>An OID.</value>
        public static String EncounterEvent
        {
            get { return World.Instance.CurrentUser.Organisation.RootOID + ".51"; }
        }

        /// <summary>
        /// The OIDs for RelocationEvents. 
        /// </summary>
        /// <remarks>
        /// This is the organisation's root OID plus 
        /// the subchapter for RelocationEvents:
        /// <c>rootOid.subchapter</c>.
        /// </remarks>
        /// <value>An OID.</value>
        public static String RelocationEvent
        {
            get { return World.Instance.CurrentUser.Organisation.RootOID + ".52"; }
        }

        /// <summary>
        /// The OIDs for Organizations.
        /// </summary>
        /// <remarks>
        /// This is the organisation's root OID plus 
        /// the subchapter for Organizations:
        /// <c>rootOid.subchapter</c>.
        /// </remarks>
        /// <value>An OID.</value>
        public static String Organization
        {
            get { return World.Instance.CurrentUser.Organisation.RootOID + ".100"; }
        }

        /// <summary>
        /// Gets the OID-Extension for all new organisations
        /// </summary>
        /// <value>The organization extension.</value>
        public static String OrganizationExtension
        {
            // The organisation's Token, not derived from RootOID.
            get { return World.Instance.CurrentUser.Organisation.Token; }
        }

        /// <summary>
        /// The OIDs for CostCenters. 
        /// </summary>
        /// <remarks>
        /// This is the organisation's root OID plus 
        /// the subchapter for CostCenters:
        /// <c>rootOid.subchapter</c>.
        /// </remarks>
        /// <value>An OID.</value>
        public static String CostCenter
        {
            get { return World.Instance.CurrentUser.Organisation.RootOID + ".101"; }
        }

        /// <summary>
        /// Gets the dmp export PVS OID.
        /// </summary>
        /// <remarks>
        /// This is the organisation's root OID without the prefix "2.16.840.".
        /// </remarks>
        /// <value>An OID.</value>
        public static String DmpExportPVSOid
        {
            // String.Replace drops the text wherever it occurs; a root without it is returned
            // unchanged.
            get { return World.Instance.CurrentUser.Organisation.RootOID.Replace("2.16.840.", ""); }
        }

        /// <summary>
        /// The OIDs for documents. 
        /// </summary>
        /// <remarks>
        /// This is the SystemOidP4M plus 
        /// the subchapter for documents.
        /// </remarks>
        /// <value>An OID.</value>
        public static String DocumentDIMDI
        {
            // Two levels below the DIMDI root: "1.2.3" gives "1.2.3.1.1".
            get { return Oids.SystemOidP4M + ".1"; }
        }

        /// <summary>
        /// The OIDs for patients. 
        /// </summary>
        /// <remarks>
        /// This is the SystemOidP4M plus 
        /// the subchapter for patients.
        /// </remarks>
        /// <value>An OID.</value>
        public static String PatientDIMDI
        {
            get { return Oids.SystemOidP4M + ".3"; }
        }

        /// <summary>
        /// The OIDs for messages. 
        /// </summary>
        /// <remarks>
        /// This is the SystemOidP4M plus 
        /// the subchapter for messages.
        /// </remarks>
        /// <value>An OID.</value>
        public static String MessageDIMDI
        {
            get { return Oids.SystemOidP4M + ".50"; }
        }

        /// <summary>
        /// The OIDs for Organizations.
        /// </summary>
        /// <remarks>
        /// This is the SystemOidP4M plus 
        /// the subchapter for Organizations.
        /// </remarks>
        /// <value>An OID.</value>
        public static String OrganizationDIMDI
        {
            // Same pattern: DIMDI root "1.2.3" gives "1.2.3.1.100".
            get { return Oids.SystemOidP4M + ".100"; }
        }

        /// <summary>
        /// The OIDs for CostCenters. 
        /// </summary>
        /// <remarks>
        /// This is the SystemOidP4M plus 
        /// the subchapter for CostCenters.
        /// </remarks>
        /// <value>An OID.</value>
        public static String CostCenterDIMDI
        {
            get { return Oids.SystemOidP4M + ".101"; }
        }
    }
}
