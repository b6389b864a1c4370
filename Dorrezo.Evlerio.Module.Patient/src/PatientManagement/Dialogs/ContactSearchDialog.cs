/*
 * Shows a modal search dialog that finds contacts by name, limited to one or more contact types,
 * and returns either the chosen contact or a request to create or edit one. Each ShowDialog
 * overload resets the result properties, stores the allowed types in _ContactTypes and sets which
 * controls are offered before showing the form. A search runs FillGrid, which queries the contact
 * service, builds a parent/child DataSet and binds it to the grid; InitializeGrid then hides
 * columns and sets captions for the allowed types. OK, double-click, Change and the Edit menu item
 * all go through SetSelectedContact, which refuses any contact whose type is not allowed. Callers
 * read SelectedContact, NewContact and EditContact after the dialog closes.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;

using System.Windows.Forms;

using Dorrezo.Evlerio.Beo.PatientManagement.Contacts;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Client.Tools;
using Dorrezo.Evlerio.Client.UI;


using Dorrezo.Evlerio.Services.Legacy.Contract.Patients;

using Dorrezo.Common.Services;
using Infragistics.Win.UltraWinGrid;


#endregion

namespace Dorrezo.Evlerio.Module.Patient.PatientManagement.Dialogs
{
[ToolboxItem(false)]
public class ContactSearchDialog : DialogBase
{
	#region Properties

	/// <summary>
	/// Allowed types for the current showing, replaced by each ShowDialog call. It is sent as the
	/// search filter and read by validation, grid layout, New-button visibility and context-menu
	/// assignment.
	/// </summary>
	private List<ContactTypes> _ContactTypes;
	private UltraGrid ugData;
	private Panel panel1;
	private TextBox tbName;
	private Label label1;
	private Button btNewContact;
	private Button btSearch;
	private ContextMenuStrip cmsContext;
	private ToolStripMenuItem tsmiNew;
	private ToolStripMenuItem tsmiEdit;
	private Button btChangeContact;


    /// <summary>
    /// Returns the <see cref="Dorrezo.Evlerio.Beo.PatientManagement.Contacts.Contact"/>
    /// </summary>
	public Contact SelectedContact { get; set; }



	/// <summary>
	/// True when the dialog closed with OK through the New button or New menu item; no contact is
	/// selected in that case.
	/// </summary>
	public bool NewContact { get; set; }
	/// <summary>
	/// True when the dialog closed with OK through the Change button or Edit menu item, after a
	/// valid contact was stored in SelectedContact.
	/// </summary>
	public bool EditContact { get; set; }

	private System.ComponentModel.IContainer components = null;

	#endregion

	#region  Constructors and Cleanup


	/// <summary>
	/// Constructor for the dialog.
	/// </summary>
	public ContactSearchDialog()
	{
		//
		// Required for Windows Form Designer support.
		//
		InitializeComponent();

		// Set whether it is possible to cancel the dialog.
		CancelButtonVisible = true;

		// The list is created here so both ShowDialog overloads can simply clear and refill it.
		SelectedContact = null;
		NewContact=false;
		EditContact = false;
		_ContactTypes = new List<ContactTypes>();
	}


	#endregion

	#region Methods

	/// <summary>
	/// Builds a "maincontact" and a "subcontact" table so the grid shows child contacts as a second
	/// band under their parent. A returned contact that is also a child of another returned contact
	/// is left out of the top level. Example: the service returns A (with child B) and B; only A
	/// becomes a top row, and B appears nested under A.
	/// </summary>
	private void FillGrid()
	{
		Application.UseWaitCursor = true;

		DataSet ds = new DataSet("dataset");
		DataTable dtContacts = new DataTable("maincontact");
		DataTable dtSubCons = new DataTable("subcontact");

		// The "container" column holds the Contact object itself, so getSelectedContact can read
		// it back from the grid cell. The other columns are display values.
		dtContacts.Columns.Add("container", typeof(Contact));
		dtContacts.Columns.Add("contactId", typeof(long));
		// "ik" exists only in the main table and is filled only for BG contacts.
		dtContacts.Columns.Add("ik", typeof(string));
		dtContacts.Columns.Add("name", typeof(string));
		dtContacts.Columns.Add("firstName", typeof(string));
		dtContacts.Columns.Add("street", typeof(string));
		dtContacts.Columns.Add("zipCity", typeof(string));
		dtContacts.Columns.Add("telephone", typeof(string));
		dtContacts.Columns.Add("cellphone", typeof(string));
		dtContacts.Columns.Add("fax", typeof(string));
		dtContacts.Columns.Add("lanr", typeof(string));
		dtContacts.Columns.Add("bsnr", typeof(string));

		dtSubCons.Columns.Add("container", typeof(Contact));
		dtSubCons.Columns.Add("contactId", typeof(long));
		dtSubCons.Columns.Add("parentcontactId", typeof(long));
		dtSubCons.Columns.Add("name", typeof(string));
		dtSubCons.Columns.Add("firstName", typeof(string));
		dtSubCons.Columns.Add("street", typeof(string));
		dtSubCons.Columns.Add("zipCity", typeof(string));
		dtSubCons.Columns.Add("telephone", typeof(string));
		dtSubCons.Columns.Add("cellphone", typeof(string));
		dtSubCons.Columns.Add("fax", typeof(string));
		dtSubCons.Columns.Add("lanr", typeof(string));
		dtSubCons.Columns.Add("bsnr", typeof(string));


		ds.Tables.Add(dtContacts);
		ds.Tables.Add(dtSubCons);


		DataColumn dcContactId = dtContacts.Columns["contactid"];
		DataColumn dcParentContactId = dtSubCons.Columns["parentcontactid"];

		// The relation links each subcontact row to the main row with the same contact id. By
		// default it also adds a unique constraint on the main contactId and a foreign key on the
		// child table. As a result, every top-level id must be unique and every child row's parent
		// id must match a main row already added.
		DataRelation drContact = new DataRelation("drContact", dcContactId, dcParentContactId);

		ds.Relations.Add(drContact);

		// A service instance is obtained for each search and disposed when the using block ends.
		using (IContactService cs = ServiceManager.GetService<IContactService>())
		{
			ContactListRequest clr = new ContactListRequest();
			// The request combines the allowed types with the name text exactly as typed; an empty
			// box sends an empty name.
			clr.ContactTypes.AddRange(_ContactTypes.ToArray());
			clr.Name = tbName.Text;

			var ct = new List<Contact>(cs.GetContactsBy(clr));
			// The grid's Tag acts as a flag: false until at least one child row is added.
			// InitializeGrid reads it to decide whether to auto-size the child band's columns.
			ugData.Tag = false;
			foreach (Contact c in ct)
			{
				if (!ct.Exists(c1 => c1.HasChildren && c1.Children.Exists(p => p.ContactID.Equals(c.ContactID))))
				{
					DataRow dr = dtContacts.NewRow();
					dr["container"] = c;
					dr["contactId"] = c.ContactID;
					dr["name"] = c.Name;
					dr["firstName"] = c.FirstName;
					dr["street"] = c.Street;
					dr["zipCity"] = c.CountryZipCity;
					dr["telephone"] = c.Telephone;
					dr["cellphone"] = c.CellPhone;
					dr["fax"] = c.Fax;
					// LANR and BSNR are filled only for ExternalDoctor and IK only for BG. The
					// Employer branch adds nothing, and other types leave those cells empty.
					if (c is ExternalDoctor)
					{
						dr["lanr"] = ((ExternalDoctor) c).LANR;
						dr["bsnr"] = ((ExternalDoctor) c).BSNR;
					}
					else if (c is Employer) {}
					else if (c is BG)
					{
					dr["ik"] = ((BG) c).BG_IK;
					}
					
					dtContacts.Rows.Add(dr);
					if (c.HasChildren)
					{
						// Children are added whatever their own type; SetSelectedContact later
						// refuses them if that type is not allowed.
						foreach (Contact con in c.Children)
						{
							ugData.Tag = true;
							DataRow drChild = dtSubCons.NewRow();
							drChild["container"] = con;
							drChild["contactId"] = con.ContactID;
							drChild["parentcontactId"] = con.ParentContactId;
							drChild["name"] = con.Name;
							drChild["firstName"] = con.FirstName;
							drChild["street"] = con.Street;
							drChild["zipCity"] = con.CountryZipCity;
							drChild["telephone"] = con.Telephone;
							drChild["cellphone"] = con.CellPhone;
							drChild["fax"] = con.Fax;
							if (con is ExternalDoctor)
							{
								drChild["lanr"] = ((ExternalDoctor) con).LANR;
								drChild["bsnr"] = ((ExternalDoctor) con).BSNR;
							}
							dtSubCons.Rows.Add(drChild);
						}
					}
				}
			}
		}

		dtContacts.DefaultView.Sort = "name, firstName, zipCity";
		// Binding raises the grid's InitializeLayout event, handled by InitializeGrid. The Tag
		// flag must therefore be final before this line.
		ugData.DataSource = dtContacts;
		// The first row is selected and activated so OK works at once. With no rows, the Change
		// button keeps whatever state it had before.
		if (ugData.Rows.Count > 0)
		{
			ugData.Rows[0].Selected = true;
			ugData.ActiveRow = ugData.Rows[0];

			btChangeContact.Enabled = (ugData.ActiveRow != null);

		}
		// Set again on every search according to the allowed types.
		ShowContextMenu();
		ugData.Focus();

		Application.UseWaitCursor = false;
	}

	/// <summary>
	/// Returns the contact of the active grid row.
	/// </summary>
	/// <returns>The contact of the active row, null if no row is active</returns>
	internal Contact getSelectedContact()
	{
		// Reads the active row, not the set of selected rows. Both bands carry a "container"
		// column, so a child contact can be returned too.
		Contact selectedContact = null;

		UltraGridRow gr = ugData.ActiveRow;
		if (gr != null)
		{
			selectedContact = (Contact)gr.Cells["container"].Value;
		}

		return selectedContact;

	}

	/// <summary>
	/// Verify the selected Contact and set it
	/// </summary>
	/// <returns>True, if the contacttype is validate for the request,false else</returns>
	private bool SetSelectedContact()
	{
		var ret = false;

		var cn = getSelectedContact();

		// Three outcomes: an allowed contact is stored and true is returned; no active row shows a
		// prompt; a disallowed type shows the list of permitted types. The last two return false.
		if ((cn != null) && _ContactTypes.Contains(cn.ContactType))
		{
			// Reads the active row again; this gives the same contact as cn because nothing
			// changed in between.
			SelectedContact = getSelectedContact();
			ret = true;
		}
		else if (cn == null)
			MessageDialog.ShowInformation("Sie müssen einen Kontakt auswählen.");
		else
		{
			// Builds one label line per allowed type for the message; a type without a case adds
			// nothing.
			var ctl = string.Empty;
			foreach (ContactTypes ct in _ContactTypes)
			{
				switch (ct)
				{
					case ContactTypes.BG:
						ctl = ctl + "BG" + Environment.NewLine;
						break;
					case ContactTypes.Employer:
						ctl = ctl + "Angestellte" + Environment.NewLine;
						break;
					case ContactTypes.ExternalDoctor:
						ctl = ctl + "Ärzte" + Environment.NewLine;
						break;
					case ContactTypes.GKV:
						ctl = ctl + "Gesetzliceh Krankenkassen" + Environment.NewLine;
						break;
					case ContactTypes.GroupClinic:
						ctl = ctl + "Praxisgemeinschaften" + Environment.NewLine;
						break;
					case ContactTypes.Insurance:
						ctl = ctl + "?" + Environment.NewLine;
						break;
					case ContactTypes.InvoiceAdress:
						ctl = ctl + "Rechnungsanschriften" + Environment.NewLine;
						break;
					case ContactTypes.Other:
						ctl = ctl + "Andere" + Environment.NewLine;
						break;
					case ContactTypes.PKV:
						ctl = ctl + "Private Krankenversicherungen" + Environment.NewLine;
						break;
					case ContactTypes.RelatedPerson:
						ctl = ctl + "Angehörige" + Environment.NewLine;
						break;
					case ContactTypes.SecondResidentialAdress:
						ctl = ctl + "Zweite Wohnanschrift" + Environment.NewLine;
						break;

				}
			}
			MessageDialog.ShowInformation("Sie können nur Kontakte der nachfolgenden Typen übernehmen:" + Environment.NewLine + ctl);
		}

		return ret;
	}

	/// <summary>
	/// Hides the New button whenever BG is among the allowed types and shows it otherwise.
	/// </summary>
	private void ShowNewButton()
	{
		btNewContact.Visible = (_ContactTypes != null && !_ContactTypes.Contains(ContactTypes.BG));
	}

	private void ShowContextMenu()
	{
		// The context menu is removed whenever BG is among the allowed types.
		ugData.ContextMenuStrip = (_ContactTypes != null && _ContactTypes.Contains(ContactTypes.BG)) ? null : cmsContext;
	}

	/// <summary>
	/// Open the dialog.
	/// </summary>
	public DialogResult ShowDialog(ContactTypes ct)
	{
		// Results from any earlier showing of this instance are reset so the caller sees only this
		// session's outcome.
		EditContact = false;
		NewContact = false;
		SelectedContact = null;
		// Types from earlier calls on this instance are discarded before the new type is added.
		_ContactTypes.Clear();
		_ContactTypes.Add(ct);

		// Enter first triggers the search button; after a search through that button,
		// SetOkAsDefaultButton is called.
		tbName.Focus();
		AcceptButton = btSearch;
		ShowNewButton();
		ShowContextMenu();

		// The grid is not refilled here; it changes only when the user searches.
		return base.ShowDialog();

	}

	/// <summary>
	/// Open the dialog.
	/// </summary>
	public DialogResult ShowDialog(List<ContactTypes> cts)
	{
		EditContact = false;
		NewContact = false;
		SelectedContact = null;
		_ContactTypes.Clear();
		_ContactTypes.AddRange(cts.ToArray());

		tbName.Focus();
		AcceptButton = btSearch;
		ShowNewButton();
		ShowContextMenu();
		return base.ShowDialog();
	}

	/// <summary>
	/// Initializes the grid.
	/// </summary>
	/// <param name="sender"></param>
	/// <param name="e"></param>
    private void InitializeGrid(object sender, InitializeLayoutEventArgs e)
    {
        // Band 0 is the main table and band 1 the subcontact table from the relation. Any
        // exception while setting up the layout is written to the trace and otherwise ignored.
        try
        {
			e.Layout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			e.Layout.Override.AllowRowSummaries = AllowRowSummaries.False;
			e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
			e.Layout.Override.ExpansionIndicator = ShowExpansionIndicator.CheckOnDisplay;
			e.Layout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
			e.Layout.Override.MergedCellStyle = MergedCellStyle.Always;
			e.Layout.Override.MergedCellContentArea = MergedCellContentArea.VirtualRectWithoutMergedCells;
			e.Layout.Override.RowSizingAutoMaxLines = 3;
			e.Layout.Override.RowSizing = RowSizing.AutoFree;
			e.Layout.Override.RowAlternateAppearance.BackColor = Color.FromArgb(222, 231, 245);
			e.Layout.Override.SelectTypeCell = SelectType.Extended;
			e.Layout.Override.SelectTypeRow = SelectType.Extended;
			e.Layout.AutoFitStyle = AutoFitStyle.None;

			e.Layout.Bands[0].Override.RowSelectorHeaderStyle = RowSelectorHeaderStyle.ColumnChooserButton;
			e.Layout.Bands[0].Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;

			e.Layout.Bands[0].Columns["container"].Hidden = true;
			e.Layout.Bands[0].Columns["contactId"].Hidden = true;
			// The IK column shows only when BG is allowed, and LANR/BSNR only when ExternalDoctor
			// is allowed; band 1 hides neither.
			if (!_ContactTypes.Contains(ContactTypes.BG))
			{
				e.Layout.Bands[0].Columns["ik"].Hidden = true;
			}
			if (!_ContactTypes.Contains(ContactTypes.ExternalDoctor))
			{
				e.Layout.Bands[0].Columns["lanr"].Hidden = true;
				e.Layout.Bands[0].Columns["bsnr"].Hidden = true;
			}
			e.Layout.Bands[0].Columns["ik"].Header.Caption = SR.ContactSearch_IK;
			e.Layout.Bands[0].Columns["name"].Header.Caption = SR.ContactSearch_Name;
			// When Employer is allowed, the firstName column of band 0 gets a different caption.
			if (_ContactTypes.Contains(ContactTypes.Employer))
			{
				e.Layout.Bands[0].Columns["firstName"].Header.Caption = SR.ContactSearch_Name1;
			}
			else
			{
				e.Layout.Bands[0].Columns["firstName"].Header.Caption = SR.ContactSearch_FirstName;
			}

			e.Layout.Bands[0].Columns["street"].Header.Caption = SR.ContactSearch_Street;
			e.Layout.Bands[0].Columns["zipCity"].Header.Caption = SR.ContactSearch_ZipCity;
			e.Layout.Bands[0].Columns["telephone"].Header.Caption = SR.ContactSearch_Telephone;
			e.Layout.Bands[0].Columns["cellphone"].Header.Caption = SR.ContactSearch_Mobil;
			e.Layout.Bands[0].Columns["fax"].Header.Caption = SR.ContactSearch_Fax;
			e.Layout.Bands[0].Columns["lanr"].Header.Caption = SR.ContactSearch_LANR;
			e.Layout.Bands[0].Columns["bsnr"].Header.Caption = SR.ContactSearch_BSNR;


			//secondary
			e.Layout.Bands[1].Columns["container"].Hidden = true;
			e.Layout.Bands[1].Columns["contactid"].Hidden = true;
			e.Layout.Bands[1].Columns["parentcontactid"].Hidden = true;
			e.Layout.Bands[1].Columns["name"].Header.Caption = SR.ContactSearch_Name;
			e.Layout.Bands[1].Columns["firstName"].Header.Caption = SR.ContactSearch_FirstName;
			e.Layout.Bands[1].Columns["street"].Header.Caption = SR.ContactSearch_Street;
			e.Layout.Bands[1].Columns["zipCity"].Header.Caption = SR.ContactSearch_ZipCity;
			e.Layout.Bands[1].Columns["telephone"].Header.Caption = SR.ContactSearch_Telephone;
			e.Layout.Bands[1].Columns["cellphone"].Header.Caption = SR.ContactSearch_Mobil;
			e.Layout.Bands[1].Columns["fax"].Header.Caption = SR.ContactSearch_Fax;
			e.Layout.Bands[1].Columns["lanr"].Header.Caption = SR.ContactSearch_LANR;
			e.Layout.Bands[1].Columns["bsnr"].Header.Caption = SR.ContactSearch_BSNR;

			// These sorted columns match the name, first name, zip/city order set on the table's
			// default view in FillGrid.
			e.Layout.Bands[0].SortedColumns.Clear();
			e.Layout.Bands[0].SortedColumns.Add("name", false);
			e.Layout.Bands[0].SortedColumns.Add("firstName", false);
			e.Layout.Bands[0].SortedColumns.Add("zipCity", false);
			e.Layout.Bands[1].SortedColumns.Clear();
			e.Layout.Bands[1].SortedColumns.Add("name", false);
			e.Layout.Bands[1].SortedColumns.Add("firstName", false);
			e.Layout.Bands[1].SortedColumns.Add("zipCity", false);
			// Makes every band-0 column read-only and sizes it to all of its rows. Band 1 gets the
			// same treatment only when FillGrid added child rows.
			foreach (UltraGridColumn gridColumn in e.Layout.Bands[0].Columns)
			{
				gridColumn.CellActivation = Activation.NoEdit;
				gridColumn.PerformAutoResize(Infragistics.Win.UltraWinGrid.PerformAutoSizeType.AllRowsInBand, true);
			}
			if ((ugData.Tag != null) && (((bool)ugData.Tag)))
			{
				foreach (UltraGridColumn gridColumn in e.Layout.Bands[1].Columns)
				{
					gridColumn.CellActivation = Activation.NoEdit;
					gridColumn.PerformAutoResize(Infragistics.Win.UltraWinGrid.PerformAutoSizeType.AllRowsInBand, true);
				}
			}


		}
		catch (Exception ex)
		{
			Trace.WriteLine(ex.Message);

		}
	}

	#endregion

	#region Event Handling

	/// <summary>
	/// The base handler runs first; an invalid or missing selection then sets Cancel on the OK
	/// click.
	/// </summary>
	protected override void OnOkButtonClick(CancelEventArgs e)
	{
		base.OnOkButtonClick(e);

		if (!SetSelectedContact())
		{
			e.Cancel = true;
		}
	}

	#endregion


	#region Event Handling
	/// <summary>
	/// Clears the selection and the New flag so a cancelled dialog reports no result.
	/// </summary>
	protected override void OnCancelButtonClick(EventArgs e)
	{
		base.OnCancelButtonClick(e);

		SelectedContact = null;
		NewContact =false;
	}

	/// <summary>
	/// Enter in the name box runs the search directly, and the key is marked handled.
	/// </summary>
	private void tbName_KeyPress(object sender, KeyPressEventArgs e)
	{
		if (e.KeyChar == '\r')
		{
			FillGrid();
			e.Handled = true;
		}
	}

	/// <summary>
	/// Only a left double-click on an actual row counts. If the type is refused, a message is shown
	/// and the dialog stays open; otherwise it closes with OK.
	/// </summary>
	private void ugData_MouseDoubleClick(object sender, MouseEventArgs e)
	{
		if (e.Button == MouseButtons.Left)
		{
			UltraGridRow gr = GridHelper.GetRowAtPoint(ugData, e.Location);
			if (gr != null)
			{
				if (!SetSelectedContact())
				{
					return;
				}
				DialogResult = DialogResult.OK;
				Close();
			}
		}
	}

	/// <summary>
	/// Keeps the Change button in step with whether a row is active after a click.
	/// </summary>
	private void ugData_MouseClick(object sender, MouseEventArgs e)
	{
		

		btChangeContact.Enabled = (ugData.ActiveRow != null);
	}

	/// <summary>
	/// A right-click first selects and activates the row under the pointer, so the context menu's
	/// Edit acts on that row.
	/// </summary>
	private void ugData_MouseDown(object sender, MouseEventArgs e)
	{
		if (e.Button == MouseButtons.Right)
		{
			UltraGridRow gr = GridHelper.GetRowAtPoint(ugData, e.Location);
			if (gr != null)
			{
				gr.Selected = true;
				ugData.ActiveRow = gr;
			}
		}
	}

	/// <summary>
	/// Closes with OK without a contact; SelectedContact stays null as set by ShowDialog.
	/// </summary>
	private void btNewContact_Click(object sender, EventArgs e)
	{
		NewContact = true;
		DialogResult = DialogResult.OK;
		Close();
	}

	private void btSearch_Click(object sender, EventArgs e)
	{
		FillGrid();
		SetOkAsDefaultButton();
	}

	/// <summary>
	/// SetSelectedContact assigns SelectedContact only for a valid pick and shows any message
	/// itself. The null check stops the edit when no valid contact is stored.
	/// </summary>
	private void btChangeContact_Click(object sender, EventArgs e)
	{
		SetSelectedContact();

		if (SelectedContact == null)
			return;

		EditContact = true;
		DialogResult = DialogResult.OK;
		Close();
	}

	private void cmsContext_Opening(object sender, CancelEventArgs e)
	{
		// Edit is enabled only while a row is active; New is always enabled.
		tsmiEdit.Enabled = (ugData.ActiveRow != null);
	}

	private void tsmiNew_Click(object sender, EventArgs e)
	{
		NewContact = true;
		DialogResult = DialogResult.OK;
		Close();
	}

	private void tsmiEdit_Click(object sender, EventArgs e)
	{
		// Reuses the Change-button logic; the handler ignores its arguments, so nulls are passed.
		btChangeContact_Click(null, null);
	}

	#endregion

	#region Dispose

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		// Disposes designer-created components such as the context menu before the base cleanup.
		if (disposing && (components != null))
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	#endregion

	#region Visual Studio Designer

	/// <summary>
	/// Designer layout. The Change button starts disabled until a search or click activates a row.
	/// The grid's context menu set here is later replaced by ShowContextMenu. The name box accepts
	/// at most 30 characters.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		this.ugData = new Infragistics.Win.UltraWinGrid.UltraGrid();
		this.cmsContext = new ContextMenuStrip(this.components);
		tsmiNew = new System.Windows.Forms.ToolStripMenuItem();
		tsmiEdit = new System.Windows.Forms.ToolStripMenuItem();
		this.panel1 = new System.Windows.Forms.Panel();
		this.btSearch = new System.Windows.Forms.Button();
		this.label1 = new System.Windows.Forms.Label();
		this.tbName = new System.Windows.Forms.TextBox();
		btNewContact = new System.Windows.Forms.Button();
		btChangeContact = new System.Windows.Forms.Button();
		this.ContentPanel.SuspendLayout();
		this.BtnPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.ugData)).BeginInit();
		this.cmsContext.SuspendLayout();
		this.panel1.SuspendLayout();
		this.SuspendLayout();
									// 
									// btChangeContact
									// 
		this.btChangeContact.Enabled = false;
		this.btChangeContact.Location = new System.Drawing.Point(96, 6);
		this.btChangeContact.Name = "btChangeContact";
		this.btChangeContact.Size = new System.Drawing.Size(78, 23);
		this.btChangeContact.TabIndex = 7;
		this.btChangeContact.Text = "&Ändern";
		this.btChangeContact.UseVisualStyleBackColor = true;
		this.btChangeContact.Click += new System.EventHandler(this.btChangeContact_Click);
		// 
		// btNewContact
		// 
		this.btNewContact.Location = new System.Drawing.Point(12, 6);
		this.btNewContact.Name = "btNewContact";
		this.btNewContact.Size = new System.Drawing.Size(78, 23);
		this.btNewContact.TabIndex = 6;
		this.btNewContact.Text = "&Neu";
		this.btNewContact.UseVisualStyleBackColor = true;
		this.btNewContact.Click += new System.EventHandler(this.btNewContact_Click);
		// 
		// BtnPanel
		// 
		this.BtnPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
		this.BtnPanel.Controls.Add(this.btChangeContact);
		this.BtnPanel.Controls.Add(this.btNewContact);
		this.BtnPanel.Location = new System.Drawing.Point(0, 0);
		this.BtnPanel.Size = new System.Drawing.Size(492, 36);
		// 
		// ContentPanel
		// 
		this.ContentPanel.Controls.Add(this.panel1);
		this.ContentPanel.Controls.Add(this.ugData);
		this.ContentPanel.Size = new System.Drawing.Size(636, 428);
		// 
		// ugData
		// 
		this.ugData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
		this.ugData.ContextMenuStrip = this.cmsContext;
		this.ugData.DisplayLayout.MaxColScrollRegions = 1;
		this.ugData.DisplayLayout.MaxRowScrollRegions = 1;
		this.ugData.Location = new System.Drawing.Point(0, 29);
		this.ugData.Name = "ugData";
		this.ugData.Size = new System.Drawing.Size(636, 399);
		this.ugData.TabIndex = 5;
		this.ugData.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.InitializeGrid);
		this.ugData.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ugData_MouseClick);
		this.ugData.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ugData_MouseDoubleClick);
		this.ugData.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ugData_MouseDown);
		// 
		// cmsContext
		// 
		this.cmsContext.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            tsmiNew,
            tsmiEdit});
		this.cmsContext.Name = "cmsContext";
		this.cmsContext.Size = new System.Drawing.Size(131, 48);
		this.cmsContext.Opening += new System.ComponentModel.CancelEventHandler(this.cmsContext_Opening);
		// 
		tsmiNew.Name = "tsmiNew";
		tsmiNew.Size = new System.Drawing.Size(130, 22);
		tsmiNew.Text = "&Neu";
		tsmiNew.Click += new System.EventHandler(this.tsmiNew_Click);
		// 
		tsmiEdit.Name = "tsmiEdit";
		tsmiEdit.Size = new System.Drawing.Size(130, 22);
		tsmiEdit.Text = "&Bearbeiten";
		tsmiEdit.Click += new System.EventHandler(this.tsmiEdit_Click);
		// 
		// panel1
		// 
		this.panel1.Controls.Add(this.btSearch);
		this.panel1.Controls.Add(this.label1);
		this.panel1.Controls.Add(this.tbName);
		this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
		this.panel1.Location = new System.Drawing.Point(0, 0);
		this.panel1.Name = "panel1";
		this.panel1.Size = new System.Drawing.Size(636, 28);
		this.panel1.TabIndex = 1;
		// 
		// btSearch
		// 
		this.btSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
		this.btSearch.Location = new System.Drawing.Point(558, 1);
		this.btSearch.Name = "btSearch";
		this.btSearch.Size = new System.Drawing.Size(74, 23);
		this.btSearch.TabIndex = 4;
		this.btSearch.Text = "&Suchen";
		this.btSearch.UseVisualStyleBackColor = true;
		this.btSearch.Click += new System.EventHandler(this.btSearch_Click);
		// 
		// label1
		// 
		this.label1.AutoSize = true;
		this.label1.Location = new System.Drawing.Point(4, 6);
		this.label1.Name = "label1";
		this.label1.Size = new System.Drawing.Size(38, 13);
		this.label1.TabIndex = 2;
		this.label1.Text = "&Name:";
		// 
		// tbName
		// 
		this.tbName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
		this.tbName.Location = new System.Drawing.Point(48, 3);
		this.tbName.MaxLength = 30;
		this.tbName.Name = "tbName";
		this.tbName.Size = new System.Drawing.Size(507, 20);
		this.tbName.TabIndex = 3;
		this.tbName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbName_KeyPress);

		// 
		// ContactSearchDialog
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(660, 476);
		this.Name = "ContactSearchDialog";
		this.Text = "Kontaktsuche";
		this.Controls.SetChildIndex(this.ContentPanel, 0);
		this.ContentPanel.ResumeLayout(false);
		this.BtnPanel.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.ugData)).EndInit();
		this.cmsContext.ResumeLayout(false);
		this.panel1.ResumeLayout(false);
		this.panel1.PerformLayout();
		this.ResumeLayout(false);

	}

	#endregion
}
}
