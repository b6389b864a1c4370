/*
 * Fills "/Mandator/CommercialUnitNumber" from the cost center's BSNR, or from the second entry of
 * the selected care provider number. It keeps the field current by listening for cost center
 * selection changes. OnBind stores what the handler needs and decides from patient and schein
 * whether the value is withheld; OnRelease removes the handler.
 */
using System;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Security;
using Dorrezo.Fxr.Common.Extensions;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.CostCenter
{
	using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;

	public class CostCenterBsnrBinding : BindingBase
	{
		public const string BindingKey = "/Mandator/CommercialUnitNumber";

		private IUserManagementService _UserMgntService;

		/// <summary>
		/// Only the last instance passed to OnBind is kept, and it alone is refreshed by the
		/// selection handler.
		/// </summary>
		private IBindable _instance;

		private string _formUniqueName;

		private IScheinManagementService _SmService;

		private Schein _Schein;

		/// <summary>
		/// True for a private patient whose schein is not a BG schein, and then the handler stays
		/// silent. A null patient leaves it false.
		/// </summary>
		private bool _withholdBsnr;

		public CostCenterBsnrBinding()
			: base("/Mandator/CommercialUnitNumber")
		{
		}

		protected override void OnBind(IBindable instance, BindingContext context)
		{
			_instance = instance;
			_UserMgntService = context.Get<IUserManagementService>();
			CostCenterBase costCenterBase = context.Get<CostCenterBase>();
			Patient patient = context.Get<Patient>();
			_SmService = context.Get<IScheinManagementService>();
			_Schein = context.Get<Schein>();
			if (_Schein == null && _SmService != null)
			{
				_Schein = _SmService.CurrentSchein;
			}
			bool isBgSchein = _Schein is BGSchein;
			_formUniqueName = context.Key.UniqueName;
			_withholdBsnr = patient != null && patient.IsPrivatePatient && !isBgSchein;
			// The handler is registered even when nothing is applied now, so a later cost center
			// change still fills the field; for a private patient without a BG schein it does not.
			RegisterEventHandler();
			if (patient != null && (!patient.IsPrivatePatient || isBgSchein) && costCenterBase != null)
			{
				instance.Apply(GetBindingResult(_UserMgntService, costCenterBase, _formUniqueName));
			}
		}

		protected override void OnRelease(IBindable bindable)
		{
			base.OnRelease(bindable);
			if (_UserMgntService != null)
			{
				_UserMgntService.CostCenterSelectionChanged -= OnCostCenterSelectionChanged;
			}
		}

		private void OnCostCenterSelectionChanged(object sender, EventArgs e)
		{
			if (_UserMgntService != null && !_withholdBsnr)
			{
				// Any exception while fetching the selected cost center or applying the value is
				// swallowed, so the field keeps what it had.
				try
				{
					CostCenterBase costCenter = _UserMgntService.GetSelectedCostCenter();
					_instance.Apply(GetBindingResult(_UserMgntService, costCenter, _formUniqueName));
				}
				catch
				{
				}
			}
		}

		private void RegisterEventHandler()
		{
			if (_UserMgntService != null)
			{
				_UserMgntService.CostCenterSelectionChanged += OnCostCenterSelectionChanged;
			}
		}

		private static string GetBindingResult(IUserManagementService userMgntService, CostCenterBase costCenter, string formUniqueName)
		{
			string text = string.Empty;
			if (!string.IsNullOrEmpty(costCenter.BSNR))
			{
				text = costCenter.BSNR;
			}
			if (userMgntService != null)
			{
				string[] value = userMgntService.SelectedCareProviderNumber.Value;
				// With more than one entry, the second one wins over the BSNR, except on the two
				// named forms. Example: entries ["a", "b"] and BSNR "x" give "b", but on
				// "DORREZO_DE_AU" they give "x".
				if (value.Length > 1 && formUniqueName != "DORREZO_DE_AU" && formUniqueName != "CO_DE_Wiedereingliederungsplan")
				{
					text = value[1];
				}
			}
			return text;
		}
	}
}
