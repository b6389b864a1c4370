/*
 * Loads a custom-data XML document and fills a cost center, a care provider and a user from its
 * mandant, behandler and benutzer elements, in that order, returning a numeric status. The parsed
 * objects stay available through the properties until they are cleared or replaced by the next
 * parse.
 */
namespace SOLVORO.External.Common.Utils
{
    using System.Xml;
    using SOLVORO.External.Common.DataObjects;
    public class CustomDataParser
    {
        private BasicCareProvider _bcp;
        private BasicCostCenter _bcc;
        private BasicUser _bu;
        public BasicUser User
        {
            get { return _bu; }
        }
        public BasicCostCenter CostCenter
        {
            get { return _bcc; }
        }
        public BasicCareProvider CareProvider
        {
            get { return _bcp; }
        }
        /// <summary>
        /// Any exception while loading or parsing becomes 5, so the caller gets no further details.
        /// </summary>
        public int ParseDTOs(string customDataFile)
        {
            try
            {
                XmlDocument customDataDoc = new XmlDocument();
                customDataDoc.Load(customDataFile);
                return this.ParseXmlDocument(customDataDoc);
            }
            catch
            {
                return 5;
            }
        }
        public void ClearCostCenter()
        {
            this._bcc = null;
        }
        public void ClearCareProvider()
        {
            this._bcp = null;
        }
        public void ClearUser()
        {
            this._bu = null;
        }
        /// <summary>
        /// Returns 0 on success, or 6, 7 or 8 when mandant, behandler or benutzer is missing. Each
        /// object is created before its element is looked up. On an early return the failing object
        /// is therefore empty, and the later ones keep what the previous call left, or null.
        /// </summary>
        public int ParseXmlDocument(XmlDocument doc)
        {
            XmlNode docElement = doc.DocumentElement;
            _bcc = new BasicCostCenter();
            XmlNode customDataCostCenter = docElement.SelectSingleNode("mandant");
            if (customDataCostCenter != null)
            {
                _bcc.ParseFromXmlFragment(customDataCostCenter);
            }
            else
            {
                return 6;
            }
            _bcp = new BasicCareProvider();

            XmlNode customDataCareProvider = docElement.SelectSingleNode("behandler");
            if (customDataCareProvider != null)
            {
                _bcp.ParseFromXmlFragment(customDataCareProvider);
            }
            else
            {
                return 7;
            }

            _bu = new BasicUser();
            XmlNode customDataBasicUser = docElement.SelectSingleNode("benutzer");
            if (customDataBasicUser != null)
            {
                _bu.ParseFromXmlFragment(customDataBasicUser);
            }
            else
            {
                return 8;
            }
            return 0;
        }
    }
}
