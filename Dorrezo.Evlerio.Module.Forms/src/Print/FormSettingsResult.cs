using System;

namespace Dorrezo.Evlerio.Module.Forms.Print {
    using Dorrezo.Evlerio.Beo.Forms;

    /// <summary>
    /// Settings for the result of the general print call
    /// </summary>
    public class FormSettingsResult {

        #region Fields

        /// <summary>
        /// A plain holder with no checks. Unset fields default to false and null, so a new result
        /// means no printing, no printer and no form data.
        /// </summary>
        private Boolean _IsPrintingAllowed;
        private String _PrinterName;
        private FormularContainer _FormularInstanceData;

        #endregion

        #region Properties

        /// <summary>
        /// If printing should take place
        /// </summary>
        public bool IsPrintingAllowed {
            get { return _IsPrintingAllowed; }
            set { _IsPrintingAllowed = value; }
        }

        /// <summary>
        /// PrinterName
        /// </summary>
        public String PrinterName {
            get { return _PrinterName; }
            set { _PrinterName = value; }
        }

        /// <summary>
        /// FormularInstanceData
        /// </summary>
        public FormularContainer FormularInstanceData {
            get { return _FormularInstanceData; }
            set { _FormularInstanceData = value; }
        }

        #endregion
    }
}
