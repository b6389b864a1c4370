using Dorrezo.Common.Cda;
using Dorrezo.Common.FHIR;
using Dorrezo.Common.FHIR.DiMus_Common;
using System;
using System.Collections.Generic;
using System.Text;

namespace Dorrezo.Evlerio.Security
{
    /// <summary>
    /// CostCenterBase abstrahiert Party Objekt gegen direkte AccountingMode Abfrage und die diversen Abrechnungsmethoden.
    /// </summary>
    [Serializable]
    public abstract class CostCenterBase : Party
    {
        #region Members
        private Organisation _Organisation;
        #endregion

        #region Abstract

        /// <summary>
        /// Der Name der Abrechnung, des Kostenträgers oder der Annexabrechnung.
        /// </summary>
        public abstract string Name
        {
            get;
        }

        /// <summary>
        /// Gibt die Stempelzeilen der Abrechnung zurück.
        /// </summary>
        public abstract string[] StampLines
        {
            get;
        }

        /// <summary>
        /// Gibt die Stempelzeilen der Abrechnung inkl. Tags zurück.
        /// </summary>
        public abstract string[] StampLinesWithTags
        {
            get;
        }

        /// <summary>
        /// Die Betriebsstättennummer für KV, IK, IV, usw.
        /// </summary>
        public abstract string BSNR
        {
            get;
        }

        /// <summary>
        /// Die Telefonnummer der Abrechnung
        /// </summary>
        public abstract string Phone
        {
            get;
        }

        /// <summary>
        /// Die Faxnummer der Abrechnung
        /// </summary>
        public abstract string Fax
        {
            get;
        }

        /// <summary>
        /// Die Emailadresse der Abrechnung
        /// </summary>
        public abstract string Email
        {
            get;
        }

        /// <summary>
        /// Die Straße der Abrechnung
        /// </summary>
        public abstract string Street
        {
            get;
        }

        /// <summary>
        /// Die Hausnummer der Abrechnung
        /// </summary>
        public abstract string HouseNumber
        {
            get;
        }

        /// <summary>
        /// Die Postleitzahl der Abrechnung.
        /// </summary>
        public abstract string PostCode
        {
            get;
        }

        /// <summary>
        /// Die Stadt der Abrechnung
        /// </summary>
        public abstract string City
        {
            get;
        }

        /// <summary>
        /// Das Postfach der Abrechnung
        /// </summary>
        public abstract string PostOfficeBox
        {
            get;
        }

        /// <summary>
        /// Die AbrechnungsInfos der CostCenterBase
        /// </summary>
        public abstract AbrechnungsInfo[] AbrechnungsInfos
        {
            get;
        }

        /// <summary>
        /// Die CareProviders der CostCenterBase
        /// </summary>
        public abstract CareProvider[] CareProviders
        {
            get;
        }

        /// <summary>
        /// Wird tatsächlich über die KV Gesetzlich abgerechnet
        /// </summary>
        public abstract bool AbrechnungsArtGesetzlich
        {
            get;
        }

        /// <summary>
        /// Wird tatsächlich über die KV Privat abgerechnet
        /// </summary>
        public abstract bool AbrechnungsArtPrivat
        {
            get;
        }

        /// <summary>
        /// Wird tatsächlich über die KV BG abgerechnet
        /// </summary>
        public abstract bool AbrechnungsArtBG
        {
            get;
        }

        /// <summary>
        /// Wird tatsächlich über die KV IV abgerechnet
        /// </summary>
        public abstract bool AbrechnungsArtIV
        {
            get;
        }

        /// <summary>
        /// Wird tatsächlich über die KV IGEL abgerechnet
        /// </summary>
        public abstract bool AbrechnungsArtIGEL
        {
            get;
        }

        /// <summary>
        /// Liefert true wenn die CC über das AKR abrechnet
        /// </summary>
        public abstract bool AKR_Aktiv
        {
            get;
        }

        /// <summary>
        /// Gibt das Datum an, ab dem die Abrechnungsnummer gült ist (nur KV-Abrechnung)
        /// </summary>
        public abstract DateTime? KVAbrechnungsnummerGueltigAb
        {
            get;
        }

        /// <summary>
        /// Die IK Abrechnungsnummer
        /// </summary>
        public abstract string IKAbrechnungsnummer
        {
            get;
        }

        /// <summary>
        /// Ihr KV-Kürzel ("NO").
        /// </summary>
        public abstract string KV
        {
            get;
        }

