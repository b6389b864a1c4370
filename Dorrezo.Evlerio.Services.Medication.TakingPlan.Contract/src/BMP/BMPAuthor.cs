using System;
using System.Linq;
using System.Xml.Serialization;
using Dorrezo.Evlerio.Security;



namespace Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.BMP
{
    /// <summary>
    /// Sender box of the plan, written as the attributes of element A. Properties left null are
    /// omitted from the XML.
    /// </summary>
    public class BMPAuthor
    {
        private string lanr;
        private string apothekenIdNummer;
        private string krankenhausIK;
        private string name;
        private string address;
        private string plz;
        private string city;
        private string phone;
        private string email;
        /// <summary>
        /// Stays DateTime.MinValue until set. CleanUpForExport replaces that value with the current
        /// time before export.
        /// </summary>
        private DateTime printingDate;

        /// <summary>
        /// XmlSerializer needs this parameterless constructor to read a carrier back.
        /// </summary>
        public BMPAuthor()
        {
        }

        /// <summary>
        /// Either argument may be null. The fields that argument would supply then stay null, which
        /// CleanUpForExport keeps as absent attributes.
        /// </summary>
        public BMPAuthor(CostCenterBase costCenter, CareProvider careProvider)
        {
            #region costCenter

            if (costCenter != null)
            {
                // Trim removes the padding when street or house number is missing, so "Hauptstr"
                // plus an empty number gives "Hauptstr", not "Hauptstr ". If both are missing the
                // result is an empty string, which CleanUpForExport turns into null.
                this.AuthorAddress = string.Format("{0} {1}", costCenter.Street, costCenter.HouseNumber).Trim();
                this.City = costCenter.City;
                this.EMail = costCenter.Email;
                this.Phone = costCenter.Phone;
                this.PLZ = costCenter.PostCode;
            }

            #endregion costCenter

            #region care provider

            if (careProvider != null)
            {
                // The format string goes unchanged to CareProvider.ToString; what its letters
                // select is defined by that type.
                string authorName = careProvider.ToString("t A F L");
                // Only the first entry of the provider's number list becomes the LANR; an empty list leaves it null.
                string lanr = careProvider.CareProviderNumbers.Items.FirstOrDefault();

                this.AuthorName = authorName;
                this.LANR = lanr;
            }

            #endregion care provider
        }

        #region Attributes

        /// <summary>
        /// (OPTIONAL - Pflicht im BMP-Drucker)
        /// Lebenslange Arztnummer, eine Art "Personalummer der Arztes"
        /// max 9 Zeichen, Format an30
        /// EZD-Liste 3.8.5, Zeile 148,   Attribut lanr 
        /// </summary>
        [XmlAttribute(AttributeName = "lanr")]
        public string LANR
        {
            get { return this.lanr; }
            set { this.lanr = value; }
        }

        /// <summary>
        ///(OPTIONAL)
        ///Identifikationsnummer einer Apotheke (IDF). 
        ///Diese Nummer ist der Apotheke von der Kassenärztlichen Bundesvereinigung (KBV) zugeordnet worden.
        ///max 7 Zeichen, Format an7
        ///EZD-Liste 3.8.5, Zeile 149,   Attribut idf 
        /// </summary>
        [XmlAttribute(AttributeName = "idf")]
        public string ApothekenIDNummer
        {
            get { return this.apothekenIdNummer; }
            set { this.apothekenIdNummer = value; }
        }

        /// <summary>
        /// Das IK eines Krankenhauses, nach dem aus einem Krankenhaus verordnet wurde. 
        /// Der Wert ist 9-stellig numerisch, Format n9. 
        /// N.B.: Diese Nummer wird von den für das jeweilige Bundesland zuständigen Stellen vergeben, unabhängig 
        /// vom IK des Krankenhausträgers. Zwischen IK eines Krankenhauses und seinem Träger gibt es i. d. R. keine 
        /// Beziehung.
        /// max 9 Zeichen, Format n9
        /// EZD-Liste 3.8.5, Zeile 150,   Attribut kik
        /// </summary>
        [XmlAttribute(AttributeName = "kik")]
        public string KrankenhausIK
        {
            get { return this.krankenhausIK; }
            set { this.krankenhausIK = value; }
        }

