/*
 * Shows contact and patient-data items as rows in a flow panel. Each row has a bold type label,
 * the value, and edit and delete buttons, plus a dial or copy button for phone and e-mail entries.
 * Adding, editing through the matching dialog and deleting all go through the shared entry list,
 * and then every row is rebuilt from it. Edits and deletions are reported through ContactModified.
 * When an added or edited entry is a flagged emergency contact, the flag is cleared on the other
 * entries.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Dorrezo.Evlerio.Beo.PatientManagement.Contacts;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Security;

using Dorrezo.Evlerio.Module.Patient.PatientManagement.Dialogs;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using SR = Dorrezo.Evlerio.Module.Patient.StringResources.SR;
using Dorrezo.Common.Util;

namespace Dorrezo.Evlerio.Module.Patient.PatientManagement
{
	[ToolboxItem(false)]
	public class ContactsControl : UserControl
	{

		#region Delegates

		/// <summary>
		/// Signature of ContactModified; the args carry the affected item and the kind of change.
		/// </summary>
		public delegate void ContactChangedDelegate(ContactModEventArgs args);

		#endregion Delegates

		#region Fields

		private const int _ButtonHeight = 20;

		private const int _ButtonWidth = 20;

		/// <summary>
		/// Width of the type column. RefreshView resets it and _CaptionLabelWidth on every rebuild,
		/// to 175 and 200 above 96 DPI, and the button positions are computed from their sum.
		/// </summary>
		private int _TypeLabelWidth    = 125;

		private int _CaptionLabelWidth = 140;

		/// <summary>
		/// Single source for the rows: each rebuild recreates the panel content from this list, so
		/// changes to it appear only after a refresh.
		/// </summary>
		private List<ContactDataItem>   _ContactEntryList  = new List<ContactDataItem>();

		/// <summary>
		/// Required designer variable.</summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Flow panel holding one child Panel per entry row; InitializeComponent creates it.
		/// </summary>
		private FlowLayoutPanel _buttonFP;

		#endregion Fields

		#region Constructors

		public ContactsControl()
		{
			// InitializeComponent must run first because RefreshView works on _buttonFP, which it
			// creates. The first rebuild only clears the still empty panel.
			InitializeComponent();
			RefreshView();
		}

		#endregion Constructors

		#region Properties

		/// <summary>
		/// Read only-Zugriff auf die Liste von Kontakteintraegen (ContactEntry).
		/// </summary>
		public List<ContactDataItem> ContactEntryList
		{
			// The getter returns the live list. Items added through it skip the emergency-contact
			// check and stay off screen until the next rebuild.
			get { return _ContactEntryList; }
		}

		public Dictionary<string, string> FachgruppenDictionary { get; set; }

		#endregion Properties

		#region Events

		/// <summary>
		/// Action occurred.</summary>
		public event ContactChangedDelegate ContactModified;

		#endregion Events

		#region Methods

		public void AddEntry(ContactDataItem entry)
		{
			AddEntry(entry, false);
		}

		/// <summary>
		/// With suspendRefresh true the caller must rebuild later; AddEntries uses this to rebuild
		/// once for a whole batch.
		/// </summary>
		public void AddEntry(ContactDataItem entry, bool suspendRefresh)
		{
			if( entry == null )
			{
				throw new ArgumentNullException("entry");
			}

			// Runs before the item joins the list, so clearing the flag on existing entries leaves
			// the new entry's own flag intact. For example, adding flagged C while A is flagged
			// leaves only C flagged.
			UniquePatientsEmergencyContact(entry);
			_ContactEntryList.Add(entry);
			if( !suspendRefresh )
			{
				RefreshView();
			}
		}

		public void AddEntries(IEnumerable<ContactDataItem> entries)
		{
			if( entries == null )
			{
				throw new ArgumentNullException("entries");
			}

			// A null item makes AddEntry throw partway, leaving the earlier items in the list
			// without a rebuild.
			foreach(ContactDataItem item in entries)
			{
				AddEntry(item, true);
			}

			RefreshView();
		}

		/// <summary>
		/// This does not rebuild the view; the caller refreshes. Contact entries are reported as
		/// ContactDeleted, patient data entries as PatientDataRemoved.
		/// </summary>
		public void RemoveEntry(ContactDataItem entry)
		{
			if( entry == null ) throw new ArgumentNullException("entry");

			// An item that is not in the list is ignored, and no event is raised.
			if( _ContactEntryList.Contains( entry ) )
			{
				_ContactEntryList.Remove(entry);

				// The caption is cleared and the event raised only when a handler is attached; the
				// kind of change follows IsContact.
				if( ContactModified != null )
				{
					entry.Caption  = null;
					ContactModified( new ContactModEventArgs(entry, entry.IsContact ? ContactModTypes.ContactDeleted : ContactModTypes.PatientDataRemoved));
				}
			}
		}

		public void Clear()
		{
			// Empties the list only; rows stay on screen until the next rebuild, and no
			// ContactModified event is raised.
			_ContactEntryList.Clear();
		}
		
		/// <summary>
		/// General procedure for refreshing the view of the collected contact infos.
		/// </summary>
		private void RefreshView()
		{
			// Rows are disposed from the last index down, so positions stay valid if disposing a
			// row takes it out of the panel. The Clear afterwards drops anything left.
			for (int i = _buttonFP.Controls.Count - 1; i >= 0; i--)
			{
				DisposeRow(_buttonFP.Controls[i]);
			}
			_buttonFP.Controls.Clear();

			if (ScreenSettings.IsSystemDpiGreater96())
			{
				_TypeLabelWidth = 175;
				_CaptionLabelWidth = 200;
			}
			else
			{
				_TypeLabelWidth = 125;
				_CaptionLabelWidth = 140;
			}
			
			// Besonderen Eintrag zuerst:
			foreach(ContactDataItem item in _ContactEntryList)
			{
				// Rows are appended in flow order, so the two passes put every default entry above
				// the others while keeping list order within each group.
				if( !item.IsDefault ) continue;
				RefreshView(item);
			}
			
			// Dann den Rest.
			foreach(ContactDataItem item in _ContactEntryList)
			{
				if( item.IsDefault ) continue;
				RefreshView(item);
			}
		}

		internal static void DisposeRow(Control row)
		{
			// RefreshView(ContactDataItem) creates new fonts for the row's labels, and disposing a
			// control does not dispose its Font. The fonts are therefore gathered before the row
			// and its children are disposed, and released afterwards. LinkLabels are skipped
			// because the e-mail link keeps its default font.
			List<Font> fonts = new List<Font>();
			foreach (Control child in row.Controls)
			{
				if (child is Label && !(child is LinkLabel)) fonts.Add(child.Font);
			}
			row.Dispose();
			foreach (Font f in fonts) f.Dispose();
		}

		/// <summary>
		/// Builds one row for c. Every control's Tag points back to c, which is how the click
		/// handlers find their item.
		/// </summary>
		private void RefreshView(ContactDataItem c)
		{

			Panel buttonP = new Panel();
			buttonP.AutoSize = true;
			buttonP.Margin = new Padding(0);

			// die 2 Teile des Kontakteintrags: erst den Typ
			Label l = new Label();
			l.AutoEllipsis	= true;
			l.Width			= _TypeLabelWidth;
			l.Text			= c.TypeText;
			l.Tag			= c;
			l.Font =  new Font(l.Font.FontFamily, l.Font.Size,FontStyle.Bold);

			Button b	= new Button();
			b.Height	= _ButtonHeight;
			b.Width		= _ButtonWidth;
			b.Tag		= c;
			b.Image	    = IR.bearbeiten;
			b.Click		+= EditClick;

			Button delB		= new Button();
			delB.Height		= _ButtonHeight;
			delB.Width		= _ButtonWidth;
			delB.Tag		= c;
			delB.Image      = IR.loeschen;
			delB.Click		+= DeleteClick;

			// "Anrufen"-Button nur bei Telefonnummer
			Button callB = null;
			// Only the three phone types get a dial button; for e-mail, the branch below puts its
			// own button into callB.
			if(c.DataType == ContactDataEntryType.PhoneMobile ||
				c.DataType == ContactDataEntryType.PhonePrivate ||
				c.DataType == ContactDataEntryType.PhoneWork)
			{
				callB = new Button();
				callB.Height		= _ButtonHeight;
				callB.Width			= _ButtonWidth;
				callB.Tag			= c;
				callB.Image			= IR.phone;
				callB.Click			+= CallClick;
			}


			// E-mail values become a link that opens a mailto address, and the extra button copies
			// the address instead of dialing (see CallClick).
			if(c.DataType == ContactDataEntryType.Email)
			{
				// jetzt als E-Mail-Link (.Caption)
				LinkLabel ll = new LinkLabel();
				ll.AutoEllipsis	= true;
				ll.Width		= _CaptionLabelWidth;
				ll.Tag			= c;
				ll.Text			= c.Caption;
				ll.LinkClicked += new LinkLabelLinkClickedEventHandler(Email_Click);
				ll.Location		= new Point(l.Width+3, 1);
				buttonP.Controls.Add(ll);

				// Call als Mail
				callB = new Button();
				callB.Height	= 20;
				callB.Width		= 20;
				callB.Tag		= c;
				callB.Image     = IR.E_Mail_export_16;
				callB.Click	+= CallClick;
			}
			else
			{
				// dann den Datenwert (.Caption)
				Label EL = new Label();
				EL.AutoEllipsis	= true;
				EL.Width		= _CaptionLabelWidth;
				EL.Tag			= c;
				EL.Text			= c.Caption;
				EL.Location		= new Point(l.Width+3, 1);
				// Default entries show their value in bold; DisposeRow releases this font during
				// the next rebuild.
				EL.Font			= new Font(EL.Font, c.IsDefault ? FontStyle.Bold : FontStyle.Regular);
				buttonP.Controls.Add(EL);
			}

			l.Location		= new Point(0, 1);

			// tempInt counts the buttons already placed to the left of the next one. With widths
			// 125 and 140 and a call button, the call button sits at 269, edit at 292 and delete
			// at 316. Without a call button, edit sits at 268 and delete at 292.
			int tempInt = 0;
			if(callB != null)
			{
				tempInt++;
				callB.Location		= new Point(_TypeLabelWidth+_CaptionLabelWidth + 4       , 0);
			}
			b.Location			= new Point(_TypeLabelWidth+_CaptionLabelWidth+(_ButtonWidth*tempInt) + (4*(tempInt+1)) - 1   , 0);
			tempInt ++;
			delB.Location		= new Point(_TypeLabelWidth+_CaptionLabelWidth+(_ButtonWidth*tempInt) + (4*(tempInt+1)) -1, 0);
			tempInt++;
			
			buttonP.Controls.Add(l);
			if( callB != null ) buttonP.Controls.Add(callB);
			buttonP.Controls.Add(b);
			buttonP.Controls.Add(delB);


			_buttonFP.Controls.Add(buttonP);
		}

		/// <summary>
		/// Opens the dialog that matches the clicked item. External doctors and group practices
		/// share ExternalDoctorDialog with different contact types, other contacts get
		/// AdditionalAddressesDialog, and patient data gets AdditionalPatientDataDialog. Only an OK
		/// result raises a change event and rebuilds the rows.
		/// </summary>
		private void EditClick(object sender, EventArgs e)
		{
			bool hasChanges = false;
			Control c = (Control)sender;
			ContactDataItem data = c.Tag as ContactDataItem;
			if( data == null ) return;
			if( data.IsContact )
			{
				ContactEntry entry = (ContactEntry)data;
				if( entry.EntryContact is Dorrezo.Evlerio.Beo.PatientManagement.Contacts.ExternalDoctor )
				{
					ExternalDoctorDialog eDoc = new ExternalDoctorDialog(entry, Dorrezo.Evlerio.Beo.PatientManagement.Contacts.ContactTypes.ExternalDoctor);
					if(eDoc.ShowDialog(AppRuntime.MainWindow).Equals(DialogResult.OK) )
					{
						if( ContactModified != null )
						{
							ContactModified( new ContactModEventArgs(c.Tag as ContactDataItem, ContactModTypes.ContactChanged) );
						}
						hasChanges = true;
					}                    
				}
				else if( entry.EntryContact is Dorrezo.Evlerio.Beo.PatientManagement.Contacts.GroupPraxis)
				{
					ExternalDoctorDialog eDoc = new ExternalDoctorDialog(entry, Dorrezo.Evlerio.Beo.PatientManagement.Contacts.ContactTypes.GmbPraxis);
					if (eDoc.ShowDialog(AppRuntime.MainWindow).Equals(DialogResult.OK))
					{
						if (ContactModified != null)
						{
							ContactModified(new ContactModEventArgs(c.Tag as ContactDataItem, ContactModTypes.ContactChanged));
						}
						hasChanges = true;
					}
				}
				else
				{
					AdditionalAddressesDialog adaW = new AdditionalAddressesDialog(entry);
					if(adaW.ShowDialog(AppRuntime.MainWindow).Equals(DialogResult.OK))
					{
						if( ContactModified != null )
						{
							ContactModified( new ContactModEventArgs(c.Tag as ContactDataItem, ContactModTypes.ContactChanged) );
						}
						hasChanges = true;
					}                    
				}
			}
			else
			{
				AdditionalPatientDataDialog ad = new AdditionalPatientDataDialog((PatientDataEntry)c.Tag, ((PatientDataEntry)c.Tag).PatientID, null);
				if(ad.ShowDialog(AppRuntime.MainWindow).Equals(DialogResult.OK) )
				{
					if( ContactModified  != null )
					{
						ContactModified( new ContactModEventArgs(c.Tag as ContactDataItem,  ContactModTypes.PatientDataChanged) );
					}
					hasChanges = true;
				}
			}

			if( hasChanges )
			{
				ContactEntry editedEntry = data as ContactEntry;
				// The edited entry is itself in the list, so UniquePatientsEmergencyContact clears
				// its own flag along with the others. The flag is read first and restored
				// afterwards, so the edited contact stays the emergency contact.
				bool isEmergency = editedEntry != null && editedEntry.EntryContact != null && editedEntry.EntryContact.IsEmergencyContact;
				UniquePatientsEmergencyContact(data);
				if( isEmergency ) editedEntry.EntryContact.IsEmergencyContact = true;
				RefreshView();
			}
		}

		private void DeleteClick(object sender, EventArgs e)
		{
			// Nothing is removed unless the user answers Yes.
			if( MessageDialog.YesNo(this, StringResources.SR.AdditionalPatientDataView_DeleteItemYesNo) !=
				DialogResult.Yes) return;

			Control c = (Control)sender;
			ContactDataItem entry = c.Tag as ContactDataItem;
			if( entry != null )
			{
				// RemoveEntry does not rebuild, so the rows are refreshed here.
				RemoveEntry(entry);
				RefreshView();
			}
		}

		private void CallClick(object sender, EventArgs e)
		{
			Control c = (Control)sender;
			ContactDataItem entry = c.Tag as ContactDataItem;

			// Telefonnummern anrufen oder copy and past für Email/Email-Adressen
			if( entry != null )
			{
				// A non-empty e-mail address is copied to the clipboard; anything else goes to the
				// shell as a URI built from the caption.
				if( (entry.DataType == ContactDataEntryType.Email) && (!string.IsNullOrEmpty(entry.Caption)) )
				{
					Clipboard.SetText( entry.Caption );
				}
				else
				{
					// The dial scheme comes from a setting SIPTELCALLTO stored per user and per
					// workstation, which defaults to 1 when unset.
					IPropertyContainer userContainer = AppRuntime.PropertyService.GetPropertyContainer(((Party)World.Instance.CurrentUser).ID, UncPathHelper.BuildDbsUncPath("/PhrView/ComputerName/" + AppRuntime.GetWorkStationName() + "/"), false);
					string scheme = string.Empty;
					int sipTelOption = userContainer.GetInt32("SIPTELCALLTO", 1);

					// Values 1, 2 and 3 select sip, tel and callto. Any other value leaves the
					// scheme empty, so nothing is started.
					switch (sipTelOption)
					{
						case 1: // sip:
							scheme = "sip://";
							break;

						case 2: // tel:
							scheme = "tel://";
							break;

						case 3: // callto:
							scheme = "callto://";
							break;
					}

					if (!string.IsNullOrEmpty(scheme))
					{
						try
						{
							// The handler registered for the scheme places the call; any exception
							// from starting it is shown as an error message.
							System.Diagnostics.Process.Start(scheme + entry.Caption);
						}
						catch(System.Exception ex)
						{
							MessageDialog.ShowError(AppRuntime.MainWindow, ex.Message);
						}
					}
				}
			}
		}

		private void Email_Click(object sender, EventArgs e)
		{
			LinkLabel lb = sender as LinkLabel;
			if( lb != null )
			{
				try
				{
					// The link text is the entry caption, so the mail client opens with that
					// address; a start failure shows a fixed error message.
					System.Diagnostics.Process.Start( "Mailto:" + lb.Text );
				}
				catch(System.Exception)
				{
					MessageDialog.ShowError(AppRuntime.MainWindow, Dialogs.SR.ContactsControl_EmailLinkFailure);
				}
			}
		}

		/// <summary>
		/// Acts only on a contact entry whose contact is flagged emergency, and then clears the
		/// flag on every ContactEntry in the list. Patient data items and non-emergency contacts
		/// change nothing.
		/// </summary>
		private void UniquePatientsEmergencyContact(ContactDataItem dataItem)
		{
			if( dataItem == null )
			{
				throw new ArgumentNullException("dataItem");
			}

			Contact contact = null;
			if( dataItem is ContactEntry )
			{
				contact = ((ContactEntry)dataItem).EntryContact;
			}

			if( contact != null && contact.IsEmergencyContact )
			{
				// Alle anderen Notfallkontakte muessen zurueckgestellt werden.
				foreach(ContactDataItem di in _ContactEntryList)
				{
					if( !(di is ContactEntry && ((ContactEntry)di).EntryContact != null && ((ContactEntry)di).EntryContact.IsEmergencyContact) ) continue;

					((ContactEntry)di).EntryContact.IsEmergencyContact = false;
				}
			}
		}

		#endregion Methods

		#region More Code

		/// <summary>
		/// Clean up any resources being used.
		/// @param disposing 
        ///            true if managed resources should be disposed; otherwise, false.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContactsControl));
            this._buttonFP = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // _buttonFP
            // 
            resources.ApplyResources(this._buttonFP, "_buttonFP");
            this._buttonFP.Name = "_buttonFP";
            // 
            // ContactsControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._buttonFP);
            this.Name = "ContactsControl";
            this.ResumeLayout(false);

		}

		#endregion Component Designer generated code		

		#endregion More Code
	}
}
