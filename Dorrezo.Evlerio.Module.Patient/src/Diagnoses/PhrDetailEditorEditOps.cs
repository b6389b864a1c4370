using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Module.Patient.Diagnoses.Dialogs;
using Dorrezo.Evlerio.Module.Patient.Diagnoses.Search;
using Dorrezo.Evlerio.Module.Patient.Phr.Dialogs;
using Dorrezo.Evlerio.Win;

namespace Dorrezo.Evlerio.Module.Patient.Diagnoses
{
	/// <summary>
	///  The dialog to manage an edit an Ops entry.
	/// </summary>
	[ToolboxItem(false)]
	public class PhrDetailEditorEditOps : PhrDetailEditorBase
	{
		#region Fields

		/// <summary>
		/// The control that edits the Ops entry.
		/// </summary>
		private OpsControl _Control;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#endregion

		#region Construction and Destruction

		/// <summary>
		/// Default initialization.
		/// </summary>
		public PhrDetailEditorEditOps()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		///  Constructor to use the dialog from phr overview. The default initialization is done by the
		///  default constructor.
		/// </summary>
		/// <param name="entry"> An phr detail editor base entry with an OpsControl as content.
		/// </param>
		public PhrDetailEditorEditOps(PatientRecordEntry entry) : this()
		{
			// Create an OpsControl with the properties of the selected Ops entry.
			_Control = new OpsControl(entry, DialogMode.ToPatientRecordEntry);
			// Fill makes the Ops control take the whole editor area. The designer constructor adds
			// no control, so _Control is set only by this constructor.
			_Control.Dock = DockStyle.Fill;
			
			// Add the OpsControl to the dialogs Controls collection.
			Controls.Add(_Control);
		}

		#endregion

		#region IPhrDetailEditor Member

		/// <summary>
		/// Retrieves the date of the Ops entry, needed by the phr grouping mechanism.
		/// </summary>
		public DateTime OpsDate
		{
			get
			{
				// This needs the entry constructor, because _Control is null after the designer
				// constructor alone.
				return _Control.OpsDate;
			}
		} 

		#endregion

		#region PhrDetailEditorBase overrides

		protected override bool CheckUserInput()
		{
			// Validation is left entirely to the OpsControl, which edits the entry.
			return _Control.CheckUserInput();
		}
		
		/// <summary>
		/// Saving is done by the control through its OK-button handler.
		/// </summary>
		protected override bool Save()
		{
			//let the OpsControl save the changes made in the dialog
			//save will only occur if the OpsControl returns a true
			//in OnOkButtonClick. 
			//
			bool save = _Control.OnOkButtonClick(new CancelEventArgs());
			// A fresh CancelEventArgs is passed and its Cancel flag is never read back. Only the
			// returned bool decides, and catalogs are refreshed only when it is true.
			if(save)
			{
                // refresh necessary catalogs for search
                SearchWindow.RefreshCatalogInputs(typeof(DiagnosesSearchWindow));
			}
			// The control's result is passed on unchanged, so the base class sees exactly whether
			// the save happened.
			return save;
		} 
		#endregion

		#region Sonstiges
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components stays null unless the designer adds components, so it is guarded before
			// disposing.
			if(disposing && components != null)
			{
				components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PhrDetailEditorEditOps));
            this.SuspendLayout();
            //
            // PhrDetailEditorEditOps
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "PhrDetailEditorEditOps";
            this.ResumeLayout(false);

		}
		#endregion
	}
}
