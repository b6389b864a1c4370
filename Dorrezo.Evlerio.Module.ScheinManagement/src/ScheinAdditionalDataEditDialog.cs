using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Security;
using System.Text;
using System.Text.RegularExpressions;
using System.Drawing;

namespace Dorrezo.Evlerio.Module.ScheinManagement
{
	/// <summary>
	/// Dialog zur Eingabe von LANR-BSNR überweisender Ärzte bzw. 
	/// Name und Ort einer Pflegeeinrichtung und ggf. 
	/// zusätzlicher Angaben wie Datum und Uhrzeit eines nicht geplanten Notfall- oder Vertretungsbesuch-Einsatzes.
	/// </summary>
	public partial class ScheinAdditionalDataEditDialog : DialogBase
	{
		#region Private Datenfelder

		private LeistungAdditionalInfo _Type = LeistungAdditionalInfo.Undefined;
		private bool ABRD1062;

        #endregion

        #region Konstruktoren

        public ScheinAdditionalDataEditDialog(LeistungAdditionalInfo type, string leistungName, bool abrd1062 = false, string infoText = "")
		{
			InitializeComponent();

			_Type = type;
			// Text box 1 and the date picker share one position. Only the urgent-visit case swaps
			// which one is visible.
			_tb1.Visible = true;
			_dtpDate.Visible = false;

			switch (_Type)
			{
				// Unknown keeps the designer defaults, which are the BSNR/LANR labels and a length
				// of 9. No input filter is attached.
				case LeistungAdditionalInfo.Undefined:
					break;
				case LeistungAdditionalInfo.BsnrLanr:
					_InfoLabel.Text = string.Format(SR.ScheinAdditionalDataEditDialog_InfoText1, leistungName ?? string.Empty);
					_lblTxt1.Text = SR.ScheinAdditionalDataEditDialog_ExternalCareprovider_BSNR;
					_lblTxt2.Text = SR.ScheinAdditionalDataEditDialog_ExternalCareprovider_LANR;
					// Both numbers have exactly 9 digits. The key filter allows only digits and
					// control keys, and OK checks the length.
					_tb1.MaxLength = 9;
					_tb2.MaxLength = 9;
					_tb1.Size = new Size(72, 20);
					_tb2.Size = new Size(72, 20);
					_tb1.KeyPress += NumericTextBoxKeyPress;
					_tb2.KeyPress += NumericTextBoxKeyPress;
					break;
				case LeistungAdditionalInfo.NursingHomeAddress:
					ABRD1062 = abrd1062;
					// With abrd1062 set, a fixed info text is shown and OK does not require name
					// or town.
					if (!ABRD1062)
					{ 
						_InfoLabel.Text = string.Format(SR.ScheinAdditionalDataEditDialog_InfoText2, leistungName ?? string.Empty);
					}
					else
					{
						_InfoLabel.Text = SR.ScheinAdditionalDataEditDialog_InfoText2_ABRD1062;
                    }

					_lblTxt1.Text = SR.ScheinAdditionalDataEditDialog_NursingHomeAddress_Name;
					_lblTxt2.Text = SR.ScheinAdditionalDataEditDialog_NursingHomeAddress_City;
					_tb1.MaxLength = 100;
					_tb2.MaxLength = 100;
					_tb1.Size = new Size(246, 20);
					_tb2.Size = new Size(100, 20);
					break;
				case LeistungAdditionalInfo.UnplannedUrgentVisit:
					_InfoLabel.Text = string.Format(SR.ScheinAdditionalDataEditDialog_InfoText3, leistungName ?? string.Empty);
					_tb1.Visible = false;
					_dtpDate.Visible = true;
					// The visit date cannot lie in the future.
					_dtpDate.MaxDate = DateTime.Today;
					_lblTxt1.Text = SR.ScheinAdditionalDataEditDialog_UnplannedUrgentVisit_Date;
					_lblTxt2.Text = SR.ScheinAdditionalDataEditDialog_UnplannedUrgentVisit_Time;
					// Five characters fit a time such as "14:30". Only digits, control keys and
					// ':' can be typed, and the format itself is not checked.
					_tb2.MaxLength = 5;
					_tb2.Size = new Size(72, 20);
					_tb2.KeyPress += TimeTextBoxKeyPress;
					break;
                case LeistungAdditionalInfo.DownloadVerordnung:
                    _InfoLabel.Text = infoText;
                    _lblTxt1.Text = SR.ScheinAdditionalDataEditDialog_AdditionalInformation;
                    _tb1.MaxLength = 90;
                    _tb1.Size = new Size(311, 20);
                    _lblTxt2.Visible = false;
                    _tb2.Visible = false;
                    break;
			}
		}

		#endregion

		#region Public Properties
		/// <summary>
		/// Gibt den Inhalt des Textfeldes 1 zurück
		/// </summary>
		public string Text1
		{
			get { return _tb1.Text; }
		}

		/// <summary>
		/// Gibt den Inhalt des Textfeldes 2 zurück
		/// </summary>
		public string Text2
		{
			get { return _tb2.Text; }
		}

		/// <summary>
		/// Gibt das Datum zurück
		/// </summary>
		public DateTime Date
		{
			get { return _dtpDate.Value; }
		}
		#endregion

