/*
 * User control for choosing the folder where accounting data is written. The destination text box
 * is read-only and is filled either by the folder-browser button or through HardDiscDestination.
 * AccountingRunChecked switches the group box and its label and button on or off together.
 * SetFocusHardDiscDestinationButton moves focus to the browse button.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace Dorrezo.Evlerio.Module.Accounting.KVDT
{
	/// <summary>
	/// A collection of controls which lets the user choose the storage location
	/// for the accounting data
	/// </summary>
	[System.ComponentModel.ToolboxItem(false)]
	public class StorrageMediumSelectionControl : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.GroupBox _gbFiles;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel panel1;
		private Button _btnSelectFolder;
		/// <summary>
		/// Read-only, so users cannot type a path; only the folder browser and HardDiscDestination
		/// change it.
		/// </summary>
		private TextBox _tbHardDiscDest;
		private Label _lbHardDisc;
		private System.ComponentModel.IContainer components = null;

		public StorrageMediumSelectionControl()
		{
			InitializeComponent();
		}

		private void _btnSelectFolder_Click(object sender, EventArgs e)
		{
			using (FolderBrowserDialog fbd = new FolderBrowserDialog())
			{
				fbd.Description = SR.COCDestination;
				fbd.ShowNewFolderButton = true;

				// Opens the browser at the current destination when one is set.
				if (!string.IsNullOrEmpty(_tbHardDiscDest.Text))
					fbd.SelectedPath = _tbHardDiscDest.Text;

				// Cancelling leaves the previous destination unchanged.
				if (fbd.ShowDialog(this) == DialogResult.OK)
				{
					_tbHardDiscDest.Text = fbd.SelectedPath;
				}
			}
		}

		internal void AccountingRunChecked(bool enabled)
		{
			// The text box sits inside the group box, so disabling the group disables it as well.
			_gbFiles.Enabled = enabled;
			_lbHardDisc.Enabled = enabled;
			_btnSelectFolder.Enabled = enabled;
		}

		public string HardDiscDestination
		{
			get { return _tbHardDiscDest.Text; }
			set { _tbHardDiscDest.Text = value; }
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		public void SetFocusHardDiscDestinationButton()
		{
			_btnSelectFolder.Focus();
			_btnSelectFolder.ResumeLayout();
		}
		#region Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this._gbFiles = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this._btnSelectFolder = new System.Windows.Forms.Button();
			this._tbHardDiscDest = new System.Windows.Forms.TextBox();
			this._lbHardDisc = new System.Windows.Forms.Label();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this._gbFiles.SuspendLayout();
			this.tableLayoutPanel4.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// _gbFiles
			// 
			this._gbFiles.Controls.Add(this.tableLayoutPanel4);
			this._gbFiles.Dock = System.Windows.Forms.DockStyle.Top;
			this._gbFiles.Location = new System.Drawing.Point(0, 0);
			this._gbFiles.Name = "_gbFiles";
			this._gbFiles.Size = new System.Drawing.Size(661, 84);
			this._gbFiles.TabIndex = 2;
			this._gbFiles.TabStop = false;
			this._gbFiles.Text = "Datenträger erstellen";
			// 
			// tableLayoutPanel4
			// 
			this.tableLayoutPanel4.AutoSize = true;
			this.tableLayoutPanel4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel4.ColumnCount = 1;
			this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel4.Controls.Add(this.panel2, 0, 0);
			this.tableLayoutPanel4.Controls.Add(this.panel1, 0, 1);
			this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel4.Location = new System.Drawing.Point(3, 16);
			this.tableLayoutPanel4.Name = "tableLayoutPanel4";
			this.tableLayoutPanel4.RowCount = 2;
			this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutPanel4.Size = new System.Drawing.Size(655, 65);
			this.tableLayoutPanel4.TabIndex = 0;
			// 
			// panel2
			// 
			this.panel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.panel2.Controls.Add(this.label1);
			this.panel2.Location = new System.Drawing.Point(3, 3);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(539, 21);
			this.panel2.TabIndex = 0;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(6, 5);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(343, 13);
			this.label1.TabIndex = 1;
			this.label1.Text = "Speicherort für CD-ROM Erstellung oder Online-Versand (eAbrechnung)";
			// 
			// panel1
			// 
			this.panel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.panel1.Controls.Add(this._btnSelectFolder);
			this.panel1.Controls.Add(this._tbHardDiscDest);
			this.panel1.Controls.Add(this._lbHardDisc);
			this.panel1.Location = new System.Drawing.Point(3, 33);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(539, 25);
			this.panel1.TabIndex = 6;
			// 
			// _btnSelectFolder
			// 
			this._btnSelectFolder.AutoSize = true;
			this._btnSelectFolder.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this._btnSelectFolder.BackgroundImage = global::Dorrezo.Evlerio.Module.Accounting.Properties.Resources.folderopen;
			this._btnSelectFolder.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this._btnSelectFolder.FlatAppearance.BorderSize = 0;
			this._btnSelectFolder.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this._btnSelectFolder.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this._btnSelectFolder.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this._btnSelectFolder.Location = new System.Drawing.Point(516, 2);
			this._btnSelectFolder.MinimumSize = new System.Drawing.Size(20, 20);
			this._btnSelectFolder.Name = "_btnSelectFolder";
			this._btnSelectFolder.Size = new System.Drawing.Size(20, 20);
			this._btnSelectFolder.TabIndex = 5;
			this.toolTip1.SetToolTip(this._btnSelectFolder, "Abrechnung speichern unter.");
			this._btnSelectFolder.UseVisualStyleBackColor = true;
			this._btnSelectFolder.Click += new System.EventHandler(this._btnSelectFolder_Click);
			// 
			// _tbHardDiscDest
			// 
			this._tbHardDiscDest.AllowDrop = true;
			this._tbHardDiscDest.Location = new System.Drawing.Point(135, 2);
			this._tbHardDiscDest.Name = "_tbHardDiscDest";
			this._tbHardDiscDest.ReadOnly = true;
			this._tbHardDiscDest.Size = new System.Drawing.Size(375, 20);
			this._tbHardDiscDest.TabIndex = 4;
			this.toolTip1.SetToolTip(this._tbHardDiscDest, "Abrechnung speichern unter.");
			this._tbHardDiscDest.WordWrap = false;
			// 
			// _lbHardDisc
			// 
			this._lbHardDisc.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this._lbHardDisc.AutoSize = true;
			this._lbHardDisc.Enabled = false;
			this._lbHardDisc.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this._lbHardDisc.Location = new System.Drawing.Point(6, 5);
			this._lbHardDisc.Name = "_lbHardDisc";
			this._lbHardDisc.Size = new System.Drawing.Size(88, 13);
			this._lbHardDisc.TabIndex = 3;
			this._lbHardDisc.Text = "Speicherort unter";
			this._lbHardDisc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.toolTip1.SetToolTip(this._lbHardDisc, "Abrechnung speichern unter.");
			// 
			// StorrageMediumSelectionControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._gbFiles);
			this.Name = "StorrageMediumSelectionControl";
			this.Size = new System.Drawing.Size(661, 89);
			this._gbFiles.ResumeLayout(false);
			this._gbFiles.PerformLayout();
			this.tableLayoutPanel4.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
