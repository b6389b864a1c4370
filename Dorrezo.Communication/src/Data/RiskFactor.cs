using System;
using System.Xml.Serialization;
using Dorrezo.Common;

namespace Dorrezo.Communication.Data
{
    /// <summary>
    /// Diese Klasse beschreibt einen Risikofaktor für einen Patienten.
    /// </summary>
    public class RiskFactor : BaseHealthRecordEntry
    {
        /// <summary>
        /// Das Ende des Gesundheitereignisses (2012-09-06 nach c32 Definition).
        /// </summary>
        public PartialDate EndDate
        {
            get { return _EndDate; }
            set { _EndDate = value; }
        }
        /// <summary>
        /// Der Start des Gesundheitereignisses (2012-09-06 nach c32 Definition).
        /// </summary>
        public PartialDate BeginDate
        {
            get { return _BeginDate; }
            set { _BeginDate = value; }
        }
        /// <summary>
        /// Die Menge des Gesundheitsereignisses
        /// </summary>
        public String Quantity
        {
            get { return _Quantity; }
            set { _Quantity = value; }
        }
        /// <summary>
        /// 'Subjekt'
        /// </summary>
        public Person Relationship
        {
            get { return _Relationship; }
            set { _Relationship = value; }
        }
        /// <summary>
        /// Die Beziehung 
        /// </summary>
        public String RelationshipKind
        {
            get { return _RelationshipKind; }
            set { _RelationshipKind = value; }
        }

        /// <summary>
        /// Code and text are separate fields for type and subtype; nothing keeps them in step.
        /// </summary>
        public string RiskSubType
        {
            get { return _RiskSubType; }
            set { _RiskSubType = value; }
        }

        public String RiskSubTypeText
        {
            get { return _RiskSubTypeText; }
            set { _RiskSubTypeText = value; }
        }

        /// <summary>
        /// Der Typ des Gesundheitsereignisses
        /// </summary>
        public String RiskType
        {
            get { return _RiskType; }
            set { _RiskType = value; }
        }
        /// <summary>
        /// Der Typ des Gesundheitsereignisses (Text). 
        /// </summary>
        public String RiskTypeText
        {
            get { return _RiskTypeText; }
            set { _RiskTypeText = value; }
        }

        #region Newly Added methods
        public override HealthRecordEntryType EntryType
        {
            get { return HealthRecordEntryType.RiskFactor; }
        }
        #endregion

        #region Private Fields
        private PartialDate _BeginDate = new PartialDate();
        private PartialDate _EndDate = new PartialDate();
        private String _Quantity;
        private Person _Relationship = new Person();
        private String _RelationshipKind;
        private string _RiskSubType;
        private String _RiskSubTypeText;
        private String _RiskType;
        private String _RiskTypeText;
        #endregion
    }
}
