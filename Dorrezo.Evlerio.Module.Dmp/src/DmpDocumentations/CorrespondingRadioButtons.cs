/*
 * Holds a pair of radio buttons, one for no and one for yes, and reports whether both have been
 * assigned.
 */
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations
{
	class CorrespondingRadioButtons
	{
		private RadioButton _RadioButtonNo;

		public RadioButton RadioButtonNo
		{
			get { return _RadioButtonNo; }
			set { _RadioButtonNo = value; }
		}
		private RadioButton _RadioButtonYes;

		public RadioButton RadioButtonYes
		{
			get { return _RadioButtonYes; }
			set { _RadioButtonYes = value; }
		}

		public bool RadioButtonsFound
		{
			// False while either button is still null, so a half-filled pair is not reported as
			// found.
			get { return (this._RadioButtonNo != null && this._RadioButtonYes != null); }
		}
	}
}
