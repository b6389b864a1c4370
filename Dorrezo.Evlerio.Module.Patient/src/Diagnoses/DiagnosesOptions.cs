using System;

using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Services.PropertyService.Common;

namespace Dorrezo.Evlerio.Module.Patient.Diagnoses
{
	/// <summary>
	/// Static access to diagnosis options. System options use the container with owner id 0, and
	/// user options use the current user's container. Each getter rereads the store and overwrites
	/// its cache field. Setters compare against that field, write and save only on a change, and
	/// only the system options raise DiagnosesOptionsChanged.
	/// </summary>
	public static class DiagnosesOptions
	{
		#region Fields

		/// <summary>
		/// Declares the ambulatory treatment option.
		/// </summary>
		private static bool _AmbulatoryTreatment;

		/// <summary>
		/// Defines if the corresponding code field of the
		/// transfer option is checked.
		/// </summary>
		private static bool _Tranfer;

	    /// <summary>
	    /// Defines if the corresponding code field of the
		/// transfer voucher is checked.
		/// </summary>
		private static bool _VoucherMedicalTreatment;

		/// <summary>
		/// Defines if the corresponding code field of the
		/// transfer emergency is checked.
		/// </summary>
		private static bool _Emergency;

		/// <summary>
		/// Defines if the corresponding code field of the 
		/// transfer Private is checked.
		/// </summary>
		private static bool _Private;

		/// <summary>
		/// Defines if the corresponding code field of the
		/// transfer BG is checked.
		/// </summary>
		private static bool _BG;


		/// <summary>
		/// Defines if the user should be able to choose with Thesaurus.
		/// </summary>
		private static bool _UseThesaurus;

		/// <summary>
		/// Defines if the user should be able to choose all codes for thesaurus.
		/// </summary>
		private static bool _UseThesaurusAll;

		/// <summary>
		/// Defines if the user should be able to choose ordered catalogs.
		/// </summary>
		private static bool _UseOrdered;

		/// <summary>
		/// Defines if the user should be able to choose a doctor group.
		/// </summary>
		private static bool _UseDoctorGroup;

		/// <summary>
		/// Defines if the user should be able to choose morbi.
		/// </summary>
		private static bool _Morbi;

        /// <summary>
        /// Defines if the system should show coding rules in codings.
        /// </summary>
        private static bool _ShowCodingRules;

        /// <summary>
        /// Defines whether diagnosis texts be shown on forms.
        /// </summary>
        private static bool _ShowDiagnosisTextsOnForms;

        /// <summary>
        /// Defines if diagnosis texts of the user should be shown on forms.
        /// </summary>
        private static bool _preferOwnDiagnosisTextsOnForms;
		#endregion

		#region Methods

		/// <summary>
		/// Called when the propery container is changed.
		/// </summary>
		/// <param name="e"></param>
		private static void OnDiagnosesOptionsChanged(EventArgs e)
		{
			// The event is static, so the sender is always null. The args never say which option
			// changed, so handlers must reread what they need.
			if(DiagnosesOptionsChanged != null)
				DiagnosesOptionsChanged(null, e);
		}
		
		/// <summary>
		/// Retrieves the system propertycontainer.
		/// </summary>
		/// <returns></returns>
		private static IPropertyContainer GetSystemPropertyContainer()
		{
			// Owner id 0 holds the system options. The user container below uses the current
			// user's ID with the user path instead.
			return AppRuntime.PropertyService.GetPropertyContainer(0, 
				UncPathHelper.BuildDbsWorkstationUncPath(SystemDiagnosesConstants.PropertyDiagnosesPath), false); 
		}

		/// <summary>
		/// Retrieves the user propertycontainer.
		/// </summary>
		/// <returns></returns>
		private static IPropertyContainer GetUserPropertyContainer()
		{
			// The cast needs World.Instance.CurrentUser to be a Party. Every user-option get and
			// set goes through here, so a current user is a precondition.
			return AppRuntime.PropertyService.GetPropertyContainer(((Dorrezo.Evlerio.Security.Party)Dorrezo.Evlerio.Security.World.Instance.CurrentUser).ID, 
				UncPathHelper.BuildDbsWorkstationUncPath(UserDiagnosesConstants.PropertyDiagnosesPath), false); 
		}

