// Card and card terminal descriptions of the connector's event service (GetCards /
// GetCardTerminals). Their generated declarations are not in the first commit; written with the
// members the callers read.
namespace SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Event {

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.solralin.de/conn/CardService/v8.1")]
    public partial class CardInfoType {

        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ws.solralin.de/conn/ConnectorCommon/v5.0", Order=0)]
        public string CardHandle { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ws.solralin.de/conn/CardServiceCommon/v2.0", Order=1)]
        public CardTypeType CardType { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ws.solralin.de/conn/CardServiceCommon/v2.0", Order=2)]
        public string Iccsn { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ws.solralin.de/conn/CardTerminalInfo/v8.0", Order=3)]
        public string CtId { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger", Namespace="http://ws.solralin.de/conn/CardServiceCommon/v2.0", Order=4)]
        public string SlotId { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public System.DateTime InsertTime { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string CardHolderName { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string Kvnr { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=8)]
        public System.DateTime CertificateExpirationDate { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CertificateExpirationDateSpecified { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.solralin.de/conn/CardTerminalInfo/v8.0")]
    public partial class CardTerminalInfoType {

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string CtId { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Name { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger", Order=2)]
        public string Slots { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool IsPhysical { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool Connected { get; set; }

        /// <summary>The workplaces the terminal is assigned to.</summary>
        [System.Xml.Serialization.XmlArrayAttribute(Order=5)]
        [System.Xml.Serialization.XmlArrayItemAttribute("WorkplaceId", IsNullable=false)]
        public string[] WorkplaceIds { get; set; } = new string[0];
    }
}