        /// <summary>
        /// Der Name, welcher in der Kopfzeile im Kasten "Absender" steht, 
        /// wie "Name"
        /// 12 Zeichen, Format nc35
        /// EZD-Liste 3.8.5, Zeile w151,   Attribut n
        /// </summary>
        [XmlAttribute(AttributeName = "n")]
        public string AuthorName
        {
            get { return this.name; }
            set { this.name = value; }
        }

        /// <summary>
        /// Die Adresse, welche in der Kopfzeile im Kasten "Absender" steht, in mehrere Zeilen ausgegeben wird und 
        /// bei vorhandener IDF an Apothekenöffnungszeiten aus der Apothekendatenbank ergänzt wird 
        /// (siehe PPI_00551: BMP-Drucker: Bei IDF-Österreime werden Öffnungszeiten der Apotheke auf der BMP ausgedruckt).
        /// wie "Strasse Hausnummer"
        /// 35 Zeichen, Format nc35
        /// EZD-Liste 3.8.5, Zeile 152, Attribut s
        /// </summary>
        [XmlAttribute(AttributeName = "s")]
        public string AuthorAddress
        {
            get { return this.address; }
            set { this.address = value; }
        }

        /// <summary>
        /// Die PLZ, welche in der Kopfzeile im Kasten "Absender" steht, und ergänzt wird mit den Angaben , 
        /// welche aus einer vorhandenen IDF-Nummer aus der Apothekendatenbank ermittelt werden, 
        /// wie "PLZ-Code", "Staat" und "Kansone/Bundesland"
        /// min 4 Zeichen, Format an7
        /// EZD-Liste 3.8.5, Zeile 162, Attribut z 
        /// </summary>
        [XmlAttribute(AttributeName = "z")]
        public string PLZ
        {
            get { return this.plz; }
            set { this.plz = value; }
        }

        /// <summary>
        /// Der Ort, welcher in der Kopfzeile im Kasten "Absender" nach der PLZ steht, und ergänzt wird mit den 
        /// Angaben , welche aus einer vorhandenen IDF-Nummer aus der Apothekendatenbank ermittelt werden, wie "Ort"
        /// 30 Zeichen, Format nc30
        /// EZD-Liste 3.8.5, Zeile 153, Attribut c
        /// </summary>
        [XmlAttribute(AttributeName = "c")]
        public string City
        {
            get { return this.city; }
            set { this.city = value; }
        }

        /// <summary>
        /// Telefonnummer, die in der Fußzeile steht wie "Tel.:   Telefon"
        /// 20 Zeichen, Format an20
        /// EZD-Liste 3.8.5, Zeile 158, Attribut p
        /// </summary>
        [XmlAttribute(AttributeName = "p")]
        public string Phone
        {
            get { return this.phone; }
            set { this.phone = value; }
        }

        /// <summary>
        /// E-Mail-Adresse, die in der Fußzeile steht wie "E-Mail: Email "
        /// 45 Zeichen, Format an45
        /// EZD-Liste 3.8.5, Zeile 160, Attribut e
        /// </summary>
        [XmlAttribute(AttributeName = "e")]
        public string EMail
        {
            get { return this.email; }
            set { this.email = value; }
        }

        /// <summary>
        /// Datum und Uhrzeit (ISO 8601), die in der Fußzeile ausgegeben wird, 
        /// zusammengesetzt aus der Variablen "Ausdruck"(in der Fußzeile) + "Print_Date/Time"
        /// Format "Ausdruck: dd.mm.yyyy hh:mm"
        /// EZD-Liste 3.8.5, Zeilen 159, Attribut t
        /// </summary>
        [XmlAttribute(AttributeName = "t", DataType = "dateTime")]
        public DateTime PrintingDate
        {
            // A DateTime is a value type with no Specified companion, so attribute t is always
            // written, even when unset.
            get { return this.printingDate; }
            set { this.printingDate = value; }
        }

        #endregion
    }
}