		#endregion

		#region Events

		/// <summary>
		/// Called when the diagnoses options changed.
		/// </summary>
		public static event EventHandler DiagnosesOptionsChanged;
		#endregion

		#region Properties

		/// <summary>
		/// If this mandatory field has to be checked, always true.
		/// </summary>
		public static bool AmbulatoryTreatment
		{
			get
			{
				// The container is fetched anew on every read, so values saved elsewhere are
				// picked up on the next access.
				IPropertyContainer container = GetSystemPropertyContainer();
				
				// Defaults to true when nothing is stored.
				_AmbulatoryTreatment = container.GetBoolean(
					SystemDiagnosesConstants.PropertyDiagnosesAmbulatoryTreatment, true);	
				return _AmbulatoryTreatment;
			}
			set
			{
				// The comparison reads the stored value through the getter. An equal value writes
				// nothing and raises no event.
				if(AmbulatoryTreatment != value)
				{
					_AmbulatoryTreatment = value;
					
					IPropertyContainer container = GetSystemPropertyContainer(); 
					
					container.SetBoolean(SystemDiagnosesConstants.PropertyDiagnosesAmbulatoryTreatment, value);
					// The whole container is saved at once, so each changed option is saved
					// separately.
					AppRuntime.PropertyService.SaveProperties(container);
				
					// This is raised after the save, so handlers rereading through the getters get
					// the new value.
					OnDiagnosesOptionsChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// If this code field has to be checked.
		/// -> code "E" - transfer
		/// </summary>
		public static bool Tranfer
		{
			get
			{
				IPropertyContainer container = GetSystemPropertyContainer();
				// Defaults to false when nothing is stored.
				_Tranfer = container.GetBoolean(
					SystemDiagnosesConstants.PropertyDiagnosesTransfer, false);
				return _Tranfer;
			}
			set
			{
				if(Tranfer != value)
				{
					_Tranfer = value;

					IPropertyContainer container = GetSystemPropertyContainer();
					
					container.SetBoolean(SystemDiagnosesConstants.PropertyDiagnosesTransfer, value);
					AppRuntime.PropertyService.SaveProperties(container);
				
					OnDiagnosesOptionsChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// if this code field has to be checked
		/// -> code "D" - Voucher medical treatment.
		/// </summary>
		public static bool VoucherMedicalTreatment
		{
			get
			{
				IPropertyContainer container = GetSystemPropertyContainer();
				// Defaults to true when nothing is stored.
				_VoucherMedicalTreatment = container.GetBoolean(
					SystemDiagnosesConstants.PropertyDiagnosesVoucherMedicalTreatment, true);	
				return _VoucherMedicalTreatment;
			}
			set
			{
				if(VoucherMedicalTreatment != value)
				{
					_VoucherMedicalTreatment = value;

					IPropertyContainer container = GetSystemPropertyContainer(); 
					
					container.SetBoolean(SystemDiagnosesConstants.PropertyDiagnosesVoucherMedicalTreatment, value);
					AppRuntime.PropertyService.SaveProperties(container);
				
					OnDiagnosesOptionsChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// if this code field has to be checked
		/// -> code "N" - Emergency
		/// </summary>
		public static bool Emergency
		{
			get
			{
				IPropertyContainer container = GetSystemPropertyContainer();
				// Defaults to false when nothing is stored.
				_Emergency = container.GetBoolean(
					SystemDiagnosesConstants.PropertyDiagnosesEmergency, false);
				return _Emergency;
			}
			set
			{
				if(Emergency != value)
				{
					_Emergency = value;

					IPropertyContainer container = GetSystemPropertyContainer();
					
					container.SetBoolean(SystemDiagnosesConstants.PropertyDiagnosesEmergency, value);
					AppRuntime.PropertyService.SaveProperties(container);
				
					OnDiagnosesOptionsChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		///  if this code field has to be checked
		///  -> code "P" - Private 
		/// </summary>
		public static bool Private
		{
			get
			{
				IPropertyContainer container = GetSystemPropertyContainer();
				// Defaults to true when nothing is stored.
				_Private = container.GetBoolean(
					SystemDiagnosesConstants.PropertyDiagnosesPrivate, true);	
				return _Private;
			}
			set
			{
				if(Private != value)
				{
					_Private = value;

					IPropertyContainer container = GetSystemPropertyContainer(); 
					
					container.SetBoolean(SystemDiagnosesConstants.PropertyDiagnosesPrivate, value);
					AppRuntime.PropertyService.SaveProperties(container);
				
					OnDiagnosesOptionsChanged(EventArgs.Empty);
				}
			}
		}
		/// <summary>
		///  if this code field has to be checked
		///  -> code "B" - BG 
		/// </summary>
		public static bool BG
		{
			get
			{
				IPropertyContainer container = GetSystemPropertyContainer();
				// Defaults to false when nothing is stored.
				_BG = container.GetBoolean(
					SystemDiagnosesConstants.PropertyDiagnosesBG, false);
				return _BG;
			}
			set
			{
				if(BG != value)
				{
					_BG = value;

					IPropertyContainer container = GetSystemPropertyContainer(); 
					
					container.SetBoolean(SystemDiagnosesConstants.PropertyDiagnosesBG, value);
					AppRuntime.PropertyService.SaveProperties(container);
				
					OnDiagnosesOptionsChanged(EventArgs.Empty);
				}
			}
		}

		#region Controller
		/// <summary>
		/// Should the user use the thesaurus feature or not.
		/// </summary>
		public static bool UseThesaurus
		{
			get
			{
				// This is a user option, read from the current user's container, and defaults to
				// true.
				IPropertyContainer container = GetUserPropertyContainer();
				_UseThesaurus = container.GetBoolean(
						UserDiagnosesConstants.PropertyUseThesaurus, true);

				return _UseThesaurus;
			}
			set
			{
				if(UseThesaurus != value)
				{
					_UseThesaurus = value;

					IPropertyContainer container = GetUserPropertyContainer(); 
					
					container.SetBoolean(UserDiagnosesConstants.PropertyUseThesaurus, value);

					// User options are saved but raise no DiagnosesOptionsChanged, so listeners do
					// not learn of this change.
					AppRuntime.PropertyService.SaveProperties(container);
				}
			}
		}

		/// <summary>
		/// Should the user use ordered catalogs (forward chaining)
		/// </summary>
		public static bool UseOrdered
		{
			get
			{
				IPropertyContainer container = GetUserPropertyContainer();
				// Defaults to true when nothing is stored.
				_UseOrdered = container.GetBoolean(
						UserDiagnosesConstants.PropertyUseOrdered, true);

				return _UseOrdered;
			}
			set
			{
				if(UseOrdered != value)
				{
					_UseOrdered = value;

					IPropertyContainer container = GetUserPropertyContainer(); 
					
					container.SetBoolean(UserDiagnosesConstants.PropertyUseOrdered, value);

					AppRuntime.PropertyService.SaveProperties(container);
				}
			}
		}	
	
		/// <summary>
		/// Should the user be able to choose ALL thesaurus codes (not recommended). 
		/// </summary>
		public static bool UseThesaurusAll
		{
			get
			{
				IPropertyContainer container = GetUserPropertyContainer();
				// Defaults to false, unlike UseThesaurus, which defaults to true.
				_UseThesaurusAll = container.GetBoolean(
					UserDiagnosesConstants.PropertyUseThesaurusAll, false);

				return _UseThesaurusAll;
			}
			set
			{
				if(UseThesaurusAll != value)
				{
					_UseThesaurusAll = value;

					IPropertyContainer container = GetUserPropertyContainer(); 
					
					container.SetBoolean(UserDiagnosesConstants.PropertyUseThesaurusAll, value);

					AppRuntime.PropertyService.SaveProperties(container);
				}
			}
		}
		/// <summary>
		/// Should the user be able to choose the diagnoses doctor group.
		/// </summary>
		public static bool UseDoctorGroup
		{
			get
			{
				IPropertyContainer container = GetUserPropertyContainer();
				// Defaults to true. The DoctorGroup key in UserDiagnosesConstants is not read
				// here.
				_UseDoctorGroup = container.GetBoolean(
					UserDiagnosesConstants.PropertyUseDoctorGroup, true);

				return _UseDoctorGroup;
			}
			set
			{
				if(UseDoctorGroup != value)
				{
					_UseDoctorGroup = value;

					IPropertyContainer container = GetUserPropertyContainer(); 
					
					container.SetBoolean(UserDiagnosesConstants.PropertyUseDoctorGroup, value);

					AppRuntime.PropertyService.SaveProperties(container);
				}
			}
		}
		/// <summary>
		/// Should the user be able to choose morbi.
		/// </summary>
		public static bool Morbi
		{
			get
			{
				IPropertyContainer container = GetUserPropertyContainer();
				// Defaults to true when nothing is stored.
				_Morbi = container.GetBoolean(
					UserDiagnosesConstants.PropertyMorbi, true);

				return _Morbi;
			}
			set
			{
				if(Morbi != value)
				{
					_Morbi = value;

					IPropertyContainer container = GetUserPropertyContainer(); 
					
					container.SetBoolean(UserDiagnosesConstants.PropertyMorbi, value);

					AppRuntime.PropertyService.SaveProperties(container);
				}
			}
		}
        #endregion

        #region Coding-Rules

        /// <summary>
        /// Whether coding rules are displayed for codings.
        /// </summary>
        public static bool ShowCodingRules
        {
            get
            {
                // Coding rules are a user option, so this change is saved without raising
                // DiagnosesOptionsChanged.
                IPropertyContainer container = GetUserPropertyContainer();
                _ShowCodingRules = container.GetBoolean(
                    UserDiagnosesConstants.PropertyShowCodingRules, true);

                return _ShowCodingRules;
            }
            set
            {
                if (ShowCodingRules != value)
                {
                    _ShowCodingRules = value;

                    IPropertyContainer container = GetUserPropertyContainer();

                    container.SetBoolean(UserDiagnosesConstants.PropertyShowCodingRules, value);
                    AppRuntime.PropertyService.SaveProperties(container);
                }
            }
        }

        #endregion

        #region Print options
        /// <summary>
        /// Gets or sets a value indicating whether diagnosis texts should be shown on forms.
        /// </summary>
        public static bool ShowDiagnosisTextsOnForms
        {
            get
            {
                // Print options are system options, unlike ShowCodingRules, and they do raise the
                // change event. Defaults to false.
                IPropertyContainer container = GetSystemPropertyContainer();
                _ShowDiagnosisTextsOnForms = container.GetBoolean(
                    SystemDiagnosesConstants.PropertyShowDiagnosisTextsOnForms, false);

                return _ShowDiagnosisTextsOnForms;
            }
            set
            {
                if (ShowDiagnosisTextsOnForms != value)
                {
                    _ShowDiagnosisTextsOnForms = value;

                    IPropertyContainer container = GetSystemPropertyContainer();

                    container.SetBoolean(SystemDiagnosesConstants.PropertyShowDiagnosisTextsOnForms, value);
                    AppRuntime.PropertyService.SaveProperties(container);

                    // Raised after saving so form printing can reread the option.
                    OnDiagnosesOptionsChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether diagnosis texts of the user should be shown on forms.
        /// </summary>
        public static bool PreferOwnDiagnosisTextsOnForms
        {
            get
            {
                IPropertyContainer container = GetSystemPropertyContainer();
                // Read independently of ShowDiagnosisTextsOnForms, and defaults to false.
                _preferOwnDiagnosisTextsOnForms = container.GetBoolean(
                    SystemDiagnosesConstants.PropertyPreferOwnDiagnosisTextsOnForms, false);

                return _preferOwnDiagnosisTextsOnForms;
            }
            set
            {
                if (PreferOwnDiagnosisTextsOnForms != value)
                {
                    _preferOwnDiagnosisTextsOnForms = value;

                    IPropertyContainer container = GetSystemPropertyContainer();

                    container.SetBoolean(SystemDiagnosesConstants.PropertyPreferOwnDiagnosisTextsOnForms, value);
                    AppRuntime.PropertyService.SaveProperties(container);

                    // Raised after saving, the same as the other system options.
                    OnDiagnosesOptionsChanged(EventArgs.Empty);
                }
            }
        }
        #endregion
        #endregion
	}
}
