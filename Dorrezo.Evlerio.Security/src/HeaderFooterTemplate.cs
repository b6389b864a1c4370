using System;
using System.Text;

using System.Security.Cryptography;
using Dorrezo.Common.Util;
using System.Data;

namespace Dorrezo.Evlerio.Security
{
    /// <summary>
    /// Summary description for HeaderFooterTemplate 
    /// </summary>
    /// 
    [Serializable]
    public struct HeaderFooterTemplateData
    {
        #region Datenstruktur
        public long HeaderId;
        public HFType Type;       
        /// <summary>
        /// Costcenter oder Careprovider ID
        /// Nur verfügbar für HFTypes Careprovider und CostCenter
        /// </summary>
        public long OwnerPartyID;

        /// <summary>
        /// Zeichenkette mit Schlüsselkürzel 
        /// </summary>
        public string Short;
        /// <summary>
        /// Zeichenkette mit Bezeichnung 
        /// </summary>
        public string Description;
        /// <summary>
        /// Brief Footer, wird noch nicht aktiv verwendet.
        /// </summary>
        public byte[] HeaderFooter;

        #endregion

        #region Properties

        /// <summary>
        /// Gibt die Datenstruktur als String zurück
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return HeaderId.ToString();  
        }
        #endregion

        #region Default Struktur

        /// <summary>
        /// Gibt ein HeaderFooterTemplateData-Struktur zurück
        /// </summary>
        public static HeaderFooterTemplateData Default
        {
            get
            {
                HeaderFooterTemplateData templateData = new HeaderFooterTemplateData();
                return templateData;
            }
        }

        #endregion
        #region Internal

        /// <summary>
        /// Short and Description must be non-empty; a ValidationException is thrown for the first
        /// one that is missing.
        /// </summary>
        internal void Validate()
        {
            if (string.IsNullOrEmpty(this.Short))
                throw new ValidationException("Kürzel darf nicht leer sein", null);

            if (string.IsNullOrEmpty(this.Description))
                throw new ValidationException("Bezeichnung darf nicht leer sein", null);
        }

        /// <summary>
        /// Each part is followed by a line break, so the text ends with a trailing newline.
        /// </summary>
        internal string asTooltip()
        {
            StringBuilder builder = new StringBuilder();
            builder.AppendLine(this.Short);
            builder.AppendLine(this.Description);

            return builder.ToString();
        }
        #endregion
    }
    
    /// <summary>
    /// HeaderFooterTemplate
    /// </summary>
    /// 
    [Serializable]
    public class HeaderFooterTemplate: Party
    {

        #region Members
        CostCenter _CostCenter = null;        
        HeaderFooterTemplateData _Data = new HeaderFooterTemplateData();       
        #endregion

        #region Properties

        /// <summary>
        /// Get and set HeaderFooter data
        /// ID in Data nicht veränderbar
        /// </summary>
        public HeaderFooterTemplateData Data
        {
            get { return _Data; }
            // A HeaderId of zero in the new value keeps the existing ID, so callers cannot reset a
            // stored ID to 0.
            set
            {
                if (value.HeaderId == 0 && _Data.HeaderId > 0) value.HeaderId = _Data.HeaderId;                
                _Data = value;
            }
        }
        /// <summary>
        /// Gibt die Beschreibung des HeaderFooterTemplate zurück 
        /// </summary>
        public string Description
        {
            get { return _Data.Description; }
        }

        /// <summary>
        /// Gibt die ID des HeaderFooterTemplate zurück
        /// </summary>
        public long HeaderId
        {
            get { return _Data.HeaderId; }
        }

        /// <summary>
        /// Gibt das eigentliche Briefkopf als byte[] zurück
        /// </summary>
        public byte[] HeaderFooter
        {
            get { return _Data.HeaderFooter; }
        }

        /// <summary>
        /// Gibt den Type des HeaderFooter zurück (Cp, CC, System)
        /// </summary>
        public HFType HFType
        {
            get { return _Data.Type; }
        }
        /// <summary>
        /// Get party ID of HeaderFooter's owner
        /// </summary>
        public long PartyID
        {
            get { return _Data.OwnerPartyID; }
        }

        /// <summary>
        /// Get Short test of HeaderFooter
        /// </summary>
        public string Short
        {
            get {return _Data.Short; }
        }

        #endregion

        #region Internal

        /// <summary>
        /// Erstellt ein HeaderFooterTemplate für das Verwalten für die Briefköpfe.
        /// </summary>              
        internal HeaderFooterTemplate()
            : base(0)
        {            
            this._Data = HeaderFooterTemplateData.Default;
        }

        internal HeaderFooterTemplate(HeaderFooterTemplateData data, long headerId)
            : base(0)
        {
            this._Data = data;
            _Data.HeaderId=headerId;
        }

        /// <summary>
        /// The Party ID comes from the CostCenterId column, even when the owner is a doctor.
        /// </summary>
        internal HeaderFooterTemplate(DataRow row, Party partyObject)
            : base(Convert.ToInt64(row["CostCenterId"]))
        {
            FromDataSetHelper helper = new FromDataSetHelper(row);

            this._Data = HeaderFooterTemplateData.Default;
            this._Data.Description = helper.ToString("Description", string.Empty);
            this._Data.Type = (HFType)helper.ToInt32("TextTypeId", (int)HFType.Unknown);
            this._Data.HeaderFooter = helper.ToByteArray("DataBin");
            this._Data.HeaderId = helper.ToInt64("TextDataId", 0);
            this._Data.Short = helper.ToString("Short", string.Empty);


            // For a doctor owner the OwnerPartyID stays 0 and no cost center is linked.
            if (partyObject is CareProvider)
            {
            }
            else if (partyObject is CostCenter)
            {
                this._CostCenter = (CostCenter)partyObject;
                _Data.OwnerPartyID = partyObject.ID;   
            }                    

        }

        #endregion



    }
}
