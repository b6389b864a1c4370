using System;
using System.Collections.Generic;
using System.Linq;
using Dorrezo.Evlerio.Services.Dmp.Contract.Dto;

namespace Dorrezo.Evlerio.Services.Dmp.Contract
{
    /// <summary>
    /// A receiving office (Datenannahmestelle) the DMP exports are sent to, with its
    /// address, its KV-Connect mail address and the KV area, KT group and programme it serves.
    /// </summary>
    public class DmpDatenannahmestelle
    {
        public Guid DatenannahmestellenGUID { get; set; }

        public string Organization { get; set; }

        public string OrganizationIK { get; set; }

        public string Name { get; set; }

        public string NameAffix { get; set; }

        public string NameAlt { get; set; }

        public string Prefix { get; set; }

        public string Firstname { get; set; }

        public string Lastname { get; set; }

        public string Street { get; set; }

        public string HouseNumber { get; set; }

        public string AddressAffix { get; set; }

        public string POBox { get; set; }

        public string ZIP { get; set; }

        public string City { get; set; }

        public string State { get; set; }

        public string FederalState { get; set; }

        public string Phone { get; set; }

        public string CellPhone { get; set; }

        public string Fax { get; set; }

        public string Email { get; set; }

        public string Http { get; set; }

        public string Ftp { get; set; }

        public string KVCMailAddress { get; set; }

        public DateTime? KVCMailAddressValidFrom { get; set; }

        public DateTime? KVCMailAddressValidUntil { get; set; }

        public bool IsManuallyArranged { get; set; }

        public bool SearchResult { get; set; }

        public DmpKbvIdentifier? SddaDmpKbvIdentifier { get; set; }

        public int? SddaKtGroup { get; set; }

        public int? SddaKvArea { get; set; }

        /// <summary>
        /// The programmes, KV areas and cost carrier groups the office takes documentations for.
        /// </summary>
        public List<DmpKbvIdentifier> DmpIdentifiers { get; set; } = new List<DmpKbvIdentifier>();

        public List<DmpKvArea> KvAreas { get; set; } = new List<DmpKvArea>();

        public List<DmpKtGroup> KtGroups { get; set; } = new List<DmpKtGroup>();

        /// <summary>
        /// The office's address as stamp lines: name (and affix), street and number, ZIP and city.
        /// </summary>
        public string StampLines
        {
            get
            {
                var lines = new List<string>();
                lines.Add(string.Join(" ", new[] { Name, NameAffix }.Where(t => !string.IsNullOrEmpty(t))));
                lines.Add(string.Join(" ", new[] { Street, HouseNumber }.Where(t => !string.IsNullOrEmpty(t))));
                lines.Add(string.Join(" ", new[] { ZIP, City }.Where(t => !string.IsNullOrEmpty(t))));
                return string.Join(Environment.NewLine, lines.Where(l => l.Length > 0));
            }
        }

        /// <summary>
        /// Whether the office has a KV-Connect mail address that is valid today.
        /// </summary>
        public bool HasValidKVCMailAddress
        {
            get
            {
                return !string.IsNullOrEmpty(KVCMailAddress)
                    && (!KVCMailAddressValidFrom.HasValue || KVCMailAddressValidFrom.Value.Date <= DateTime.Today)
                    && (!KVCMailAddressValidUntil.HasValue || KVCMailAddressValidUntil.Value.Date >= DateTime.Today);
            }
        }
    }
}
