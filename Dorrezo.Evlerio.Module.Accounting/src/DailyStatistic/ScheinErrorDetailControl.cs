/*
 * Fills the designer-built labels with the schein error details of one DailyStatisticResult: the
 * error text, the insurance name and membership ID, two dates and the insurant status. Both dates
 * use the short date pattern "d" of the current UI culture, and a missing date shows as empty
 * text. Passing null clears the value labels through ClearView.
 */
namespace Dorrezo.Evlerio.Module.Accounting.DailyStatistic
{
    using System.ComponentModel;
    using System.Globalization;
    using System.Windows.Forms;
    using Dorrezo.Evlerio.Beo.Accounting.DailyStatistics;   

    [ToolboxItem(false)]
    public partial class ScheinErrorDetailControl : UserControl
    {
        public ScheinErrorDetailControl()
        {
            InitializeComponent();
        }
        /// <summary>
        /// A non-null result must carry KvkOfSchein and Patient, since both are read without
        /// checks; only Patient.KVK may be null.
        /// </summary>
        public void SetScheinErrorValues(DailyStatisticResult result)
        {
            if (result != null)
            {
                _lbErrors.Text = result.GetScheinErrorString();
                _lbInsurance.Text = result.KvkOfSchein.KVName;
                _lbInsuranceNumber.Text = result.KvkOfSchein.MembershipID;
                _lbInsuranceValid.Text = result.KvkOfSchein.ApprovalDate.HasValue
                                        ? result.KvkOfSchein.ApprovalDate.Value.ToString("d", CultureInfo.CurrentUICulture)
                                        : string.Empty;
                // The null check comes first, so ValidUntil is never read from a missing card;
                // either case yields empty text.
                _lbKvkValid.Text = result.Patient.KVK == null || !result.Patient.KVK.ValidUntil.HasValue
                                        ? string.Empty
                                        : result.Patient.KVK.ValidUntil.Value.ToString("d", CultureInfo.CurrentUICulture);
                // Insurant types without a case here clear the status label, so it never keeps
                // whatever text it had before this call.
                switch (result.Patient.GetInsurantType())
                {
                    case Beo.PatientManagement.InsurantTypes.Family:
                        _lbStatus.Text = SR.InsurantTypeFamily;
                        break;
                    case Beo.PatientManagement.InsurantTypes.Primary:
                        _lbStatus.Text = SR.InsurantTypePrimary;
                        break;
                    case Beo.PatientManagement.InsurantTypes.Private:
                        _lbStatus.Text = SR.InsurantTypePrivate;
                        break;
                    case Beo.PatientManagement.InsurantTypes.Retiree:
                        _lbStatus.Text = SR.InsurantTypeRetiree;
                        break;
                    default:
                        _lbStatus.Text = string.Empty;
                        break;
                }                
            }
            else
                ClearView();
        }

        /// <summary>
        /// Clears only the six value labels that SetScheinErrorValues fills; _lbError,
        /// _lbPatientData and the caption labels keep their resource text.
        /// </summary>
        private void ClearView()
        {
            _lbErrors.Text = string.Empty;
            _lbStatus.Text = string.Empty;
            _lbInsurance.Text = string.Empty;
            _lbInsuranceNumber.Text = string.Empty;
            _lbInsuranceValid.Text = string.Empty;
            _lbKvkValid.Text = string.Empty;            
        }
    }
}
