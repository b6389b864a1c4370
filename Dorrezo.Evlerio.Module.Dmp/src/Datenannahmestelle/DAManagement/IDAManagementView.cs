/*
 * Defines the field error kinds and the view contract that receives search results and clear
 * requests for the Datenannahmestelle management screen.
 */
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Module.Dmp.Datenannahmestelle.DAManagement
{

    public enum ErrorKind
    {
        None = 0,

        RequiredField = 1,

        ChoiceRequired = 2,

        UniquenessRequired = 3,

        InvalidFormat = 4,
    }
    
    public interface IDAManagementView
    {
        void OnSearchResult(List<DAData> result);

        void Clear();
   }
}
