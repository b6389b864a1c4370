using System;
using System.Diagnostics;

namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Contract
{
    /// <summary>
    /// A document of an ARV entry; GetARVDocument fetches its content.
    /// </summary>
    [Serializable]
    [DebuggerDisplay("ARVDocument-> Name: {Name}, FileName: {FileName}, SeqNo: {SeqNo}")]
    public class ARVDocument
    {
        public string Name { get; set; }

        public string FileName { get; set; }

        public int SeqNo { get; set; }

        public ARVDocument Clone()
        {
            return (ARVDocument)MemberwiseClone();
        }
    }
}
