using System;
using Dorrezo.Evlerio.Beo.HausarztPlus;

namespace Dorrezo.Evlerio.Module.HausarztPlus.LeistungSearch
{
    /// <summary>
    /// The result of the service search: the chosen service code, and the date it is entered for
    /// (today, or the date the validation chose).
    /// </summary>
    public class LeistungSearchResult
    {
        public Leistungsziffer SelectedLeistungsziffer { get; set; }

        public DateTime Date { get; set; }
    }
}