        /// <summary>
        /// Ihr KV-Bereich für den Versorgungsauftrag und den Versoregungsbereich ("6")
        /// </summary>
        public abstract string KVBereich
        {
            get;
        }

        /// <summary>
        /// Versorgungsauftag-EBM-Code ("13830")
        /// </summary>
        public abstract string VersorgungsauftragEBMCode
        {
            get;
        }

        /// <summary>
        /// Versorgungsbereich-EBM-Code ("89004")
        /// </summary>
        public abstract string VersorgungsbereichEBMCode
        {
            get;
        }

        /// <summary>
        /// Gibt das KV Nummer zurück. Versucht immer die 111000 Nummer zurück zu geben wenn fakturiert wird.
        /// Gibt es keine KVNummer zurück wird eine leere Zeichenkette zurück gegeben.
        /// </summary>
        public abstract string KVAbrechnungsnummer
        {
            get;
        }

        /// <summary>
        /// Get Document Text for Invoice
        /// </summary>        
        public abstract DocumentText GetDocumentTextForInvoice();

        /// <summary>
        /// Gibt die Bankaccount für die gegegebene AbrechnungsArt zurück.
        /// </summary>
        public abstract BankAccount GetBankAccount(AccountingMode am);

        /// <summary>
        /// Gibt die Access-Struktur des angemeldeten Users für diese Abrechnung zurück.
        /// </summary>
        public abstract AccountingAccess GetAccountigAccessForUser(User user);

        /// <summary>
        /// Informiert darüber, ob ein Arzt mit der Zulassung, gemäß der gegebenen Abrechnungsart, über die CCB abrechnet.
        /// </summary>
        public abstract CareProvider[] GetCareProviders(AccountingMode mode);

        /// <summary>
        /// Gibt die AbrechnungsInfos für einen Arzt zurück, die falls vorhanden ist, ansonsten null falls nicht vorhanden.
        /// </summary>
        public abstract AbrechnungsInfo GetAbrechnungsInfo(CareProvider cp, AccountingMode abrechnungsArt);

        /// <summary>
        /// Gibt die AbrechnungsInfos für einen Arzt zurück
        /// </summary>
        public abstract AbrechnungsInfo[] GetAbrechnungsInfos(CareProvider cp);

        /// <summary>
        /// Gibt alle AbrechnungsInfos für die Abrechnung zurück
        /// </summary>
        public abstract CareProviderAccounting[] GetAllAbrechnungsInfos();

        /// <summary>
        /// Gibt alle CostCenterUserRelation die diese Abrechnung erweitert
        /// </summary>
        public abstract CostCenterUserRelation[] GetAllCostCenterUserRelations();

        /// <summary>
        /// Gibt das AbrechnungsInfos für einen Benutzer
        /// </summary>
        public abstract AbrechnungsInfo[] GetAbrechnungsInfos(User user);

        /// <summary>
        /// Gibt alle verfügbaren Mahnstufen zurück
        /// </summary>
        public abstract DunningState[] GetAllDunningStates();

        /// <summary>
        /// Gibt die CareProviderAccounting (KV-Relation) zu einem Arzt zurück
        /// </summary>
        public abstract CareProviderAccounting GetAccountingRelationForCP(CareProvider cp); 

        #endregion

        /// <summary>
        /// Gibt das Organisation Objekt der CostCenterBase zurück
        /// </summary>
        public Organisation Organisation
        {
            get { return _Organisation; }
        }
        /// <summary>
        /// Virtual so that an annex can return its parent cost center ID in place of the Party ID.
        /// </summary>
        public virtual long ID
        {
            get { return base.ID; }
        }

        #region Internals
        internal CostCenterBase(long id, Organisation organisation)
            : base(id)
        {
            _Organisation = organisation;
        }

        internal CostCenterBase(System.Data.DataRow row, Organisation organisation)
            : base(row)
        {
            _Organisation = organisation;
        }
        #endregion

        #region Support
        /// <summary>
        /// Gibt den Namen der Abrechnung zurück
        /// </summary>
        /// <returns>Zeichenkette</returns>
        /// <remarks></remarks>
        public override string ToString()
        {
            return this.Name;
        }

        /// <summary>
        /// Annexes override this to show AnnexID, because their ID would show the cost center ID.
        /// </summary>
        public virtual string ToDetailedString()
        {
            StringBuilder ccString = new StringBuilder(this.Name);

            ccString.Append(" ((N)BSNR: ");
            ccString.Append(this.BSNR);
            ccString.Append("; ID: ");
            ccString.Append(this.ID.ToString());
            ccString.Append(")");

            return ccString.ToString().Trim();
        }
        #endregion

