/*
 * Lets the user pick one of a patient's contacts whose type is in a given list, and falls back to
 * the patient management service's contact search when none match. ShowDialog stores the patient
 * and type list, fills the list box through InitControls and sets the caption from the types. It
 * shows the form only if the list has items; otherwise it returns the search result without
 * showing anything. SelectedContact comes either from the list's selected item, on OK or
 * double-click, or from the service search behind the Search button.
 */
using System;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.PatientManagement.Contacts;
using Dorrezo.Evlerio.Client.Services;
using System.Collections.Generic;
using Dorrezo.Evlerio.Beo.Forms;

namespace Dorrezo.Evlerio.Module.Patient.PatientManagement.Dialogs
{
	/// <summary>
	/// Defines a dialog box for selecting a contact
	/// </summary>
	public class SelectContactDialog : DialogBase
	{
		#region Members
		private Beo.PatientManagement.Patient _Patient;
		private List<ContactTypes> _ContactTypes;
		private Dorrezo.Evlerio.Win.Tools.MandatoryFieldExtender.MandatoryFieldExtender mandatoryFieldExtender;
		private Dorrezo.Evlerio.Win.RegexExtender regexExtender;
		private System.Windows.Forms.ListBox lbContact;
		private System.Windows.Forms.Button pbSearch;
		#endregion

		#region Properties
        /// <summary>
        /// The selected contact
        /// </summary>
        public Beo.PatientManagement.Contacts.Contact SelectedContact { get; set; }
		#endregion

		#region Methods
		/// <summary>
		/// Constructor
		/// </summary>
		public SelectContactDialog()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Displays the select contact dialog box. Alternatively a search dialog is shown if needed.
		/// </summary>
		/// <param name="patient">The patient for whome the contacts are displayed.</param>
		/// <param name="cts">A list with <see cref="ContactTypes"/> specifing what type of contacts to show in the dialog.</param>
		/// <returns>Dialog result</returns>
		public System.Windows.Forms.DialogResult ShowDialog(Dorrezo.Evlerio.Beo.PatientManagement.Patient patient,List<ContactTypes> cts)
		{
			// Both fields must be set before InitControls and SearchContact, which read them.
			_Patient = patient;
			_ContactTypes = cts;
			InitControls();
			// Because && binds tighter than ||, the generic caption is used when none of these
			// specific types is requested, or whenever FunctionalArea is. For example, a list
			// holding only Doctor takes the else branch, matches neither ExternalDoctor nor
			// GroupPraxis, and keeps the caption it already had.
			if (!cts.Contains(ContactTypes.Helpdesk)
				&& !cts.Contains(ContactTypes.Doctor)
				&& !cts.Contains(ContactTypes.CareProvider)
				&& !cts.Contains(ContactTypes.DoctorOpeningHours)
				&& !cts.Contains(ContactTypes.PharmacyOpeningHours)
                && !cts.Contains(ContactTypes.RelativeWithNationalRegistrationNumber)
                && !cts.Contains(ContactTypes.Relative)
				&& !cts.Contains(ContactTypes.PrescribenceGiver)
                || cts.Contains(ContactTypes.FunctionalArea))
            {
                Text = SR.SelectContactDialog_Caption_Contacts;
            }
            else
            {
                if (cts.Contains(ContactTypes.ExternalDoctor) && cts.Contains(ContactTypes.GroupPraxis))
                {
                    Text = SR.SelectContactDialog_Caption_ExternalDoctorGroupPraxis;
                }
                else if (cts.Contains(ContactTypes.ExternalDoctor))
                {
                    Text = SR.SelectContactDialog_Caption_ExternalDoctor;
                }
                else if (cts.Contains(ContactTypes.GroupPraxis))
                {
                    Text = SR.SelectContactDialog_Caption_GroupPraxis;
                }
            }
			// With no matching contacts the form is never shown, and the search's OK or Cancel is
			// returned instead.
			if (lbContact.Items.Count > 0)
				return base.ShowDialog();
			else
				return SearchContact();
		}

		private void SetSelectedContact()
		{
      // Stays null when nothing is selected, so SelectedContact is cleared rather than kept.
      Contact contact = null;
			if (lbContact.SelectedItem != null)
				contact = ((ComboBoxItem)lbContact.SelectedItem).Tag as Contact;
			SelectedContact = contact;
		}

		private System.Windows.Forms.DialogResult SearchContact()
		{
			IPatientManagementService service = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IPatientManagementService>();
			// With no registered service, SelectedContact keeps its earlier value, and that value
			// alone decides the result.
			if (service != null)
			{
				SelectedContact = service.SearchContact(_Patient, _ContactTypes, false );
			}
			if (SelectedContact != null)
				return System.Windows.Forms.DialogResult.OK;
			else 
				return System.Windows.Forms.DialogResult.Cancel;
		}

