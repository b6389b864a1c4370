/*
 * Lists the drives it is given as radio buttons in the dialog's content panel and tracks which
 * drive the user picked. SetDrivesToSelect clears the panel and builds a fresh button-to-drive
 * map. It stacks one button per drive, checks the first, and records its drive.
 * RadioCheckedChanged then keeps the map's buttons mutually exclusive and updates the stored
 * drive. SelectedDrive returns that stored drive, so SetDrivesToSelect must run before the dialog
 * is shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Dorrezo.Evlerio.Client.Dialogs;

namespace Dorrezo.Evlerio.Module.Accounting.KVDT
{
	[global::System.Runtime.InteropServices.ComVisible(false)]
	public class DriveSelectionDialog : DialogBase
	{
		/// <summary>
		/// Button-to-drive lookup used by RadioCheckedChanged; replaced on every SetDrivesToSelect
		/// call.
		/// </summary>
		private Dictionary<RadioButton, DriveInfo> _CheckInfoMap;
		private DriveInfo _SelectedDrive;

		private System.ComponentModel.IContainer components = null;

		public DriveSelectionDialog()
		{
			InitializeComponent();
		}

		internal void SetDrivesToSelect(List<DriveInfo> infos)
		{
			// An empty list is rejected so there is always a first drive to check and to return
			// from SelectedDrive.
			if (infos.Count == 0)
				throw new ArgumentOutOfRangeException("infos");

			try
			{
				ContentPanel.Controls.Clear();
				_CheckInfoMap = new Dictionary<RadioButton, DriveInfo>();

				int currentTop = 5;
				SuspendLayout();

				bool first = true;
				foreach (DriveInfo info in infos)
				{
					RadioButton rb = new RadioButton();
					try
					{
						// Reading VolumeLabel touches the device and can fail (e.g. a drive that
						// is not ready); each catch falls back to the bare drive name.
						rb.Text = info.Name + " " + info.VolumeLabel;
					}
					catch(System.Security.SecurityException)
					{
						rb.Text = info.Name;
					}
					catch(IOException)
					{
						rb.Text = info.Name;
					}
					catch (UnauthorizedAccessException)
					{
						rb.Text = info.Name;
					}

					rb.Location = new Point(5, currentTop);
					// Buttons stack downward from y = 5, each one advancing by its height plus its
					// left and right padding.
					currentTop += rb.Height + rb.Padding.Horizontal;
					// The first button is checked before the handler is attached, so its drive is
					// stored directly rather than through RadioCheckedChanged.
					rb.Checked = first;
					if (first)
						_SelectedDrive = info;
					first = false;

					rb.CheckedChanged += new EventHandler(RadioCheckedChanged);

					ContentPanel.Controls.Add(rb);
					_CheckInfoMap.Add(rb, info);
				}
			}
			finally
			{
				ResumeLayout();
			}
		}

		void RadioCheckedChanged(object sender, System.EventArgs e)
		{
			RadioButton rb = sender as RadioButton;

			// Only the newly checked button is acted on; the unchecking events of the others pass
			// through without effect.
			if (rb != null && rb.Checked)
			{
				// Ensure all other checkboxes are not checked
				foreach (RadioButton checkBox in _CheckInfoMap.Keys)
					if (checkBox != rb)
						checkBox.Checked = false;

				// Mark the selected drive
				_SelectedDrive = _CheckInfoMap[rb];
			}
		}

		internal System.IO.DriveInfo SelectedDrive
		{
			get
			{
				return _SelectedDrive;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DriveSelectionDialog));
			this.SuspendLayout();
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "DriveSelectionDialog";
			this.ResumeLayout(false);

		}
	}
}
