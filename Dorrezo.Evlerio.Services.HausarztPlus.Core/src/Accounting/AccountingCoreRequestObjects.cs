/*
 * Groups two request objects and a string-to-long lookup in one internal holder with no logic of
 * its own.
 */
using System.Collections.Generic;
using Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Accounting
{
    internal class AccountingCoreRequestObjects
    {
        public StarteAbrechnungRequest AbrechnungsContainer { get; set; }
        public StarteVerordnungenRequest VerordnungsContainer { get; set; }
        /// <summary>
        /// Each string key maps to exactly one long value.
        /// </summary>
        public Dictionary<string, long> ScheindIdsByLeistungIds { get; set; }
    }
}
