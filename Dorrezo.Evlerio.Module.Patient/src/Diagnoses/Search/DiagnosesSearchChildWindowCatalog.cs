using Dorrezo.Evlerio.Win;

namespace Dorrezo.Evlerio.Module.Patient.Diagnoses.Search
{
	/// <summary>
	/// Summary description for DiagnosesSearchChildWindowCatalog.
	/// </summary>
	[System.ComponentModel.ToolboxItem(false)]
	// ReSharper disable once InconsistentNaming
	public class DiagnosesSearchChildWindowCatalog : SearchChildWindow
	{
		// Set this flag to true if showing diagnosis catalog, false if showing procedure catalog. 
		private bool _IsDiagnosis;

		/// <summary>
		/// Only stores the flag; nothing in this class reads it.
		/// </summary>
		public bool IsDiagnosis
		{
			get => _IsDiagnosis;
            set => _IsDiagnosis = value;
        }

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// The input and results control types are set after InitializeComponent. No details
		/// control type is set here, so the catalog pane shows no details pane, unlike the patient
		/// and surgery panes.
		/// </summary>
		public DiagnosesSearchChildWindowCatalog()
		{
			InitializeComponent();
			// Show Search Input, then switch to Catalog Search Input
			SearchInputControlType = typeof(DiagnosesSearchInputControlCatalog);
			// Show Search Results
			SearchResultsControlType = typeof(DiagnosesSearchResultsControlCatalog);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
