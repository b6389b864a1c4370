/*
 * Lets the user tick which care providers, groups or users of an organisation are assigned to a
 * group, or which groups are assigned to a user. InitializeControl stores the owner type, the
 * organisation and the currently assigned items, then fills a checked list; the AssignedObjectType
 * and ShowCheckedOnly setters refill it. In normal mode the list holds the organisation's
 * candidates with the assigned ones ticked. In ShowCheckedOnly mode it holds only the assigned
 * items, all ticked. ApplyChanges writes the ticked items back to a Group or User, and the list
 * can be registered as a mandatory field with a MandatoryFieldExtender.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Win.Tools.MandatoryFieldExtender;

namespace Dorrezo.Evlerio.Module.UserManagement.Controls
{
	/// <summary>
	/// Zusammenfassende Beschreibung für GroupAssignControl.
	/// </summary>
    [ToolboxItem(false)]
	public class GroupAssignControl : System.Windows.Forms.UserControl, IMandatoryFieldExtendable
	{
		#region AssignedObjectsType enum

		/// <summary>
		/// Selects which relation the list edits. For a User owner only Group fills the list; the
		/// other values leave it empty.
		/// </summary>
		public enum AssignedObjectsType
		{
			CareProvider,
			Group,
			User
		}
		#endregion

		#region Private members

		private AssignedObjectsType _AssignedObjectsType;
		private Type _SecurityBusinessObjectType;
		private Organisation _Organisation;
		/// <summary>
		/// Items currently assigned to the owner. They decide which entries are ticked, and in
		/// ShowCheckedOnly mode they are the entries.
		/// </summary>
		private object[] _GroupItems;
		private bool _ShowCheckedOnly;

		#region DesignerObjects
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label lblAssignedRelationObjects;
		private System.Windows.Forms.CheckedListBox clbAssignedRelationObjects;
		#endregion
		#endregion

		[Category("Data")]
		[Description("Occurs when selection was changed.")]
		[DisplayName("SelectedItemsChanged")]
		public event EventHandler SelectedItemsChanged;

		#region CTor

		public GroupAssignControl()
		{
			InitializeComponent();
			_SecurityBusinessObjectType = null;
			_Organisation = null;
			_GroupItems = null;
			// Defaults to Group, the one mode FillControls supports for both Group and User
			// owners.
			_AssignedObjectsType = AssignedObjectsType.Group;
			_ShowCheckedOnly = false;
		}
		#endregion

		#region Public accessors

		[Category("Data")]
		[Description("The assigned object type.")]
		[DisplayName("AssignedObjectsType")]
		public AssignedObjectsType AssignedObjectType
		{
			get
			{
				return _AssignedObjectsType;
			}
			set
			{
				// Only a real change relabels and refills, so setting the same value keeps the
				// user's current ticks.
				if (value != _AssignedObjectsType)
				{
					_AssignedObjectsType = value;
					UpdateLabel();
					FillControls();
				}
			}
		}

		[Category("Layout")]
		[Description("The location of the checked list box.")]
		[DisplayName("CheckedListBoxLocation")]
		public Point CheckListBoxLocation
		{
			get
			{
				return clbAssignedRelationObjects.Location;
			}
			set
			{
				clbAssignedRelationObjects.Location = value;
			}
		}

		[Category("Layout")]
		[Description("The size of the checked list box.")]
		[DisplayName("CheckedListBoxSize")]
		public Size CheckedListBoxSize
		{
			get
			{
				return clbAssignedRelationObjects.Size;
			}
			set
			{
				clbAssignedRelationObjects.Size = value;
			}
		}

		[Category("Layout")]
		[Description("Determines, if checked items shall be shown only.")]
		[DisplayName("ShowCheckedOnly")]
		public bool ShowCheckedOnly
		{
			get
			{
				return _ShowCheckedOnly;
			}
			set
			{
				// Refills even when the value is unchanged, which resets the ticks to _GroupItems
				// and drops unsaved changes.
				_ShowCheckedOnly = value;
				FillControls();
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public object[] AssignedObjects
		{
			get
			{
				// assigned objects can be CareProvider, Group or User
				object[] returnValue = new object[clbAssignedRelationObjects.CheckedItems.Count];
				clbAssignedRelationObjects.CheckedItems.CopyTo(returnValue, 0);
				return returnValue;
			}
		}
		#endregion

		#region ValidateData

		public bool ValidateData()
		{
			// Reports valid in every case; no check is made here.
			return true;
		}

		#endregion

		#region Public methods

		/// <summary>
		/// Initialisiert das Control mit den Daten vom Server bzw. der anderen Datenverbindung.
		/// </summary>
		/// <param name="SecurityBusinessObjectType"></param>
		/// <param name="Organisation"></param>
		/// <param name="GroupItems"></param>
		public void InitializeControl(Type SecurityBusinessObjectType, Organisation Organisation, object[] GroupItems)
		{
			// Compared by Name only, so any type named Group or User passes; the assignment mode
			// is not checked against the owner type here.
			if ((SecurityBusinessObjectType.Name != typeof(Group).Name) && (SecurityBusinessObjectType.Name != typeof(User).Name))
			{
				throw new ArgumentException(String.Format("SecurityBusinessObjectType is neither '{0}' nor '{1}.",
					typeof(Group).Name, typeof(User).Name), "SecurityBusinessObjectType");
			}

			_SecurityBusinessObjectType = SecurityBusinessObjectType;
			_Organisation = Organisation;
			// FillControls reads this array again on every refill.
			_GroupItems = GroupItems;
			UpdateLabel();
			FillControls();
		}

		/// <summary>
		/// Wendet die Änderungen an.
		/// </summary>
		public void ApplyChanges(object SecurityBusinessObject, CancelEventArgs e)
		{
			// The ticked entries replace the whole relation on the owner; unticked entries are
			// dropped from it.
			if (SecurityBusinessObject is Group)
			{
				Group group = (Group)SecurityBusinessObject;
				switch (_AssignedObjectsType)
				{
					case AssignedObjectsType.CareProvider:
					{
						CareProvider[] careProviders = new CareProvider[clbAssignedRelationObjects.CheckedItems.Count];
						clbAssignedRelationObjects.CheckedItems.CopyTo(careProviders, 0);
						group.CareProviders = careProviders;
						break;
					}
					case AssignedObjectsType.Group:
					{
						Group[] groups = new Group[clbAssignedRelationObjects.CheckedItems.Count];
						clbAssignedRelationObjects.CheckedItems.CopyTo(groups, 0);
						group.Groups = groups;
						break;
					}
					case AssignedObjectsType.User:
					{
						User[] users = new User[clbAssignedRelationObjects.CheckedItems.Count];
						clbAssignedRelationObjects.CheckedItems.CopyTo(users, 0);
						group.Users = users;
						break;
					}
				}
			}
			else
			{
				// For a non-Group owner only Group mode writes anything; in the other modes the
				// owner is left unchanged.
				User user = SecurityBusinessObject as User;
				switch (_AssignedObjectsType)
				{
					case AssignedObjectsType.Group:
					{
						Group[] groups = new Group[clbAssignedRelationObjects.CheckedItems.Count];
						clbAssignedRelationObjects.CheckedItems.CopyTo(groups, 0);
						user.Groups = groups;
						break;
					}
				}
			}
		}
		#endregion

		#region Private methods

		private void UpdateLabel()
		{
			switch (_AssignedObjectsType)
			{
				case AssignedObjectsType.CareProvider:
					lblAssignedRelationObjects.Text = SR.GroupAssignControl_AssignedCareProviders;
					break;
				case AssignedObjectsType.Group:
					lblAssignedRelationObjects.Text = SR.GroupAssignControl_AssignedGroups;
					break;
				case AssignedObjectsType.User:
					lblAssignedRelationObjects.Text = SR.GroupAssignControl_AssignedUsers;
					break;
			}
		}

		private void FillControls()
		{
			// Cleared first so every refill starts with nothing ticked; SetChecked only ticks and
			// never unticks.
			clbAssignedRelationObjects.Items.Clear();

			// The setters can run before InitializeControl. With no type set the list stays empty
			// and the still-null _Organisation is not touched.
			if (_SecurityBusinessObjectType != null)
			{
				// die zusätzliche Prüfung ist notwendig, da beim Verändern des Types,
				// die Items noch nicht orienationsgerecht sind.
				if (_SecurityBusinessObjectType.Name == typeof(Group).Name)
				{
					switch (_AssignedObjectsType)
					{
						case AssignedObjectsType.CareProvider:
						{
							if (_ShowCheckedOnly)
							{
								// ShowCheckedOnly: the assigned items make up the whole list and
								// are all ticked.
								clbAssignedRelationObjects.Items.AddRange(_GroupItems);
								SetChecked(null, true);
							}
							else
							{
								clbAssignedRelationObjects.Items.AddRange(_Organisation.CareProviders);
								SetChecked(_GroupItems, false);
							}
						}
							break;
						case AssignedObjectsType.Group:
						{
							if (_ShowCheckedOnly)
							{
								clbAssignedRelationObjects.Items.AddRange(_GroupItems);
								SetChecked(null, true);
							}
							else
							{
								clbAssignedRelationObjects.Items.AddRange(_Organisation.Groups);
								SetChecked(_GroupItems, false);
							}
							break;
						}
						case AssignedObjectsType.User:
						{
							if (_ShowCheckedOnly)
							{
								clbAssignedRelationObjects.Items.AddRange(_GroupItems);
								SetChecked(null, true);
							}
							else
							{
								clbAssignedRelationObjects.Items.AddRange(_Organisation.Users);

								// remove system users from combobox list
								for (int i = 0; i < _Organisation.Users.Length; i++)
								{
									// System users are added and then removed again, so they never
									// appear as choices and are not in the relation ApplyChanges
									// writes.
									if (_Organisation.Users[i].Type == UserTypes.System)
									{
										clbAssignedRelationObjects.Items.Remove(_Organisation.Users[i]);
									}
								}

								SetChecked(_GroupItems, false);
							}
							break;
						}
					}
				}
				else
				{
					// The owner is a User, and only Group mode fills the list.
					switch (_AssignedObjectsType)
					{
						case AssignedObjectsType.Group:
						{
							if (_ShowCheckedOnly)
							{
								clbAssignedRelationObjects.Items.AddRange(_GroupItems);
								SetChecked(null, true);
							}
							else
							{
								clbAssignedRelationObjects.Items.AddRange(_Organisation.Groups);
								SetChecked(_GroupItems, false);
							}
							break;
						}
					}
				}
			}
		}

		private void SetChecked(object[] items, bool setAllChecked)
		{
			System.Collections.Generic.List<object> assignedObjectsList = null;
			// Null means no assigned objects. It is passed together with setAllChecked, where only
			// the flag matters.
			if (items != null)
			{
				assignedObjectsList = new System.Collections.Generic.List<object>(items);
			}
			else
			{
				assignedObjectsList = new System.Collections.Generic.List<object>();
			}

			for (int i = 0; i < clbAssignedRelationObjects.Items.Count; i++)
			{
				object currentRelationObject = clbAssignedRelationObjects.Items[i];
				// The non-short-circuit | evaluates Contains even when setAllChecked is true, and
				// Contains compares with Equals. For example, items A, B, C with [B] assigned tick
				// only index 1; with setAllChecked all three are ticked.
				if (assignedObjectsList.Contains(currentRelationObject) | setAllChecked)
				{
					clbAssignedRelationObjects.SetItemChecked(i, true);
				}
			}
		}

		private void ClbAssignedRelationObjects_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (SelectedItemsChanged != null)
			{
				// Raised from the list box's SelectedValueChanged and forwards the list box, not
				// this control, as sender.
				SelectedItemsChanged(sender, e);
			}
		}
		#endregion

		#region Implementation of IMandatoryFieldExtendable

		public void RegisterAtMandatoryFieldExtender(MandatoryFieldExtender extender)
		{
			// Registers with a sort index offset of 0.
			RegisterAtMandatoryFieldExtender(extender, 0);
		}

		public void RegisterAtMandatoryFieldExtender(MandatoryFieldExtender extender, int sortIndexOffset)
		{
			if (extender == null)
			{
				throw new ArgumentNullException("extender");
			}
			// Marks the list as mandatory, attaches its caption label as the description and
			// orders it by the given offset.
			extender.SetIsMandatoryField(clbAssignedRelationObjects, true);
			extender.SetDescriptionControl(clbAssignedRelationObjects, lblAssignedRelationObjects);
			extender.SetSortIndex(clbAssignedRelationObjects, sortIndexOffset);
		}

		public void UnregisterFromMandatoryFieldExtender(MandatoryFieldExtender extender)
		{
			if (extender == null)
			{
				throw new ArgumentNullException("extender");
			}
			// Only the mandatory flag is cleared; the description label and sort index set at
			// registration remain.
			extender.SetIsMandatoryField(clbAssignedRelationObjects, false);
		}
		#endregion

		#region Code, den der Designer generiert

		#region overrides

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GroupAssignControl));
            this.lblAssignedRelationObjects = new System.Windows.Forms.Label();
            this.clbAssignedRelationObjects = new System.Windows.Forms.CheckedListBox();
            this.SuspendLayout();
            // 
            // lblAssignedRelationObjects
            // 
            resources.ApplyResources(this.lblAssignedRelationObjects, "lblAssignedRelationObjects");
            this.lblAssignedRelationObjects.Name = "lblAssignedRelationObjects";
            // 
            // clbAssignedRelationObjects
            // 
            this.clbAssignedRelationObjects.CheckOnClick = true;
            this.clbAssignedRelationObjects.FormattingEnabled = true;
            resources.ApplyResources(this.clbAssignedRelationObjects, "clbAssignedRelationObjects");
            this.clbAssignedRelationObjects.Name = "clbAssignedRelationObjects";
            this.clbAssignedRelationObjects.SelectedValueChanged += new System.EventHandler(this.ClbAssignedRelationObjects_SelectedIndexChanged);
            // 
            // GroupAssignControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.clbAssignedRelationObjects);
            this.Controls.Add(this.lblAssignedRelationObjects);
            this.Name = "GroupAssignControl";
            this.ResumeLayout(false);

        }
		#endregion

		#endregion
	}
}
