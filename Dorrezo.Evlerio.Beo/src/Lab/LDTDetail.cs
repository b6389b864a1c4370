/*
 * Stores one text detail from an imported record, together with the kind of detail and the ID of
 * the object it belongs to. The nested Type enum lists the kinds; inside this class the name Type
 * means that enum, not System.Type.
 */
using System;

namespace Dorrezo.Evlerio.Beo.Lab
{
    [Serializable]
    public class LDTDetail
    {
        #region Serializable Properties
        private long? _LDTDetailsID;
        private long? _ReferenceObjectID;
        private string _LDTDetailValue;
        private Type _LDTDetailType;

        #region Privatabrechnung Veränderungszählung-RF - BEGIN

        public const string C_LDT_DETAILS_ID = "LDTDetailsID";
        public const string C_REFERENCE_OBJECT_ID = "ReferenceObjectID";
        public const string C_LDT_DETAIL_VALUE = "LDTDetailValue";
        public const string C_LDT_DETAIL_TYPE = "LDTDetailType";

        #endregion Privatabrechnung Veränderungszählung-RF - END

        #endregion

        #region Public Types
        /// <summary>
        /// The members take the values 0 to 4 in the listed order, so inserting a member shifts the
        /// numbers of the members after it.
        /// </summary>
        public enum Type : int { SampleSpecs = 0, ResultDescription, TestInformation, ReferenceValueDescription, OrderRelatedInformation }
        #endregion Public Types

        #region Constructors
        /// <summary>
        /// Leaves both IDs and the value null and LDTDetailType at SampleSpecs, the enum's zero
        /// value.
        /// </summary>
        public LDTDetail()
        {
        }

        /// <summary>
        /// Takes a non-nullable reference ID and stores it in the nullable property, so a detail
        /// built here always has a reference. LDTDetailsID stays null.
        /// </summary>
        public LDTDetail(Type pLDTDetailType, string pLDTDetailValue, long pReferenceObjectID)
        {
            LDTDetailType = pLDTDetailType;
            LDTDetailValue = pLDTDetailValue;
            ReferenceObjectID = pReferenceObjectID;
        }
        #endregion
        #region Public Properties
        public long? LDTDetailsID
        {
            get
            {
                return _LDTDetailsID;
            }
            set
            {
                _LDTDetailsID = value;
            }
        }
        public long? ReferenceObjectID
        {
            get
            {
                return _ReferenceObjectID;
            }
            set
            {
                _ReferenceObjectID = value;
            }
        }
        public string LDTDetailValue
        {
            get
            {
                return _LDTDetailValue;
            }
            set
            {
                _LDTDetailValue = value;
            }
        }
        public Type LDTDetailType
        {
            get
            {
                return _LDTDetailType;
            }
            set
            {
                _LDTDetailType = value;
            }
        }

        #endregion	
    }
}
