/*
 * Lists every right defined in World.Instance as one RightSelectionControl row stacked in a panel,
 * and turns the rows back into a dictionary from right name to right value. InitializeControl
 * loads the values of an existing group. InitializeControlNew starts every row at Deny with no
 * group attached. A selection change in any row sets HasChanged and raises Changed. ApplyChanges
 * writes the rows into the group only when something changed and the caller did not cancel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.Module.UserManagement.Controls
{
	[ToolboxItem(false)]
	public class RightsSelectionBox : UserControl
	{
		/// <summary>
		/// Holds the group whose rights are shown; it is null after InitializeControlNew.
		/// </summary>
		internal Group RightsGroup;
		/// <summary>
		/// Set by a selection change in any row and reset by both initializers.
		/// </summary>
		private bool _HasChanged;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel pnlMain;
		private System.Windows.Forms.Label lblHeader;
		private System.Windows.Forms.Label label1;

		public RightsSelectionBox() {
			InitializeComponent();
		}

		#region Event Declarations

		public event EventHandler Changed;

		#endregion

		#region Public Properties
		
		public bool HasChanged
		{
			get { return _HasChanged; }
		}
		
		#endregion

		public void InitializeControl(Group group)
		{
			World.Right[] rights = World.Instance.Rights;
			Dictionary<string,RightType> groupRights = group.Rights;

			ClearRightRows();
			pnlMain.SuspendLayout();

			for (int i = 0; i < rights.Length; i++)
			{
				RightSelectionControl.RightValues rv;

				// A right that is missing from the group's dictionary is shown as Deny. The cast
				// keeps the numeric value, so RightType and RightValues must use the same numbers.
				if (groupRights.ContainsKey(rights[i].Name)) rv = (RightSelectionControl.RightValues)groupRights[rights[i].Name];
				else rv = RightSelectionControl.RightValues.Deny;

				CreateAndAddRightSelectionControl(rights[i], rv);
			}

			pnlMain.ResumeLayout(true);

			// The group and the flag are set after the rows are built, so the new rows start out
			// with HasChanged false.
			RightsGroup = group;
			_HasChanged = false;
		}
		
		/// <summary>Removes the rows of an earlier load and releases them.</summary>
		private void ClearRightRows()
		{
			// The controls are copied out first because Clear empties the collection without
			// disposing them; each old row is disposed afterwards.
			Control[] oldControls = new Control[pnlMain.Controls.Count];
			pnlMain.Controls.CopyTo(oldControls, 0);
			pnlMain.Controls.Clear();
			foreach (Control oldControl in oldControls) oldControl.Dispose();
		}

		public void InitializeControlNew()
		{
			World.Right[] rights = World.Instance.Rights;
			
			ClearRightRows();
			pnlMain.SuspendLayout();

			for (int i = 0; i < rights.Length; i++)
			{
				RightSelectionControl.RightValues rv = RightSelectionControl.RightValues.Deny;

                CreateAndAddRightSelectionControl(rights[i], rv);
			}

			pnlMain.ResumeLayout(true);

			RightsGroup = null;
			_HasChanged = false;
		}


		public void ApplyChanges(CancelEventArgs e)
		{
			// Nothing is written when no row changed or when e.Cancel is set.
			if (_HasChanged && (!e.Cancel))
				RightsGroup.Rights = GetSelectedRights();
		}
	
		private void CreateAndAddRightSelectionControl(World.Right right, RightSelectionControl.RightValues rightValue)
		{
            RightSelectionControl control = new RightSelectionControl();
			control.InitializeControl(right, rightValue);
			// Rows stack 28 pixels apart, using the count from before the add; the third row
			// (count 2) lands at y = 56 with TabIndex 2.
			control.Location = new Point(8, 28 * pnlMain.Controls.Count);
			control.Name = String.Format("rightSelectionControl{0}", right.Name);
			control.Height = 28;
			control.Width = this.ClientSize.Width;
			control.TabIndex = pnlMain.Controls.Count;
			control.Visible = true;
			control.BringToFront();
			control.SelectionChanged += new EventHandler(RightSelectionControl_SelectionChanged);

			pnlMain.Controls.Add(control);
		}

        private Dictionary<string, RightType> GetSelectedRights()
        {
            Dictionary<string, RightType> rights = new Dictionary<string,RightType>();

            // Each control in the panel is a row added by CreateAndAddRightSelectionControl, so
            // the cast holds.
            foreach (RightSelectionControl control in pnlMain.Controls)
            {
                // Rows set to Undefined are left out of the dictionary, and Add would throw if two
                // rows shared a right name.
                if (control.RightValue != RightSelectionControl.RightValues.Undefined)
                {
                    rights.Add(control.UserManagementRight.Name, (RightType)control.RightValue);
                }
            }

            return rights;
        }

		private void RightSelectionControl_SelectionChanged(object sender, EventArgs e)
		{
			_HasChanged = true;

			// The sender is the row whose selection changed.
			if (Changed != null)
				Changed(sender, new EventArgs());
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RightsSelectionBox));
			pnlMain = new System.Windows.Forms.Panel();
			lblHeader = new System.Windows.Forms.Label();
			label1 = new System.Windows.Forms.Label();
			SuspendLayout();
			//
			// pnlMain
			//
			resources.ApplyResources(pnlMain, "pnlMain");
			pnlMain.Name = "pnlMain";
			//
			// lblHeader
			//
			resources.ApplyResources(lblHeader, "lblHeader");
			lblHeader.Name = "lblHeader";
			//
			// label1
			//
			resources.ApplyResources(label1, "label1");
			label1.Name = "label1";
			//
			// RightsSelectionBox
			//
			resources.ApplyResources(this, "$this");
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(label1);
			Controls.Add(lblHeader);
			Controls.Add(pnlMain);
			Name = "RightsSelectionBox";
			ResumeLayout(false);
		}
	}
}
