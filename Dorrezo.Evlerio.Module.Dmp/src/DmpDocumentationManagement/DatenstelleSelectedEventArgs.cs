/*
 * Event arguments that carry a selected DmpDatenannahmestelle and a flag for whether the user
 * chose it.
 */
using System;
using Dorrezo.Evlerio.Services.Dmp.Contract;

namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentationManagement
{
    public class DatenstelleSelectedEventArgs : EventArgs
    {
        /// <summary>
        /// Leaves Datenstelle null and IsUserChoice false until the setters assign them.
        /// </summary>
        public DatenstelleSelectedEventArgs()
        {
        }

        public DatenstelleSelectedEventArgs(DmpDatenannahmestelle datenstelle, bool isUserChoice)
        {
            Datenstelle = datenstelle;
            IsUserChoice = isUserChoice;
        }

        public DmpDatenannahmestelle Datenstelle { get; set; }
        public bool IsUserChoice { get; set; }
    }
}
