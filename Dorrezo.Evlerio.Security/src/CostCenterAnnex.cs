using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using Dorrezo.Common.Cda;
using Dorrezo.Common.Util;
using System.Text.RegularExpressions;
using Dorrezo.Common.FHIR.DiMus_Common;

namespace Dorrezo.Evlerio.Security
{
    /// <summary>
    /// CostCenterAnnex representiert eine Abrechnung aus der ein CostCenter ohne weiteres beantragen ein KV Testat ableiten kann
    /// Eine Annex wird üblicherweise für Quartierkrankenpflege oder INV Abrechnung verwendet.
    /// Annexen erben alle Settings vom CostCenter
    /// </summary>
    [Serializable]
    public class CostCenterAnnex : CostCenterBase
    {
        #region Members

        CostCenterAnnexData _Data = new CostCenterAnnexData();

        /// <summary>
        /// Struktur, welche die CostCenterAnnexCareProviderRelationen enthält
        /// </summary>
        private Dictionary<long, CostCenterAnnexCareProviderRelation> _CostCenterAnnexCareProviderRelations = new Dictionary<long, CostCenterAnnexCareProviderRelation>();
        
        /// <summary>
        /// Regex zum filtern von Tags
        /// </summary>
        Regex regexTagReplace = new Regex("{(.*?)}", RegexOptions.Compiled);

        #endregion

        /// <summary>
        /// Set and get CostCenterAnnex data
        /// </summary>
        public CostCenterAnnexData Data
        {
            get
            {
                return _Data;
            }
            set
            {
                // Writes to the database before updating the cached value, so an exception from
                // the write leaves the old data in place.
                World.Dal.UpdateCostCenterAnnex(this.AnnexID, value);
                _Data = value;
            }
        }

        /// <summary>
        /// Gets party ID
        /// </summary>
        public override long ID
        {
            // ID returns the parent cost center ID, so anything keyed by ID treats the annex as
            // its cost center; AnnexID is the annex's own key.
            get { return _Data.CostCenterid; }
        }

        /// <summary>
        /// Gets the annex ID
        /// </summary>
        public long AnnexID
        {
            get { return base.ID; }
        }

        /// <summary>
        /// Get the user defined name of the Annex
        /// </summary>
        public override string Name
        {
            get { return _Data.Name; }
        }

        /// <summary>
        /// Get lines for the Stamp with tags
        /// </summary>
        public override string[] StampLinesWithTags
        {
            get 
            {
                return _Data.StampLines;
            }
        }

        /// <summary>
        /// Get lines for the Stamp without tags
        /// </summary>
        public override string[] StampLines
        {
            // Removes every {tag} and drops lines that end up empty, then moves the rest to the
            // top and pads with "" to nine lines. Example: "{A}", "Dr. X", null become "Dr. X",
            // "", "".
            get
            {
                string[] stampLines = new string[9];
                int index = 0;
                foreach (string line in _Data.StampLines)
                {
                    string lineNew = line;
                    if (line != null)
                    {
                        // The non-greedy match removes each brace pair separately, so "{a} x {b}"
                        // becomes " x " rather than losing the text in between.
                        foreach (Match match in regexTagReplace.Matches(line))
                        {
                            lineNew = lineNew.Replace(match.Groups[0].Value, "");
                        }
                    }
                    else lineNew = "";

                    if (lineNew.Length > 0)
                    {
                        // Assumes no more than nine source lines; a tenth non-empty line would go
                        // beyond the array.
                        stampLines[index] = lineNew;
                        index++;
                    }
                }
                
                for (int i = index; i < stampLines.Length; i++)
                {
                    stampLines[i] = ""; 
                }

                return stampLines;
            }
        }

        /// <summary>
        /// Kassenärztliche BSNR, falls die Annex unter einer von der CostCenterBSNR unterschiedlichen Kassenärztlichen BSNR abrechnet
        /// </summary>
        /// <value>kassenärztliche BSNR</value>
        public override string BSNR
        {
            get
            {
                return _Data.NBSNR;
            }
        }

        /// <summary>
        /// Telefonnummer der Annexabrechnung, falls sie von der Telefonnummer des CostCenter abweicht.
        /// </summary>
        public override string Phone
        {
            get
            {
                return _Data.Phone;
            }
        }

        /// <summary>
        /// Faxnummer der Annexabrechnung, falls sie von der Faxnummer des CostCenter abweicht.
        /// </summary>
        public override string Fax
        {
            get
            {
                return _Data.Fax;
            }
        }

        /// <summary>
        /// EMailAdresse der Annexabrechnung, falls sie von der EmailAdresse des CostCenter abweicht.
        /// </summary>
        public override string Email
        {
            get
            {
                return _Data.Email;
            }
        }

