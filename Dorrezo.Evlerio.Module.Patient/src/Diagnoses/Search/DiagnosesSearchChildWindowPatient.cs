using System;
using Dorrezo.Evlerio.Win;

namespace Dorrezo.Evlerio.Module.Patient.Diagnoses.Search
{
	/// <summary>
	/// Summary description for DiagnosesSearchChildWindowPatient.
	/// </summary>
	[System.ComponentModel.ToolboxItem(false)]
	// ReSharper disable once InconsistentNaming
	public class DiagnosesSearchChildWindowPatient : SearchChildWindow
	{
		private System.ComponentModel.IContainer components = null;
	
		public DiagnosesSearchChildWindowPatient()
		{
			InitializeComponent();

			// Show Search Input, then switch to Catalog Search Input
			SearchInputControlType = typeof(DiagnosesSearchInputControlPatient);
			// Show Search Results
			SearchResultsControlType = typeof(DiagnosesSearchResultsControlPatient);
		}

		/// <summary>
		/// The details type must be set before base.OnLoad runs. It is set only when the host is a
		/// DiagnosesSearchWindow whose ShowMorbi() returns true.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			if (SearchWindow is DiagnosesSearchWindow diagnosesSearchWindow
				&& diagnosesSearchWindow.ShowMorbi())
			{
				SearchResultDetailsControlType = typeof(DiagnosesSearchResultDetailsControlCatalog);
			}

			// The direct cast needs the input control made for the constructor's type to exist
			// once base.OnLoad returns.
			base.OnLoad(e);
			((DiagnosesSearchInputControlPatient)SearchInputControl).SelectFirstNode();
		}

		/// <summary>
		/// Base activation runs first. The tree is not selected when the results control is null or
		/// of another type.
		/// </summary>
		public override void OnActivated()
		{
			base.OnActivated();
			
			if (SearchResultsControl is DiagnosesSearchResultsControlPatient searchResultsControlPatient)
			{
				searchResultsControlPatient.SelectUltraTree();
			}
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
