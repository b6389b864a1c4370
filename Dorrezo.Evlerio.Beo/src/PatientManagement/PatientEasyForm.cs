/*
 * Represents a filled-in form of a given PatientEasyFormType for a patient, with its form data as
 * text, a form date and a print date. The type is turned into display text through
 * ContainerTools.GetDisplayText, and that text feeds both ToString and ToPatientRecordString. The
 * record entry type is derived from the form type, IdDetail is mapped onto the inherited Id, and
 * the entry reports itself as neither modified nor editable.
 */
using System;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.Phr;

namespace Dorrezo.Evlerio.Beo.PatientManagement
{
    public class PatientEasyForm : BasePatientSubData
    {
        #region Private fields

        private PatientEasyFormType _PatientEasyFormType;
        private string _Data;
        private DateTime _Date;
        /// <summary>
        /// DateTime.MinValue marks a form that has not been printed yet, and ToPatientRecordString
        /// then leaves out the print date.
        /// </summary>
        private DateTime _Printed;

        #endregion

        #region Properties
        public PatientEasyFormType PatientEasyFormType
        {
            get { return _PatientEasyFormType; }
            set { _PatientEasyFormType = value; }
        }

        public string PatientEasyFormTypeText
        {
            get { return ContainerTools.GetDisplayText(_PatientEasyFormType, null); }
        }

        public string Data
        {
            get { return _Data; }
            set { _Data = value; }
        }

        public DateTime Date
        {
            get { return _Date; }
            set { _Date = value; }
        }

        public DateTime Printed
        {
            get { return _Printed; }
            set { _Printed = value; }
        }

        #endregion

        #region Overrides
        public override string ToString()
        {
            return Short + " - " + Description + Environment.NewLine + PatientEasyFormTypeText;
        }

        #endregion

        #region AbstractPatientRecordEntryDetail Member

        /// <summary>
        /// IdDetail reads and writes the inherited Id, so both names address the same key.
        /// </summary>
        public override long IdDetail
        {
            get
            {
                return Id;
            }
            set
            {
                Id = value;
            }
        }

        /// <summary>
        /// Derived from the form type: PatientCluster forms report SystemEntryType.PatientCluster,
        /// and every other type reports EasyForm. The setter discards assignments.
        /// </summary>
        public override SystemEntryType SystemEntryType
        {
            get
            {
                switch (_PatientEasyFormType)
                {
                    case PatientEasyFormType.PatientCluster:
                        return SystemEntryType.PatientCluster;
                    default:
                        return SystemEntryType.EasyForm;
                }
            }
            set
            {
            }
        }

        public override string ToPatientRecordString()
        {
            string mainText = PatientEasyFormTypeText;

            // The form date is preferred, and the creation date is shown only when Date is unset.
            // A dated form that was printed therefore reads "<type> vom dd.MM.yyyy, gedruckt am
            // dd.MM.yyyy" with no capture date.
            if (Date > DateTime.MinValue)
                mainText += " vom " + Date.ToString("dd.MM.yyyy");
            else if (Created > DateTime.MinValue)
                mainText += ", erfasst am " + Created.ToString("dd.MM.yyyy");

            if (Changed.HasValue && Changed.Value > DateTime.MinValue)
                mainText += ", geändert am " + Changed.Value.ToString("dd.MM.yyyy");

            if (Printed > DateTime.MinValue)
                mainText += ", gedruckt am " + Printed.ToString("dd.MM.yyyy");

            return mainText;
        }

        public override string ToPatientRecordStringShort()
        {
            return ToPatientRecordString();
        }

        public override void ShowAndEdit()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override AbstractPatientRecordEntryDetail ParseText(string text)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override bool IsModified
        {
            get
            {
                return false;
            }
        }

        public override bool Editable
        {
            get
            {
                return false;
            }
        }


        #endregion
    }
}
