/*
 * Attaches plugins to the form identified by the single key in _FormResolutionKeys and keeps some
 * per-object state between their calls. When a form loads, a new one gets its running number,
 * which is the stored counter plus one, shown in its labels; an existing one gets each article
 * selector enabled or disabled from its row's result and reason fields. Radio button and text box
 * changes redo that enable or disable decision for one row. Saving writes the running number back,
 * and closing undoes the sub-view and medication-service subscriptions made at load. _LfdNr and
 * _Patient are set during load and read later, so the save and package handlers depend on load
 * having run first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.Services.Medication;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Common;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Core.SubView;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Fxr;
using Dorrezo.Fxr.Elements;
using Dorrezo.Fxr.Extensibility;
using Dorrezo.Fxr.Foundation;
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
using StructureMap;




namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Plugins
{
    using Medication = Dorrezo.Fxr.Elements.Medication;

    public class AMTHOPluginSet : FormPluginSet
    {
        /// <summary>
        /// Instance ids of sub-views that already went through SubViewLoaded; this stops a second
        /// search window from being added, and OnClosed removes the id.
        /// </summary>
        private readonly  IList<string> _FormInstanceIds = new List<string>();
		/// <summary>
		/// Each of these 30 ids gets its own state-change plugin, and the medication helpers walk
		/// them in this order.
		/// </summary>
		private readonly string[] _MedicationSelectorIdentifier = { "pzn01", "pzn02", "pzn03", "pzn04", "pzn05", "pzn06", "pzn07", "pzn08", "pzn09", "pzn10", "pzn11", "pzn12", "pzn13", "pzn14", "pzn15", "pzn16", "pzn17", "pzn18", "pzn19", "pzn20", "pzn21", "pzn22", "pzn23", "pzn24", "pzn25", "pzn26", "pzn27", "pzn28", "pzn29", "pzn30" };
		/// <summary>
		/// Labels that show the running number on a new form; any that are not found are skipped.
		/// </summary>
		private readonly string[] LfdNrsIdentifier = { "lbllfdnr", "lbllfdnrB", "lbllfdnrC" };
		/// <summary>
		/// Every registration loops over these keys, so adding a key attaches all these plugins to
		/// that form as well, and IsReadOnlyRecipeForm matches against them.
		/// </summary>
		private readonly FormResolutionKey[] _FormResolutionKeys = { FormularDefinitions.AOKBYAMTHO };

        //Felder der Ergebnisspalte
        private readonly List<string> _ResultFields = new List<string>() { "ab01", "ab03", "ab05", "ab07", "ab09", "ab11", "ab13", "ab15", "ab17", "ab19", "ab21", "ab23", "ab25", "ab27", "ab29" };
        /// <summary>
        /// The four lists are parallel, and index i in each names the same row. For example, index
        /// 0 is ab01 or ab02, txtgrund01 and pzn02. They must keep the same length and order, or
        /// the handlers will read the wrong row.
        /// </summary>
        private readonly List<string> _ResultFieldsDis = new List<string>() { "ab02", "ab04", "ab06", "ab08", "ab10", "ab12", "ab14", "ab16", "ab18", "ab20", "ab22", "ab24", "ab26", "ab28", "ab30" };
        //Felder der Begründung
		private readonly List<string> _ReasonFields = new List<string>() { "txtgrund01", "txtgrund02", "txtgrund03", "txtgrund04", "txtgrund05", "txtgrund06", "txtgrund07", "txtgrund08", "txtgrund09", "txtgrund010", "txtgrund11", "txtgrund12", "txtgrund13", "txtgrund14", "txtgrund15" };
		//Felder der Artikel
        private readonly List<string> _PznFields = new List<string>() { "pzn02", "pzn04", "pzn06", "pzn08", "pzn10", "pzn12", "pzn14", "pzn16", "pzn18", "pzn20", "pzn22", "pzn24", "pzn26", "pzn28", "pzn30" };

		/// <summary>
		/// Filled lazily through MedService; use that property rather than this field.
		/// </summary>
		private IMedicationService _MedService;
		/// <summary>
		/// Assigned at the end of OnFormularLoaded and compared against in the package-prescription
		/// handler.
		/// </summary>
		private Patient _Patient;
		/// <summary>
		/// Reentrancy flag for OnMedicationSelectorChange.
		/// </summary>
		private bool _Suspend;
		/// <summary>
		/// Running number computed at the load of a new form; OnSaved compares it with the stored
		/// counter.
		/// </summary>
		private int _LfdNr;


		/// <summary>
		/// Only caches plugin installers per form key, and no form is touched here.
		/// </summary>
		protected override void OnInitialize( IFormFactoryService formService )
		{
			RegisterLoadPlugin(formService);
			RegisterClosePlugin(formService);
			RegisterMedicationSelectorStateChangePlugin(formService);
            RegisterOnSavedPlugin(formService);
			RegisterOnRadioButtonStateChangePlugin(formService);
			RegisterOnTextBoxStateChangePlugin(formService);
		}

        /// <summary>
        /// Fetches the service on first access and keeps it; a null result is requested again on
        /// the next access.
        /// </summary>
        private IMedicationService MedService
		{
			get
			{
				if (_MedService == null)
				{
					_MedService = ServiceManager.GetService<IMedicationService>();
				}
				return _MedService;
			}
		}

		private void RegisterLoadPlugin(IFormFactoryService formService)
		{
			// One installer is built and cached for every key.
			var pluginContextInstaller = Dorrezo.Fxr.Extensibility.Dsl.At.FormLoadedPluginPoint()
				.Plugin(OnFormularLoaded);

			foreach (var formResolutionKey in _FormResolutionKeys)
			{
				formService.CachePlugin(formResolutionKey, pluginContextInstaller);
			}
		}

		private void RegisterMedicationSelectorStateChangePlugin(IFormFactoryService formService)
		{
			// Each selector id gets its own installer, so a change on any of the 30 selectors
			// reaches OnMedicationSelectorChange.
			foreach (var selectorField in _MedicationSelectorIdentifier)
			{
				var pluginContextInstaller = Dorrezo.Fxr.Extensibility.Dsl.At.StateChangedPluginPoint()
					.OnMedicationSelector(selectorField)
					.Plugin(OnMedicationSelectorChange);

				foreach (var formResolutionKey in _FormResolutionKeys)
				{
					formService.CachePlugin(formResolutionKey, pluginContextInstaller);
				}
			}
		}

		private void RegisterClosePlugin(IFormFactoryService formService)
		{
			var pluginContextInstaller = Dorrezo.Fxr.Extensibility.Dsl.At.FormDisposingPluginPoint()
				.Plugin(OnClosed);

			foreach (var formResolutionKey in _FormResolutionKeys)
			{
				formService.CachePlugin(formResolutionKey, pluginContextInstaller);
			}
		}

         private void RegisterOnSavedPlugin(IFormFactoryService formService)
        {
            var pluginContextInstaller = Dorrezo.Fxr.Extensibility.Dsl.At.FormSavedPluginPoint().Plugin( OnSaved );
			foreach (var formResolutionKey in _FormResolutionKeys)
			{
				formService.CachePlugin(formResolutionKey, pluginContextInstaller);
			}
        }

		private void RegisterOnRadioButtonStateChangePlugin(IFormFactoryService formService)
		{
			// Both result columns route to the same handler, which works out the row index from
			// whichever list holds the id.
			foreach (string rb in _ResultFields)
			{
				var pluginContextInstaller = Dorrezo.Fxr.Extensibility.Dsl.At.StateChangedPluginPoint()
					.OnRadioButton(rb)
					.Plugin(OnRadioButtonStateChange);

				foreach (var formResolutionKey in _FormResolutionKeys)
				{
					formService.CachePlugin(formResolutionKey, pluginContextInstaller);
				}
			}
			foreach (string rb in _ResultFieldsDis)
			{
				var pluginContextInstaller = Dorrezo.Fxr.Extensibility.Dsl.At.StateChangedPluginPoint()
					.OnRadioButton(rb)
					.Plugin(OnRadioButtonStateChange);

				foreach (var formResolutionKey in _FormResolutionKeys)
				{
					formService.CachePlugin(formResolutionKey, pluginContextInstaller);
				}
			}
		}

		private void RegisterOnTextBoxStateChangePlugin(IFormFactoryService formService)
		{
			// A change to any reason text box re-evaluates the article selector of its row.
			foreach (string tb in _ReasonFields)
			{
				var pluginContextInstaller = Dorrezo.Fxr.Extensibility.Dsl.At.StateChangedPluginPoint()
					.OnTextBox(tb)
					.Plugin(OnTextBoxStateChange);

				foreach (var formResolutionKey in _FormResolutionKeys)
				{
					formService.CachePlugin(formResolutionKey, pluginContextInstaller);
				}
			}
		}
      
        private void OnClosed(FormEventArgs args)
        {
            // Removing the id lets the next load add the search window again, and the event
            // removal matches the subscription made in OnFormularLoaded.
            _FormInstanceIds.Remove(args.Form.InstanceId);
            DeregisterSubViewLoadedEventHandler();
            MedService.PackagePrescriptionRequested -= OnMedicationServicePackagePrescriptionRequested;
        }

		private void OnFormularLoaded(FormEventArgs args)
		{
			// Only new forms draw a number; existing forms keep the one already stored in them.
			if (args.IsNew)
			{
				var userManagementService = args.BindingContext.Get<IUserManagementService>();
				if (userManagementService != null)
				{
					var unitPropertyContainer = AppRuntime.PropertyService.GetPropertyContainer(
						userManagementService.GetSelectedCostCenter().ID,
						UncPathHelper.BuildDbsUncPath("/AMTHO/"),
						false);

					if (unitPropertyContainer != null)
					{
						// For example, a stored LfdNr of 41 gives 42 in the labels, and nothing is
						// persisted until OnSaved. If no container is found, _LfdNr keeps whatever
						// value it already had.
						_LfdNr = unitPropertyContainer.GetInt32(UncPathHelper.ExtractKey("LfdNr"), 0);
						_LfdNr++;
						foreach (var lblLfdNr in LfdNrsIdentifier)
						{
							var lbl = args.FindByIdAndCast<Label>(lblLfdNr);
							if (lbl != null)
							{
								lbl.Text = _LfdNr.ToString();
							}
						}
					}
				}
			}
			else
			{
				//Preio-Felder der Artikel deaktivieren wenn keine Verordnung vorliegt
				for (int i = 0; i < _ResultFields.Count; i++)
				{
					// A selector is enabled only when the result radio is checked and the reason
					// text is exactly "1"; a row with any control missing is left as it is.
					var rb = args.FindByIdAndCast<RadioButton>(_ResultFields[i]);
					var txt = args.FindByIdAndCast<TextBox>(_ReasonFields[i]);
					var pzn = args.FindByIdAndCast<MedicationSelector>(_PznFields[i]);
					if (rb != null && txt != null && pzn != null)
					{
						pzn.Enabled = rb.Checked && txt.Text == "1";
					}
				}
			}

			// Runs for new and existing forms alike, and OnClosed removes both subscriptions.
			RegisterSubViewLoadedEventHandler();
			MedService.PackagePrescriptionRequested += OnMedicationServicePackagePrescriptionRequested;

			_Patient = args.BindingContext.Get<Patient>();
		}

        private void OnMedicationServicePackagePrescriptionRequested(object sender, PackagePrescriptionRequestedEventArgs e)
        {
            // Ignores any event that is not a search-window request for the patient captured at
            // load.
            if (e == null || e.Packages == null || e.RequestType != PrescriptionRequestType.SearchWindow || e.PatientID != _Patient.PatientID)
            {
                return;
            }

            // Entferne alle null Pakete
            List<Package> packages = new List<Package>(e.Packages);
            // Walks backwards so that RemoveAt does not shift entries that have not been checked
            // yet.
            for (int i = packages.Count - 1; i >= 0; i--)
            {
                if (packages[i] == null)
                {
                    packages.RemoveAt(i);
                }
            }
            int count = packages.Count;
            if (count <= 0)
            {
                return;
            }

            PackageDataResult result;

            if (MedService != null)
            {
                // Builds a request for the current time holding every remaining package's Pcn; a
                // missing service, a null request or an unsuccessful or empty result ends the
                // handler.
                PackageDataRequest request = MedService.GetPackageDataRequestForActualPatient(DateTime.Now);
                if (request != null)
                {
                    for (int i = 0; i < count; i++)
                    {
                        request.AddPcn(packages[i].Pcn);
                    }
                    result = MedService.GetPackageDataFromRequest(request);
                    if (result == null || !result.Successful || !result.HasData)
                    {
                        return;
                    }
                }
                else
                {
                    return;
                }
            }
            else
            {
                return;
            }
            int _count = result.Count;

            for (int i = 0; i < _count; i++)
            {
                PackageData packageData = result.Data[i];
             }
         }

        private void OnMedicationSelectorChange(ValueUpdateArgs<Medication> args)
		{
			// Without this guard, a change raised while the medication is being applied would run
			// this handler again.
			if (IsPluginExecutionSuspended)
			{
				return;
			}

			SuspendPluginExecution();
			ApplyMedicationOnSelector(args);
			ResumePluginExecution();
		}

        private void OnSaved(FormEventArgs args)
        {
            // Persists the counter only when the saved form has an identity.
            if ( (ReferenceRecord)args.Identity != null )
            {
                var userManagementService = args.BindingContext.Get<IUserManagementService>();
                if (userManagementService != null)
                {
                    var unitPropertyContainer = AppRuntime.PropertyService.GetPropertyContainer(
                        userManagementService.GetSelectedCostCenter().ID,
                        UncPathHelper.BuildDbsUncPath("/AMTHO/"),
                        false);

                    if (unitPropertyContainer != null)
                    {
						// Writes the value held in _LfdNr only when it is above the stored counter.
						// That field is only assigned while loading a new form, so the stored
						// counter advances only through the number computed at that load.
						var storedLfdNr = unitPropertyContainer.GetInt32(UncPathHelper.ExtractKey("LfdNr"), 0);
						if (_LfdNr > storedLfdNr)
						{
							// For example, if the counter loaded as 42 and the stored value is
							// still 41, 42 is written and saved. If another form already saved 42,
							// nothing is written.
							unitPropertyContainer.SetInt32(UncPathHelper.ExtractKey("LfdNr"), _LfdNr);
							AppRuntime.PropertyService.SaveProperties(unitPropertyContainer);
						}
                    }
                }
            }
        }

		private void OnRadioButtonStateChange(ValueUpdateArgs<bool> args)
		{
			var isReason = false;

			// Looks in the first result column first, then the second. For example, ab04 gives
			// index 1, so the row's ab03, txtgrund02 and pzn04 are used.
			int i = _ResultFields.FindIndex(p => p.Equals(args.Source.Id));
			if (i < 0)
			{
				i = _ResultFieldsDis.FindIndex(p => p.Equals(args.Source.Id));
			}
			if (i >= 0)
			{
				// Reads the first-column radio of the row whatever column raised the change.
				var rb = args.FindByIdAndCast<RadioButton>(_ResultFields[i]);
				if (rb != null && rb.Checked)
				{
					var txt = args.FindByIdAndCast<TextBox>(_ReasonFields[i]);
					if (txt != null && !string.IsNullOrEmpty(txt.Text) && txt.Text == "1")
					{
						isReason = true;
					}
				}
			}

			// Enables the row's selector or disables and clears it, but only when that selector
			// exists.
			if (i >= 0 && args.FindByIdAndCast<MedicationSelector>(_PznFields[i]) != null)
			{
				if (isReason)
				{
					EnableElement(args, _PznFields[i]);
				}
				else
				{
					DisableAndClearElement(args, _PznFields[i]);
				}
			}
		}

        private void OnTextBoxStateChange(ValueUpdateArgs<string> args)
        {
			var isReason = false;
			string text = args.NewValue;
			var tb = args.Source as TextBox;
			// The index comes from the text box's own id, and a source that is not a TextBox makes
			// tb null.
			int i = _ReasonFields.FindIndex(p => p.Equals(tb.Id));
			// Tests the incoming value rather than the control's current text, and still needs the
			// row's first-column radio to be checked.
			if (text == "1" && i >= 0)
			{
				var rb = args.FindByIdAndCast<RadioButton>(_ResultFields[i]);
				if (rb != null && rb.Checked)
				{
					isReason = true;
				}
			}

			if (i >= 0 && args.FindByIdAndCast<MedicationSelector>(_PznFields[i]) != null)
			{
				if (isReason)
				{
					EnableElement(args, _PznFields[i]);
				}
				else
				{
					DisableAndClearElement(args, _PznFields[i]);
				}
			}
       }       

        private static void ApplyMedicationOnSelector( ValueUpdateArgs<Medication> args )
        {
            var medicationSelector = args.Source as MedicationSelector;
            if ( medicationSelector != null )
            {
                // Notifications are suspended around the assignment so that setting Medication
                // raises no further change from the selector.
                medicationSelector.SuspendNotifications();
                medicationSelector.Medication = args.NewValue;
                medicationSelector.ResumeNotifications();
            }
        }

        private bool AreMedicationsAvailable(IComponentQueryable queryable)
        {
			// Returns true at the first selector that holds a medication flagged IsMedicament.
			foreach (var selector in _MedicationSelectorIdentifier)
			{
				var medicationSelector = FindByIdAndCast<MedicationSelector>(queryable, selector);
				if (medicationSelector.HasMedication && medicationSelector.Medication.IsMedicament)
				{
					return true;
				}
			}
			return false;
        }

		private void ClearAllMedicationSelectors(IComponentQueryable queryable)
		{
			foreach (var selector in _MedicationSelectorIdentifier)
			{
				var medicationSelector = FindByIdAndCast<MedicationSelector>(queryable, selector);
				if (medicationSelector != null)
				{
					// Every selector that is found is reset to Medication.Empty; missing ones are
					// skipped.
					medicationSelector.Medication = Medication.Empty;
				}
			}
		}

		private void DeregisterSubViewLoadedEventHandler()
		{
			var subViewLayoutManager = ObjectFactory.GetInstance<ISubViewLayoutManager>();
			subViewLayoutManager.DeregisterSubViewLoadedEventHandler(SubViewLoaded);
		}

		private bool IsReadOnlyRecipeForm(IFormView formView)
		{
			// A form whose key is not in _FormResolutionKeys counts as read-only, so it gets no
			// search window.
			var formResolutionKey = new FormResolutionKey(formView.UniqueName, formView.ValidFrom);
			foreach (var extensionKey in _FormResolutionKeys)
			{
				if (extensionKey.Equals(formResolutionKey))
				{
					return formView.IsReadOnly;
				}
			}
			return true;
		}

		private void RegisterSubViewLoadedEventHandler()
		{
			var subViewLayoutManager = ObjectFactory.GetInstance<ISubViewLayoutManager>();
			subViewLayoutManager.RegisterSubViewLoadedEventHandler(SubViewLoaded);
		}

		private void SubViewLoaded( object sender, EventArgs args )
		{
			var formView = sender as IFormView;

			// Handles each instance id once: it records the id and adds a search window only when
			// the view is not read-only.
			if (formView != null && !_FormInstanceIds.Contains(formView.InstanceId))
			{
				_FormInstanceIds.Add(formView.InstanceId);

				if (!IsReadOnlyRecipeForm(formView))
				{
					MedService.AddNewSearchWindowToSubView(formView as SubView, formView.Key, true);
				}
			}
		}

		/// <summary>
		/// Set and cleared around ApplyMedicationOnSelector.
		/// </summary>
		private bool IsPluginExecutionSuspended
		{
			get { return _Suspend; }
		}

		private void SuspendPluginExecution()
		{
			_Suspend = true;
		}

		private void ResumePluginExecution()
		{
			_Suspend = false;
		}
    }
}
