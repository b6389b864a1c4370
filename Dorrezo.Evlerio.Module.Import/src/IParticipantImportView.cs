/*
 * View contract for participant import: exposes the chosen file name and hosting control, and
 * holds result pairs.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Import
{
    public interface IParticipantImportView
    {
        string FileName
        {
            get;
        }

        List<KeyValuePair<int,string>> Results
        {            
            get;
            set;
        }


        Control View
        {
            get;
        }

    }    

}
