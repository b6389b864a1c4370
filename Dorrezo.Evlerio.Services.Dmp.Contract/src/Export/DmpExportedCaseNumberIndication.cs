using System.Collections.Generic;

namespace Dorrezo.Evlerio.Services.Dmp.Contract.Export
{
    /// <summary>
    /// The DMP case numbers of a patient already exported for one programme (KBV identifier), and
    /// the receiving offices they went to.
    /// </summary>
    public class DmpExportedCaseNumberIndication
    {
        private readonly List<string> _DmpCaseNumbers = new List<string>();
        private readonly List<DmpDatenannahmestelle> _DatenannahmestelleCollection = new List<DmpDatenannahmestelle>();

        public DmpExportedCaseNumberIndication()
        {
        }

        public DmpExportedCaseNumberIndication(int kbvIdentifierDmp)
        {
            KbvIdentifierDmp = kbvIdentifierDmp;
        }

        public int KbvIdentifierDmp { get; set; }

        public List<string> DmpCaseNumbers
        {
            get { return _DmpCaseNumbers; }
        }

        public List<DmpDatenannahmestelle> DatenannahmestelleCollection
        {
            get { return _DatenannahmestelleCollection; }
        }
    }
}
