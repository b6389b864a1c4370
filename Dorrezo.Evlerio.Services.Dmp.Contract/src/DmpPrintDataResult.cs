using Dorrezo.Common.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Dorrezo.Evlerio.Services.Dmp.Contract
{
    /// <summary>
    /// Print data keyed by personnel id, or an error text returned in place of large XML files.
    /// </summary>
    public class DmpPrintDataResult
    {
        /// <summary>
        /// the exist for xmlseriliser to work. if we don't provide this item object passed to the java script will be nulL...!
        /// </summary>
        public DmpPrintDataResult()
        {
            
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="printDataList"></param>
        public DmpPrintDataResult(List<XmlSerializableKeyValuePair<long, byte[]>> printDataList)
        {
            // The given list is kept as is; passing null replaces the empty default list with
            // null.
            _PrintDataList = printDataList;
        }

        /// <summary>
        /// Starts empty so a serializer-built instance never exposes a null list.
        /// </summary>
        private List<XmlSerializableKeyValuePair<long, byte[]>> _PrintDataList = new List<XmlSerializableKeyValuePair<long, byte[]>>();

        /// <summary>
        /// print data result, one for each personelId
        /// </summary>
        public List<XmlSerializableKeyValuePair<long, byte[]>> PrintData
        {
            get { return _PrintDataList; }
            set { _PrintDataList = value; }
        }

        /// <summary>
        /// Set instead of returning large XML file content to the client.
        /// </summary>
        private string _ErrorOutput;

        /// <summary>
        /// to avoid large returns from the CCR for file types that are XML, as per dmp advises
        /// we can return an errror output to the client.
        /// </summary>
        public string ErrorOutput
        {
            get { return _ErrorOutput; }
            set { _ErrorOutput = value; }
        }
    }
}
