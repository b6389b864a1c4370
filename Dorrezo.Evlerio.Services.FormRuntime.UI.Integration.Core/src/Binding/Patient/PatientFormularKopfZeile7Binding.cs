/*
 * Fills a form's header line with two fixed-width numbers. The first is the BSNR, taken from the
 * cost center or from the selected care provider number; the second is the LANR, taken from
 * CareProviderLanrBinding. On bind the value is applied only for a non-private patient or a
 * BGSchein case. It is applied again whenever the user's cost center selection changes, unless the
 * header was withheld at bind time. The schein comes from the context, or otherwise from the
 * schein management service's current schein.
 */
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.CareProvider;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Fxr.Foundation;
using System;
using System.Text;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient
{
    public class PatientFormularKopfZeile7Binding : BindingBase
    {
        public const string BindingKey = "/Patient/FormularKopfZeile7";

        public PatientFormularKopfZeile7Binding()
            : base(BindingKey)
        {
        }

        private IUserManagementService _UserMgntService;
        private IBindable _instance;
        private Dorrezo.Evlerio.Security.CareProvider _careProvider;
        private string _formUniqueName;
        /// <summary>
        /// Fixed at bind time: true for a private patient without a BGSchein, and later cost center
        /// changes then apply nothing.
        /// </summary>
        private bool _withholdHeader;

        protected override void OnBind(IBindable instance, BindingContext context)
        {
            _instance = instance;

            CostCenterBase costCenter = context.Get<CostCenterBase>();
            Beo.PatientManagement.Patient patient = context.Get<Beo.PatientManagement.Patient>();
            _careProvider = context.Get<Dorrezo.Evlerio.Security.CareProvider>();
            Schein schein = context.Get<Schein>();
            IScheinManagementService scheinManagementService = context.Get<IScheinManagementService>();
            _UserMgntService = context.Get<IUserManagementService>();
            if (schein == null && scheinManagementService != null)
            {
                schein = scheinManagementService.CurrentSchein;
            }

            bool isCaseletsBgSchein = schein is BGSchein;

            _formUniqueName = context.Key.UniqueName;
            _withholdHeader = patient != null && patient.IsPrivatePatient && !isCaseletsBgSchein;

            if (_UserMgntService != null)
            {
                _UserMgntService.CostCenterSelectionChanged += OnCostCenterSelectionChanged;
            }

            // Requires a known patient and cost center. A missing cost center means no header on
            // bind, though a later selection change can still fill it.
            if (patient != null && (!patient.IsPrivatePatient || isCaseletsBgSchein) && costCenter != null)
                instance.Apply(GetBindingResult(_UserMgntService, costCenter, _formUniqueName));

        }

        protected override void OnRelease(IBindable bindable)
        {
            base.OnRelease(bindable);

            if (_UserMgntService != null)
            {
                _UserMgntService.CostCenterSelectionChanged -= OnCostCenterSelectionChanged;
            }
        }

        /// <summary>
        /// Any exception while reading the cost center or applying the value is swallowed, so the
        /// event never fails for its sender.
        /// </summary>
        private void OnCostCenterSelectionChanged(object sender, EventArgs e)
        {
            if (_UserMgntService != null && !_withholdHeader)
            { 
                try
                {
                    var costCenter = _UserMgntService.GetSelectedCostCenter();                    
                    _instance.Apply(GetBindingResult(_UserMgntService, costCenter, _formUniqueName));
                }
                catch { }
            }
        }

        /// <summary>
        /// Each number is forced to exactly 9 characters, either cut or right-padded with spaces,
        /// and the two are joined by one space, giving 19 characters. For example, BSNR "12345" and
        /// LANR "123456789012" become "12345    " + " " + "123456789".
        /// </summary>
        private string GetBindingResult(IUserManagementService userMgntService, CostCenterBase costCenter, string formUniqueName)
        {
            string bsnr = GetBSNR(userMgntService, costCenter, formUniqueName);
            if (string.IsNullOrEmpty(bsnr))
                bsnr = new string(' ', 9);
            if (bsnr.Length > 9)
                bsnr = bsnr.Substring(0, 9);
            if (bsnr.Length < 9)
                bsnr = bsnr.PadRight(9, ' ');

            string lanr = GetLANR(userMgntService);
            if (string.IsNullOrEmpty(lanr))
                lanr = new string(' ', 9);
            if (lanr.Length > 9)
                lanr = lanr.Substring(0, 9);
            if (lanr.Length < 9)
                lanr = lanr.PadRight(9, ' ');

            StringBuilder sb = new StringBuilder();
            sb.Append(bsnr);
            sb.Append(" ");
            sb.Append(lanr);

            return sb.ToString();
        }

        private string GetLANR(IUserManagementService userMgntService)
        {
            return CareProviderLanrBinding.GetBindingResult(userMgntService, _careProvider);
        }

        /// <summary>
        /// The cost center's BSNR is the default. When the selected care provider number array has
        /// more than one entry, its second entry replaces it, except on the forms named
        /// DORREZO_DE_AU and CO_DE_Wiedereingliederungsplan. The result is null when the cost
        /// center has no BSNR and no replacement applies.
        /// </summary>
        private string GetBSNR(IUserManagementService userMgntService, CostCenterBase costCenter, string formUniqueName)
        {
            string bsnr = null;

            if (!String.IsNullOrEmpty(costCenter.BSNR))
                bsnr = costCenter.BSNR;
            
            string[] careProviderPropertyBSNR = userMgntService.SelectedCareProviderNumber.Value;

            if (careProviderPropertyBSNR.Length > 1 && formUniqueName != "DORREZO_DE_AU" && formUniqueName != "CO_DE_Wiedereingliederungsplan")
                bsnr = careProviderPropertyBSNR[1];

            return bsnr;
        }
    }
}
