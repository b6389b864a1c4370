/*
 * Blocks creation of a fixed list of forms while the selected care provider number equals the
 * ReplacementLanr constant. OnInitialize registers a single PreventFromCreationPolicy over _Keys
 * with the form factory service. When the policy intervenes, it reads the selected care provider
 * number and the current time. If the number matches and the time is on or after ActivationDate,
 * it marks the creation as prevented and shows an error dialog owned by the main window. Otherwise
 * the creation proceeds untouched.
 */
using System;
using System.Windows.Forms;

using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Policies
{
	public class ReplacementLanrPolicySet : FormPolicySet
	{
		protected override void OnInitialize(IFormFactoryService formService)
		{
			RegisterPolicies(formService);
		}

		private void RegisterPolicies(IFormFactoryService service)
		{
			service.AddPolicy(new PreventFromCreationPolicy(_Keys));
		}

		/// <summary>
		/// Mixes keys from FormularDefinitions with keys built here from a unique name and a
		/// ValidFrom date. The same name can appear several times with different dates, because
		/// each revision is its own key.
		/// </summary>
		readonly Dorrezo.Fxr.FormResolutionKey[] _Keys = new[]
		{
			FormularDefinitions.Muster01,
			FormularDefinitions.Muster01Rev1,
			FormularDefinitions.Muster01Rev2,
			FormularDefinitions.Muster01Rev3,
			FormularDefinitions.Muster02,
			FormularDefinitions.Muster02Rev1,
			FormularDefinitions.Muster04,
			FormularDefinitions.Muster04Rev1,
			FormularDefinitions.Muster04Rev2,
			FormularDefinitions.Muster04Rev3,
			FormularDefinitions.Muster04Rev4,
			FormularDefinitions.Muster0502,
			FormularDefinitions.Muster0502Rev1,
			FormularDefinitions.Muster10,
			FormularDefinitions.Muster10Rev1,
			FormularDefinitions.Muster10Rev2,
			FormularDefinitions.Muster10Rev3,
			FormularDefinitions.Muster10a,
			FormularDefinitions.Muster10aRev1,
			FormularDefinitions.Muster10c,
			FormularDefinitions.Muster10cRev1,
			FormularDefinitions.MusterOEGD,
			FormularDefinitions.MusterOEGDRev1,
			FormularDefinitions.Muster12,
			FormularDefinitions.Muster12Rev1,
			FormularDefinitions.Muster12Rev2,
			FormularDefinitions.Muster12Rev3,
			FormularDefinitions.Muster12Rev4,
			FormularDefinitions.Muster12VALRODEX,
			FormularDefinitions.Muster12VALRODEXRev1,
			FormularDefinitions.Muster12VALRODEXRev2,
			FormularDefinitions.Muster12Rev3_WELDELOR,
			FormularDefinitions.Muster13Neu,
			FormularDefinitions.Muster13,
			FormularDefinitions.Muster13Rev1,
			FormularDefinitions.Muster13Rev2,
			FormularDefinitions.Muster13Rev3,
			FormularDefinitions.Muster13Rev4,
			FormularDefinitions.Muster14,
			FormularDefinitions.Muster14Rev1,
			FormularDefinitions.Muster14Rev2,
			FormularDefinitions.Muster14Rev3,
			FormularDefinitions.Muster14Rev4,
			FormularDefinitions.Muster18,
			FormularDefinitions.Muster18Rev1,
			FormularDefinitions.Muster18Rev2,
			FormularDefinitions.Muster18Rev3,
			FormularDefinitions.Muster18Rev4,
			FormularDefinitions.Muster13Phys,
			FormularDefinitions.Muster13Podo,
			FormularDefinitions.Muster14Logo,
			FormularDefinitions.Muster18Ergo,
			FormularDefinitions.Muster19,
			FormularDefinitions.Muster19Rev1,
			FormularDefinitions.Muster39,
			FormularDefinitions.Muster39Rev2,
			FormularDefinitions.Muster39Rev3,
			FormularDefinitions.Muster39Rev4,
			FormularDefinitions.Muster39Rev5,
			FormularDefinitions.Muster40,
			FormularDefinitions.Muster40Rev1,
			FormularDefinitions.Muster52,
			FormularDefinitions.Muster52Rev1,
			FormularDefinitions.Muster56,
			FormularDefinitions.Muster56Rev1,
			FormularDefinitions.Muster60,
			FormularDefinitions.Muster60Rev1,
			FormularDefinitions.Muster60Rev2,
			FormularDefinitions.Muster60Rev3,
			FormularDefinitions.Muster60Rev4,
			FormularDefinitions.Muster61,
			FormularDefinitions.Muster61Rev1,
			FormularDefinitions.Muster61Rev2,
			FormularDefinitions.Muster61Rev3,
			FormularDefinitions.Muster61Rev4,
			FormularDefinitions.Muster62A,
			FormularDefinitions.Muster62B,
			FormularDefinitions.Muster62C,
			new Fxr.FormResolutionKey("DORREZO_DE_Ueberweisungs_Abrechnungsschein", new DateTime(2008, 7, 1)),
			new Fxr.FormResolutionKey("DORREZO_DE_Ueberweisungs_Abrechnungsschein", new DateTime(2009, 7, 1)),
			new Fxr.FormResolutionKey("GesundheitsUntersuchung", new DateTime(2009, 4, 1)),
			new Fxr.FormResolutionKey("Entbindung", new DateTime(2008, 7, 1)),
			new Fxr.FormResolutionKey("UnerwuenschteAW", new DateTime(2008, 7, 1)),
			new Fxr.FormResolutionKey("UnerwuenschteAW", new DateTime(2009, 7, 1)),
			new Fxr.FormResolutionKey("DORREZO_DE_RezeptGruen", new DateTime(2006, 1, 1)),
			new Fxr.FormResolutionKey("DORREZO_DE_RezeptBTM", new DateTime(2006, 1, 1)),
			new Fxr.FormResolutionKey("DORREZO_DE_RezeptBTM", new DateTime(2010, 1, 1)),
			FormularDefinitions.MusterBTMRezept,
			FormularDefinitions.MusterBTMRezept_Rev1,
			new Fxr.FormResolutionKey("DORREZO_DE_RezeptPrivat", new DateTime(2006, 1, 1)),
			FormularDefinitions.MusterPRezept,
			FormularDefinitions.MusterPRezept_Rev1,
			new Fxr.FormResolutionKey("CO_DE_RezeptPrivat", new DateTime(2012, 10, 1)),
			FormularDefinitions.MusterKVRezept,
			FormularDefinitions.MusterKVRezept_Rev1,
			FormularDefinitions.MusterKVRezept_Rev2,
			FormularDefinitions.Rezept_SSB,
			FormularDefinitions.Rezept_SSB_Rev1,
			FormularDefinitions.Muster_eRezept,
			FormularDefinitions.eRezeptPatientCopy,
			FormularDefinitions.eRezeptPatientCopyRev1
		};

		class PreventFromCreationPolicy : FormCreationPolicy
		{
			/// <summary>
			/// Compared with the selected care provider number through the static Equals, so a null
			/// number yields false instead of throwing, and only an equal value blocks.
			/// </summary>
			const string ReplacementLanr = "888888800";
			/// <summary>
			/// Midnight at the start of the day; because the check uses &gt;=, creations from that
			/// instant on are blocked.
			/// </summary>
			static readonly DateTime ActivationDate = new DateTime(2008, 7, 1);

			public PreventFromCreationPolicy(Fxr.FormResolutionKey[] keys)
				: base(keys)
			{
			}

			protected override void OnIntervene(IFormCreationExpression expression)
			{
				//prevent form creation for replacement lanr
				IMessageDialogService messageService = ServiceManager.GetService<IMessageDialogService>();

				// The check runs anew on every intervention, so a change of the selected care
				// provider takes effect on the next form creation without registering the policy
				// again.
				if (IsPreventedFromCreation())
				{
					// Creation is marked as prevented first, and only then is the user told why in
					// an error dialog.
					expression.PreventFromCreation();
                    messageService.OkError(SR.Caption_Error, SR.ReplacementLanr_ErrorMessage, Dorrezo.Evlerio.Client.AppRuntime.MainWindow);
				}
			}
		
			private static bool IsPreventedFromCreation()
			{
				// && short-circuits, so the date is only read once the care provider number has
				// matched.
				return CareProviderHasReplacementLanr() && CurrentDateIsAfterActivationDate();
			}

			private static bool CareProviderHasReplacementLanr()
			{
				// Looks up the user management service on each call rather than caching it, so the
				// currently selected care provider is the one compared.
				return Equals(ServiceManager.GetService<IUserManagementService>().SelectedCareProviderNumber.Value,
					ReplacementLanr);
			}

			private static bool CurrentDateIsAfterActivationDate()
			{
				// Uses local time from DateTime.Now, so the comparison follows the machine's clock
				// and time zone.
				return DateTime.Now >= ActivationDate;
			}
		}
	}

}