		#region Private Methods

		/// <summary>
		/// Prüft, ob ein Textfeld nur aus 9 Zahlen besteht
		/// </summary>
		/// <param name="value">Inhalt des Textfeldes</param>
		/// <returns>true Eingabe entspricht der Vorgabe, sonst false</returns>
		private bool CheckBesnrLanr(string value)
		{
			if (string.IsNullOrEmpty(value))
			{
				return false;
			}

			// The pattern is not anchored, so it matches any run of 9 digits. Because the box is
			// limited to 9 characters and filtered to digits, this amounts to "exactly 9 digits".
			const string pattern = @"[0-9]{9}";
			return Regex.IsMatch(value, pattern, RegexOptions.CultureInvariant);
		}

        /// <summary>
        /// Lässt nur Zahlen zu.
        /// </summary>
        /// <param name="sender">Event-Quelle</param>
        /// <param name="e">Parameter</param>
        private void NumericTextBoxKeyPress(object sender, KeyPressEventArgs e)
        {
            // Control characters such as Backspace and Ctrl+V must pass, otherwise editing would
            // break. Text pasted with Ctrl+V is not filtered by this handler.
            if (char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar))
            {
                return;
            }

            e.Handled = true;
        }

        private void TimeTextBoxKeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar))
            {
                return;
            }
            if (!(e.KeyChar.ToString().Equals(":")))
            {
                e.Handled = true;
            }
        }

        #endregion

        #region DialogBase Overrides

        protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			_tb1.Focus();
			_tb1.Select();
		}

		/// <summary>
		/// Löst das Validate-Event aus und überprüft den Wert, ob man den Dialog verlassen darf
		/// </summary>
		/// <param name="e">Argumente des Events</param>
		protected override void OnOkButtonClick(CancelEventArgs e)
		{
			// Every failed field is collected, so the user sees all problems in a single error
			// message.
			var errors = new StringBuilder();
			switch (_Type)
			{
				case LeistungAdditionalInfo.BsnrLanr:
					if (!CheckBesnrLanr(Text1))
					{
						e.Cancel = true;
						errors.AppendLine("- " + _lblTxt1.Text);
					}

                    // The special value CareProviderNumberData.PhysicianNeedsNoNumber is rejected
                    // as a LANR even when it passes the 9-digit check.
                    bool isNoLANRRequired = Text2.Equals(CareProviderNumberData.PhysicianNeedsNoNumber);
					if (!CheckBesnrLanr(Text2) || isNoLANRRequired)
					{
						e.Cancel = true;
						errors.AppendLine("- " + _lblTxt2.Text);
					}
					break;
				case LeistungAdditionalInfo.NursingHomeAddress:
					if (!ABRD1062)
					{
						if (string.IsNullOrEmpty(Text1))
						{
							e.Cancel = true;
                            errors.AppendLine("- " + _lblTxt1.Text);
						}
						if (string.IsNullOrEmpty(Text2))
						{
							e.Cancel = true;
                            errors.AppendLine("- " + _lblTxt2.Text);
						}
					}
					break;
				case LeistungAdditionalInfo.UnplannedUrgentVisit:
					// The picker's MinDate lies far above DateTime.MinValue, so this condition
					// cannot be true for a value taken from the picker.
					if (Date == DateTime.MinValue)
					{
						e.Cancel = true;
						errors.AppendLine("- " + _lblTxt1.Text);
					}
					if (string.IsNullOrEmpty(Text2))
					{
						e.Cancel = true;
						errors.AppendLine("- " + _lblTxt2.Text);
					}
					break;
			}

			if (errors.Length > 0)
			{
				MessageDialog.ShowError(this, string.Format(SR.ScheinAdditionalDataEditDialog_Error, errors.ToString()));
			}

			// The base handler runs last and sees e.Cancel as set by the checks above, which keeps
			// the dialog open on any error.
			base.OnOkButtonClick(e);
		}

		/// <summary>
		/// Event der ausgelöst wird wenn der Inhalt von Textfeld 1 verändert wurde
		/// </summary>
		/// <param name="sender">Event-Quelle (hier: Die TextBox)</param>
		/// <param name="e">Parameter</param>
		private void Text1TextChanged(object sender, EventArgs e)
		{
			if (sender is TextBox)
			{
				// An empty field turns its label red. The designer starts both labels in red,
				// matching the initially empty boxes.
				if (string.IsNullOrEmpty(((TextBox)sender).Text))
				{
					_lblTxt1.ForeColor = Color.Red;
				}
				else
				{
					_lblTxt1.ForeColor = ForeColor;
				}
			}
		}

		/// <summary>
		/// Event der ausgelöst wird wenn der Inhalt von Textfeld 2 verändert wurde
		/// </summary>
		/// <param name="sender">Event-Quelle (hier: Die TextBox)</param>
		/// <param name="e">Parameter</param>
		private void Text2TextChanged(object sender, EventArgs e)
		{
			if (sender is TextBox)
			{
				if (string.IsNullOrEmpty(((TextBox)sender).Text))
				{
					_lblTxt2.ForeColor = Color.Red;
				}
				else
				{
					_lblTxt2.ForeColor = ForeColor;
				}
			}
		}

		#endregion
	}
}