        #region ToCFCDA

        /// <summary>
        /// Diese Methode erstellt einen CDA CustodianOrganisation aus den aktuellen Werten einer CostCentex oder CostCenterAnnex.
        /// </summary>
        /// <param name="InstallationOid"></param>
        /// <returns></returns>
        public Dorrezo.Common.Cda.CustodianOrganisation ToCDACustodian(ObjectIdentifier InstallationOid)
        {
            CustodianOrganisation organisation = new CustodianOrganisation();

            organisation.BSNR = this.BSNR;
            organisation.IDRequired = true;

            CdaAddress address = new CdaAddress();
            address.AddressType = CdaAddressType.Arbeitsplatzadresse;
            address.City = this.City;
            address.HouseNumber = this.HouseNumber;
            address.PostalCode = this.PostCode;
            address.StreetName = this.Street;
            if (organisation.Addresses == null) organisation.Addresses = new List<CdaAddress>();
            organisation.Addresses.Add(address);
            organisation.Name = this.Name;
            if (!string.IsNullOrEmpty(this.Phone))
            {
                CdaTelecom telecom = new CdaTelecom();
                telecom.TelecomType = CdaTelecomType.Telefon;
                telecom.TelecomValue = this.Phone;
                if (organisation.Telecoms == null) organisation.Telecoms = new List<CdaTelecom>();
                organisation.Telecoms.Add(telecom);
            }

            return organisation;
        }

        #endregion

        #region ToFHIRSpec

        /// <summary>
        /// Diese Methode erstellt einen FHIRSpec Organization aus den aktuellen Werten einer CostCentex oder CostCenterAnnex.
        /// </summary>
        /// <returns></returns>
        public FHIROrganization ToFHIROrganization()
        {
            FHIROrganization organisation = new FHIROrganization();            

            organisation.BSNR = this.BSNR;

            if (!string.IsNullOrEmpty(this.Email))
            {
                organisation.eMail = this.Email;
            }
            if (!string.IsNullOrEmpty(this.Fax))
            {
                organisation.FaxNumber = this.Fax;
            }
            if (!string.IsNullOrEmpty(this.Phone))
            {
                organisation.PhoneNumber = this.Phone;
            }

            organisation.OrganizationName = this.Name;
            FHIRAddress fhirAddress = new FHIRAddress();
            // The country comes from the machine's current regional settings and not from the
            // data.
            fhirAddress.CountryCode = System.Globalization.RegionInfo.CurrentRegion;
            fhirAddress.AdressTyp = AddressType.Work;
            fhirAddress.City = this.City;
            fhirAddress.ZipCode = this.PostCode;

            FHIRExtension extension = new FHIRExtension()
            {
                Url = FHIRAddress.UriForStreetname,
                ExtensionValue = this.Street
            };
            fhirAddress.AdressLine1.Add(extension);


            FHIRExtension housenumberExtension = new FHIRExtension()
            {
                Url = FHIRAddress.UriForHousenumber,
                ExtensionValue = this.HouseNumber
            };
            fhirAddress.AdressLine1.Add(housenumberExtension);

            organisation.Adresse = fhirAddress;

            return organisation;
        }


        #endregion

        #region Internal
        /// <summary>
        /// Gibt die CostCenterBase Objekt zu einer ID zurück, also egal ob es sich um ein CostCenterAnnex oder CostCenter handelt.
        /// </summary>
        /// <param name="CCbBaseId">Eine eindeutige ID für das CostCenter oder CostCenterAnnex Objekt</param>
        /// <returns>Das CostCenter oder CostCenterAnnex Objekt</returns>
        /// <remarks></remarks>
        public static CostCenterBase FindCCBaseById(long CCbBaseId)
        {
            if (World.Instance._AllCostCenter.ContainsKey(CCbBaseId))
            {
                CostCenter c = World.Instance._AllCostCenter[CCbBaseId];
                if (c == null) throw new ArgumentException("costCenterID is invalid");
                return c;
            }
            if (World.Instance._AllCostCenterAnnexes.ContainsKey(CCbBaseId))
            {
                CostCenterAnnex cc = World.Instance._AllCostCenterAnnexes[CCbBaseId];
                if (cc == null) throw new ArgumentException("costCenterAnnexID is invalid");
                return cc;
            }
            return null;
        }
        #endregion
    }
}
