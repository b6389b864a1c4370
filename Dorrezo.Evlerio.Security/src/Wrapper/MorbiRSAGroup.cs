/*
 * Plain data record for a morbidity group: a code, its description, and the group type that is
 * passed alongside the code to FindGroupBy.
 */
using System;
using System.Xml.Serialization;
using System.Diagnostics;

namespace Dorrezo.Evlerio.Security.Wrapper
{
    [Serializable]
    [XmlRoot(ElementName = "MorbiRSAGroup", Namespace="Dorrezo.Evlerio.Security.Wrapper")]
    [DebuggerDisplay("MorbiRSAGroup-> Code: {Code}, Description: {Description}, GroupType: {GroupType}")]
    public class MorbiRSAGroup
    {
        public string Code { get; set; }
        public string Description { get; set; }
        public MorbiRSAGroupType GroupType { get; set; }
    }
}
