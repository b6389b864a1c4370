/*
 * Shows one right as a label with Allow and Deny radio buttons and keeps the chosen value. A value
 * set from code refreshes the buttons. A click instead updates the value and raises
 * SelectionChanged without refreshing the buttons again. A third, Undefined button exists but is
 * hidden in the constructor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.Module.UserManagement.Controls
{
	[ToolboxItem(false)]
	public class RightSelectionControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Right Values.
		/// </summary>
		public enum RightValues
		{
			/// <summary>
			/// Undefined.
			/// </summary>
			Undefined = -1,
			/// <summary>
			/// Allow.
			/// </summary>
			Allow = 0,
			/// <summary>
			/// Deny.
			/// </summary>
			Deny = 1
		}

		private World.Right	_UserManagementRight;
		private RightValues _RightValue;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblRight;
		private System.Windows.Forms.RadioButton rbnAllow;
		private System.Windows.Forms.RadioButton rbnDeny;
		private System.Windows.Forms.RadioButton rbnUndefined;

		public RightSelectionControl() {
			InitializeComponent();

			// Starts with no right and with Undefined; UpdateControls is not called here, so the
			// label keeps its designer text until a right is given.
			_UserManagementRight = null;
			_RightValue = RightValues.Undefined;

			rbnUndefined.Visible = false;
		}

		#region Events
		
		/// <summary>
		/// Occurs when selection was changed.
		/// </summary>
		[DisplayName("SelectionChanged"), Category("Data"), Description("Occurs when selection was changed.")]
		public event EventHandler SelectionChanged;
		
		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the right value.
		/// </summary>
		/// <value>The right value.</value>
		[DisplayName("RightValue"), Category("Data"), Description("The right value.")]
		public RightValues RightValue
		{
			get { return _RightValue; }
			set 
			{ 
				// The buttons are refreshed only when the value actually changes.
				if (_RightValue != value)
				{	
					_RightValue = value; 
					// UpdateControls reads the right's Description, so a right must be set before
					// a value is assigned here.
					UpdateControls();
				}
			}
		}

		/// <summary>
		/// Gets or sets the ModelUserManagement right.
		/// </summary>
		/// <value>The ModelUserManagement right.</value>
		[DisplayName("UserManagementRight"), Category("Data"), Description("The UserManagement right.")]
		public World.Right UserManagementRight
		{
			get { return _UserManagementRight; }
			set 
			{ 
				if (_UserManagementRight != value)
				{
					_UserManagementRight = value;
					UpdateControls();
				}
			}
		}
		
		#endregion


		/// <summary>
		/// Sets the right and the value together and refreshes once, so the value never reaches
		/// UpdateControls before the right does.
		/// </summary>
		public void InitializeControl(World.Right right, RightValues rightValue)
		{
			_UserManagementRight = right;
			_RightValue = rightValue;

			UpdateControls();
		}

		private void UpdateControls()
		{
			lblRight.Text = _UserManagementRight.Description;

			// At most one button ends up checked, because the comparisons test one value against
			// three distinct ones.
			rbnAllow.Checked = (_RightValue == RightValues.Allow);
			rbnDeny.Checked = (_RightValue == RightValues.Deny);
			rbnUndefined.Checked = (_RightValue == RightValues.Undefined);
		}
		
		private void RadioButtonControl_Click(object sender, System.EventArgs e)
		{
			// A click on any button other than Allow or Deny, which can only be the hidden
			// Undefined button, yields Undefined.
			if (sender == rbnAllow)	_RightValue = RightValues.Allow;
			else if (sender == rbnDeny)	_RightValue = RightValues.Deny;
			else _RightValue = RightValues.Undefined;

			// The clicked radio button, not this control, is passed on as the sender.
			if (SelectionChanged != null)
				SelectionChanged(sender, e);
		}

		private void RightSelectionControl_BackColorChanged(object sender, System.EventArgs e)
		{
			// InitializeComponent fixes the label's back color to SystemColors.Control, so it is
			// copied here to follow this control's own color.
			lblRight.BackColor = this.BackColor;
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RightSelectionControl));
			lblRight = new System.Windows.Forms.Label();
			rbnAllow = new System.Windows.Forms.RadioButton();
			rbnDeny = new System.Windows.Forms.RadioButton();
			rbnUndefined = new System.Windows.Forms.RadioButton();
			SuspendLayout();
			//
			// lblRight
			//
			resources.ApplyResources(lblRight, "lblRight");
			lblRight.BackColor = System.Drawing.SystemColors.Control;
			lblRight.Name = "lblRight";
			//
			// rbnAllow
			//
			resources.ApplyResources(rbnAllow, "rbnAllow");
			rbnAllow.Name = "rbnAllow";
			rbnAllow.TabStop = true;
			rbnAllow.UseVisualStyleBackColor = true;
			rbnAllow.Click += new System.EventHandler(RadioButtonControl_Click);
			//
			// rbnDeny
			//
			resources.ApplyResources(rbnDeny, "rbnDeny");
			rbnDeny.Name = "rbnDeny";
			rbnDeny.TabStop = true;
			rbnDeny.UseVisualStyleBackColor = true;
			rbnDeny.Click += new System.EventHandler(RadioButtonControl_Click);
			//
			// rbnUndefined
			//
			resources.ApplyResources(rbnUndefined, "rbnUndefined");
			rbnUndefined.Name = "rbnUndefined";
			rbnUndefined.TabStop = true;
			rbnUndefined.UseVisualStyleBackColor = true;
			rbnUndefined.Click += new System.EventHandler(RadioButtonControl_Click);
			//
			// RightSelectionControl
			//
			resources.ApplyResources(this, "$this");
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(rbnUndefined);
			Controls.Add(rbnDeny);
			Controls.Add(rbnAllow);
			Controls.Add(lblRight);
			Name = "RightSelectionControl";
			BackColorChanged += new System.EventHandler(RightSelectionControl_BackColorChanged);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
