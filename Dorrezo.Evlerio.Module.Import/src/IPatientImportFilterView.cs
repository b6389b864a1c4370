/*
 * View contract for a filtered patient import. Callers read the file name, filter options and
 * hosting control, and push contract names, import errors, an error flag and the success state
 * into the view, so most members are write-only.
 */
namespace Dorrezo.Evlerio.Module.Import
{
    using Dorrezo.Evlerio.Beo.BDT;
    using Dorrezo.Evlerio.Services.Import.Contract;
    using System.Collections.Generic;
    using System.Windows.Forms;

    public interface IPatientImportFilterView
    {
        List<KeyValuePair<string, string>> ContractNames
        {           
            set;
        }

        ImportFilterOption FilterOptions
        {
            get;
        }

        string FileName
        {
            get;
        }

        List<ImportError> Results
        {
            set;
        }

        bool ShowError
        {           
            set;
        }

        Control View
        {
            get;
        }

        bool SuccessfullImport
        {            
            set;
        }
    }
}
