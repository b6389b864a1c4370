using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Module.Leistungsvergabe.View.Search
{
    /// <summary>
    /// What the simple search input hands to the result list with a search: the specialty groups
    /// to search in (null: all) and the date the services are to be assigned on.
    /// </summary>
    internal class ExtendedSearchInfo
    {
        public ExtendedSearchInfo(List<string> fachgruppenListe, DateTime assignmentDate)
        {
            FachgruppenListe = fachgruppenListe;
            AssignmentDate = assignmentDate;
        }

        public List<string> FachgruppenListe { get; internal set; }
        public DateTime AssignmentDate { get; internal set; }
    }
}