		private void InitControls()
		{
			List<ComboBoxItem> dataSource = new List<ComboBoxItem>();
			// Contacts keep the patient's order and are filtered by type. Each item shows the
			// contact's ToString text and carries the contact in Tag, which SetSelectedContact
			// reads back.
			foreach (Dorrezo.Evlerio.Beo.PatientManagement.Contacts.Contact c in _Patient.Contacts)
			{
				if (_ContactTypes.Contains(c.ContactType))
				{
					ComboBoxItem item = new ComboBoxItem(c.ToString(), c);
					dataSource.Add(item);
				}
			}
			lbContact.DataSource = dataSource;
			lbContact.DisplayMember = "Text";
			lbContact.ValueMember = "Tag";
			// Preselecting the first item lets OK pick it without a click.
			if (lbContact.Items.Count > 0)
			{
				lbContact.SelectedIndex = 0;
				lbContact.Focus();
			}
		}

        /// <summary>
        /// Code executed when the Ok button is clicked.
        /// </summary>
        /// <param name="e"></param>
		protected override void OnOkButtonClick( System.ComponentModel.CancelEventArgs e )
		{
			// SelectedContact must be set before the base handling, which may close the dialog.
			SetSelectedContact();
			base.OnOkButtonClick(e);
		}

		private void pbSearch_Click(object sender, EventArgs e)
		{
			// The search result replaces any list choice, and the dialog closes with OK only if a
			// contact was found.
			DialogResult = SearchContact();
			Close();
		}

		private void lbContact_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (lbContact.SelectedItems.Count > 0)
			{
				// The selection is read through the OK handler, with null event args, before the
				// dialog closes with OK.
				this.OnOkButtonClick(null);
				DialogResult = System.Windows.Forms.DialogResult.OK;
				Close();
			}
		}

		#region Designer code
		// Required designer variable.
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectContactDialog));
            this.mandatoryFieldExtender = new Win.Tools.MandatoryFieldExtender.MandatoryFieldExtender(this.components);
            this.lbContact = new System.Windows.Forms.ListBox();
            this.regexExtender = new Dorrezo.Evlerio.Win.RegexExtender(this.components);
            this.pbSearch = new System.Windows.Forms.Button();
            this.ContentPanel.SuspendLayout();
            this.BtnPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            this.regexExtender.SetAutoCheck(this.ContentPanel, false);
            this.ContentPanel.Controls.Add(this.lbContact);
            this.regexExtender.SetCustomErrorMessage(this.ContentPanel, resources.GetString("ContentPanel.CustomErrorMessage"));
            this.regexExtender.SetDescription(this.ContentPanel, resources.GetString("ContentPanel.Description"));
            this.regexExtender.SetDescriptionControl(this.ContentPanel, null);
            this.regexExtender.SetRegex(this.ContentPanel, resources.GetString("ContentPanel.Regex"));
            resources.ApplyResources(this.ContentPanel, "ContentPanel");
            // 
            // BtnPanel
            // 
            this.regexExtender.SetAutoCheck(this.BtnPanel, false);
            this.BtnPanel.Controls.Add(this.pbSearch);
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
            // lbContact
            // 
            this.regexExtender.SetCustomErrorMessage(this.lbContact, resources.GetString("lbContact.CustomErrorMessage"));
            this.mandatoryFieldExtender.SetDescription(this.lbContact, resources.GetString("lbContact.Description"));
            this.regexExtender.SetDescription(this.lbContact, resources.GetString("lbContact.Description1"));
            this.regexExtender.SetDescriptionControl(this.lbContact, null);
            this.mandatoryFieldExtender.SetDescriptionControl(this.lbContact, null);
            resources.ApplyResources(this.lbContact, "lbContact");
            this.mandatoryFieldExtender.SetForceInput(this.lbContact, false);
            this.lbContact.FormattingEnabled = true;
            this.mandatoryFieldExtender.SetIsMandatoryField(this.lbContact, false);
            this.lbContact.Name = "lbContact";
            this.regexExtender.SetRegex(this.lbContact, resources.GetString("lbContact.Regex"));
            this.mandatoryFieldExtender.SetSortIndex(this.lbContact, -1);
            this.lbContact.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbContact_MouseDoubleClick);
            // 
            // pbSearch
            // 
            this.regexExtender.SetCustomErrorMessage(this.pbSearch, resources.GetString("pbSearch.CustomErrorMessage"));
            this.regexExtender.SetDescription(this.pbSearch, resources.GetString("pbSearch.Description"));
            this.regexExtender.SetDescriptionControl(this.pbSearch, null);
            resources.ApplyResources(this.pbSearch, "pbSearch");
            this.pbSearch.Name = "pbSearch";
            this.regexExtender.SetRegex(this.pbSearch, resources.GetString("pbSearch.Regex"));
            this.pbSearch.UseVisualStyleBackColor = true;
            this.pbSearch.Click += new System.EventHandler(this.pbSearch_Click);
            // 
            // SelectContactDialog
            // 
            this.regexExtender.SetAutoCheck(this, false);
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.regexExtender.SetCustomErrorMessage(this, resources.GetString("$this.CustomErrorMessage"));
            this.regexExtender.SetDescription(this, resources.GetString("$this.Description"));
            this.regexExtender.SetDescriptionControl(this, null);
            this.Name = "SelectContactDialog";
            this.regexExtender.SetRegex(this, resources.GetString("$this.Regex"));
            this.ContentPanel.ResumeLayout(false);
            this.BtnPanel.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}
