/*
 * Plain value holder for one coded metadata entry: an Id code, the Oid of its coding system and
 * optional display text, which ToString returns.
 */
#pragma warning disable // Disable all warnings

namespace SOLVORO.Evlerio.Services.Communication.Contract.ePA.MetaData
{
    using System;
    using System.Net.Http;
    using System.Net.Http.Headers;

    public class ePAMetaEntry
    {
        public ePAMetaEntry() { }

        /// <summary>
        /// Leaves DisplayText null, so ToString on an entry built this way returns null.
        /// </summary>
        public ePAMetaEntry(string id, string oid)
        {
            this.Id = id;
            this.Oid = oid;
        }

        public ePAMetaEntry(string code, string codingSystem, string displayName)
        {
            this.Id = code;
            this.Oid = codingSystem;
            this.DisplayText = displayName;
        }

        public string Id { get; set; }
        public string Oid { get; set; }
        public string DisplayText { get; set; }

        public override String ToString()
        {
            return DisplayText;
        }
    }

}
