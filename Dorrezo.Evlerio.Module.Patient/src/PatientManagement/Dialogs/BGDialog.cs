/*
 * Edits an existing contact or creates a new BG contact in a form. The constructor stores the
 * contact and type, builds the controls, copies the contact's values into text boxes and focuses
 * the name box. On OK, a mandatory-field extender and a regex extender both check the inputs. If
 * either reports an error, the combined message is shown and closing is cancelled. Otherwise the
 * text box values are written back into the contact, and the base OK handling runs. The telephone
 * box drops keystrokes that the shared tool helper marks as invalid.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using System.ComponentModel;

using Dorrezo.Evlerio.Win;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.PatientManagement.Contacts;
using Dorrezo.Evlerio.Win.Tools.MandatoryFieldExtender;
using Dorrezo.Evlerio.Module.Patient.PatientManagement.Library;

namespace Dorrezo.Evlerio.Module.Patient.PatientManagement.Dialogs
{
	/// <summary>
	/// Summary description for BGDialog.
	/// </summary>
	public class BGDialog : DialogBase
	{
		//Daten des Dialogs
		private Contact _Item;
		/// <summary>
		/// Read only on OK when no contact was passed in, to decide which contact class to create.
		/// </summary>
		private ContactTypes _ContactType;
		private GroupBox _gbDocData;
		private TextBox _tbCity;
		private TextBox _tbZipCode;
		private Label label1;
		private TextBox _tbAddress;
		private TextBox _tbName;
		private Label label6;
		private TextBox _tbTelephone;
		private Label label5;
		private Label label4;
		private Label label3;
		private TextBox _tbName1;
		/// <summary>
		/// Name, first name and IK have ForceInput set, and each has SortIndex 0. Every other box
		/// is non-mandatory with SortIndex -1.
		/// </summary>
		private MandatoryFieldExtender mandatoryFieldExtender;
		/// <summary>
		/// Each control's pattern, description and custom error message come from the form's
		/// resources. ProcessRegexMatching collects the failures into one string.
		/// </summary>
		private RegexExtender regexExtender;
		private TextBox _tbFax;
		private Label label7;
		/// <summary>
		/// InitializeComponent sets no pattern on this box or on the e-mail box below.
		/// </summary>
		private TextBox _tbD2DUniDav;
		private Label label10;
		private TextBox _tbEMailUniDav;
		private Label label9;
		private TextBox _tbIKUNIDAV;
		private Label label12;
		private TextBox _tbIK;
        private Label label13;
		/// <summary>
		/// Get/set an Contact
		/// </summary>
		public Contact Item
		{
			// After a successful OK, this returns the edited contact or the newly created one.
			get { return _Item; }
			// Setting a new value does not refresh the text boxes, because InitControls runs only
			// in the constructor. A later OK still writes the entered values into whatever object
			// is set here.
			set { _Item = value; }
		}

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Initialize an instance of class <see cref="BGDialog"/>.
		/// </summary>
		/// <param name="item">The item to use</param>
		/// <param name="ct">The Contact type</param>
        public BGDialog(Contact item, ContactTypes ct)
		{
			// The item and contact type must be stored before InitControls reads them.
			_Item = item;
			// If item is non-null, its own ContactType decides which extra fields load and save;
			// this value is then not used.
			_ContactType = ct;

			// InitializeComponent must run first, because InitControls fills text boxes it
			// creates.
			InitializeComponent();

			// Must run after InitializeComponent and after the fields above are set.
			InitControls();

			// Puts the cursor in the name field when the dialog opens.
			SetInitialFocus();
		}

		/// <summary>
		/// Initializes the controls on this instance.
		/// </summary>
		private void InitControls()
		{            
			// A null item leaves every field empty. OK then creates a new contact.
			if (_Item != null)
			{
				_tbAddress.Text = _Item.Street;
				_tbCity.Text = _Item.City;
				_tbFax.Text = _Item.Fax;
				_tbName1.Text = _Item.FirstName;
				_tbName.Text = _Item.Name;
				_tbTelephone.Text = _Item.Telephone;
				_tbZipCode.Text = _Item.ZipCode;
                // Only BG has a case here. For any other type the four IK and UNIDAV boxes stay
                // empty.
                switch ( _Item.ContactType )
                {
                    case (ContactTypes.BG):
					{
						// An item whose ContactType is BG is expected to be a BG instance here.
						BG bg;
						bg = _Item as BG;
						this._tbIK.Text = bg.BG_IK;
						this._tbD2DUniDav.Text = bg.D2DID_UNIDAV;
						this._tbEMailUniDav.Text = bg.EMail_UNIDAV;
						this._tbIKUNIDAV.Text = bg.IK_UNIDAV;
                    }
                    break;
                }
			}
		}



		private void SetInitialFocus()
		{
			_tbName.Select();
		}

		/// <summary>
		/// Event arguments passed to the OkButtonClick routine
		/// </summary>
		/// <param name="e">event argument</param>
		protected override void OnOkButtonClick(CancelEventArgs e)
		{
			// Name, first name and IK are set as mandatory in InitializeComponent. Both the
			// mandatory and the pattern checks run so the user sees every error in one message.
			string msg = this.mandatoryFieldExtender.CreateDefaultErrorMessage();
			string regexMsg;

			// Regex testing
			regexMsg = this.regexExtender.ProcessRegexMatching();

			// Stays null when both checks return null or empty strings, which lets the save path
			// run.
			string errorMessage = null;
			if (!string.IsNullOrEmpty(msg) || !string.IsNullOrEmpty(regexMsg))
			{
				if (!string.IsNullOrEmpty(msg) && !string.IsNullOrEmpty(regexMsg))
				{
					// This gives the multiple-errors header, a newline, the mandatory message, a
					// newline, then the pattern message.
					errorMessage = string.Format(CultureInfo.CurrentCulture, "{0}{1}{2}{1}{3}", SR.ContactDetailsDialog_MultipleErrors, Environment.NewLine, msg, regexMsg);
				}
				else
				{
					// Exactly one check failed here, so its message is shown on its own, with no
					// multiple-errors header.
					errorMessage = string.IsNullOrEmpty(msg) ? regexMsg : msg;
				}
			}

			if (!string.IsNullOrEmpty(errorMessage))
			{
				// The dialog is passed as owner so the error box appears over it.
				MessageDialog.ShowError(this, errorMessage);

				// Cancelling keeps the dialog open and leaves the item unchanged.
				e.Cancel = true;
			}
			else
			{
                // A new contact is created only for ContactTypes.BG, and only when no item was
                // passed in.
                if ( _Item == null )
                    switch ( _ContactType )
                    {
                        case (ContactTypes.BG):
                            _Item = new BG();
                            break;
                    }

                // getting everyting back
                _Item.Name = _tbName.Text;
                // These seven common fields are written back for every contact type. An empty box
                // stores an empty string.
                _Item.FirstName = _tbName1.Text;
                _Item.Telephone = _tbTelephone.Text;
                _Item.Fax = _tbFax.Text;
                _Item.City = _tbCity.Text;
                _Item.Street = _tbAddress.Text;
                _Item.ZipCode = _tbZipCode.Text;
                // The switch uses the item's own type, not the constructor argument, so a
                // passed-in BG item is saved as BG whatever type was given.
                switch ( _Item.ContactType )
                {
                    // The full name joins name and first name and trims the result. For example
                    // "Meyer" and "" give "Meyer", not "Meyer ".
                    case (ContactTypes.BG):
                        {
                            ( _Item as BG ).BGFullName = ( _tbName.Text + " " + _tbName1.Text ).Trim();
                            ( _Item as BG ).BG_IK = this._tbIK.Text;
                            ( _Item as BG ).IK_UNIDAV = this._tbIKUNIDAV.Text;
                            ( _Item as BG ).EMail_UNIDAV = this._tbEMailUniDav.Text;
                            ( _Item as BG ).D2DID_UNIDAV = this._tbD2DUniDav.Text;
                            // Leaves the switch, so the base OK handler runs next.
                            break;
                        }
                }
                // The base handler runs only after the write-back, so Item already holds the
                // entered values when the dialog closes.
                base.OnOkButtonClick( e );
            }
		}

		/// <summary>
		/// Rejects characters that are invalid in a telephone number;
		/// backspace and space are always accepted.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _tbTelephone_KeyPress( object sender, KeyPressEventArgs e )
		{
            //Es ist gewünscht, dass alle Zeichen außer
            //die angegebenen zur Eingabe zugelassen werden
            if ( ( e.KeyChar != Convert.ToChar( Keys.Back, CultureInfo.InvariantCulture ) && e.KeyChar != Convert.ToChar( Keys.Space, CultureInfo.InvariantCulture ) )
                && ( Tools.IsInvalidTelephoneNumberCharacter( e.KeyChar ) )
                )
            {
                // Setting Handled stops the character from reaching the text box.
                e.Handled = true;
            }
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components owns both extenders, because they were built with it as container.
			// Disposing it releases them. Finalizer calls skip this step.
			if ( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			// Runs on every path so the base dialog can release its own controls.
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( BGDialog ) );
			this._gbDocData = new System.Windows.Forms.GroupBox();
			this._tbIK = new System.Windows.Forms.TextBox();
			this.label13 = new System.Windows.Forms.Label();
			this._tbIKUNIDAV = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this._tbD2DUniDav = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this._tbEMailUniDav = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this._tbFax = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this._tbCity = new System.Windows.Forms.TextBox();
			this._tbZipCode = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this._tbAddress = new System.Windows.Forms.TextBox();
			this._tbName = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this._tbTelephone = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this._tbName1 = new System.Windows.Forms.TextBox();
			this.mandatoryFieldExtender = new Dorrezo.Evlerio.Win.Tools.MandatoryFieldExtender.MandatoryFieldExtender(this.components);
			this.regexExtender = new Dorrezo.Evlerio.Win.RegexExtender(this.components);
			this.ContentPanel.SuspendLayout();
			this._gbDocData.SuspendLayout();
			this.SuspendLayout();
			//
			// ContentPanel
			// 
			this.regexExtender.SetAutoCheck(this.ContentPanel, false);
			this.ContentPanel.Controls.Add(this._gbDocData);
			this.regexExtender.SetCustomErrorMessage(this.ContentPanel, resources.GetString("ContentPanel.CustomErrorMessage"));
			this.regexExtender.SetDescription(this.ContentPanel, resources.GetString("ContentPanel.Description"));
			this.regexExtender.SetDescriptionControl(this.ContentPanel, null);
			this.regexExtender.SetRegex(this.ContentPanel, resources.GetString("ContentPanel.Regex"));
			resources.ApplyResources(this.ContentPanel, "ContentPanel");
			//
			// BtnPanel
			// 
			this.regexExtender.SetAutoCheck(this.BtnPanel, false);
			this.regexExtender.SetCustomErrorMessage(this.BtnPanel, resources.GetString("BtnPanel.CustomErrorMessage"));
			this.regexExtender.SetDescription(this.BtnPanel, resources.GetString("BtnPanel.Description"));
			this.regexExtender.SetDescriptionControl(this.BtnPanel, null);
			resources.ApplyResources(this.BtnPanel, "BtnPanel");
			this.regexExtender.SetRegex(this.BtnPanel, resources.GetString("BtnPanel.Regex"));
			//
			// CancelBtn
			// 
			this.regexExtender.SetCustomErrorMessage(this.CancelBtn, resources.GetString("CancelBtn.CustomErrorMessage"));
			this.regexExtender.SetDescription(this.CancelBtn, resources.GetString("CancelBtn.Description"));
			this.regexExtender.SetDescriptionControl(this.CancelBtn, null);
			resources.ApplyResources(this.CancelBtn, "CancelBtn");
			this.regexExtender.SetRegex(this.CancelBtn, resources.GetString("CancelBtn.Regex"));
			//
			// OkBtn
			// 
			this.regexExtender.SetCustomErrorMessage(this.OkBtn, resources.GetString("OkBtn.CustomErrorMessage"));
			this.regexExtender.SetDescription(this.OkBtn, resources.GetString("OkBtn.Description"));
			this.regexExtender.SetDescriptionControl(this.OkBtn, null);
			resources.ApplyResources(this.OkBtn, "OkBtn");
			this.regexExtender.SetRegex(this.OkBtn, resources.GetString("OkBtn.Regex"));
			//
			// _gbDocData
			// 
			this.regexExtender.SetAutoCheck(this._gbDocData, false);
			this._gbDocData.Controls.Add(this._tbIK);
			this._gbDocData.Controls.Add(this.label13);
			this._gbDocData.Controls.Add(this._tbIKUNIDAV);
			this._gbDocData.Controls.Add(this.label12);
			this._gbDocData.Controls.Add(this._tbD2DUniDav);
			this._gbDocData.Controls.Add(this.label10);
			this._gbDocData.Controls.Add(this._tbEMailUniDav);
			this._gbDocData.Controls.Add(this.label9);
			this._gbDocData.Controls.Add(this._tbFax);
			this._gbDocData.Controls.Add(this.label7);
			this._gbDocData.Controls.Add(this._tbCity);
			this._gbDocData.Controls.Add(this._tbZipCode);
			this._gbDocData.Controls.Add(this.label1);
			this._gbDocData.Controls.Add(this._tbAddress);
			this._gbDocData.Controls.Add(this._tbName);
			this._gbDocData.Controls.Add(this.label6);
			this._gbDocData.Controls.Add(this._tbTelephone);
			this._gbDocData.Controls.Add(this.label5);
			this._gbDocData.Controls.Add(this.label4);
			this._gbDocData.Controls.Add(this.label3);
			this._gbDocData.Controls.Add(this._tbName1);
			this.regexExtender.SetCustomErrorMessage(this._gbDocData, resources.GetString("_gbDocData.CustomErrorMessage"));
			this.regexExtender.SetDescription(this._gbDocData, resources.GetString("_gbDocData.Description"));
			this.regexExtender.SetDescriptionControl(this._gbDocData, null);
			resources.ApplyResources(this._gbDocData, "_gbDocData");
			this._gbDocData.Name = "_gbDocData";
			this.regexExtender.SetRegex(this._gbDocData, resources.GetString("_gbDocData.Regex"));
			this._gbDocData.TabStop = false;
			//
			// _tbIK
			// 
			this.regexExtender.SetAutoCheck(this._tbIK, false);
			this.regexExtender.SetCustomErrorMessage(this._tbIK, resources.GetString("_tbIK.CustomErrorMessage"));
			this.mandatoryFieldExtender.SetDescription(this._tbIK, resources.GetString("_tbIK.Description"));
			this.regexExtender.SetDescription(this._tbIK, resources.GetString("_tbIK.Description1"));
			this.mandatoryFieldExtender.SetDescriptionControl(this._tbIK, this.label13);
			this.regexExtender.SetDescriptionControl(this._tbIK, this.label13);
			this.mandatoryFieldExtender.SetForceInput(this._tbIK, true);
			this.mandatoryFieldExtender.SetIsMandatoryField(this._tbIK, true);
			resources.ApplyResources(this._tbIK, "_tbIK");
			this._tbIK.Name = "_tbIK";
			this.regexExtender.SetRegex(this._tbIK, resources.GetString("_tbIK.Regex"));
			this.mandatoryFieldExtender.SetSortIndex(this._tbIK, 0);
			//
			// label13
			// 
			this.regexExtender.SetAutoCheck(this.label13, false);
			resources.ApplyResources(this.label13, "label13");
			this.regexExtender.SetCustomErrorMessage(this.label13, resources.GetString("label13.CustomErrorMessage"));
			this.regexExtender.SetDescription(this.label13, resources.GetString("label13.Description"));
			this.regexExtender.SetDescriptionControl(this.label13, null);
			this.label13.ForeColor = System.Drawing.Color.Red;
			this.label13.Name = "label13";
			this.regexExtender.SetRegex(this.label13, resources.GetString("label13.Regex"));
			//
			// _tbIKUNIDAV
			// 
			this.regexExtender.SetAutoCheck(this._tbIKUNIDAV, false);
			this.regexExtender.SetCustomErrorMessage(this._tbIKUNIDAV, resources.GetString("_tbIKUNIDAV.CustomErrorMessage"));
			this.mandatoryFieldExtender.SetDescription(this._tbIKUNIDAV, resources.GetString("_tbIKUNIDAV.Description"));
			this.regexExtender.SetDescription(this._tbIKUNIDAV, resources.GetString("_tbIKUNIDAV.Description1"));
			this.mandatoryFieldExtender.SetDescriptionControl(this._tbIKUNIDAV, null);
			this.regexExtender.SetDescriptionControl(this._tbIKUNIDAV, this.label12);
			this.mandatoryFieldExtender.SetForceInput(this._tbIKUNIDAV, false);
			this.mandatoryFieldExtender.SetIsMandatoryField(this._tbIKUNIDAV, false);
			resources.ApplyResources(this._tbIKUNIDAV, "_tbIKUNIDAV");
			this._tbIKUNIDAV.Name = "_tbIKUNIDAV";
			this.regexExtender.SetRegex(this._tbIKUNIDAV, resources.GetString("_tbIKUNIDAV.Regex"));
			this.mandatoryFieldExtender.SetSortIndex(this._tbIKUNIDAV, -1);
			//
			// label12
			// 
			this.regexExtender.SetAutoCheck(this.label12, false);
			resources.ApplyResources(this.label12, "label12");
			this.regexExtender.SetCustomErrorMessage(this.label12, resources.GetString("label12.CustomErrorMessage"));
			this.regexExtender.SetDescription(this.label12, resources.GetString("label12.Description"));
			this.regexExtender.SetDescriptionControl(this.label12, null);
			this.label12.Name = "label12";
			this.regexExtender.SetRegex(this.label12, resources.GetString("label12.Regex"));
			//
			// _tbD2DUniDav
			// 
			this.regexExtender.SetAutoCheck(this._tbD2DUniDav, false);
			this.regexExtender.SetCustomErrorMessage(this._tbD2DUniDav, resources.GetString("_tbD2DUniDav.CustomErrorMessage"));
			this.mandatoryFieldExtender.SetDescription(this._tbD2DUniDav, resources.GetString("_tbD2DUniDav.Description"));
			this.regexExtender.SetDescription(this._tbD2DUniDav, resources.GetString("_tbD2DUniDav.Description1"));
			this.mandatoryFieldExtender.SetDescriptionControl(this._tbD2DUniDav, null);
			this.regexExtender.SetDescriptionControl(this._tbD2DUniDav, this.label10);
			this.mandatoryFieldExtender.SetForceInput(this._tbD2DUniDav, false);
			this.mandatoryFieldExtender.SetIsMandatoryField(this._tbD2DUniDav, false);
			resources.ApplyResources(this._tbD2DUniDav, "_tbD2DUniDav");
			this._tbD2DUniDav.Name = "_tbD2DUniDav";
			this.mandatoryFieldExtender.SetSortIndex(this._tbD2DUniDav, -1);
			//
			// label10
			// 
			this.regexExtender.SetAutoCheck(this.label10, false);
			resources.ApplyResources(this.label10, "label10");
			this.regexExtender.SetCustomErrorMessage(this.label10, resources.GetString("label10.CustomErrorMessage"));
			this.regexExtender.SetDescription(this.label10, resources.GetString("label10.Description"));
			this.regexExtender.SetDescriptionControl(this.label10, null);
			this.label10.Name = "label10";
			this.regexExtender.SetRegex(this.label10, resources.GetString("label10.Regex"));
			//
			// _tbEMailUniDav
			// 
			this.regexExtender.SetCustomErrorMessage(this._tbEMailUniDav, resources.GetString("_tbEMailUniDav.CustomErrorMessage"));
			this.mandatoryFieldExtender.SetDescription(this._tbEMailUniDav, resources.GetString("_tbEMailUniDav.Description"));
			this.regexExtender.SetDescription(this._tbEMailUniDav, resources.GetString("_tbEMailUniDav.Description1"));
			this.mandatoryFieldExtender.SetDescriptionControl(this._tbEMailUniDav, null);
			this.regexExtender.SetDescriptionControl(this._tbEMailUniDav, this.label9);
			this.mandatoryFieldExtender.SetForceInput(this._tbEMailUniDav, false);
			this.mandatoryFieldExtender.SetIsMandatoryField(this._tbEMailUniDav, false);
			resources.ApplyResources(this._tbEMailUniDav, "_tbEMailUniDav");
			this._tbEMailUniDav.Name = "_tbEMailUniDav";
			this.mandatoryFieldExtender.SetSortIndex(this._tbEMailUniDav, -1);
			//
			// label9
			// 
			this.regexExtender.SetAutoCheck(this.label9, false);
			resources.ApplyResources(this.label9, "label9");
			this.regexExtender.SetCustomErrorMessage(this.label9, resources.GetString("label9.CustomErrorMessage"));
			this.regexExtender.SetDescription(this.label9, resources.GetString("label9.Description"));
			this.regexExtender.SetDescriptionControl(this.label9, null);
			this.label9.Name = "label9";
			this.regexExtender.SetRegex(this.label9, resources.GetString("label9.Regex"));
			//
			// _tbFax
			// 
			this.regexExtender.SetCustomErrorMessage(this._tbFax, resources.GetString("_tbFax.CustomErrorMessage"));
			this.mandatoryFieldExtender.SetDescription(this._tbFax, resources.GetString("_tbFax.Description"));
			this.regexExtender.SetDescription(this._tbFax, resources.GetString("_tbFax.Description1"));
			this.mandatoryFieldExtender.SetDescriptionControl(this._tbFax, null);
			this.regexExtender.SetDescriptionControl(this._tbFax, this.label7);
			this.mandatoryFieldExtender.SetForceInput(this._tbFax, false);
			this.mandatoryFieldExtender.SetIsMandatoryField(this._tbFax, false);
			resources.ApplyResources(this._tbFax, "_tbFax");
			this._tbFax.Name = "_tbFax";
			this.regexExtender.SetRegex(this._tbFax, resources.GetString("_tbFax.Regex"));
			this.mandatoryFieldExtender.SetSortIndex(this._tbFax, -1);
			//
			// label7
			// 
			this.regexExtender.SetAutoCheck(this.label7, false);
			resources.ApplyResources(this.label7, "label7");
			this.regexExtender.SetCustomErrorMessage(this.label7, resources.GetString("label7.CustomErrorMessage"));
			this.regexExtender.SetDescription(this.label7, resources.GetString("label7.Description"));
			this.regexExtender.SetDescriptionControl(this.label7, null);
			this.label7.Name = "label7";
			this.regexExtender.SetRegex(this.label7, resources.GetString("label7.Regex"));
			//
			// _tbCity
			// 
			this.regexExtender.SetAutoCheck(this._tbCity, false);
			this.regexExtender.SetCustomErrorMessage(this._tbCity, resources.GetString("_tbCity.CustomErrorMessage"));
			this.mandatoryFieldExtender.SetDescription(this._tbCity, resources.GetString("_tbCity.Description"));
			this.regexExtender.SetDescription(this._tbCity, resources.GetString("_tbCity.Description1"));
			this.mandatoryFieldExtender.SetDescriptionControl(this._tbCity, null);
			this.regexExtender.SetDescriptionControl(this._tbCity, null);
			this.mandatoryFieldExtender.SetForceInput(this._tbCity, false);
			this.mandatoryFieldExtender.SetIsMandatoryField(this._tbCity, false);
			resources.ApplyResources(this._tbCity, "_tbCity");
			this._tbCity.Name = "_tbCity";
			this.regexExtender.SetRegex(this._tbCity, resources.GetString("_tbCity.Regex"));
			this.mandatoryFieldExtender.SetSortIndex(this._tbCity, -1);
			//
			// _tbZipCode
			// 
			this.regexExtender.SetAutoCheck(this._tbZipCode, false);
			this.regexExtender.SetCustomErrorMessage(this._tbZipCode, resources.GetString("_tbZipCode.CustomErrorMessage"));
			this.mandatoryFieldExtender.SetDescription(this._tbZipCode, resources.GetString("_tbZipCode.Description"));
			this.regexExtender.SetDescription(this._tbZipCode, resources.GetString("_tbZipCode.Description1"));
			this.mandatoryFieldExtender.SetDescriptionControl(this._tbZipCode, null);
			this.regexExtender.SetDescriptionControl(this._tbZipCode, null);
			this.mandatoryFieldExtender.SetForceInput(this._tbZipCode, false);
			this.mandatoryFieldExtender.SetIsMandatoryField(this._tbZipCode, false);
			resources.ApplyResources(this._tbZipCode, "_tbZipCode");
			this._tbZipCode.Name = "_tbZipCode";
			this.regexExtender.SetRegex(this._tbZipCode, resources.GetString("_tbZipCode.Regex"));
			this.mandatoryFieldExtender.SetSortIndex(this._tbZipCode, -1);
			//
			// label1
			// 
			this.regexExtender.SetAutoCheck(this.label1, false);
			resources.ApplyResources(this.label1, "label1");
			this.regexExtender.SetCustomErrorMessage(this.label1, resources.GetString("label1.CustomErrorMessage"));
			this.regexExtender.SetDescription(this.label1, resources.GetString("label1.Description"));
			this.regexExtender.SetDescriptionControl(this.label1, null);
			this.label1.Name = "label1";
			this.regexExtender.SetRegex(this.label1, resources.GetString("label1.Regex"));
			//
			// _tbAddress
			// 
			this.regexExtender.SetAutoCheck(this._tbAddress, false);
			this.regexExtender.SetCustomErrorMessage(this._tbAddress, resources.GetString("_tbAddress.CustomErrorMessage"));
			this.mandatoryFieldExtender.SetDescription(this._tbAddress, resources.GetString("_tbAddress.Description"));
			this.regexExtender.SetDescription(this._tbAddress, resources.GetString("_tbAddress.Description1"));
			this.mandatoryFieldExtender.SetDescriptionControl(this._tbAddress, null);
			this.regexExtender.SetDescriptionControl(this._tbAddress, null);
			this.mandatoryFieldExtender.SetForceInput(this._tbAddress, false);
			this.mandatoryFieldExtender.SetIsMandatoryField(this._tbAddress, false);
			resources.ApplyResources(this._tbAddress, "_tbAddress");
			this._tbAddress.Name = "_tbAddress";
			this.regexExtender.SetRegex(this._tbAddress, resources.GetString("_tbAddress.Regex"));
			this.mandatoryFieldExtender.SetSortIndex(this._tbAddress, -1);
			//
			// _tbName
			// 
			this.regexExtender.SetAutoCheck(this._tbName, false);
			this.regexExtender.SetCustomErrorMessage(this._tbName, resources.GetString("_tbName.CustomErrorMessage"));
			this.mandatoryFieldExtender.SetDescription(this._tbName, resources.GetString("_tbName.Description"));
			this.regexExtender.SetDescription(this._tbName, resources.GetString("_tbName.Description1"));
			this.mandatoryFieldExtender.SetDescriptionControl(this._tbName, this.label6);
			this.regexExtender.SetDescriptionControl(this._tbName, null);
			this.mandatoryFieldExtender.SetForceInput(this._tbName, true);
			this.mandatoryFieldExtender.SetIsMandatoryField(this._tbName, true);
			resources.ApplyResources(this._tbName, "_tbName");
			this._tbName.Name = "_tbName";
			this.regexExtender.SetRegex(this._tbName, resources.GetString("_tbName.Regex"));
			this.mandatoryFieldExtender.SetSortIndex(this._tbName, 0);
			//
			// label6
			// 
			this.regexExtender.SetAutoCheck(this.label6, false);
			resources.ApplyResources(this.label6, "label6");
			this.regexExtender.SetCustomErrorMessage(this.label6, resources.GetString("label6.CustomErrorMessage"));
			this.regexExtender.SetDescription(this.label6, resources.GetString("label6.Description"));
			this.regexExtender.SetDescriptionControl(this.label6, null);
			this.label6.ForeColor = System.Drawing.Color.Red;
			this.label6.Name = "label6";
			this.regexExtender.SetRegex(this.label6, resources.GetString("label6.Regex"));
			//
			// _tbTelephone
			// 
			this.regexExtender.SetCustomErrorMessage(this._tbTelephone, resources.GetString("_tbTelephone.CustomErrorMessage"));
			this.mandatoryFieldExtender.SetDescription(this._tbTelephone, resources.GetString("_tbTelephone.Description"));
			this.regexExtender.SetDescription(this._tbTelephone, resources.GetString("_tbTelephone.Description1"));
			this.mandatoryFieldExtender.SetDescriptionControl(this._tbTelephone, null);
			this.regexExtender.SetDescriptionControl(this._tbTelephone, this.label5);
			this.mandatoryFieldExtender.SetForceInput(this._tbTelephone, false);
			this.mandatoryFieldExtender.SetIsMandatoryField(this._tbTelephone, false);
			resources.ApplyResources(this._tbTelephone, "_tbTelephone");
			this._tbTelephone.Name = "_tbTelephone";
			this._tbTelephone.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this._tbTelephone_KeyPress);
			this.regexExtender.SetRegex(this._tbTelephone, resources.GetString("_tbTelephone.Regex"));
			this.mandatoryFieldExtender.SetSortIndex(this._tbTelephone, -1);
			//
			// label5
			// 
			this.regexExtender.SetAutoCheck(this.label5, false);
			resources.ApplyResources(this.label5, "label5");
			this.regexExtender.SetCustomErrorMessage(this.label5, resources.GetString("label5.CustomErrorMessage"));
			this.regexExtender.SetDescription(this.label5, resources.GetString("label5.Description"));
			this.regexExtender.SetDescriptionControl(this.label5, null);
			this.label5.Name = "label5";
			this.regexExtender.SetRegex(this.label5, resources.GetString("label5.Regex"));
			//
			// label4
			// 
			this.regexExtender.SetAutoCheck(this.label4, false);
			resources.ApplyResources(this.label4, "label4");
			this.regexExtender.SetCustomErrorMessage(this.label4, resources.GetString("label4.CustomErrorMessage"));
			this.regexExtender.SetDescription(this.label4, resources.GetString("label4.Description"));
			this.regexExtender.SetDescriptionControl(this.label4, null);
			this.label4.Name = "label4";
			this.regexExtender.SetRegex(this.label4, resources.GetString("label4.Regex"));
			//
			// label3
			// 
			this.regexExtender.SetAutoCheck(this.label3, false);
			resources.ApplyResources(this.label3, "label3");
			this.regexExtender.SetCustomErrorMessage(this.label3, resources.GetString("label3.CustomErrorMessage"));
			this.regexExtender.SetDescription(this.label3, resources.GetString("label3.Description"));
			this.regexExtender.SetDescriptionControl(this.label3, null);
			this.label3.ForeColor = System.Drawing.Color.Red;
			this.label3.Name = "label3";
			this.regexExtender.SetRegex(this.label3, resources.GetString("label3.Regex"));
			//
			// _tbName1
			// 
			this.regexExtender.SetAutoCheck(this._tbName1, false);
			this.regexExtender.SetCustomErrorMessage(this._tbName1, resources.GetString("_tbName1.CustomErrorMessage"));
			this.mandatoryFieldExtender.SetDescription(this._tbName1, resources.GetString("_tbName1.Description"));
			this.regexExtender.SetDescription(this._tbName1, resources.GetString("_tbName1.Description1"));
			this.mandatoryFieldExtender.SetDescriptionControl(this._tbName1, this.label3);
			this.regexExtender.SetDescriptionControl(this._tbName1, null);
			this.mandatoryFieldExtender.SetForceInput(this._tbName1, true);
			this.mandatoryFieldExtender.SetIsMandatoryField(this._tbName1, true);
			resources.ApplyResources(this._tbName1, "_tbName1");
			this._tbName1.Name = "_tbName1";
			this.regexExtender.SetRegex(this._tbName1, resources.GetString("_tbName1.Regex"));
			this.mandatoryFieldExtender.SetSortIndex(this._tbName1, 0);
			//
			// $this
			// 
			this.regexExtender.SetAutoCheck(this, false);
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ControlBox = false;
			this.regexExtender.SetCustomErrorMessage(this, resources.GetString("$this.CustomErrorMessage"));
			this.regexExtender.SetDescription(this, resources.GetString("$this.Description"));
			this.regexExtender.SetDescriptionControl(this, null);
			this.Name = "BGDialog";
			this.regexExtender.SetRegex(this, resources.GetString("$this.Regex"));
			this.ContentPanel.ResumeLayout(false);
			this._gbDocData.ResumeLayout(false);
			this._gbDocData.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
