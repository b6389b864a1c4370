/*
 * A base user control for patient record entry detail editors, built around SaveEntry, which calls
 * the overridable CheckUserInput and then Save so that subclasses supply validation and
 * persistence. Both hooks return false here, so on this class itself SaveEntry always returns
 * false.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using Dorrezo.Common;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Services.Legacy.Contract;
using Dorrezo.Evlerio.Services.Legacy.Contract.Phr;
using Dorrezo.Evlerio.Client.Common;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;
using SOLVORO.Evlerio.Services.Communication.Contract;
using Infragistics.Win.UltraWinEditors;

namespace Dorrezo.Evlerio.Module.Patient.Phr.Dialogs
{
	[ToolboxItem(false)]
	public class PhrDetailEditorBase : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components = null;

		public PhrDetailEditorBase()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The detail argument is neither stored nor read; only the designer layout is built.
		/// </summary>
		public PhrDetailEditorBase(AbstractPatientRecordEntryDetail detail)
		{
			InitializeComponent();
		}

		protected virtual Boolean Save()
		{
			return false;
		}

		protected virtual Boolean CheckUserInput()
		{
			return false;
		}

		public Boolean SaveEntry()
		{
			// Save runs only after CheckUserInput returns true, so a failed check never reaches
			// persistence.
			if (!CheckUserInput() || !Save())
			{
				return false;
			}
			return true;
		}

		#region Component Designer generated code

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PhrDetailEditorBase));
            this.SuspendLayout();
            //
            // PhrDetailEditorBase
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "PhrDetailEditorBase";
            this.ResumeLayout(false);
		}

		#endregion
	}
}
