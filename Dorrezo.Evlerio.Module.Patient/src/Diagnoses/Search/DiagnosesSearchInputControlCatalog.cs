/*
 * Offers two switchable search inputs, a text search and a catalog tree, and turns each switch
 * between them into a search on the catalog results control. On each switch it first has the
 * owning DiagnosesSearchWindow check the splitter distances. It then passes either the typed text
 * to ProcessSearch or the tree's selected node to ProcessCatalogSerach. Exceptions from this are
 * traced instead of thrown.
 */
using System;
using System.ComponentModel;
using Dorrezo.Evlerio.Win;

namespace Dorrezo.Evlerio.Module.Patient.Diagnoses.Search
{
	/// <summary>
	/// Summary description for DiagnosesSearchInputControlCatalog.
	/// </summary>
	[ToolboxItem(false)]
	// ReSharper disable once InconsistentNaming
	public class DiagnosesSearchInputControlCatalog : SearchInputControl
	{
		private bool _ShowResultsSorted = true; //true by default

		public bool ShowResultsSorted {
            get => _ShowResultsSorted;
            set => _ShowResultsSorted = value;
        }

		private System.ComponentModel.IContainer components = null;

		public DiagnosesSearchInputControlCatalog()
		{
			InitializeComponent();

			// Show Search Input
			AddSearchInput("simpleSearchCatalog", SR.DiagnosesSearchInputControlCatalog_Search, typeof(DiagnosesSearchCatalogInputControlSimple));
			
			// Or Show Catalog view
			AddSearchInput("catalogSearchCatalog", SR.DiagnosesSearchInputControlCatalog_Catalog, typeof(DiagnosesSearchCatalogInputControlCatalog));
		}

		protected override void OnSearchInputSwitched(SearchCustomControl activatedControl)
		{
			// Returns without doing anything when no control was activated or this control has no
			// child window yet, since every later step goes through SearchChildWindow.
			if(activatedControl == null
               || SearchChildWindow == null)
			{
				return;
			}

			// Runs before the try block, so the layout is adjusted for the newly shown input even
			// when the search below is skipped or throws.
			ValidateSplitterDistances(activatedControl);

            //Catalog input event
            try
			{ 
                if(activatedControl is DiagnosesSearchCatalogInputControlSimple simpleDiagnosisControl)
                {
                    // Null or empty text starts no search, so switching to a blank text input
                    // makes no search call.
                    if (!String.IsNullOrEmpty(simpleDiagnosisControl.GetSearchInput()))
                    {
                        if (SearchChildWindow.SearchResultsControl is DiagnosesSearchResultsControlCatalog)
                        {
                            (SearchChildWindow.SearchResultsControl as DiagnosesSearchResultsControlCatalog).
                                ProcessSearch(simpleDiagnosisControl.GetSearchInput());
                        }
                    }
                } else
                {
                    // Any control other than the simple one is handled as the catalog tree, and
                    // its selected node drives the search.
                    var catalogSearch = activatedControl as DiagnosesSearchCatalogInputControlCatalog;
                    if (SearchChildWindow.SearchResultsControl is DiagnosesSearchResultsControlCatalog)
                    {
                        (SearchChildWindow.SearchResultsControl as DiagnosesSearchResultsControlCatalog).
                            ProcessCatalogSerach(catalogSearch.GetSelectedNode());
                    }
                }
            }
			catch(Exception ex)
			{
				// The switch still completes after a failed search, because the exception is only
				// written to the trace.
				System.Diagnostics.Trace.WriteLine(ex.Message);
			}
		}

		protected internal override void ValidateSplitterDistances(SearchCustomControl activatedControl)
		{
			// Only a DiagnosesSearchWindow adjusts the splitters; with any other search window
			// nothing changes.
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
