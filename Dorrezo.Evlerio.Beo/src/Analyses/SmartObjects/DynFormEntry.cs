/*
 * Holds the form name, the validity start and the printed flag of one dynamic form entry.
 */
using System;

namespace Dorrezo.Evlerio.Beo.Analyses.SmartObjects
{
    public class DynFormEntry
    {
        public bool Printed { get; set; }
        public string FormName { get; set; }
        public DateTime ValidFrom { get; set; }
    }
}
