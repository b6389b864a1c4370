/*
 * Fills a popup with a patient's name, first name, birth date, and either their photo or a gender
 * placeholder. Each instance listens to the application's main popup control. On opening, it reads
 * a document and a tab from its Tag, installs the click message filter shared by all instances,
 * and fills the labels and image. On closing, it clears the Tag and removes the filter. The
 * decoded photo is a bitmap owned by the instance, disposed when it is replaced or when the
 * control is disposed, which also unsubscribes from the popup control.
 */
using System;
using System.Drawing;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;


using Infragistics.Win.UltraWinTree;

using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Common;

namespace Dorrezo.Evlerio.Module.Patient
{
	#region PatientPopup
	/// <summary>
	/// Summary description for PatientPopup.
	/// </summary>
	[ToolboxItem(false)]
	public class PatientPopup : System.Windows.Forms.UserControl
	{
		#region private members
		/// <summary>
		/// Set by the constructor but overwritten on each opening that has a Tag, possibly with
		/// null.
		/// </summary>
		private PatientDocument		_PatientDocument;
		/// <summary>
		/// Static: one filter shared by all popups, created by the first instance.
		/// </summary>
		private static ClickMessageFilter _MFilter;
		/// <summary>
		/// Only decoded photos are kept here. The IR placeholders are never stored, so they are
		/// never disposed.
		/// </summary>
		private Image _Photo;
		#endregion
		#region Controls
		private Infragistics.Win.Misc.UltraGroupBox patientDataView;
		private Infragistics.Win.Misc.UltraLabel lblName;
		private Infragistics.Win.Misc.UltraLabel lblBirthdate;
		private Infragistics.Win.Misc.UltraLabel lblPrename;
		private Infragistics.Win.UltraWinEditors.UltraPictureBox imgPatient;
		private System.ComponentModel.IContainer components = null;
		#endregion
		#region constructor

		public PatientPopup(PatientDocument doc) : base()
		{
			InitializeComponent();

			// Only the first instance creates the filter. Later ones reuse it, so TabToSelect
			// holds whatever the most recent opening wrote.
			if (_MFilter == null)
			{
				_MFilter = new ClickMessageFilter();
			}
			_PatientDocument = doc;
			// Every instance listens to the shared popup control, so each opening reaches all of
			// them. The Tag check below skips instances given no data.
			AppRuntime.MainFormPopupControl.Opening += 
				new CancelEventHandler(PopupContainer_Opening);
			AppRuntime.MainFormPopupControl.Closed += 
				new System.EventHandler(PopupContainer_Closed);

		}
		#endregion
		#region event handling
		void PopupContainer_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (this.Tag == null)
				return;
			
			// Tag must be an object array with the patient document at index 0 and the tab to
			// select at index 1.
			object[] tags = (object[])this.Tag;
			// The "as" cast gives null for anything that is not a PatientDocument. In that case
			// the labels and image keep their previous content.
			this._PatientDocument = tags[0] as PatientDocument;
			_MFilter.TabToSelect = tags[1];

			// Added on every opening, even without a document. PopupContainer_Closed removes it
			// again.
			Application.AddMessageFilter(_MFilter);
			if (_PatientDocument != null)
			{
				lblName.Text = _PatientDocument.SelectedPatient.Name;
				lblPrename.Text = _PatientDocument.SelectedPatient.FirstName;
				lblBirthdate.Text = _PatientDocument.SelectedPatient.FormattedBirthDate;
				
				if (_PatientDocument.SelectedPatient.Photo != null)
				{
					// The decoded image is copied into a Bitmap that outlives both using blocks.
					// The old photo is disposed only after imgPatient shows the new one.
					using (MemoryStream ms = new MemoryStream(_PatientDocument.SelectedPatient.Photo, false))
					{
						using (Image img = Image.FromStream(ms))
						{
							Image previous = _Photo;
							_Photo = new Bitmap(img);
							imgPatient.Image = _Photo;
							if (previous != null)
								previous.Dispose();
						}
					}
				}
				else
				{
					// Unknown placeholder first. A female, male or neutral gender replaces it.
					imgPatient.Image = IR.unknownPicture;
					if (_PatientDocument.SelectedPatient != null)
					{
						if (_PatientDocument.SelectedPatient.Gender == GenderDef.Female)
						{
							imgPatient.Image = IR.femalePicture;
						}
						else if (_PatientDocument.SelectedPatient.Gender == GenderDef.Male)
						{
							imgPatient.Image = IR.malePicture;
						}
						else if (_PatientDocument.SelectedPatient.Gender == GenderDef.Neutral)
						{
							imgPatient.Image = IR.diversPicture;
						}
					}
				}
			}
		}

