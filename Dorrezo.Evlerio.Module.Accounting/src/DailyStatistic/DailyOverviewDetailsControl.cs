/*
 * Shows one daily statistic result in a user control. Labels hold the patient's name, birth date,
 * gender, insurer, insurant type, membership number, card validity, approval state and last card
 * read. A two-column list shows the result's diagnoses and billing codes side by side.
 * SetDailyOverviewDetails fills all of these from the result, or clears the labels when it gets
 * null. Two helpers turn enum values into display texts from SR.
 */
namespace Dorrezo.Evlerio.Module.Accounting.DailyStatistic
{
    #region using
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Text;
    using Dorrezo.Evlerio.Beo.Accounting.DailyStatistics;
    using Dorrezo.Evlerio.Beo.Diagnoses;
    using Dorrezo.Evlerio.Beo.Phr;
    using Dorrezo.Evlerio.Beo.Leistungsvergabe;
    #endregion

    /// <summary>
    /// Overview details of patient insurance and inserted diagnoses and billing codes.
    /// </summary>
    [ToolboxItem(false)]
    public partial class DailyOverviewDetailsControl : System.Windows.Forms.UserControl
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the DailyOverviewDetailsControl class.
        /// </summary>
        public DailyOverviewDetailsControl()
        {
            InitializeComponent();
        }        
        #endregion

        #region Methods
        
        /// <summary>
        /// Fills the control from the result. Patient and KvkOfSchein must not be null when the
        /// result is not null.
        /// </summary>
        public void SetDailyOverviewDetails(DailyStatisticResult result)
        {
            // The list is cleared before either branch, which covers the null path as well, since
            // ClearView resets only the labels.
            this.lv_DiaLei.Items.Clear();
            if (result != null)
            {              
                this.l_NameValue.Text = result.Patient.Name + ", " + result.Patient.FirstName; 
                // Characters 0–1, 2–3 and 4–7 are joined with dots, so "12345678" becomes
                // "12.34.5678". A value shorter than eight characters makes Substring throw.
                this.l_BirthDateValue.Text = new StringBuilder(result.Patient.BirthDate.Substring(0, 2))
                    .Append(".")
                    .Append(result.Patient.BirthDate.Substring(2, 2))
                    .Append(".")
                    .Append(result.Patient.BirthDate.Substring(4, 4))
                    .ToString();
                this.l_GenderValue.Text = GetGenderText(result.Patient);
                this.l_HealthInsuranceValue.Text = result.KvkOfSchein.KVName;
                this.l_StateValue.Text = GetInsurantType(result.Patient);
                this.l_InsuranceNumberValue.Text = result.KvkOfSchein.MembershipID;
                // Shows month and two-digit year in invariant culture, or an empty string when
                // there is no end date.
                this.l_CardValidationValue.Text = (result.KvkOfSchein.ValidUntil.HasValue)?result.KvkOfSchein.ValidUntil.Value.ToString("MM/yy", System.Globalization.DateTimeFormatInfo.InvariantInfo):String.Empty;
                // The approval label turns green when an approval date exists and red when it is
                // missing.
                if (result.KvkOfSchein.ApprovalDate.HasValue)
                {
                    this.l_IsApproved.Text = SR.ApprovalDateAvailable;
                    this.l_IsApproved.ForeColor = System.Drawing.Color.Green;
                }
                else
                {
                    this.l_IsApproved.Text = SR.MissingApprovalDate;
                    l_IsApproved.ForeColor = System.Drawing.Color.Red;
                }
                if (result.KvkOfSchein.LastRead.HasValue)
                {
                    // Keeps only the first ten characters of the current-culture date-and-time
                    // text. In a dd.MM.yyyy culture, that is exactly the date part.
                    this.l_KvkLastRead.Text = SR.KvkLastRead + result.KvkOfSchein.LastRead.Value.ToString(System.Globalization.CultureInfo.CurrentCulture).Substring(0, 10);
                }
                else
                {
                    this.l_KvkLastRead.Text = String.Empty;
                }

                // Entries are sorted by their type tag. A tagged entry that is not of the matching
                // class is skipped silently. Both diagnosis kinds go into one list in the order of
                // Details.
                List<AbstractPatientRecordEntryDetail> phrList =
                    new List<AbstractPatientRecordEntryDetail>(result.Details);
                List<string> diagnosisList = new List<string>();
                List<string> billingCodeList = new List<string>();
                foreach (AbstractPatientRecordEntryDetail phr in phrList)
                {
                    if(phr.SystemEntryType == SystemEntryType.diagnosisScheine)
                    {
                        ScheinDiagnosis diag = phr as ScheinDiagnosis;
                        if (diag != null)
                        {
                            diagnosisList.Add(diag.ToPatientRecordString());
                        }
                    }
                    if (phr.SystemEntryType == SystemEntryType.diagnosePermanent)
                    {
                        PermanentScheinDiagnosis diag = phr as PermanentScheinDiagnosis;
                        if (diag != null)
                        {
                            diagnosisList.Add(diag.ToPatientRecordString()); 
                        }

                    }
                    if (phr.SystemEntryType == SystemEntryType.Leistung)
                    {
                        LeistungRecordEntryDetail leist = phr as LeistungRecordEntryDetail;
                        if (leist != null)
                        {
                            billingCodeList.Add(leist.ToPatientRecordString());
                        }
                    }
                }

                // BeginUpdate and EndUpdate stop the list from redrawing on each row. The finally
                // block makes sure drawing resumes even if adding a row throws.
                this.lv_DiaLei.BeginUpdate();
                try
                {
                    // Row i pairs the i-th diagnosis with the i-th billing code. With 3 diagnoses
                    // and 5 codes, rows 0 to 2 show both, and rows 3 and 4 show only codes 3 and 4
                    // with an empty diagnosis cell.
                    for (int i = 0; i < diagnosisList.Count; i++)
                    {
                        System.Windows.Forms.ListViewItem lvi = this.lv_DiaLei.Items.Add(diagnosisList[i]);
                        if (billingCodeList.Count > i)
                        {
                            lvi.SubItems.Add(billingCodeList[i]);
                        }
                        else
                        {
                            lvi.SubItems.Add(String.Empty );
                        }
                    }
                    if (billingCodeList.Count > diagnosisList.Count)
                    {
                        for (int i = diagnosisList.Count; i < billingCodeList.Count; i++)
                        {
                            System.Windows.Forms.ListViewItem lvi = this.lv_DiaLei.Items.Add(String.Empty);
                            lvi.SubItems.Add(billingCodeList[i]);
                        }
                    }
                }
                finally
                {
                    this.lv_DiaLei.EndUpdate();
                }
            }
            else
                ClearView();
        }

