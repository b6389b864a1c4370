using System;
using System.Drawing;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Helpers;
using Dorrezo.Fxr;
using Dorrezo.Fxr.Elements;
using Dorrezo.Fxr.Extensibility;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Plugins
{
	/// <summary>
	/// Plugin für den Patientenausdruck des eRezepts
	/// </summary>
	public class ERPPatientCopyPluginSet : FormPluginSet
	{
		/// <summary>
		/// Both keys receive the same load and before-saving handlers, so a new revision of the
		/// patient copy only needs to be added here.
		/// </summary>
		private readonly FormResolutionKey[] _FormResolutionKeys = new FormResolutionKey[] { FormularDefinitions.eRezeptPatientCopy, FormularDefinitions.eRezeptPatientCopyRev1 };

		private BarcodeHelper bch;

		/// <summary>
		/// Registers the required plugins.
		/// </summary>
		protected override void OnInitialize( IFormFactoryService formService )
		{
			// Created here and again lazily on first barcode use, so barcode generation also works
			// if a handler runs before initialization.
			bch = new BarcodeHelper();

			RegisterOnLoadedPlugin( formService );
			RegisterOnBeforeSavingPlugin( formService );
			base.OnInitialize( formService );
		}

		/// <summary>
		/// RegisterPlugin
		/// </summary>
		private void RegisterOnLoadedPlugin( IFormFactoryService formService )
		{
			IPluginContextInstaller installer = Dorrezo.Fxr.Extensibility.Dsl.At.FormLoadedPluginPoint().Plugin( OnPatientCopyLoaded );

			foreach ( FormResolutionKey key in _FormResolutionKeys )
			{
				formService.CachePlugin( key, installer );
			}
		}

		/// <summary>
		/// RegisterPlugin
		/// </summary>
		private void RegisterOnBeforeSavingPlugin( IFormFactoryService formService )
		{
			IPluginContextInstaller installer = Dorrezo.Fxr.Extensibility.Dsl.At.FormBeforeSavingPluginPoint().Plugin( OnPatientCopyBeforeSaving );

			foreach ( FormResolutionKey key in _FormResolutionKeys )
			{
				formService.CachePlugin( key, installer );
			}
		}

		/// <summary>
		/// Executed before the form is saved
		/// </summary>
		/// <param name="args"></param>
		private void OnPatientCopyBeforeSaving( FormEventArgs args )
		{
			// Save runs the same toggles as load: font state is turned back into text markers, so
			// the saved text keeps the sizing and boldness that the label font cannot hold.
			ToggleBoldAndSizeForAllRelevantLabels( args );
		}

		/// <summary>
		/// Executed when form is loaded
		/// </summary>
		/// <param name="args"></param>
		private void OnPatientCopyLoaded( FormEventArgs args )
		{
			// Load turns the stored markers back into fonts; this must run before the barcodes are
			// generated.
			ToggleBoldAndSizeForAllRelevantLabels( args );

			GenerateBarcodes( args );
		}

		private void GenerateBarcodes( FormEventArgs args )
		{
			// Small barcodes are numbered 1 to 3, so i runs 1..3 and pairs lblSmallbarcodeContentN
			// with smallBarcodeN.
			for ( int i = 1; i < 4; i++ )
			{
				Label currentLabel = FormPluginSet.FindByIdAndCast<Label>( args, "lblSmallbarcodeContent" + i.ToString() );

				GenerateAndShowBarcodeIfContentIsntEmpty( args, currentLabel, i );
			}

			Label bigCodeLable = FormPluginSet.FindByIdAndCast<Label>( args, "lblBigbarcodeContent" );
			// An index of -1 selects the big barcode branch; any index of 0 or less would do the
			// same.
			GenerateAndShowBarcodeIfContentIsntEmpty( args, bigCodeLable, -1 );
		}

		private void GenerateAndShowBarcodeIfContentIsntEmpty( FormEventArgs args, Label currentLabel, int index )
		{
			// A missing label or empty text leaves the image box untouched, so no empty barcode is
			// drawn.
			if ( currentLabel != null && !string.IsNullOrEmpty( currentLabel.Text ) )
			{
				if ( bch == null )
				{
					bch = new BarcodeHelper();
				}

				if ( index > 0 )
				{
					ImageBox smallBc = FormPluginSet.FindByIdAndCast<ImageBox>( args, "smallBarcode" + index.ToString() );
					if ( smallBc != null )
					{
						Bitmap bm = bch.Get_eRP_DataMatrix_Bitmap( currentLabel.Text );
						smallBc.Image = bm;
						smallBc.Layout = Dorrezo.Fxr.Elements.ImageLayout.Zoom;
					}
				}
				else
				{
					ImageBox bigBc = FormPluginSet.FindByIdAndCast<ImageBox>( args, "bigBarcode" );
					if ( bigBc != null )
					{
						Bitmap bm = bch.Get_eRP_DataMatrix_Bitmap_BigBC( currentLabel.Text );
						bigBc.Image = bm;
						bigBc.Layout = Dorrezo.Fxr.Elements.ImageLayout.Zoom;
					}
				}
			}
		}

		/// <summary>
		/// Bold must be handled before size for each line label, because the size markers are
		/// placed after an existing "*F*" prefix, as in "*F**11*Text".
		/// </summary>
		private void ToggleBoldAndSizeForAllRelevantLabels( FormEventArgs args )
		{
			// toggling bold is necessary since you can't have bold and size 11 and size 10 respectively in the label
			Label currentLabel = FormPluginSet.FindByIdAndCast<Label>( args, "lblFuer" );
			ToggleSizeIfNecessary( currentLabel );

			currentLabel = FormPluginSet.FindByIdAndCast<Label>( args, "lblAusgestelltVon" );
			ToggleSizeIfNecessary( currentLabel );

			// Each of the three blocks has seven line labels, named lblErsteZeile1 through
			// lblSiebteZeile3.
			for ( int i = 1; i < 4; i++ )
			{
				currentLabel = FormPluginSet.FindByIdAndCast<Label>( args, "lblErsteZeile" + i.ToString() );
				ToggleBoldIfNecessary( currentLabel );
				ToggleSizeIfNecessary( currentLabel );

				currentLabel = FormPluginSet.FindByIdAndCast<Label>( args, "lblZweiteZeile" + i.ToString() );
				ToggleBoldIfNecessary( currentLabel );
				ToggleSizeIfNecessary( currentLabel );

				currentLabel = FormPluginSet.FindByIdAndCast<Label>( args, "lblDritteZeile" + i.ToString() );
				ToggleBoldIfNecessary( currentLabel );
				ToggleSizeIfNecessary( currentLabel );

				currentLabel = FormPluginSet.FindByIdAndCast<Label>( args, "lblVierteZeile" + i.ToString() );
				ToggleBoldIfNecessary( currentLabel );
				ToggleSizeIfNecessary( currentLabel );

				currentLabel = FormPluginSet.FindByIdAndCast<Label>( args, "lblFuenfteZeile" + i.ToString() );
				ToggleBoldIfNecessary( currentLabel );
				ToggleSizeIfNecessary( currentLabel );

				currentLabel = FormPluginSet.FindByIdAndCast<Label>( args, "lblSechsteZeile" + i.ToString() );
				ToggleBoldIfNecessary( currentLabel );
				ToggleSizeIfNecessary( currentLabel );

				currentLabel = FormPluginSet.FindByIdAndCast<Label>( args, "lblSiebteZeile" + i.ToString() );
				ToggleBoldIfNecessary( currentLabel );
				ToggleSizeIfNecessary( currentLabel );
			}
		}

		private void ToggleSizeIfNecessary( Label labelToChange )
		{
			// A marker is consumed only when it is the very first thing in the text; after the
			// bold toggle has stripped "*F*", "*11*" or "*10*" is at the front.
			if ( labelToChange != null && !string.IsNullOrEmpty( labelToChange.Text ) )
			{
				// already invert; otherwise sizes would cancel each other out and we already established in a previous call it should be smaller
				if ( labelToChange.Text.StartsWith( "*11*" ) )
				{
					// remove marker for large sizing "*11*"
					labelToChange.Text = labelToChange.Text.Substring( 4 );

					Font f = labelToChange.Font;

					labelToChange.Font = new Font( f.FontFamily, 11.0f, f.Style );
				}
				else if ( labelToChange.Text.StartsWith( "*10*" ) )
				{
					// remove marker for sizing "*10*"
					labelToChange.Text = labelToChange.Text.Substring( 4 );

					Font f = labelToChange.Font;

					labelToChange.Font = new Font( f.FontFamily, 10.0f, f.Style );
				}
				else
				{
					// Only exact 11pt or 10pt fonts measured in points get a marker; any other
					// size is left unmarked and is not restored later.
					if ( ( labelToChange.Font.Size == 11.0f) && ( labelToChange.Font.Unit == GraphicsUnit.Point ) )
					{
						// check if it is fett, since then it is already marked and we have to first replace the *F* and then add the *11* marker
						if ( labelToChange.Text.StartsWith( "*F*" ) )
						{
							// replace..
							labelToChange.Text = "*F**11*" + labelToChange.Text.Substring( 3 );
						}
						else
						{
							// add marker for large font
							labelToChange.Text = "*11*" + labelToChange.Text;
						}
					}
					else if ( ( labelToChange.Font.Size == 10.0f ) && ( labelToChange.Font.Unit == GraphicsUnit.Point ) )
					{
						// check if it is fett, since then it is already marked and we have to first replace the *F* and then add the *10* marker
						if ( labelToChange.Text.StartsWith( "*F*" ) )
						{
							// replace..
							labelToChange.Text = "*F**10*" + labelToChange.Text.Substring( 3 );
						}
						else
						{
							// is 10pt und is not bold; mark text
							labelToChange.Text = "*10*" + labelToChange.Text;
						}
					}
				}
			}
		}

		/// <summary>
		/// Load and save apply this in turn: a leading "*F*" becomes a bold font, and a bold font
		/// becomes a leading "*F*". The font is not set back to regular when the marker is added.
		/// </summary>
		private void ToggleBoldIfNecessary( Label labelToChange )
		{
			if ( labelToChange != null && !string.IsNullOrEmpty( labelToChange.Text ) )
			{
				if ( labelToChange.Text.StartsWith( "*F*" ) )
				{
					// remove *F* flag (bold)
					labelToChange.Text = labelToChange.Text.Substring( 3 );
					Font f = labelToChange.Font;

					// set new bold font on label
					labelToChange.Font = new Font( f, FontStyle.Bold );
				}
				else
				{
					// Text that already starts with "*F*" never reaches this point, so the marker
					// is never doubled.
					if ( labelToChange.Font.Bold == true )
					{
						// is bold; set * to mark it for later to restore the bold-ness
						labelToChange.Text = "*F*" + labelToChange.Text;
					}
				}
			}
		}
	}
}
