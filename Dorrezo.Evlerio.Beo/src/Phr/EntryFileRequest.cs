using System;

namespace Dorrezo.Evlerio.Beo.Phr
{
    /// <summary>
    /// Wird vom Medienarchiv zur weiterleitung an ein Programm zur Bilderanzeige benötigt.
    /// </summary>
    public class EntryFileRequest
    {
        public EntryFileRequest()
        { }

        public DateTime? From
        {
            get;
            set;
        }

        public DateTime? Until
        {
            get;
            set;
        }

        public EntryType EntryType
        {
            get;
            set;
        }

        public string Description
        {
            get;
            set;
        }
    }
}