        /// <summary>
        /// Straße der Annexabrechnung, falls sie von der Straße des CostCenter abweicht.
        /// </summary>
        public override string Street
        {
            get
            {
                return _Data.Street;
            }
        }

        /// <summary>
        /// Hausnummer der Annexabrechnung, falls sie von der Hausnummer des CostCenter abweicht.
        /// </summary>
        public override string HouseNumber
        {
            get
            {
                return _Data.HouseNumber;
            }
        }

        /// <summary>
        /// Postleitzahl der Annexabrechnung, falls sie von der Postleitzahl des CostCenter abweicht.
        /// </summary>
        public override string PostCode
        {
            get
            {
                return _Data.PostCode;
            }
        }

        /// <summary>
        /// Stadt der Annexabrechnung, falls sie von der Stadt des CostCenter abweicht.
        /// </summary>
        public override string City
        {
            get
            {
                return _Data.City;
            }
        }

        /// <summary>
        /// Postfach der Annexabrechnung, falls sie vom Postfach des CostCenter abweicht.
        /// </summary>
        public override string PostOfficeBox
        {
            get
            {
                return _Data.PostOfficeBox;
            }
        }


        #region Internals
        internal CostCenterAnnex(long id, Organisation organisation, CostCenterAnnexData data)
            : base(id, organisation)
        {
            _Data = data;

            World.Instance._AllCostCenterAnnexes[this.AnnexID] = this;

        }

        /// <summary>
        /// Reads StampLine1 to StampLine9 straight from the row; Convert.ToString turns DBNull into
        /// "".
        /// </summary>
        internal CostCenterAnnex(System.Data.DataRow row, Organisation organisation)
            : base(row, organisation)
        {
            FromDataSetHelper helper = new FromDataSetHelper(row);
            _Data.Name = helper.ToString("Name", null);          
            _Data.StampLines = new string[9];
            for (int i = 0; i < this._Data.StampLines.Length; i++)
                _Data.StampLines[i] = Convert.ToString(row["StampLine" + (i + 1)]);            
            _Data.NBSNR = helper.ToString("NBSNR", string.Empty);
            _Data.Phone = helper.ToString("Phone", null);
            _Data.Fax = helper.ToString("Fax", null);
            _Data.Email = helper.ToString("Email", null);
            _Data.Street = helper.ToString("Street", null);
            _Data.HouseNumber = helper.ToString("HouseNumber", null);
            _Data.PostCode = helper.ToString("PostCode", null);            
            _Data.City = helper.ToString("City", null);
            _Data.PostOfficeBox = helper.ToString("PostOfficeBox", null);
            _Data.CostCenterid = helper.ToInt64("CostCenter_ID", -1);
            // Checks only the Constraint attributes, so an invalid row throws while the data is
            // being loaded.
            _Data.Validate(null, organisation);

            DataRow[] careProviderCostCenterAnnexRelations = row.GetChildRows("CareProviderCostCenterAnnex");
            foreach (DataRow r in careProviderCostCenterAnnexRelations)
            {
                CostCenterAnnexCareProviderRelation methods = new CostCenterAnnexCareProviderRelation(r, this);

                long id = methods.RelatedCareProvider.ID;
                // When two rows refer to the same doctor, the later row wins; the placeholder
                // added here is overwritten right away.
                if (!_CostCenterAnnexCareProviderRelations.ContainsKey(id)) _CostCenterAnnexCareProviderRelations.Add(id, new CostCenterAnnexCareProviderRelation());
                _CostCenterAnnexCareProviderRelations[id] = methods;
            }
            // Registered by AnnexID only after the relations are loaded, so a failure above leaves
            // no entry behind.
            World.Instance._AllCostCenterAnnexes[this.AnnexID] = this;
        }
        #endregion

        #region Support for CareProviderCostCenterAnnex Relation

        internal bool HasRelationForCareProvider(CareProvider cp)
        {
            return _CostCenterAnnexCareProviderRelations.ContainsKey(cp.ID);
        }

        /// <summary>
        /// Gibt die CareProviderCostCenterAnnex Relation eines Arztes zurück
        /// </summary>
        /// <param name="cp"></param>
        /// <returns></returns>
        public CostCenterAnnexCareProviderRelation GetRelationForCareProvider(CareProvider cp)
        {
            CostCenterAnnexCareProviderRelation value = null;

            _CostCenterAnnexCareProviderRelations.TryGetValue(cp.ID, out value);

            return value;

        }

