using System.ComponentModel;
using Dorrezo.Evlerio.Win;

namespace Dorrezo.Evlerio.Module.Patient.Diagnoses.Search
{
	/// <summary>
	/// Summary description for DiagnosesSearchInputControlSurgery.
	/// </summary>
	[ToolboxItem(false)]
	// ReSharper disable once InconsistentNaming
	public class DiagnosesSearchInputControlSurgery : SearchInputControl
	{
		private System.ComponentModel.IContainer components = null;


		/// <summary>
		/// Registers a single input under the key "surgeryCatalog", so this control offers no text
		/// search.
		/// </summary>
		public DiagnosesSearchInputControlSurgery()
		{
			InitializeComponent();

            // Show Catalog view
            AddSearchInput("surgeryCatalog", SR.DiagnosesSearchInputControlSurgery_Title, typeof(DiagnosesSearchCatalogInputControlSurgery));
        }

		/// <summary>
		/// Splitters are adjusted only when the host is a DiagnosesSearchWindow; other hosts leave
		/// them as they are. SearchChildWindow must already be set.
		/// </summary>
		protected internal override void ValidateSplitterDistances(SearchCustomControl activatedControl)
		{
			if(SearchChildWindow.SearchWindow is DiagnosesSearchWindow)
			{
				var diagnosesSearchWindow = SearchChildWindow.SearchWindow as DiagnosesSearchWindow;
				diagnosesSearchWindow.ValidateSplitterDistances(activatedControl, SearchChildWindow);
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing)
			{
				if(components != null)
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
