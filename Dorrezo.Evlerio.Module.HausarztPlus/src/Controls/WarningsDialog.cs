/*
 * Shows the given text beside the system warning icon with only an OK button, placed left of the
 * dialog's horizontal centre. Ticking or clearing the checkbox writes the inverted state as a
 * boolean property and saves it immediately. The optional button opens a PDF from a path resolved
 * against the application base directory.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Evlerio.Services.PropertyService.Common;

namespace Dorrezo.Evlerio.Module.HausarztPlus.Controls {
	/// <summary>
	/// Zeigt einen Dialog mit dem übergebenen Text an. Über die Checkbox kann dieser
	/// Hinweis künftig ausgeblendet werden.
	/// </summary>
	public partial class WarningsDialog : DialogBase {
		/// <summary>
		/// Context stored by the constructor; the checkbox and button handlers read it later.
		/// </summary>
		private long _CostCenterId;
		private long _UserId;
		private string _PropertyPath;
		private string _PropertyName;
		private string _DocumentPath;

		/// <summary>
		/// Ctor
		/// </summary>
		public WarningsDialog ( long costCenterId, long userId, string propertyPath, string propertyName, string text, string documentPath ) {
			InitializeComponent();

			( (Button)CancelButton ).Visible = false;

			_LabelWarningText.Text = text;
			_PictureBoxQuestion.Image = SystemIcons.Warning.ToBitmap();
			_CostCenterId = costCenterId;
			_UserId = userId;
			_PropertyName = propertyName;
			_PropertyPath = propertyPath;
			_DocumentPath = documentPath;

			// The document button appears only when a document path is given, and the checkbox
			// only when a property path is given.
			btnSpecial.Visible = !string.IsNullOrEmpty( _DocumentPath );
			btnSpecial.Enabled = !string.IsNullOrEmpty( _DocumentPath );
			_CheckBoxShowMessage.Enabled = !string.IsNullOrEmpty( propertyPath );
			_CheckBoxShowMessage.Visible = !string.IsNullOrEmpty( propertyPath );

			( (Button)AcceptButton ).Left = ( Width / 2 ) - 40;

		}


		/// <summary>
		/// Setzt das "Nicht mehr anzeigen" Flag.
		/// </summary>
		private void _CheckBoxShowMessage_CheckedChanged ( object sender, EventArgs e ) {
			// A cost center id of 0 makes the user id the owner of the property container.
			long displayId = _CostCenterId == 0 ? _UserId : _CostCenterId;

			IPropertyContainer showMessagesContainer = AppRuntime.PropertyService.GetPropertyContainer( displayId, UncPathHelper.BuildDbsWorkstationUncPath( _PropertyPath ), false );
			// Stored inverted: ticking "Meldung nicht mehr anzeigen" saves false.
			showMessagesContainer.SetBoolean( _PropertyName, !_CheckBoxShowMessage.Checked );
			AppRuntime.PropertyService.SaveProperties( showMessagesContainer );
		}

		/// <summary>
		/// Passt die Dialoggröße an den Text an
		/// </summary>
		private void ResizeDialogOnText () {
			// Splitting on both '\r' and '\n' yields the separator count plus one pieces, so
			// "a\nb" gives 2 and lineCount 3.
			int lineCount = GetCharCountOf( _LabelWarningText.Text, "\n\r" ) + 1;
			// Integer division takes one pixel off each line per ten lines, e.g. font height 13
			// with 25 lines gives 11.
			int lineHeight = _LabelWarningText.Font.Height - ( lineCount / 10 );

			_LabelWarningText.Height = lineCount * lineHeight;
			Height = BtnPanel.Height + _CheckBoxShowMessage.Height + _LabelWarningText.Height + ContentPanel.Top + _LabelWarningText.Top + lineCount;
		}

		/// <summary>
		/// Anzahl vorkommender Controls-Zeichen bestimmen
		/// </summary>
		private int GetCharCountOf ( string text, string searchStr ) {
			return text.Split( searchStr.ToCharArray() ).Length;
		}

		private void btnSpecial_Click ( object sender, EventArgs e ) {
			if ( !string.IsNullOrEmpty( _DocumentPath ) ) {
				ServiceManager.GetService<IPdfHandlingService>().ShowPDFInAnyViewer( Path.Combine( AppDomain.CurrentDomain.BaseDirectory, _DocumentPath ), false );
			}
		}
	}
}
