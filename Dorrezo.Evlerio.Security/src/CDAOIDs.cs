using Dorrezo.Common.Cda;

namespace Dorrezo.Evlerio.Security
{
    /// <summary>
    /// Zentrale Klasse (static) um die Vergabe von OIDS zu zentralisiert steuern und bereitzustellen
    /// Alle OIDs basieren auf der eindeutigen DIMDI Root des jeweiligen Mandanten:
    /// 
    /// Installation: RootOID
    /// Krankenkasse: RootOID.Referenz 
    /// CostCenter: RootOID.BSNR        
    /// Patient: RootOID.ExtID
    /// Document: RootOID.ExtID.ObjektId.1    
    /// Author: RootOID.BSNR.PID.4
    /// Authenticator:RootOID.BSNR.PID.5
    /// 
    /// Gegebenfalls können in ausgewählten OIDS noch CD Id (Kassenrabatt) mit einbezogen werden auch wenn
    /// das nicht offiziel von DIMDI gewünscht ist, wird aber im letzen Gesetz erwähnt und auch von der BDO so empfohlen.
    /// 
    /// </summary>
    public static class CDAOids
    {        
        /// <summary>
        /// Cached on first use and never reset, so a later change of user or organisation keeps the
        /// first root OID.
        /// </summary>
        private static string _SystemOid=null;
        public const string DocumentSuffix = ".1";
        public const string PatientSuffix = ".3";
        public const string AuthorSuffix = ".4";
        public const string AuthenticatorSuffix = ".5";
        
        /// <summary>
        /// Eindmalige Init, falls noch nicht vorhanden.
        /// Prüft ob IntallationOID bereits geladen ist.
        /// </summary>        
        static void Init(){            
            string rootOid = World.Instance.CurrentUser.Organisation.DIMDIRootOID;
            CDAOids._SystemOid = rootOid;
        }
        /// <summary>
        /// Liefert Oid Daten für das eigene System.
        /// Alle anderen OIDs müssen davon abgeleitet werden
        /// </summary>
        public static ObjectIdentifier SystemOid
        {
            get
            {
                // An empty root OID is reloaded on every call, because the cache only counts as
                // filled when it is non-empty.
                if (string.IsNullOrEmpty(_SystemOid)){
                    Init();
                }
                ObjectIdentifier oid = new ObjectIdentifier(_SystemOid);
                return oid;
            }
        }
        /// <summary>
        /// Builds the cost center OID as root plus "." plus BSNR, for example root "1.2.3" and BSNR
        /// "123456789" give "1.2.3.123456789".
        /// </summary>
        public static ObjectIdentifier InstallationGuid(CostCenterBase currentCostCenter)
        {
            if (string.IsNullOrEmpty(_SystemOid))
            {
                Init();
            }

            // For an annex this uses the annex NBSNR, the same value as its overridden BSNR.
            string bsnr = currentCostCenter is CostCenterAnnex ? ((CostCenterAnnex)currentCostCenter).BSNR : currentCostCenter.BSNR;            
            string fullOid = _SystemOid + "." + bsnr;
            ObjectIdentifier oid = new ObjectIdentifier(fullOid);
            return oid;
        }
    }
}
