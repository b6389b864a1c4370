using System;
using System.Text;
using System.Windows.Forms;
using System.ServiceModel;
using Dorrezo.Common.Util;
using System.Drawing.Design;

namespace Dorrezo.Evlerio.Beo.PatientManagement
{
    /// <summary>
    /// This class is used to identify a patient in an external (non-EVLERIO) system, e.g. a XDT file system.
    /// It consists of a value which is the string representation of a specific cost center.
    /// </summary>
    [Serializable]
    public class ExternalPatientKey
    {
        /// <summary>
        /// The values of the user's patient number option (user management's patient search
        /// flag): 0 the patient number with the external (PEDV) number, 1 the patient number only.
        /// </summary>
        public enum ExternalPatientKeySearchTypeEnum
        {
            NewPatientIDAndPEDVNumber = 0,
            NewPatientID = 1
        }

        #region Member Variables

        private string _externalPatientKeyValue;

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the external patient key ID.
        /// </summary>
        /// <value>The external patient key ID.</value>
        public long ExternalPatientKeyID { get; set; }
        
        /// <summary>
        /// Gets or sets the external patient key value. 
        /// If it ends with an asterisk (*), it will be cut from the value and the IsDefaultForXDTConnection property will be set to true.
        /// </summary>
        /// <value>The external patient key value.</value>
        public string ExternalPatientKeyValue 
        {
            get
            {
                return _externalPatientKeyValue;
            }
            set
            {
                if (!String.IsNullOrEmpty(value))
                {
                    // A trailing "*" marks the default key. Every "*" in the value is removed, not
                    // only the last one, before trimming. Example: "4711 *" is stored as "4711"
                    // with the default flag set.
                    if (value.EndsWith("*", true, System.Globalization.CultureInfo.CurrentCulture))
                    {
                        _externalPatientKeyValue = value.Replace("*", "").Trim();
                        // The setter never resets the flag to false, so assigning a plain value
                        // keeps an earlier default mark.
                        IsDefaultForXDTConnection = true;
                    }
                    else
                    {
                        _externalPatientKeyValue = value.Trim();
                    }
                }
                else
                {
                    // Empty input is stored as null, so ExternalPatientKeyValue never holds an
                    // empty string.
                    _externalPatientKeyValue = null;
                }
            }
        }

        /// <summary>
        /// Gets or sets the Cost Center ID.
        /// </summary>
        /// <value>The cost center ID.</value>
        public long CostCenterID { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is the default for XDT Connection.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is default for XDT connection; otherwise, <c>false</c>.
        /// </value>
        public bool IsDefaultForXDTConnection { get; set; }

        #endregion

        #region IToStringKeyValueObject Member

        /// <summary>
        /// Gets the string representation of this instance.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return ToString(false);
        }

        /// <summary>
        /// Gets a value indicating whether this instance is empty.
        /// </summary>
        /// <value><c>true</c> if this instance is empty; otherwise, <c>false</c>.</value>
        public bool IsEmpty
        {
            // "-1" is treated like a missing value.
            get { return String.IsNullOrEmpty(ExternalPatientKeyValue) || String.Compare(ExternalPatientKeyValue, "-1", true) == 0; }
        }

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns></returns>
        public ExternalPatientKey Clone()
        {
            // ExternalPatientKeyID is not copied; the clone starts with 0.
            ExternalPatientKey clone = new ExternalPatientKey();
            clone.CostCenterID = this.CostCenterID;
            //The setter of ExternalPatientKeyValue will set the IsDefaultForXDTConnection to true, if a default key is cloned
            clone.ExternalPatientKeyValue = this.ExternalPatientKeyValue;
            //Overwrite the IsDefaultForXDTConnection setting
            clone.IsDefaultForXDTConnection = this.IsDefaultForXDTConnection;

            return clone;
        }

        /// <summary>
        /// Gets the string representation of this instance.
        /// </summary>
        /// <param name="fillUpEmptyNoWithDummyString">if set to <c>true</c>, fills up empty no with dummy string.</param>
        /// <returns></returns>
        public string ToString(bool fillUpEmptyNoWithDummyString)
        {
            StringBuilder sb = new StringBuilder();

            // The " *" suffix mirrors the marker that the setter accepts, so the output can be
            // assigned back and keeps the default flag.
            if (!String.IsNullOrEmpty(ExternalPatientKeyValue))
            {
                sb.Append(ExternalPatientKeyValue);
                if (this.IsDefaultForXDTConnection)
                    sb.Append(" *");
            }
            else
            {
                if (fillUpEmptyNoWithDummyString)
                {
                    // This placeholder text is shown to the user in German.
                    sb.Append("(leere Nummer)");
                    if (this.IsDefaultForXDTConnection)
                        sb.Append(" *");
                }
            }
            return sb.ToString();
        }
        #endregion
    }
    
}