		void PopupContainer_Closed(object sender, System.EventArgs e)
		{
			// Cleared so later openings skip this instance until a new Tag is set.
			this.Tag = null;
			Application.RemoveMessageFilter(_MFilter);
		}

		#endregion

		#region Dispose
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// A new delegate for the same method and target matches the one added in the
				// constructor, so this removes that subscription.
				AppRuntime.MainFormPopupControl.Opening -= 
					new CancelEventHandler(PopupContainer_Opening);
				AppRuntime.MainFormPopupControl.Closed -= 
					new System.EventHandler(PopupContainer_Closed);
				if (_Photo != null)
				{
					_Photo.Dispose();
					_Photo = null;
				}
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.patientDataView = new Infragistics.Win.Misc.UltraGroupBox();
            this.imgPatient = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.lblBirthdate = new Infragistics.Win.Misc.UltraLabel();
            this.lblPrename = new Infragistics.Win.Misc.UltraLabel();
            this.lblName = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.patientDataView)).BeginInit();
            this.patientDataView.SuspendLayout();
            this.SuspendLayout();
            // 
            // patientDataView
            // 
            this.patientDataView.Controls.Add(this.imgPatient);
            this.patientDataView.Controls.Add(this.lblBirthdate);
            this.patientDataView.Controls.Add(this.lblPrename);
            this.patientDataView.Controls.Add(this.lblName);
            this.patientDataView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.patientDataView.Location = new System.Drawing.Point(0, 0);
            this.patientDataView.Name = "patientDataView";
            this.patientDataView.Size = new System.Drawing.Size(268, 109);
            this.patientDataView.TabIndex = 0;
            this.patientDataView.Text = "Patientenvorschau";
            this.patientDataView.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
            // 
            // imgPatient
            // 
            this.imgPatient.AutoSize = true;
            this.imgPatient.BorderShadowColor = System.Drawing.Color.Empty;
            this.imgPatient.Location = new System.Drawing.Point(7, 20);
            this.imgPatient.Name = "imgPatient";
            this.imgPatient.Size = new System.Drawing.Size(56, 63);
            this.imgPatient.TabIndex = 5;
            // 
            // lblBirthdate
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            appearance1.TextHAlignAsString = "Right";
            this.lblBirthdate.Appearance = appearance1;
            this.lblBirthdate.Location = new System.Drawing.Point(175, 19);
            this.lblBirthdate.Name = "lblBirthdate";
            this.lblBirthdate.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblBirthdate.Size = new System.Drawing.Size(87, 17);
            this.lblBirthdate.TabIndex = 4;
            this.lblBirthdate.Text = "Date of Birth";
            // 
            // lblPrename
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.lblPrename.Appearance = appearance2;
            this.lblPrename.Location = new System.Drawing.Point(69, 34);
            this.lblPrename.Name = "lblPrename";
            this.lblPrename.Size = new System.Drawing.Size(100, 17);
            this.lblPrename.TabIndex = 3;
            this.lblPrename.Text = "Prename";
            // 
            // lblName
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            this.lblName.Appearance = appearance3;
            this.lblName.Location = new System.Drawing.Point(69, 20);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(100, 17);
            this.lblName.TabIndex = 1;
            this.lblName.Text = "Name";
            // 
            // PatientPopup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.patientDataView);
            this.Name = "PatientPopup";
            this.Size = new System.Drawing.Size(268, 109);
            ((System.ComponentModel.ISupportInitialize)(this.patientDataView)).EndInit();
            this.patientDataView.ResumeLayout(false);
            this.patientDataView.PerformLayout();
            this.ResumeLayout(false);
        }

		#endregion
	}
	#endregion
}
