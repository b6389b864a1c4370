/*
 * Writes a list of Sdda entries as XML under the root ArrayOfString. Each entry becomes an SDDA
 * element whose KV, DMP and KT children are written by hand in WriteXml. Because the type
 * implements IXmlSerializable, XmlSerializer calls WriteXml and ReadXml instead of using the
 * [XmlArray] attribute. An empty list produces only the root element, and reading throws.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Services.Dmp.Contract.Dto
{
    [XmlRoot("ArrayOfString")]
    public class DmpDaSerializable : IXmlSerializable
    {
        private List<Sdda> _Sddas = new List<Sdda>();

        public DmpDaSerializable() { }

        /// <summary>
        /// Liste von serialisierten SDDA's
        /// </summary>
        [XmlArray("SDDA")]
        public List<Sdda> Sddas
        {
            get { return this._Sddas; }
            set { this._Sddas = value; }
        }

        #region IXmlSerializable Members

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            // Deserializing this type through XmlSerializer ends here with
            // NotImplementedException.
            throw new System.NotImplementedException("This method isn't implemented yet.");
        }

        public void WriteXml(XmlWriter writer)
        {
            //Diese Methode serialisiert händisch, weil bei Wiederholfeldern kein <SDDA>-Tag rund um die einzelnen Sdda-Informationen möglich ist
            foreach (Sdda sdda in Sddas)
            {
                writer.WriteStartElement("SDDA");
                writer.WriteElementString("KV", sdda.KV);
                writer.WriteElementString("DMP", sdda.DMP);
                writer.WriteElementString("KT", sdda.KT);
                writer.WriteEndElement();
            }
        }
        #endregion
    }
}
