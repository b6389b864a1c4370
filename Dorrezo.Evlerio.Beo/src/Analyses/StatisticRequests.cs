using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.Beo.Analyses
{
    /// <summary>Which new entry files (documents) of a cost center to list.</summary>
    [Serializable]
    public class EntryFilesRequest : RequestClass
    {
        public long CostCenterId { get; set; }
        public long CareProviderId { get; set; }
        public bool IsRead { get; set; }
        public List<long> IncludeEntryTypes { get; set; } = new List<long>();
    }

    /// <summary>That a patient was opened (by which user, in which cost center), for the statistics.</summary>
    [Serializable]
    public class PatientOpenedValues
    {
        public PatientOpenedType PatientOpenedType { get; set; }
        public long CostCenterId { get; set; }
        public long PatientId { get; set; }
        public long? CareProviderId { get; set; }
        public long? UserId { get; set; }
    }

    /// <summary>Counts the Scheine of a cost center and care provider in a period.</summary>
    [Serializable]
    public class ScheinListCountRequest : RequestClass
    {
        public long CostCenterId { get; set; }
        public long CareProviderId { get; set; }
        public AccountingMode AccountingMode { get; set; }
    }

    /// <summary>The patients with (or, Negative, without) a service in a period.</summary>
    [Serializable]
    public class PatientListByLeistungRequest : RequestClass
    {
        public long CostCenterId { get; set; }
        public long CareProviderId { get; set; }
        public AccountingMode AccountingMode { get; set; }
        public string IdentifyingName { get; set; }
        public ScheinType? ScheinType { get; set; }
        public string Leistung { get; set; }
        public bool Negative { get; set; }
    }

    /// <summary>How often each fee number was billed in a period.</summary>
    [Serializable]
    public class CypherStatisticRequest : RequestClass
    {
        public long CostCenterId { get; set; }
        public long CareProviderId { get; set; }
        public AccountingMode AccountingMode { get; set; }
        public long UserId { get; set; }
    }

    /// <summary>The time profile (minutes of the billed services) of a period.</summary>
    [Serializable]
    public class TimeProfileStatisticRequest : RequestClass
    {
        public long CostCenterId { get; set; }
        public long CareProviderId { get; set; }
    }

    /// <summary>The prescriptions of a period, by formular type, rebate category and search text.</summary>
    [Serializable]
    public class PrescriptionStatisticRequest : RequestClass
    {
        public long CostCenterId { get; set; }
        public long? CareProviderId { get; set; }
        public long PatientId { get; set; }
        public PrescriptionFormularType FormularType { get; set; }
        public string RebateCategory { get; set; }
        public string SearchTerm { get; set; }
    }

    /// <summary>The Scheine of a period for one of the Schein statistics.</summary>
    [Serializable]
    public class ScheinSearchStatisticRequest : RequestClass
    {
        public long CostCenterId { get; set; }
        public long? CareProviderId { get; set; }
        public AccountingMode AccountingMode { get; set; }
        public int StatisticType { get; set; }
    }

    /// <summary>The patients with and without given diagnoses (comma separated codes) in a period.</summary>
    [Serializable]
    public class DiagnosesStatisticRequest : RequestClass
    {
        public long CostCenterId { get; set; }
        public long? CareProviderId { get; set; }
        public string IncludeDiagnoses { get; set; }
        public string ExcludeDiagnoses { get; set; }
        public string IncludePermanentDiagnoses { get; set; }
        public string ExcludePermanentDiagnoses { get; set; }
    }

    /// <summary>The patients that meet the combined criteria (entries, diagnoses, services over time).</summary>
    [Serializable]
    public class PatientCombinedSearchStatisticRequest : RequestClass
    {
        public long CostCenterId { get; set; }
        public long CareProviderId { get; set; }
        public bool ShowDetails { get; set; }
        public bool CheckPatientOpened { get; set; }
        public string CriteriaOrder { get; set; }
        public EntryType EntryType { get; set; }
        public string EntryText { get; set; }
        public List<PatientCombinedCriteria> Criterias { get; set; } = new List<PatientCombinedCriteria>();
        /// <summary>The short name and the name of the list, given back with the result.</summary>
        public string ListShort { get; set; }
        public string ListName { get; set; }

        /// <summary>The request as XML, the criteria the search procedure reads.</summary>
        public string getXML()
        {
            XmlSerializer serializer = new XmlSerializer(typeof(PatientCombinedSearchStatisticRequest));
            using (StringWriter writer = new StringWriter())
            {
                serializer.Serialize(writer, this);
                return writer.ToString();
            }
        }

        /// <summary>Takes the request back from the XML getXML wrote; entry types are the given ones of the same id.</summary>
        public void setFromXML(string xml, List<EntryType> entryTypes)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(PatientCombinedSearchStatisticRequest));
            PatientCombinedSearchStatisticRequest r;
            using (StringReader reader = new StringReader(xml))
                r = (PatientCombinedSearchStatisticRequest)serializer.Deserialize(reader);
            Func<EntryType, EntryType> known = et => et == null ? null : entryTypes.Find(x => x.IdEntryType == et.IdEntryType) ?? et;
            CostCenterId = r.CostCenterId;
            CareProviderId = r.CareProviderId;
            ShowDetails = r.ShowDetails;
            CheckPatientOpened = r.CheckPatientOpened;
            CriteriaOrder = r.CriteriaOrder;
            EntryType = known(r.EntryType);
            EntryText = r.EntryText;
            ListShort = r.ListShort;
            ListName = r.ListName;
            Criterias = r.Criterias;
            foreach (PatientCombinedCriteria c in Criterias)
                c.EntryType = known(c.EntryType);
        }
    }

    /// <summary>The remedy prescriptions (RGV) of the given contracts in a period.</summary>
    [Serializable]
    public class RGVStatisticRequest : RequestClass
    {
        public long CostCenterId { get; set; }
        public long? CareProviderId { get; set; }
        public Dorrezo.Evlerio.Beo.Forms.FormularType FormularType { get; set; }
        public string IdentifyingNames { get; set; }
    }

    /// <summary>How a patient was opened, as the patient-opened statistic records it (sent as its number).</summary>
    [Serializable]
    public enum PatientOpenedType
    {
        PsColon = 0
    }
}
