using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml.Serialization;

namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Contract
{
    /// <summary>
    /// The ATC codes found for an AtcDataRequest or a name.
    /// </summary>
    [Serializable]
    [DebuggerDisplay("AtcDataResult-> HasData: {HasData}, Successful: {Successful}, Error: {Error}")]
    public class AtcDataResult : BaseResult
    {
        public AtcDataResult()
        {
            Data = new List<ATCCode>();
        }

        [XmlIgnore]
        public bool HasData { get { return Data != null && Data.Count > 0; } }

        public List<ATCCode> Data { get; set; }
    }
}
