using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.BMP
{
    /// <summary>
    /// The root element MP carries no namespace, which keeps the carrier compact and matches the
    /// stored form.
    /// </summary>
    [XmlRoot(ElementName = "MP", Namespace = null)]   // 013-004 <MP v="028" l="de-DE">
    public class BMPlan
    {

        private BMPMikroPatient bmpPatient;
        private BMPAuthor author;
        private OptionaleZusatzangaben optionaleZusatzangaben;
        private List<MedicationBlock> medicationBlocks;
        /// <summary>
        /// Default for new plans. FromXmlCarrier also forces this value onto every plan it reads,
        /// so saved carriers always carry it.
        /// </summary>
        private string version = "028";     // from domain extension "xsdReleaseBmp"
        private string language = "de-DE";  // from domain extension "xsdLanguageBmp"
        /// <summary>
        /// All pages of one paper plan share this value. MergeMultiplePages uses it to pick the
        /// pages that belong together.
        /// </summary>
        private string instanceId;  // der erste Wert von BMP-Seite 1, der ausgelesen wird (Seite 2..5 verwenden diesen Wert: <S U="...">)
        private int pageNumber;
        private int pageCount;

        /// <summary>
        /// Neither this nor PrintedDatum goes into the carrier. Both travel separately, for example
        /// through SaveBMP's parameters.
        /// </summary>
        private long _bmpId;
        private DateTime? _printedDatum;

        public BMPlan() { }

        [XmlIgnore]
        public long BMPId
        {
            get
            {
                return _bmpId;
            }
            set
            {
                _bmpId = value;
            }
        }

        [XmlIgnore]
        public DateTime? PrintedDatum
        {
            get
            {
                return _printedDatum;
            }
            set
            {
                _printedDatum = value;
            }
        }

        #region Elements

        /// <summary>
        /// Der gesamte Kasten der Patientendaten als ein Element
        /// </summary>
        [XmlElement(ElementName = "P")]
        public BMPMikroPatient BmpPatient
        {
            get { return this.bmpPatient; }
            set { this.bmpPatient = value; }
        }

        /// <summary>
        /// Der gesamte Kasten der Absenderdaten als ein Element
        /// </summary>        
        [XmlElement(ElementName = "A")]
        public BMPAuthor Author
        {
            get { return this.author; }
            set { this.author = value; }
        }

        /// <summary>
        /// Der gesamte Kasten der Optionalen Zusatzangaben als ein Element
        /// </summary>        
        [XmlElement(ElementName = "O")]
        public OptionaleZusatzangaben OptionaleAngaben
        {
            get { return this.optionaleZusatzangaben; }
            set { this.optionaleZusatzangaben = value; }
        }

        /// <summary>
        /// Zusammengefasste Arzneimittelverordnungen (es müssen mindestens 5 Verordnungen vorhanden sein)
        /// </summary>
        [XmlElement(ElementName = "S")]
        public List<MedicationBlock> MedicationBlocks
        {
            get { return this.medicationBlocks; }
            set { this.medicationBlocks = value; }
        }

        #endregion Elements

        #region Attributes

        [XmlAttribute(AttributeName = "v")]
        public string Version
        {
            get { return this.version; }
            set { this.version = value; }
        }

        [XmlAttribute(AttributeName = "U")]
        public string InstanceId
        {
            get { return this.instanceId; }
            set { this.instanceId = value; }
        }

        /// <summary>
        /// Must be greater then 0.
        /// </summary>
        [XmlAttribute(AttributeName = "a")]
        public int PageNumber
        {
            get { return this.pageNumber; }
            set { this.pageNumber = value; }
        }

        /// <summary>
        /// XmlSerializer writes attribute a only while this returns true, so a page number of 0
        /// leaves the attribute out.
        /// </summary>
        [XmlIgnore]
        public bool PageNumberSpecified
        {
            get { return pageNumber > 0; }
        }

        /// <summary>
        /// Must be greater then 1.
        /// </summary>
        [XmlAttribute(AttributeName = "z")]
        public int PageCount
        {
            get { return this.pageCount; }
            set { this.pageCount = value; }
        }

        /// <summary>
        /// Attribute z is written only for more than one page. With a count of 0 or 1 it is
        /// omitted.
        /// </summary>
        [XmlIgnore]
        public bool PageCountSpecified
        {
            get { return pageCount > 1; }
        }

        [XmlAttribute(AttributeName = "l")]
        public string Language
        {
            get { return this.language; }
            set { this.language = value; }
        }

        #endregion Attributes


        /// <summary>
        /// True, when none of the medications blocks are defined, false otherwise.
        /// </summary>
        [XmlIgnore]
        public bool IsEmpty
        {
            get
            {
                return (this.medicationBlocks == null || this.medicationBlocks.Count == 0);
            }
        }

        #region clone
        /// <summary>
        /// Gibt ein Klon von diesem BMD-Plan zurück.
        /// </summary>
        /// <returns>Klon dieses BMD-Plan.</returns>
        public BMPlan Clone(bool withMedicationBlocks, bool withInstanceId)
        {
            // This is a shallow copy. Author, patient, optional data and the block list are the
            // same objects as in the source, so adding blocks to the clone also changes the source
            // plan.
            BMPlan result = new BMPlan();
            result.Author = this.author;
            result.BmpPatient = this.bmpPatient;
            result.InstanceId = withInstanceId ? this.instanceId : null;
            result.Language = this.language;
            result.MedicationBlocks = withMedicationBlocks ? this.medicationBlocks : null;
            result.OptionaleAngaben = this.optionaleZusatzangaben;
            result.PageCount = this.pageCount;
            result.PageNumber = this.PageNumber;
            result.Version = this.version;
            return result;
        }
        #endregion clone        


        #region static methods

        #region FromXmlCarrier

        /// <summary>
        /// Erstellt aus einem String (dem sogenanten XmlCarrier), der aus der Datenbank gelesen wird, 
        /// ein Objekt des BMD-Planes (BMPlan).
        /// </summary>
        /// <param name="xmlCarrier">XmlCarrier, der aus der Datenbank gelesen wird.</param>
        /// <returns>Den BMD-Plan oder <c>null</c>, wenn der XmlCarrier ungültig ist.</returns>
        public static BMPlan FromXmlCarrier(string xmlCarrier)
        {
            // Null, empty or whitespace input gives null without parsing. Malformed XML surfaces
            // as the exception thrown by Deserialize.
            if (string.IsNullOrWhiteSpace(xmlCarrier))
                return null;


            BMPlan result = null;
            XmlSerializer serializer = new XmlSerializer(typeof(BMPlan));

            // The string is turned into UTF-8 bytes so the serializer reads it as a stream.
            using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(xmlCarrier)))
                result = (BMPlan)serializer.Deserialize(stream);

            if (result != null)
            {
                // Migration: Die neue Version von der BMP-Carrier muss immer geschrieben werden...
                if (result.Version != "028")
                    result.Version = "028";

                // OptionaleAngaben auf NULL setzen, wenn sie leer sind (wird sonst beim Drucken ignoriert, weil sie 'leer' vorhanden sind)
                if (result.OptionaleAngaben != null && result.OptionaleAngaben.IsEmpty)
                    result.OptionaleAngaben = null;
            }
            return result;
        }
        #endregion FromXmlCarrier

        #region MergeMultiplePages

        /// <summary>
        /// Führt mehrere PDF-Seiten (von der <see cref="BMPlan"/>-PDFs) zusammen.
        /// Die erste PDF-Seite gilt als "Master"-Dokument und alle andere Seiten werden in diese reingemischt.
        /// </summary>
        /// <param name="plaene">Mehrere BMP-Pläne (von der einzelen PDF-Seiten).</param>
        /// <returns>Ein BMP-Plan, der alle Pläne enthällt.</returns>
        public static BMPlan MergeMultiplePages(List<BMPlan> plaene)
        {
            BMPlan result = null;

            if (plaene != null && plaene.Count > 0)
            {
                if (plaene.Count > 1)
                {
                    BMPlan seite1 = null;
                    SortedDictionary<int, BMPlan> weitereSeiten = new SortedDictionary<int, BMPlan>();
                    string instanzID = null;

                    #region finde Seiten

                    // Mehrere Seiten und mindestens zwei Blöcke pro Seite.
                    foreach (BMPlan plan in plaene)
                    {
                        // The first page with a non-blank instance id fixes the instance. Pages of
                        // any other instance are skipped, and the comparison ignores case.
                        if (string.IsNullOrWhiteSpace(instanzID))
                            instanzID = plan.InstanceId;

                        // Pläne auf eine einzige Instanz filtern. Ein Papier-BMP kann maximal 7 Seiten (also 7 BMP-Carriere) haben...
                        if (string.Compare(plan.InstanceId, instanzID, true) == 0)
                        {
                            // If a page number occurs twice, the later entry in the list replaces
                            // the earlier one.
                            if (plan.PageNumber == 1)
                                seite1 = plan;
                            else if (plan.PageNumber > 1)
                                weitereSeiten[plan.PageNumber] = plan;
                        }
                    }

                    #endregion finde Seiten

                    #region combine Pages

                    if (seite1 != null)
                    {
                        // Page 1 is the master. Because the clone shares the block list, page 1's
                        // own list grows as the later pages are merged in.
                        result = seite1.Clone(true, true);

                        #region Seite 2

                        foreach (BMPlan seite2 in weitereSeiten.Values)
                        {
                            foreach (MedicationBlock medBlock in seite2.MedicationBlocks)
                            {
                                MedicationBlock mbTarget = null;

                                if (result.MedicationBlocks != null)
                                {
                                    // A block of a later page joins an existing block with the same coded
                                    // heading, otherwise one with the same free-text heading
                                    // compared without case. A block with neither kind of heading
                                    // is always appended as a new block.
                                    if (medBlock.CodierteUeberschriftSpecified)
                                        mbTarget = result.MedicationBlocks.Find(mb => mb.CodierteUeberschrift == medBlock.CodierteUeberschrift);
                                    else
                                    {
                                        if (!string.IsNullOrWhiteSpace(medBlock.FreitextUeberschrift))
                                            mbTarget = result.MedicationBlocks.Find(mb => string.Compare(mb.FreitextUeberschrift, medBlock.FreitextUeberschrift, true) == 0);
                                    }

                                    if (mbTarget != null)
                                    {
                                        // zwei Mal gleicher codierte Überschrift => nehme nur ersteres!

                                        foreach (object item in medBlock.BlockItems)
                                        {
                                            if (mbTarget.BlockItems == null)
                                                mbTarget.BlockItems = new List<object>();

                                            // Merged items go after the items the target block
                                            // already has, which keeps page order.
                                            mbTarget.BlockItems.Add(item);
                                        }
                                    }
                                    else
                                        result.MedicationBlocks.Add(medBlock);
                                }
                                else // vorerst nehme nur Mikro-BMP, weil es nur um "Krankenhaus ohne PDC" geht
                                {
                                    result.MedicationBlocks = new List<MedicationBlock>();
                                    result.MedicationBlocks.Add(medBlock);
                                }
                            }
                        }
                        #endregion Seite 2
                    }
                    #endregion combine Pages
                }
                // Gegebenenfalls habe ich eine einzige einzelne Seite?!? => dann ist es ja schon direkt "zusammengerechnet"
                else
                    result = plaene[0];
            }

            // The result is marked as one whole plan: count 1 and number 0 make both page
            // attributes drop out when written.
            if(result!=null)
            {
                result.PageCount = 1;
                result.PageNumber = 0;
            }

            return result;
        }

        #endregion MergeMultiplePages

        #endregion static methods

        #region public methods

        /// <summary>
        /// Empty strings become null so XmlSerializer omits those attributes instead of writing
        /// them as empty values. This needs Author, BmpPatient and MedicationBlocks to be set.
        /// </summary>
        public void CleanUpForExport()
        {
            if (this.optionaleZusatzangaben != null)
            {
                if (this.optionaleZusatzangaben.IsEmpty)
                    this.optionaleZusatzangaben = null;
                else
                {
                    if (string.IsNullOrEmpty(this.optionaleZusatzangaben.Allergien))
                        this.optionaleZusatzangaben.Allergien = null;

                    if (string.IsNullOrEmpty(this.optionaleZusatzangaben.FreitextFeld))
                        this.optionaleZusatzangaben.FreitextFeld = null;
                }
            }

            if (this.Author.PrintingDate == DateTime.MinValue)
                this.Author.PrintingDate = DateTime.Now;

            if (string.IsNullOrEmpty(this.instanceId))
            {
                Guid id = Guid.NewGuid();
                // Gives 32 uppercase hex characters, for example "3F2A…" with the hyphens removed.
                this.instanceId = id.ToString().Replace("-", "").ToUpper();
            }

            #region MedicationItem
            foreach (MedicationBlock block in this.MedicationBlocks)
            {
                if (block.BlockItems != null)
                    foreach (object item in block.BlockItems)
                    {
                        if (item is MedicationItem)
                        {
                            // Only the exact text "0" is cleared, so a dose such as "0,5" or "00"
                            // stays.
                            if (((MedicationItem)item).MorgenDosis == "0")
                                ((MedicationItem)item).MorgenDosis = null;

                            if (((MedicationItem)item).MittagsDosis == "0")
                                ((MedicationItem)item).MittagsDosis = null;

                            if (((MedicationItem)item).AbendDosis == "0")
                                ((MedicationItem)item).AbendDosis = null;

                            if (((MedicationItem)item).NachtDosis == "0")
                                ((MedicationItem)item).NachtDosis = null;
                        }
                    }
            }
            #endregion MedicationItem


            if (string.IsNullOrEmpty(this.bmpPatient.NamensZusatz))
                this.bmpPatient.NamensZusatz = null;

            if (string.IsNullOrEmpty(this.bmpPatient.Title))
                this.bmpPatient.Title = null;

            if (string.IsNullOrEmpty(this.bmpPatient.VorsatzWort))
                this.bmpPatient.VorsatzWort = null;

            #region author

            if (string.IsNullOrEmpty(this.author.ApothekenIDNummer))
                this.author.ApothekenIDNummer = null;

            if (string.IsNullOrEmpty(this.author.LANR))
                this.author.LANR = null;

            if (string.IsNullOrEmpty(this.author.KrankenhausIK))
                this.author.KrankenhausIK = null;

            if (string.IsNullOrEmpty(this.author.AuthorAddress))
                this.author.AuthorAddress = null;

            if (string.IsNullOrEmpty(this.author.City))
                this.author.City = null;

            if (string.IsNullOrEmpty(this.author.EMail))
                this.author.EMail = null;

            if (string.IsNullOrEmpty(this.author.Phone))
                this.author.Phone = null;

            if (string.IsNullOrEmpty(this.author.PLZ))
                this.author.PLZ = null;
            #endregion author
        }

        /// <summary>
        /// Writes the compact carrier: no XML declaration, no indentation and no xsi/xsd namespace
        /// declarations, because of the empty prefix mapping.
        /// </summary>
        public string ToXmlCarrier()
        {
            XmlSerializer serializer = new XmlSerializer(typeof(BMPlan));

            XmlWriterSettings settings = new XmlWriterSettings();
            settings.OmitXmlDeclaration = true;
            settings.Indent = false;
            settings.Encoding = Encoding.GetEncoding("iso-8859-1");

            XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
            namespaces.Add(string.Empty, string.Empty);

            StringBuilder builder = new StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(builder, settings))
                serializer.Serialize(writer, this, namespaces, "", "");
            // The replace below turns "<M a=\"1\" />" into "<M a=\"1\"/>". It acts on every
            // occurrence of " />" in the text.
            string result = builder.ToString();

            // Workaround für das Schließen von besonderen Elementen: <M .... /><X ... />  [Defect 26475]
            result = result.Replace(" />", "/>");
            return result;
        }

        #endregion public methods
    }
}
