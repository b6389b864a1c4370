using System;
using Dorrezo.Evlerio.Win;

namespace Dorrezo.Evlerio.Module.Patient.Diagnoses.Search
{
	/// <summary>
	/// Summary description for DiagnosesSearchChildWindowSurgery.
	/// </summary>
	[System.ComponentModel.ToolboxItem(false)]
	// ReSharper disable once InconsistentNaming
	public class DiagnosesSearchChildWindowSurgery : SearchChildWindow
	{
		private System.ComponentModel.IContainer components = null;

		public DiagnosesSearchChildWindowSurgery()
		{
			InitializeComponent();

			// Show Search Input, then switch to Catalog Search Input
			SearchInputControlType = typeof(DiagnosesSearchInputControlSurgery);
			// Show Search Results
			SearchResultsControlType = typeof(DiagnosesSearchResultsControlSurgery);
		}

		/// <summary>
		/// The details type must be set before base.OnLoad runs. It is set only when the host is a
		/// DiagnosesSearchWindow whose ShowMorbi() returns true; otherwise no details pane is set.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			if (SearchWindow is DiagnosesSearchWindow diagnosesSearchWindow
			    && diagnosesSearchWindow.ShowMorbi())
			{
				SearchResultDetailsControlType = typeof(DiagnosesSearchResultDetailsControlCatalog);
			}

			base.OnLoad(e);
		}

		/// <summary>
		/// Base activation runs first. The tree is selected only when the results control is a
		/// DiagnosesSearchResultsControlSurgery.
		/// </summary>
		public override void OnActivated()
		{
			base.OnActivated();
			if (SearchResultsControl is DiagnosesSearchResultsControlSurgery searchResultsControlSurgery)
			{
				searchResultsControlSurgery.SelectUltraTree();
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
