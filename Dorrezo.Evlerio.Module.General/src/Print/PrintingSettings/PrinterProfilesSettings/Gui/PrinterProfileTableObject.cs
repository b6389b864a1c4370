/*
 * Wraps a PrinterProfile as a read-only table row. SetPrinterProfile copies the name, printer,
 * paper bin and two margin pairs into display strings, and the properties return those strings. A
 * null profile sets every string to empty instead. Equality and hashing follow the wrapped
 * profile, so a row matches any other row that holds an equal profile.
 */
using System;

using Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings;

namespace Dorrezo.Evlerio.Module.General.Print.PrintingSettings.PrinterProfilesSettings.Gui
{
    /// <summary> 
    /// Represents a row model of the printer profiles table.
    /// </summary>
    public class PrinterProfileTableObject
    {
        private PrinterProfile _PrinterProfile;
        private string _PrinterProfileName;
        private string _PrinterName;
        private string _PrinterPaperBin;
        private string _Margins;
        private string _FormularMargins;
        /// <summary>
        /// Both margin formats print the top value, a slash, then the left value.
        /// </summary>
        private string _MarginFormat = "{0}/{1}";  
        private string _FormularMarginsFormat = "{0}/{1}";

        /// <summary>
        /// Creates a new PrinterProfileTableObject by using a printer profile.
        /// </summary>
        /// <param name="printerProfile"></param>
        public PrinterProfileTableObject(PrinterProfile printerProfile)
        {
            SetPrinterProfile(printerProfile);
        }

        /// <summary>
        /// Can be called again to point the row at another profile; every display string is
        /// recomputed each time.
        /// </summary>
        public void SetPrinterProfile(PrinterProfile printerProfile)
        {
            _PrinterProfile = printerProfile;

            if (_PrinterProfile == null)
            {
                ClearFields();
                return;
            }

            _PrinterProfileName = _PrinterProfile.PrinterProfileName;
            _PrinterName = _PrinterProfile.PrinterName;
            _PrinterPaperBin = _PrinterProfile.PaperBin;
            // Top and left margins are each divided by 100 before formatting.
            _Margins = string.Format(_MarginFormat, _PrinterProfile.TopMargin/100, _PrinterProfile.LeftMargin/100);
            // Dividing by the float 100f keeps fractions, so a top of 250 and a left of 50 give
            // 2.5/0.5, using the decimal separator of the current culture.
            _FormularMargins = string.Format(_FormularMarginsFormat, _PrinterProfile.TopFormularMargin/100f,
                _PrinterProfile.LeftFormularMargin/100f);
        }

        public PrinterProfile GetPrinterProfile()
        {
            return _PrinterProfile;
        }

        private void ClearFields()
        {
            _PrinterProfileName = string.Empty;
            _PrinterName = string.Empty;
            _PrinterPaperBin = string.Empty;
            _Margins = string.Empty;
            _FormularMargins = string.Empty;
        }

        #region Properteries

        public string PrinterProfileName
        {
            get { return _PrinterProfileName; }
        }

        public string PrinterName
        {
            get { return _PrinterName; }
        }

        public string PrinterPaperBin
        {
            get { return _PrinterPaperBin; }
        }

        public string Margins
        {
            get { return _Margins; }
        }

        public string FormularMargins
        {
            get { return _FormularMargins; }
        }

        /// <summary>
        /// Read straight from the profile, so unlike the other properties it needs a non-null
        /// profile.
        /// </summary>
        public bool Deactivated
        {
            get { return _PrinterProfile.Deactivated; }
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Two rows are equal when their profiles are equal; two rows without a profile are equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            PrinterProfileTableObject profileObject = obj as PrinterProfileTableObject;

            if (profileObject == null)
            {
                return false;
            }

            return object.Equals(_PrinterProfile, profileObject.GetPrinterProfile());
        }


        /// <summary>
        /// Rows without a profile hash to 0, and rows with equal profiles get the profile's hash,
        /// which keeps this consistent with Equals.
        /// </summary>
        public override int GetHashCode()
        {
            if (_PrinterProfile == null)
            {
                return 0;
            }

            return _PrinterProfile.GetHashCode();
        }
        #endregion

    }
}
