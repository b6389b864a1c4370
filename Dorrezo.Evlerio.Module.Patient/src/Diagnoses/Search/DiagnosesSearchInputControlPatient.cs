using System.ComponentModel;
using Dorrezo.Evlerio.Win;

namespace Dorrezo.Evlerio.Module.Patient.Diagnoses.Search
{
    /// <summary>
    /// Summary description for DiagnosesSearchInputControlPatient.
    /// </summary>
    [ToolboxItem(false)]
    // ReSharper disable once InconsistentNaming
    public class DiagnosesSearchInputControlPatient : SearchInputControl
    {
	    private System.ComponentModel.IContainer components = null;

	    /// <summary>
	    /// Registers a single input under the key "patientCatalog". SelectFirstNode looks it up by
	    /// the same key, so the two must match.
	    /// </summary>
	    public DiagnosesSearchInputControlPatient()
	    {
		    InitializeComponent();

		    // Show Catalog view
		    AddSearchInput("patientCatalog", SR.DiagnosesSearchInputControlPatient_Title, typeof(DiagnosesSearchCatalogInputControlPatient));
	    }

	    internal void SelectFirstNode()
	    {
		    // The as cast with ?. means an entry of another type selects nothing.
		    var searchInputPatient = searchInputControlDictionary["patientCatalog"]
			    as DiagnosesSearchCatalogInputControlPatient;

		    searchInputPatient?.SelectFirstNode();
	    }

	    /// <summary>
	    /// Splitters are adjusted only when the host is a DiagnosesSearchWindow. SearchChildWindow
	    /// must already be set.
	    /// </summary>
	    protected internal override void ValidateSplitterDistances(SearchCustomControl activatedControl)
	    {
		    if (SearchChildWindow.SearchWindow is DiagnosesSearchWindow)
		    {
			    var diagnosesSearchWindow = SearchChildWindow.SearchWindow as DiagnosesSearchWindow;
			    diagnosesSearchWindow.ValidateSplitterDistances(activatedControl, SearchChildWindow);
		    }
	    }

	    /// <summary>
	    /// Clean up any resources being used.
	    /// </summary>
	    protected override void Dispose(bool disposing)
	    {
		    if (disposing)
		    {
			    components?.Dispose();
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
