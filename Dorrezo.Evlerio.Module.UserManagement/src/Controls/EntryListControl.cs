/*
 * Lists the entries of one security business-object kind (organisations, cost centers, care
 * providers, groups or users) with New and Delete buttons. InitializeControl picks the kind by the
 * type's Name and stores the parent object. It then sets the caption, fills the list from
 * World.Instance or from the parent, and sets the button states. New only raises AddButtonClicked.
 * Delete asks for confirmation, raises EntryDeleted with the item's Tag object and then removes
 * the item from the list. Button states are recomputed on each selection change and after each
 * deletion, from the current user's rights and the selected item.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Client.UI;

namespace Dorrezo.Evlerio.Module.UserManagement.Controls
{
	/// <summary>
	/// Zusammenfassende Beschreibung für EntryListControl.
	/// </summary>
    [ToolboxItem(false)]
	public class EntryListControl : System.Windows.Forms.UserControl
	{
		#region Private constants

		/// <summary>
		/// Kinds are matched by Type.Name against these strings, so a type with one of these simple
		/// names is handled whatever its namespace.
		/// </summary>
		private const string _ORGANISATION_TYPE_NAME = "Organisation";
		private const string _COST_CENTER_TYPE_NAME = "CostCenter";
		private const string _CARE_PROVIDER_TYPE_NAME = "CareProvider";
		private const string _GROUP_TYPE_NAME = "Group";
		private const string _USER_TYPE_NAME = "User";
		#endregion

		#region Private members

		/// <summary>
		/// Read through its Name by FillControls, UpdateLabel and UpdateEnabled, which throw a
		/// NullReferenceException if they run before InitializeControl has set it.
		/// </summary>
		private Type _SecurityBusinessObjectType;
		/// <summary>
		/// Owner of the listed entries: an Organisation for cost centers, groups and users, a
		/// CostCenter for care providers; it may be null only for organisations.
		/// </summary>
		private object _ParentSecurityBusinessObject;
		#endregion

		#region DesignerObjects

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.ListView lvwEntries = null;
		private System.Windows.Forms.Button btnNew = null;
		private System.Windows.Forms.Button btnDelete = null;
		private System.Windows.Forms.Label lblEntryTypeName = null;

		#endregion
		#region EntryDeletedEvent Delegates & EventArgs

		/// <summary>
		/// EventArgs, die an einen EntryDeletedEventHandler übergeben werden.
		/// </summary>
		public class EntryDeletedEventArgs : EventArgs
		{
			/// <summary>
			/// Das gelöschte SecurityBusinessObject.
			/// </summary>
			public object SecurityBusinessObject;

			/// <summary>
			/// Erzeugt ein neues EntryDeletedEventArgs-Objekt.
			/// </summary>
			/// <param name="SecurityBusinessObject">Das gelöschte SecurityBusinessObject.</param>
			public EntryDeletedEventArgs(object SecurityBusinessObject)
			{
				this.SecurityBusinessObject = SecurityBusinessObject;
			}
		}

		/// <summary>
		/// EventHandler für das EntryDeleted-Event.
		/// </summary>
		public delegate void EntryDeletedEventHandler(object sender, EntryDeletedEventArgs e);
		#endregion

		#region EntryDeletedEvent definition

		/// <summary>
		/// Tritt auf, wenn ein SecurityBusinessObject gelöscht wird.
		/// </summary>
		public event EntryDeletedEventHandler EntryDeleted;

        /// <summary>
        /// Tritt auf, wenn ein SecurityBusinessObject hinzugefügt werden soll.
        /// </summary>
        public event EventHandler AddButtonClicked;
		#endregion

		#region CTor

		public EntryListControl()
		{
			InitializeComponent();
		}
		#endregion

		#region Public methods

		public void InitializeControl(Type SecurityBusinessObjectType, object ParentSecurityBusinessObject)
		{
			// Only organisations are read from World.Instance; every other kind reads its children
			// from the parent, so a null parent is rejected here instead of failing later in
			// FillControls.
			if ((SecurityBusinessObjectType.Name != _ORGANISATION_TYPE_NAME) && (ParentSecurityBusinessObject == null))
			{
				throw new ArgumentNullException("ParentSecurityBusinessObject", "ParentSecurityBusinessObject cannot be null, if SecurityBusinessObjectType is not an Organisation.");
			}
			_SecurityBusinessObjectType = SecurityBusinessObjectType;
			_ParentSecurityBusinessObject = ParentSecurityBusinessObject;
			// The list is filled before UpdateEnabled, which reads the selection; after the refill
			// nothing is selected, so Delete starts disabled.
			UpdateLabel();
			FillControls();
			UpdateEnabled();
		}
		#endregion

		#region Private methods

		private void FillControls()
		{
			// Cleared first so that a repeated InitializeControl call replaces the entries instead
			// of appending to them.
			lvwEntries.Items.Clear();
			// A type name outside the five constants leaves the list empty.
			switch (_SecurityBusinessObjectType.Name)
			{
				case _ORGANISATION_TYPE_NAME:
				{
					for (int i = 0; i < World.Instance.Organisations.Length; i++)
					{
						ListViewItem item = new ListViewItem(World.Instance.Organisations[i].ToString());
						// Tag keeps the business object so that DeleteSelected can pass it on with
						// EntryDeleted; the visible text comes from ToString.
						item.Tag = World.Instance.Organisations[i];
						lvwEntries.Items.Add(item);
					}
				}
					break;
				case _COST_CENTER_TYPE_NAME:
				{
					// The cast throws an InvalidCastException if the parent is not an
					// Organisation.
					Organisation organisation = (Organisation) _ParentSecurityBusinessObject;
					for (int i = 0; i < organisation.CostCenters.Length; i++)
					{
						ListViewItem item = new ListViewItem(organisation.CostCenters[i].ToString());
						item.Tag = organisation.CostCenters[i];
						lvwEntries.Items.Add(item);
					}
				}
					break;
				case _CARE_PROVIDER_TYPE_NAME:
				{
					// Care providers are the only kind read from a CostCenter parent.
					Dorrezo.Evlerio.Security.CostCenter costCenter = (Dorrezo.Evlerio.Security.CostCenter) _ParentSecurityBusinessObject;
                    for (int i = 0; i < costCenter.CareProviders.Length; i++)
                    {
                        ListViewItem item = new ListViewItem(costCenter.CareProviders[i].ToString());
                        item.Tag = costCenter.CareProviders[i];
                        lvwEntries.Items.Add(item);
                    }
				}
					break;
				case _GROUP_TYPE_NAME:
				{
					Organisation organisation = (Organisation) _ParentSecurityBusinessObject;
					for (int i = 0; i < organisation.Groups.Length; i++)
					{
						ListViewItem item = new ListViewItem(organisation.Groups[i].ToString());
						item.Tag = organisation.Groups[i];
						lvwEntries.Items.Add(item);
					}
				}
					break;
				case _USER_TYPE_NAME:
				{
					Organisation organisation = (Organisation) _ParentSecurityBusinessObject;
					for (int i = 0; i < organisation.Users.Length; i++)
					{
						ListViewItem item = new ListViewItem(organisation.Users[i].ToString());
						item.Tag = organisation.Users[i];
						// Deactivated users stay in the list but are drawn in slate gray.
						if (((Party)organisation.Users[i]).IsDeactivated)
						{
							item.ForeColor = Color.SlateGray;
						}
						lvwEntries.Items.Add(item);
					}
				}
					break;
			}
		}

		private void UpdateLabel()
		{
			switch (_SecurityBusinessObjectType.Name)
			{
				case _ORGANISATION_TYPE_NAME:
					lblEntryTypeName.Text = SR.GUI_Label_Text_Organisations;
					break;
				case _COST_CENTER_TYPE_NAME:
					lblEntryTypeName.Text = SR.UM_CostCenters;
					break;
				case _CARE_PROVIDER_TYPE_NAME:
					lblEntryTypeName.Text = SR.GUI_Label_Text_CareProviders;
					break;
				case _GROUP_TYPE_NAME:
					lblEntryTypeName.Text = SR.UM_Groups;
					break;
				case _USER_TYPE_NAME:
					lblEntryTypeName.Text = SR.GUI_Label_Text_Users;
					break;
			}
			// Appends a colon; for example a caption of Users becomes Users:. For an unknown type
			// name the previous text is kept and still gets the colon.
			lblEntryTypeName.Text = String.Format("{0}:", lblEntryTypeName.Text);
		}

		private void DeleteSelected()
		{
			// Needs a selection, which ButtonDeleteClicked checks. MultiSelect is off, so index 0
			// is the only selected item.
			ListViewItem item = lvwEntries.SelectedItems[0];
			if (MessageDialog.YesNo(this, String.Format(SR.GUI_Message_DeleteEntry, item.Text), MessageBoxDefaultButton.Button1) == DialogResult.Yes)
			{
				object deletedObject = item.Tag;
				// Listeners carry out the deletion of the business object. The item is removed
				// from the list once the event returns, whatever the handler did, unless the
				// handler throws.
				if (EntryDeleted != null)
				{
					EntryDeleted(this, new EntryDeletedEventArgs(deletedObject));
				}
				lvwEntries.Items.Remove(item);
				// The selection is gone after the removal, so recomputing disables Delete.
				UpdateEnabled();
			}
		}

		private void UpdateEnabled()
		{
			btnNew.Enabled = (World.Instance.CurrentUser.Type != UserTypes.Hotline) ||
				((!_SecurityBusinessObjectType.Name.Equals(_ORGANISATION_TYPE_NAME)) && (World.Instance.CurrentUser.Type != UserTypes.Hotline)) ||
				(_SecurityBusinessObjectType.Name.Equals(_ORGANISATION_TYPE_NAME) || (World.Instance.CurrentUser.Type == UserTypes.Hotline));

			btnDelete.Enabled = (lvwEntries.SelectedItems.Count > 0) && btnNew.Enabled;

			// For a Hotline user the name is empty, so the own-name check below can match only an
			// item whose text is empty.
			string loggedInUserName = World.Instance.CurrentUser.Type != UserTypes.Hotline ? World.Instance.CurrentUser.Name : string.Empty;
			bool isAdministratorSelected = false;
			bool isAdminGroupOrUser = (loggedInUserName != string.Empty && World.Instance.CurrentUser.Groups.Length == 0)
				? UserManagementHelper.IsCurrentUserAdministrator
				: false;

			// Administrator can't be deleted
			foreach (ListViewItem item in lvwEntries.SelectedItems)
			{
				// Delete is blocked when the selected entry is named Administrator or matches the
				// logged-in user's name, which keeps the current user's own entry from being
				// deleted from this list.
				if (item.Text == "Administrator" || item.Text == loggedInUserName)
				{
					isAdministratorSelected = true;
				}
			}

			bool useNeedToBeAdminToWriteSelectElementDisabled = false;

			// generic groups can't be deleted
			if (_SecurityBusinessObjectType.Name.Equals(_GROUP_TYPE_NAME))
			{
				// Group lists only: the Administrator group and the two standard groups named by
				// the SR resources are protected. The match is on the displayed text.
				foreach (ListViewItem item in lvwEntries.SelectedItems)
				{
					if (item.Text == "Administrator"
						|| item.Text == SR.UM_Group_Standard_Arzt || item.Text == SR.UM_Group_Standard_Praxispersonal)
					{
						useNeedToBeAdminToWriteSelectElementDisabled = true;
					}
				}
			}

			// These assignments decide the final button state. Delete needs a selection, the delete
			// right and no protected selection. New depends only on the add right.
			btnDelete.Enabled = ((lvwEntries.SelectedItems.Count > 0) && !useNeedToBeAdminToWriteSelectElementDisabled && RightsForCurrentUser.CanDeleteOtherData && !isAdministratorSelected);
			btnNew.Enabled = RightsForCurrentUser.CanAddData;
		}
		#endregion

		#region Interne Event-Handler

		/// <summary>
		/// Nothing is created here. The list only shows a new entry after InitializeControl is
		/// called again.
		/// </summary>
		private void ButtonNewClicked(object sender, System.EventArgs e)
		{
            if (AddButtonClicked != null)
            {
                AddButtonClicked(this, e);
            }
		}

		private void ButtonDeleteClicked(object sender, System.EventArgs e)
		{
			if (lvwEntries.SelectedItems.Count > 0)
			{
				DeleteSelected();
			}
		}

		/// <summary>
		/// Fires on every selection change, deselection included, so Delete follows the current
		/// selection.
		/// </summary>
		private void ListViewEntriesSelectedIndexChanged(object sender, System.EventArgs e)
		{
			UpdateEnabled();
		}

		#endregion

		#region Code, der im UserControl-Designer generiert wurde

		#region overrides

		/// <summary>
		/// Bereinigen verwendeter Ressourcen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Windows Form Designer generated code

		/// <summary> 
		/// Erforderliche Methode für die Designeruntertützung. 
		/// Der Inhalt der Methode kann nicht mit dem Code-Editor bearbeitet werden.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EntryListControl));
            this.lvwEntries = new System.Windows.Forms.ListView();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.lblEntryTypeName = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lvwEntries
            // 
            resources.ApplyResources(this.lvwEntries, "lvwEntries");
            this.lvwEntries.MultiSelect = false;
            this.lvwEntries.Name = "lvwEntries";
            this.lvwEntries.UseCompatibleStateImageBehavior = false;
            this.lvwEntries.View = System.Windows.Forms.View.List;
            this.lvwEntries.SelectedIndexChanged += new System.EventHandler(this.ListViewEntriesSelectedIndexChanged);
            // 
            // btnNew
            // 
            resources.ApplyResources(this.btnNew, "btnNew");
            this.btnNew.Name = "btnNew";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.ButtonNewClicked);
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.ButtonDeleteClicked);
            // 
            // lblEntryTypeName
            // 
            resources.ApplyResources(this.lblEntryTypeName, "lblEntryTypeName");
            this.lblEntryTypeName.Name = "lblEntryTypeName";
            // 
            // EntryListControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblEntryTypeName);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.lvwEntries);
            this.MinimumSize = new System.Drawing.Size(222, 130);
            this.Name = "EntryListControl";
            this.ResumeLayout(false);

        }
		#endregion
		#endregion
	}
}
