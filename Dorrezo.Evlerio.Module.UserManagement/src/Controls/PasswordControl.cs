/*
 * Asks for a password twice, checks both entries against a minimum length and against each other,
 * and exposes its two text boxes to an outer mandatory-field extender. The constructors set the
 * minimum length. For a password change they also swap in the new-password labels and widen the
 * control to fit them. ValidatePassord reports the first rule that fails as an exception, after
 * moving focus to the box at fault.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using Dorrezo.Evlerio.Win.Tools.MandatoryFieldExtender;

namespace Dorrezo.Evlerio.Module.UserManagement.Controls
{
	[ToolboxItem(false)]
	public class PasswordControl : System.Windows.Forms.UserControl, Dorrezo.Evlerio.Win.Tools.MandatoryFieldExtender.IMandatoryFieldExtendable
	{
		/// <summary>
		/// Holds the minimum length for both entries; the parameterless constructor leaves it at 0,
		/// so the length checks then never fail.
		/// </summary>
		private int _PassMinChars;
		private bool _SetFocus;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.TextBox txtPasswordRepetition;
		protected MandatoryFieldExtender mandatoryFieldExtender;
		private System.Windows.Forms.Label lblPasswordRepetition;
		private System.Windows.Forms.Label lblPassword;
		internal System.Windows.Forms.TextBox txtPassword;

        public PasswordControl() { InitThis(); }
		public PasswordControl(int passLength)
		{
			_PassMinChars = passLength;
			InitThis();
		}
        /// <summary>
        /// The passLength constructor runs first, so InitializeComponent has already created the
        /// labels before their text is replaced.
        /// </summary>
        public PasswordControl(int passLength, bool changePass) : this(passLength)
        {
            if (changePass)
            {
                lblPassword.Text = SR.UM_Password_NewPassword;
                lblPasswordRepetition.Text = SR.UM_Password_NewPasswordConfirm;
                ResizeWithLabelText();
                Refresh();
            }
        }

		public int PasswordMinChars
		{
			get { return _PassMinChars; }
			set { _PassMinChars = value; }
		}

		public bool SetFocus
		{
			get { return _SetFocus; }
			set { _SetFocus = value; }
		}

        public string Password
        {
            get { return txtPassword.Text; }
            set
            {
                // Both boxes are written, so a password set from code passes the equality check in
                // ValidatePassord.
                txtPassword.Text = txtPasswordRepetition.Text = value;
            }
        }

        private void InitThis()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This function resizes the panel and the control after the translation.
        /// This is necessary because the positioning of these controls is done at design-time.
        /// </summary>
        private void ResizeWithLabelText()
        {
            // For example, a 120-pixel label and a 150-pixel box give a 283-pixel panel and a
            // 292-pixel control.
            panel1.Width = lblPasswordRepetition.Width + txtPasswordRepetition.Width + 13;
            Width = panel1.Width + 9;
        }

		public void ValidatePassord()
		{
			try
			{
				// The checks run in a fixed order: length of the first entry, length of the
				// second, equality, then the control's own mandatory fields. Only the first
				// failure is reported.
				if (txtPassword.Text.Length < _PassMinChars)
				{
					txtPassword.Select();
					// The label text, stripped of its mnemonic '&' and its ':', names the field in
					// the message, so "&Password:" becomes "Password".
					throw new Exception(String.Format(SR.UM_Message_MinChars, lblPassword.Text.Replace("&", String.Empty).Replace(":", String.Empty), _PassMinChars));
				}
				else if (txtPasswordRepetition.Text.Length < _PassMinChars)
				{
					txtPasswordRepetition.Select();
					throw new Exception(String.Format(SR.UM_Message_MinChars, lblPasswordRepetition.Text.Replace("&", String.Empty).Replace(":", String.Empty), _PassMinChars));
				}
				else if (!txtPassword.Text.Equals(txtPasswordRepetition.Text))
				{
					txtPasswordRepetition.Select();
					throw new Exception(SR.GUI_Message_PasswordsHaveToBeIdentical);
				}

				mandatoryFieldExtender.ValidateFields();
			}
			catch (Exception Exc)
			{
				// Any failure, including one raised by the extender, reaches the caller as a plain
				// Exception that carries only the message.
				throw new Exception(Exc.Message);
			}
		}

		#region IMandatoryFieldExtendable Member

		public void RegisterAtMandatoryFieldExtender(MandatoryFieldExtender extender)
		{
			RegisterAtMandatoryFieldExtender(extender, 0);
		}

		public void RegisterAtMandatoryFieldExtender(MandatoryFieldExtender extender, int sortIndexOffset)
		{
			if (extender == null)
			{
				throw new System.ArgumentNullException("extender");
			}

			// Both boxes are handed to the outer extender together with the internal extender and
			// the offset; in that internal extender their sort indexes are 0 and 1.
			extender.CopyControlIfExists(txtPassword, mandatoryFieldExtender,sortIndexOffset);
			extender.CopyControlIfExists(txtPasswordRepetition, mandatoryFieldExtender, sortIndexOffset);
		}

		public void UnregisterFromMandatoryFieldExtender(MandatoryFieldExtender extender)
		{
			if (extender == null)
			{
				throw new System.ArgumentNullException("extender");
			}

			// Unregistering only clears the mandatory flag of both boxes in the outer extender.
			extender.SetIsMandatoryField(txtPassword, false);
			extender.SetIsMandatoryField(txtPasswordRepetition, false);
		}

		#endregion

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
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PasswordControl));
			panel1 = new System.Windows.Forms.Panel();
			txtPasswordRepetition = new System.Windows.Forms.TextBox();
			lblPasswordRepetition = new System.Windows.Forms.Label();
			txtPassword = new System.Windows.Forms.TextBox();
			lblPassword = new System.Windows.Forms.Label();
			mandatoryFieldExtender = new MandatoryFieldExtender(components);
			panel1.SuspendLayout();
			SuspendLayout();
			//
			// panel1
			//
			panel1.Controls.Add(txtPasswordRepetition);
			panel1.Controls.Add(lblPasswordRepetition);
			panel1.Controls.Add(txtPassword);
			panel1.Controls.Add(lblPassword);
			resources.ApplyResources(panel1, "panel1");
			panel1.Name = "panel1";
			//
			// txtPasswordRepetition
			//
			resources.ApplyResources(txtPasswordRepetition, "txtPasswordRepetition");
			mandatoryFieldExtender.SetDescription(txtPasswordRepetition, resources.GetString("txtPasswordRepetition.Description"));
			mandatoryFieldExtender.SetDescriptionControl(txtPasswordRepetition, lblPasswordRepetition);
			mandatoryFieldExtender.SetForceInput(txtPasswordRepetition, true);
			mandatoryFieldExtender.SetIsMandatoryField(txtPasswordRepetition, true);
			txtPasswordRepetition.Name = "txtPasswordRepetition";
			mandatoryFieldExtender.SetSortIndex(txtPasswordRepetition, 1);
			txtPasswordRepetition.UseSystemPasswordChar = true;
			//
			// lblPasswordRepetition
			//
			resources.ApplyResources(lblPasswordRepetition, "lblPasswordRepetition");
			lblPasswordRepetition.ForeColor = System.Drawing.Color.Red;
			lblPasswordRepetition.Name = "lblPasswordRepetition";
			//
			// txtPassword
			//
			resources.ApplyResources(txtPassword, "txtPassword");
			mandatoryFieldExtender.SetDescription(txtPassword, resources.GetString("txtPassword.Description"));
			mandatoryFieldExtender.SetDescriptionControl(txtPassword, lblPassword);
			mandatoryFieldExtender.SetForceInput(txtPassword, true);
			mandatoryFieldExtender.SetIsMandatoryField(txtPassword, true);
			txtPassword.Name = "txtPassword";
			mandatoryFieldExtender.SetSortIndex(txtPassword, 0);
			txtPassword.UseSystemPasswordChar = true;
			//
			// lblPassword
			//
			resources.ApplyResources(lblPassword, "lblPassword");
			lblPassword.ForeColor = System.Drawing.Color.Red;
			lblPassword.Name = "lblPassword";
			//
			// PasswordControl
			//
			resources.ApplyResources(this, "$this");
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(panel1);
			Name = "PasswordControl";
			panel1.ResumeLayout(false);
			panel1.PerformLayout();
			ResumeLayout(false);
		}
	}
}