        /// <summary>
        /// Gibt alle erstellten CostCenterAnnexCareProviderRelations zurück.
        /// </summary>
        /// <returns>Liste aller CostCenterAnnexCareProviderRelations</returns>
        public List<CostCenterAnnexCareProviderRelation> GetAllCostCenterAnnexCareProviderRelations()
        {
            List<CostCenterAnnexCareProviderRelation> relations = new List<CostCenterAnnexCareProviderRelation>();

            relations.AddRange(_CostCenterAnnexCareProviderRelations.Values);

            return relations;
        }

        /// <summary>
        /// Erstellt eine CareProviderCostCenterAnnex Relation
        /// </summary>
        /// <param name="data">Relation die zu erstellen ist</param>
        public void CreateCareProviderRelation(CostCenterAnnexCareProviderRelationData data)
        {
            // Does nothing if the doctor already has a relation, so the database is never written
            // twice for the same doctor.
            CostCenterAnnexCareProviderRelation cac = null;
            long id = data.CareProviderID;
            _CostCenterAnnexCareProviderRelations.TryGetValue(id, out cac);

            if (cac != null) return;

            cac = new CostCenterAnnexCareProviderRelation(data, this);
            _CostCenterAnnexCareProviderRelations[id] = cac;
            World.Dal.CreateCostCenterAnnexCareProviderRelation(data);
        }

        /// <summary>
        /// Löscht eine CareProviderCostCenterAnnex Relation
        /// </summary>
        /// <param name="data">Relation die zu löschen ist</param>
        public void DeleteCareProviderRelation(CostCenterAnnexCareProviderRelationData data)
        {
            // The database delete runs first; if it throws, the cached relation stays.
            World.Dal.DeleteCostCenterAnnexCareProviderRelation(data);

            long id = data.CareProviderID;
            if (_CostCenterAnnexCareProviderRelations.ContainsKey(id))
            {
                _CostCenterAnnexCareProviderRelations.Remove(id);
            }
        }
        #endregion


        /// <summary>
        /// Gibt die Arztnummern der Annex an
        /// </summary>
        /// <value></value>
        /// <returns>Liste mit Arztnummern</returns>
        /// <remarks></remarks>
        public override CareProvider[] CareProviders
        {
            get
            {
                List<CareProvider> returnList = new List<CareProvider>();

                //Alle Relationen der Annex
                List<CostCenterAnnexCareProviderRelation> annexRelations = GetAllCostCenterAnnexCareProviderRelations();
                foreach (CostCenterAnnexCareProviderRelation r in annexRelations)
                {
                    returnList.Add(r.RelatedCareProvider);
                }

                return returnList.ToArray();
            }
        }

        /// <summary>
        /// Gibt die KV-Cares 
        /// </summary>
        /// <param name="mode">KV-Abrechnungsart</param>
        /// <value></value>
        /// <returns>Liste mit Arztnummern</returns>
        /// <remarks></remarks>
        public override CareProvider[] GetCareProviders(AccountingMode mode)
        {
            // Every delegating member below loads the parent cost center by CostCenterid and has
            // no null check.
            CostCenter cc = CostCenter.FindByID(this._Data.CostCenterid);

            CareProvider[] ccCareProviders = cc.GetCareProviders(mode);

            List<CareProvider> aCareProviders = new List<CareProvider>(this.CareProviders);
            List<CareProvider> retList = new List<CareProvider>();

            foreach (CareProvider cp in ccCareProviders)
            {
                if (aCareProviders.Contains(cp))
                    retList.Add(cp);
            }

            return retList.ToArray();

        }

        /// <summary>
        /// Gib das KV-Kürzel der Zulassung zurück.
        /// </summary>
        /// <value></value>
        /// <returns>KV Kürzel</returns>
        /// <remarks></remarks>
        public override string KV
        {
            // Taken from the annex's own NBSNR and not from the cost center; an empty NBSNR gives
            // "".
            get
            {
                string kvTag = string.Empty;

                if (!string.IsNullOrEmpty(_Data.NBSNR))
                {
                    kvTag = BSNRValidator.GetKVRegionFromBSNR(this._Data.NBSNR);
                }
                return kvTag;
            }
        }


        /// <summary>
        /// Erstellt einen sting mir annex name und annexid und cc bsnr
        /// </summary>
        /// <returns>Zeichenkette</returns>
        /// <remarks></remarks>
        public override string ToDetailedString()
        {
            StringBuilder ccString = new StringBuilder(this.Name);

            ccString.Append(" ((N)BSNR: ");
            ccString.Append(this.BSNR);
            ccString.Append("; ID: ");
            ccString.Append(this.AnnexID.ToString());
            ccString.Append(")");

            return ccString.ToString().Trim();
        }