        /// <summary>
        /// Empties only the patient and card labels; the diagnosis and billing list is cleared by
        /// the caller.
        /// </summary>
        private void ClearView()
        {
            this.l_NameValue.Text = String.Empty;
            this.l_BirthDateValue.Text = String.Empty;
            this.l_GenderValue.Text = String.Empty;
            this.l_HealthInsuranceValue.Text = String.Empty;
            this.l_StateValue.Text = String.Empty;
            this.l_InsuranceNumberValue.Text = String.Empty;
            this.l_CardValidationValue.Text = String.Empty;
            this.l_IsApproved.Text = String.Empty;
            this.l_KvkLastRead.Text = String.Empty;
        }

        /// <summary>
        /// Any gender value outside the four named cases shows SR.GenderEmpty.
        /// </summary>
        private string GetGenderText(Beo.PatientManagement.Patient patient)
        {
            switch(patient.Gender)
            {
                case Beo.PatientManagement.GenderDef.Male: 
                    return SR.GenderMale;
                case Beo.PatientManagement.GenderDef.Female:
                    return SR.GenderFemale;
                case Beo.PatientManagement.GenderDef.Undefined: 
                    return SR.GenderUndefined;
                case Beo.PatientManagement.GenderDef.Diverse:
                    return SR.GenderDivers;
                default: return SR.GenderEmpty;
            }
        }

        /// <summary>
        /// Insurant types other than the four listed are shown as an empty string.
        /// </summary>
        private string GetInsurantType(Beo.PatientManagement.Patient patient)
        {
            switch (patient.GetInsurantType())
            {
                case Beo.PatientManagement.InsurantTypes.Family: 
                    return SR.InsurantTypeFamilyShort;
                case Beo.PatientManagement.InsurantTypes.Primary: 
                    return SR.InsurantTypePrimaryShort;
                case Beo.PatientManagement.InsurantTypes.Private: 
                    return SR.InsurantTypePrivate;
                case Beo.PatientManagement.InsurantTypes.Retiree: 
                    return SR.InsurantTypeRetireeShort;
                default: return string.Empty;
            }
        }
        #endregion
    }
}
