#region using

using System;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Helpers;
using Dorrezo.Fxr.Elements;
using Dorrezo.Fxr;
using Dorrezo.Fxr.Extensibility;

#endregion using

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Plugins
{
	public class KFFPluginSet : FormPluginSet
	{
		/// <summary>
		/// Only the Muster39 revision 5 form is handled, and only on save.
		/// </summary>
		private static readonly FormResolutionKey[] _FormKeys = new[]{FormularDefinitions.Muster39Rev5};

		protected override void OnInitialize( IFormFactoryService formService )
		{
			RegisterOnKFFBeforeSavingPlugin( formService );
		}

		private static void RegisterOnKFFBeforeSavingPlugin( IFormFactoryService formService )
		{
			var installer = Dorrezo.Fxr.Extensibility.Dsl.At.FormBeforeSavingPluginPoint().Plugin( OnBeforeSaving );

			foreach ( FormResolutionKey formKey in _FormKeys )
			{
				formService.CachePlugin( formKey, installer );
			}
		}

		private static void OnBeforeSaving( FormEventArgs args )
		{
			Schein schein = args.BindingContext.Get<Schein>();

			// Only referral records are processed; any other record type or a missing record ends
			// the method silently.
			if ( schein == null || schein is Ueberweisung == false )
			{
				return;
			}

			Ueberweisung u = schein as Ueberweisung;

			// Only sub-group GkvA0280 is considered.
			if ( u.FK4239 != ScheinUntergruppe.GkvA0280 )
			{
				return;
			}

			//
			// Overprint FK ID 4205
			//
			// First Determine selected AuftragsTypes & AuftragsArt:

			// If we can't find one of the values; their GetterMethods (see below) return NULL;
			// however if all values are not null there should be a concatenated String.
			// (NULL is a possible value, because we need to assume, that the user doesn't uses the KFF form to anwser as the original form says so)
			string auftragsTyp = null;
			// These checks run in sequence, so if several buttons read as selected the last one
			// wins. Either value may stay null when nothing is chosen, and then nothing is
			// proposed.
			if ( GetValueOfRadioButton( args, "rbPrimaerscreening" ) ) auftragsTyp = "P";
			if ( GetValueOfRadioButton( args, "rbAbklaerungsdiagnostik" ) ) auftragsTyp = "A";

			string auftragsArt = null;
			if ( GetValueOfRadioButton( args, "rbAuftragZyto" ) ) auftragsArt = "Zyto";
			if ( GetValueOfRadioButton( args, "rbAuftragHPV" ) ) auftragsArt = "HPV";
			if ( GetValueOfRadioButton( args, "rbAuftragKoTest" ) ) auftragsArt = "KoTest";

			if ( !string.IsNullOrEmpty( auftragsTyp ) && !string.IsNullOrEmpty( auftragsArt ) )
			{
				// The result looks like "P-HPV" or "A-KoTest".
				string result = auftragsTyp + "-" + auftragsArt;

				// When the value is already present, the user is not asked again, so repeated
				// saves do not add duplicates.
				if ( !FK4205Helper.FK4205ContainsString( u, result ) )
				{
					// ask the user whether the value should be written into FK 4205
					var dr = System.Windows.Forms.MessageBox.Show( "Sie sollten die Angaben zum Auftrag auf dem Überweisungsschein ins entsprechende Feld eintragen. Soll dies jetzt erfolgen?",
						"Hinweis", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question );

					if ( dr == System.Windows.Forms.DialogResult.Yes )
					{
						// The record is updated and stored immediately, apart from saving the form
						// itself.
						u.FK4205.Add( result );

						// direkt ändern und in DB Speichern
						Client.Services.ServiceManager.GetService<Client.Services.IScheinManagementService>().UpdateSchein( u );
					}
				}
			}
		}
	}
}