        /// <summary>
        /// Gibt das CostCenterAnnex Objekt zu einer ID zurück
        /// </summary>
        /// <param name="id">Eine eindeutige ID für das CostCenterAnnex Objekt</param>
        /// <returns>CostCenterAnnex Objekt</returns>
        /// <remarks></remarks>
        public static CostCenterAnnex FindByID(long id)
        {
            // Returns null for an unknown ID, but throws when the ID is registered with a null
            // entry.
            if (!World.Instance._AllCostCenterAnnexes.ContainsKey(id))
            {
                return null;
            }
            CostCenterAnnex centerAnnex = World.Instance._AllCostCenterAnnexes[id];

            if (centerAnnex == null)
                throw new ArgumentException("costCenterAnnexID is invalid");

            return centerAnnex;

        }

        /// <summary>
        /// Gibt die AbrechnungsInfos
        /// Einige Abrechung sind für die Abrechnung mit dem CareProvider notwenig.
        /// (Liefert die des CostCenters)
        /// </summary>
        public override AbrechnungsInfo[] GetAbrechnungsInfos(CareProvider cp)
        {
            CostCenter cc = CostCenter.FindByID(this._Data.CostCenterid);
            return cc.GetAbrechnungsInfos(cp);
        }

        /// <summary>
        /// Gibt die AbrechnungsInfos
        /// Einige Abrechung sind für die Abrechnung mit dem CareProvider notwenig.
        /// (Liefert die des CostCenters)
        /// </summary>
        public override AbrechnungsInfo[] GetAbrechnungsInfos(User user)
        {
            CostCenter cc = CostCenter.FindByID(this._Data.CostCenterid);
            return cc.GetAbrechnungsInfos(user);
        }

        /// <summary>
        /// Legt fest ob für diese Abrechnung KV Gesetzlich abgerechnet wird
        /// (Liefert Einstellung des CostCenters)
        /// </summary>
        public override bool AbrechnungsArtGesetzlich
        {
            get 
            {
                CostCenter cc = CostCenter.FindByID(this._Data.CostCenterid);
                return cc.AbrechnungsArtGesetzlich;
            }
        }

        /// <summary>
        /// Legt fest ob für diese Abrechnung KV Privat abgerechnet wird
        /// (Liefert Einstellung des CostCenters)
        /// </summary>
        public override bool AbrechnungsArtPrivat
        {
            get
            {
                CostCenter cc = CostCenter.FindByID(this._Data.CostCenterid);
                return cc.AbrechnungsArtPrivat;
            }
        }

        /// <summary>
        /// Legt fest ob für diese Abrechnung KV BG abgerechnet wird
        /// (Liefert Einstellung des CostCenters)
        /// </summary>
        public override bool AbrechnungsArtBG
        {
            get
            {
                CostCenter cc = CostCenter.FindByID(this._Data.CostCenterid);
                
                return cc.AbrechnungsArtBG;
            }
        }

        /// <summary>
        /// Legt fest ob für diese Abrechnung KV IV abgerechnet wird
        /// (Liefert Einstellung des CostCenters)
        /// </summary>
        public override bool AbrechnungsArtIV
        {
            get
            {
                CostCenter cc = CostCenter.FindByID(this._Data.CostCenterid);

                return cc.AbrechnungsArtIV;
            }
        }
        
        /// <summary>
        /// Legt fest ob für diese Abrechnung KV IGEL abgerechnet wird
        /// (Liefert Einstellung des CostCenters)
        /// </summary>
        public override bool AbrechnungsArtIGEL
        {
            get
            {
                CostCenter cc = CostCenter.FindByID(this._Data.CostCenterid);

                return cc.AbrechnungsArtIGEL;
            }
        }

        /// <summary>
        /// Liefert true wenn die CC über das AKR abrechnet. 
        /// (Liefert Einstllung des CostCenters)
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public override bool AKR_Aktiv
        {
            get
            {
                CostCenter cc = CostCenter.FindByID(this._Data.CostCenterid);

                return cc.AKR_Aktiv;
            }
        }

        /// <summary>
        /// Gibt die Bankverbindung zurück die für diese Abrechnung verwendet wird.   
        /// (Liefert die des CostCenters)
        /// </summary>
        public override BankAccount GetBankAccount(AccountingMode am)
        {
            CostCenter cc = CostCenter.FindByID(this._Data.CostCenterid);

            return cc.GetBankAccount(am);
        }


