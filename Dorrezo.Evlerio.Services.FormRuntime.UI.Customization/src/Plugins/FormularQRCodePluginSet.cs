/*
 * Builds a QR code for four forms and places it on them at printing and before saving, and for the
 * DETE_QR_CODE form also when it is loaded. All three plugin points lead to CreateBarCode, which
 * chooses the text by form: semicolon-joined field values, a GUID kept on the form, or the label's
 * existing text. The bitmap and the plain text are written into up to three element sets. Writing
 * the text back into the label and text box lets a later print or save read the same value again.
 */
using System;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Fxr;
using Dorrezo.Fxr.Elements;
using Dorrezo.Fxr.Extensibility;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Plugins
{
	/// <summary>
	/// Plugin Für Formulare, beim denen ein QR Code für das Formular erstellt werden soll.
	/// </summary>
	public class FormularQRCodePluginSet : FormPluginSet
	{
		/// <summary>
		/// Each registration method caches its one installer under every key in this array.
		/// </summary>
		private readonly FormResolutionKey[] _FormResolutionKeys = new FormResolutionKey[] {
			FormularDefinitions.EinschreibeBelegVarianteARev1,
			FormularDefinitions.Muster10cRev1,
			FormularDefinitions.MusterOEGDRev1,
			FormularDefinitions.DETE_QR_CODE,
		};

		#region Public Methods

		/// <summary>
		/// Registers the required plugins.
		/// </summary>
		protected override void OnInitialize( IFormFactoryService formService )
		{
			RegisterLoadPlugin( formService );
			RegisterBeforeSavingPlugin( formService );
			RegisterPrintingPlugin( formService );
		}

		private void RegisterLoadPlugin( IFormFactoryService formService )
		{
			IPluginContextInstaller installer = Dorrezo.Fxr.Extensibility.Dsl.At.FormLoadedPluginPoint().Plugin( OnFormularLoaded );

			foreach ( FormResolutionKey key in _FormResolutionKeys )
			{
				formService.CachePlugin( key, installer );
			}
		}

		private void RegisterPrintingPlugin( IFormFactoryService formService )
		{
			IPluginContextInstaller installer = Dorrezo.Fxr.Extensibility.Dsl.At.FormPrintingPluginPoint().Plugin( OnFormularPrinting );

			foreach ( FormResolutionKey key in _FormResolutionKeys )
			{
				formService.CachePlugin( key, installer );
			}
		}

		private void RegisterBeforeSavingPlugin( IFormFactoryService formService )
		{
			IPluginContextInstaller installer = Dorrezo.Fxr.Extensibility.Dsl.At.FormBeforeSavingPluginPoint().Plugin( OnBeforeSaving );

			foreach ( FormResolutionKey key in _FormResolutionKeys )
			{
				formService.CachePlugin( key, installer );
			}
		}

		private void OnFormularLoaded( FormEventArgs args )
		{
			// UniqueName is compared exactly, so only DETE_QR_CODE is encoded on load; the other
			// three forms get their code only when printing or saving.
			if ( args.Form.UniqueName.Equals( FormularDefinitions.DETE_QR_CODE.UniqueName ) )
			{
				CreateBarCode( args );
			}
		}

		private void OnFormularPrinting( FormEventArgs args )
		{
			CreateBarCode( args );
		}

		private void OnBeforeSaving( FormEventArgs args )
		{
			CreateBarCode( args );
		}

		private void CreateBarCode( FormEventArgs args )
		{
			var hpService = args.BindingContext.Get<IHausarztPlusService>();
			var uService = args.BindingContext.Get<IUserManagementService>();
			var sService = args.BindingContext.Get<IScheinManagementService>();

			// Verordnung
			Patient patient = args.BindingContext.Get<Dorrezo.Evlerio.Beo.PatientManagement.Patient>();
			Schein currentSchein = args.BindingContext.Get<Schein>();

			// These settings go to the encoder unchanged; ModuleSize and QuietZone later set the
			// bitmap's size.
			QRCodeEncoderLibrary.ErrorCorrection errorCorrectionLevel = QRCodeEncoderLibrary.ErrorCorrection.M;
			int moduleSize = 4;
			int quiteZone = 16;

			int eci = -1;
			string inputText = string.Empty;
			string header = string.Empty;

			// Builds one line in fixed order: eight label values, then 1 or 0 for the Arztwechsel
			// check box, then the contract number only when an IntegratedCareContract is bound,
			// giving nine or ten fields.
			if ( args.Form.UniqueName.Equals( FormularDefinitions.EinschreibeBelegVarianteARev1.UniqueName ) )
			{
				inputText += FormPluginSet.GetValueOfLabel( args, "Nachname" );
				inputText += ";" + FormPluginSet.GetValueOfLabel( args, "Vorname" );
				inputText += ";" + FormPluginSet.GetValueOfLabel( args, "Geburtsdatum" );
				inputText += ";" + FormPluginSet.GetValueOfLabel( args, "Kassennummer" );
				inputText += ";" + FormPluginSet.GetValueOfLabel( args, "Versichertennummer" );
				inputText += ";" + FormPluginSet.GetValueOfLabel( args, "betriebsstaettennr" );
				inputText += ";" + FormPluginSet.GetValueOfLabel( args, "arztnr" );
				inputText += ";" + FormPluginSet.GetValueOfLabel( args, "Datum1" );
				inputText += ";" + ( FormPluginSet.GetValueOfCheckBox( args, "Arztwechsel" ) ? "1" : "0" );
				IntegratedCareContract currentContract = args.BindingContext.Get<IntegratedCareContract>();
				if ( currentContract != null )
				{
					inputText += ";" + currentContract.Number;
				}
			}
			else if ( args.Form.UniqueName.Equals( FormularDefinitions.Muster10cRev1.UniqueName ) ||
				args.Form.UniqueName.Equals( FormularDefinitions.MusterOEGDRev1.UniqueName ) )
			{
				// The GUID already written to the form is reused, so printing and saving produce
				// the same code; a new one is made only when none is present yet.
				TextBox storedId = args.FindByIdAndCast<TextBox>( "tbQR" );
				// tbQR is read only when that text box exists; otherwise the lblQR label is used.
				string existingId = storedId != null ? storedId.Text : FormPluginSet.GetValueOfLabel( args, "lblQR" );
				Guid existingGuid;
				// A valid GUID is reused, rewritten by ToString in lowercase hyphenated form; an
				// empty or unparsable value yields a fresh GUID.
				inputText = Guid.TryParse( existingId, out existingGuid ) ? existingGuid.ToString() : Guid.NewGuid().ToString();
				// header is added only to the encoded text, not to what the loop writes back, so
				// the stored value stays a bare GUID that TryParse can read on the next call.
				header = "https://localhost/?";
			}
			else if ( args.Form.UniqueName.Equals( FormularDefinitions.DETE_QR_CODE.UniqueName ) )
			{
				// The label's current text is encoded as it is and written back unchanged below.
				inputText += FormPluginSet.GetValueOfLabel( args, "lblQR" );
			}

			try
			{
				QRCodeEncoderLibrary.QRCodeEncoder qRCodeEncoder = new QRCodeEncoderLibrary.QRCodeEncoder()
				{
					ErrorCorrection = errorCorrectionLevel,
					ModuleSize = moduleSize,
					QuietZone = quiteZone,
					ECIAssignValue = eci,
				};

				// Encode data based on the properties of the encoder.
				qRCodeEncoder.Encode( header + inputText );

				// Create bitmap image
				// CreateQRCodeBitmap uses properties ModuleSize and QuietZone to specify size of bitmap to create.
				// Units are pixels.
				var bitmap = qRCodeEncoder.CreateQRCodeBitmap();

				// i = 0 uses the ids bcQR, lblQR and tbQR without a suffix, while i = 1 and 2
				// append 1 and 2; missing elements are skipped, and every image box gets the same
				// bitmap object.
				for ( int i = 0; i < 3; i++ )
				{
					string addValue = string.Empty;

					if ( i > 0 )
					{
						addValue = i.ToString();
					}

					ImageBox imageBox = args.FindByIdAndCast<ImageBox>( "bcQR" + addValue );
					if ( imageBox != null )
					{
						// None keeps the bitmap at its own pixel size rather than scaling it to
						// the box.
						imageBox.Layout = ImageLayout.None;
						imageBox.Image = bitmap;
					}

					Label labelQRData = args.FindByIdAndCast<Label>( "lblQR" + addValue );

					if ( labelQRData != null )
					{
						labelQRData.Text = inputText;
					}

					TextBox textBoxQRData = args.FindByIdAndCast<TextBox>( "tbQR" + addValue );

					if ( textBoxQRData != null )
					{
						textBoxQRData.Text = inputText;
					}
				}
			}
			catch ( Exception ex )
			{
				// The exception is shown to the user and not rethrown, so element sets after a
				// failing one stay unfilled.
				System.Windows.Forms.MessageBox.Show( "Encoding exception.\r\n" + ex.Message );
			}
		}

		#endregion Public Methods
	}
}