        /// <summary>
        /// Get KVAbrechnungsnummer gueltig ab.
        /// (liefert die der CC Zulassung)
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks>Wird für KVAbrechungen benötigt.</remarks>
        public override DateTime? KVAbrechnungsnummerGueltigAb
        {
            get
            {
                CostCenter cc = CostCenter.FindByID(this._Data.CostCenterid);

                return cc.KVAbrechnungsnummerGueltigAb;
            }
        }
        /// <summary>
        /// Get the IK Abrechungsnummer is a property of CostCenter
        /// </summary>
        /// <value></value>
        /// <returns>String</returns>
        /// <remarks></remarks>
        public override string IKAbrechnungsnummer
        {
            get
            {
                CostCenter cc = CostCenter.FindByID(this._Data.CostCenterid);

                return cc.IKAbrechnungsnummer;
            }
        }

        /// <summary>
        /// Welche Berechtigung hat der der Angemeldete User dieser Abrechnung  
        /// (Recht des CostCenters zurück) 
        /// </summary>
        public override AccountingAccess GetAccountigAccessForUser(User user)
        {
            CostCenter cc = CostCenter.FindByID(this._Data.CostCenterid);

            return cc.GetAccountigAccessForUser(user);
        }

        /// <summary>
        /// Gibt die AbrechnungsInfos der CostCenter zurück
        /// </summary>
        public override AbrechnungsInfo[] AbrechnungsInfos
        {
            get
            {
                CostCenter cc = CostCenter.FindByID(this._Data.CostCenterid);
                return cc.AbrechnungsInfos;
            }
        }

        /// <summary>
        /// Gibt die AbrechnungsInformationen, falls vorhanden, zu einem Cp und einer Abrechnungsart aus (Liefert Settings des CostCenter)
        /// </summary>
        public override AbrechnungsInfo GetAbrechnungsInfo(CareProvider cp, AccountingMode abrechnungsArt)
        {
            CostCenter cc = CostCenter.FindByID(this._Data.CostCenterid);
            return cc.GetAbrechnungsInfo(cp, abrechnungsArt);

        }

        /// <summary>
        /// Liefert Settings des CostCenter
        /// </summary>
        public override CostCenterUserRelation[] GetAllCostCenterUserRelations()
        {            
            CostCenter cc = CostCenter.FindByID(this._Data.CostCenterid);
            return cc.GetAllCostCenterUserRelations();
        }

        /// <summary>
        /// Bereich für die KV Abrechnung
        /// </summary>
        public override string KVBereich
        {
            get { return KV; }
        }

        /// <summary>
        /// EBM Code für den Versorgungsauftrag, der für die KV Abrechnung erforderlich ist.
        /// </summary>
        public override string VersorgungsauftragEBMCode
        {
            get 
            {
                CostCenter cc = CostCenter.FindByID(this._Data.CostCenterid);

                return cc.VersorgungsauftragEBMCode;
            }
        }

        /// <summary>
        /// EBM Code für den Versorgungsbereich, der für die KV Abrechnung erforderlich ist.
        /// </summary>
        public override string VersorgungsbereichEBMCode
        {
            get
            {
                CostCenter cc = CostCenter.FindByID(this._Data.CostCenterid);

                return cc.VersorgungsbereichEBMCode;
            }
        }

        /// <summary>
        /// Liefert Settings des CostCenter
        /// </summary>
        public override CareProviderAccounting[] GetAllAbrechnungsInfos()
        {
            CostCenter cc = CostCenter.FindByID(this._Data.CostCenterid);
            return cc.GetAllAbrechnungsInfos();
        }

        /// <summary>
        /// Alle Mahnstufen der Abrechnung
        /// </summary>
        public override DunningState[] GetAllDunningStates()
        {
            CostCenter cc = CostCenter.FindByID(this._Data.CostCenterid);
            return cc.GetAllDunningStates();
        }

        /// <summary>
        /// Gibt eine CP zurück 
        /// </summary>
        public override CareProviderAccounting GetAccountingRelationForCP(CareProvider cp)
        {
            CostCenter cc = CostCenter.FindByID(this._Data.CostCenterid);
            return cc.GetAccountingRelationForCP(cp);
        }

        /// <summary>
        /// Get Document Text for Invoice
        /// </summary>
        public override DocumentText GetDocumentTextForInvoice()
        {
            CostCenter cc = CostCenter.FindByID(this._Data.CostCenterid);
            return cc.GetDocumentTextForInvoice();
        }

        /// <summary>
        /// Gets the KV number 
        /// </summary>        
        public override string KVAbrechnungsnummer
        {
            get {
                CostCenter cc = CostCenter.FindByID(this._Data.CostCenterid);
                return cc.KVAbrechnungsnummer;
            }
        }
    }
}
