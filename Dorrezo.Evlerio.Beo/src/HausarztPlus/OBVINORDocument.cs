/*
 * Holds one electronic letter: its stored state, rendered binaries and a list of typed content
 * items in Data. Data is the shared store between the two directions. For an outgoing letter,
 * CreateCDADocument reads Data together with the caller's case, cost center, care provider and
 * patient, and builds a CDA document object. It uses GetReadableTableText for the narrative
 * tables, and the coded entries point at rows in those tables. For a received letter,
 * ParseCDAXMLToDocumentData fills the still-empty Data from CDAXMLData, one item per recognised
 * body section. Switch properties derive header codes, template identifiers, context and the
 * patient-record line from DataType.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Net;

using System.Text;
using Dorrezo.Common.Cda;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Security;
using System.IO;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.Lab;
using Dorrezo.Evlerio.Beo.Phr;

namespace Dorrezo.Evlerio.Beo.HausarztPlus
{
	/// <summary>
	/// A letter that carries both its stored state and the data used to build or read a CDA
	/// document. User entries go into Data before CreateCDADocument runs, and
	/// ParseCDAXMLToDocumentData fills Data from received XML. Being serializable, all of its
	/// fields travel with it, including the byte arrays and the lazily created identifier.
	/// </summary>
	[Serializable]
  [System.Diagnostics.DebuggerDisplay("OBVINORDocument-> ID: {ID}, CostCenterId: {CostCenterId}, Created: {Created}")]
	public class OBVINORDocument : OBVINORError
	{
		/// <summary>
		/// Backing field for OwnIdentificator. It stays null until the getter first runs or a value
		/// is assigned.
		/// </summary>
		private string _OwnIdentificator;

		/// <summary>True once the document was signed and stored without errors.</summary>
		public bool Ok { get; set; }

		/// <summary>
		/// Starts every document with no CDA XML, no PDF or binary payload, an empty Data list, no
		/// recipient groups and NoState for both WELDELOR states. Data has only a getter, so the
		/// list is created here. ParseCDAXMLToDocumentData relies on the list still being empty to
		/// decide whether parsing is due.
		/// </summary>
		public OBVINORDocument()
		{
            CDAXMLData = null;
            DataPDF = null;
            DataBin = null;
            Data = new List<OBVINORDocumentData>();
            // NoState is the value ToPatientRecordString skips, so a fresh document adds no state
            // text to its record line.
            WELDELORState = OBVINORDocumentWELDELORState.NoState;
            WELDELORState1= OBVINORDocumentWELDELORState.NoState;
            RecipientGroups = new List<OBVINORNetworkingSearchResult>();
		}

        /// <summary>
        /// Record key. IdDetail reads and writes this same value.
        /// </summary>
        public Int64 ID { get; set; }

        public Int64 CostCenterId { get; set; }

        public Int64 CareProviderId { get; set; }

        public Int64 PatientId { get; set; }

        public string MemberShipId { get; set; }

        public Int64 RowId { get; set; }

        /// <summary>
        /// Raw CDA XML bytes. ParseCDAXMLToDocumentData only works on a non-empty array; a null or
        /// zero-length array leaves Data unchanged.
        /// </summary>
        public Byte[] CDAXMLData { get; set; }

        public Byte[] DataPDF { get; set; }

        public Byte[] DataBin { get; set; }

        public Byte[] SignatureData { get; set; }

        public Byte[] DataPDFHealthInsurance { get; set; }

        public Byte[] DataPDFEmployer { get; set; }

        public Byte[] DataPDFPatient { get; set; }

        public string DocumentIdentificator { get; set; }

        /// <summary>
        /// Written as the CDA UniqueDocumentIdentifier by CreateCDADocument. The getter creates a
        /// GUID string the first time it finds the value null or empty, and then keeps it. Repeated
        /// reads and repeated document builds therefore share one identifier. Assigning null or an
        /// empty string makes the next read produce a fresh GUID.
        /// </summary>
        public string OwnIdentificator
        {
            get { if(String.IsNullOrEmpty(_OwnIdentificator)) _OwnIdentificator = System.Guid.NewGuid().ToString();
                  return _OwnIdentificator;
            }
            set { _OwnIdentificator = value; }
        }

        /// <summary>
        /// Read from the Data list rather than stored in a field. The first item of type BSNRSender
        /// supplies its Text. With no such item, or a null or empty list, the result is an empty
        /// string.
        /// </summary>
        public string SenderBSNR
        {
            get
            {
                string ret = String.Empty;
                if (Data != null && Data.Count > 0 && Data.Exists(p => p.DataType == ITVEeDataTypes.BSNRSender)) ret = Data.Find(p => p.DataType == ITVEeDataTypes.BSNRSender).Text;
                return ret;
            }
        }

        public string ErrorText { get; set; }

        public OBVINORDocumentState State { get; set; }

        /// <summary>
        /// ParseCDAXMLToDocumentData checks only this state and proceeds only for Received or
        /// ReceivedConfirmed. ToPatientRecordString appends the display text of this state and of
        /// WELDELORState1 whenever either is not NoState.
        /// </summary>
        public OBVINORDocumentWELDELORState WELDELORState { get; set; }

        public OBVINORDocumentWELDELORState WELDELORState1 { get; set; }

        public Boolean Readed { get; set; }

        /// <summary>
        /// Every DataType value, including the default, maps to the same template identifier, so
        /// the switch returns one result in all cases. Each read constructs a new CdaDocument_eAB.
        /// CreateCDADocument therefore always starts from an empty document, and changes to one
        /// returned instance do not reach later reads.
        /// </summary>
        public Dorrezo.Common.Cda.CdaDocument_eAB CdaDocument
        {
            get
            {
                string DocumentTemplateId = String.Empty;
                switch (this.DataType)
                {
                    case OBVINORDataType.eAB:
                        DocumentTemplateId = "1.2.276.0.76.3645.239";
                        break;
                    case OBVINORDataType.EB:
                        DocumentTemplateId = "1.2.276.0.76.3645.239";
                        break;
                    default:
                        DocumentTemplateId = "1.2.276.0.76.3645.239";
                        break;
                }

               return new Dorrezo.Common.Cda.CdaDocument_eAB(new ObjectIdentifier(DocumentTemplateId));
            }
        }

        /// <summary>
        /// Chooses the header document type by DataType. eAB and unlisted types get code 11490-0
        /// with display name Consultation note and an empty code system name. EB gets 79429-7,
        /// Hospital Admission notification note and the code system name LOINC. All cases pass the
        /// same code system identifier to the CodeElement constructor.
        /// </summary>
        public Dorrezo.Common.Cda.CodeElement HeaderDocumentType
        {
            get
            {
                string Code = String.Empty;
                string DisplayName = String.Empty;
                string CodeSystemName = String.Empty;

                switch (this.DataType)
                {
                    case OBVINORDataType.eAB:
                        Code = "11490-0";
                        DisplayName = "Consultation note";
                        break;
                    case OBVINORDataType.EB:
                        Code = "79429-7";
                        DisplayName = "Hospital Admission notification note";
                        CodeSystemName = "LOINC";
                        break;
                    default:
                        Code = "11490-0";
                        DisplayName = "Consultation note";
                        break;
                }

                return new Dorrezo.Common.Cda.CodeElement(Code,"2.16.840.1.113883.6.1", CodeSystemName,DisplayName);
            }
        }

        /// <summary>
        /// EB gets its own template root. eAB and every other type return the eAB root, the latter
        /// through the return after the switch. The empty first argument and the node name
        /// templateId are the same in all three returns.
        /// </summary>
        public Dorrezo.Common.Cda.InstanceIdentifier HeaderTemplateId
        {
            get
            {
               switch (this.DataType)
               {
                   case OBVINORDataType.eAB:
                       return new Dorrezo.Common.Cda.InstanceIdentifier("", "1.2.276.0.76.10.1020", "templateId");
                   case OBVINORDataType.EB:
                        return new Dorrezo.Common.Cda.InstanceIdentifier("", "1.2.276.0.76.10.1034", "templateId");
               }
               return new Dorrezo.Common.Cda.InstanceIdentifier("", "1.2.276.0.76.10.1020", "templateId");
            }
        }


        public OBVINORDataType DataType { get; set; }

        /// <summary>
        /// eAB and any unlisted type give Arztbrief, EB gives Einweisungsbrief and eAU gives
        /// Undefined. eEAB, which ToPatientRecordString and SystemEntryType list separately, falls
        /// into the default here.
        /// </summary>
        public OBVINORContext Context
        {
            get
            {
                switch (this.DataType)
                {
                    case OBVINORDataType.eAB: return OBVINORContext.Arztbrief;
                    case OBVINORDataType.eAU: return OBVINORContext.Undefined;
                    case OBVINORDataType.EB:  return OBVINORContext.Einweisungsbrief;
                    default:               return OBVINORContext.Arztbrief;
                }
            }
        }

        /// <summary>
        /// Display name of DataType from ContainerTools. CreateCDADocument puts it before " vom "
        /// and the creation date to form the document title.
        /// </summary>
        public string DataTypeText { get { return Dorrezo.Evlerio.Beo.Common.ContainerTools.GetDisplayText(this.DataType, null); } }

        public string TransferId { get; set; }

        public DateTime Created { get; set; }

        public System.DateTime? Deleted { get; set; }

        public Nullable<DateTime> Printed { get; set; }

        public Nullable<DateTime> SendDate { get; set; }

        public Nullable<DateTime> SignatureDate { get; set; }

        public Nullable<DateTime> Updated { get; set; }

        /// <summary>
        /// Getter only, so callers can change the contents but cannot replace the list. It holds
        /// all content items, including deleted ones. CreateCDADocument excludes deleted items in
        /// every one of its lookups.
        /// </summary>
        public List<OBVINORDocumentData> Data { get; }

        /// <summary>
        /// Starts as an empty list from the constructor. The setter can replace it with another
        /// list or with null.
        /// </summary>
        public List<OBVINORNetworkingSearchResult> RecipientGroups { get; set; }

        public OBVINORNetworkingSearchResult Recipient { get; set; }

        public OBVINORNetworkingDoctor RecipientDoctor { get; set; }

        public OBVINORNetworkingSearchResult SecRecipient { get; set; }

        public OBVINORNetworkingDoctor SecRecipientDoctor { get; set; }

        /// <summary>
        /// Builds the human-readable section text for a CDA body. Diagnoses, medication and lab
        /// values become an HTML-style table, remedies become plain lines, and any other type gives
        /// an empty string. Only items with a RecordEntry are tabulated, and deleted items are left
        /// out.
        /// </summary>
        public string GetReadableTableText(ITVEeDataTypes dt)
        {
          string ret = String.Empty;
          switch (dt)
          {
            case ITVEeDataTypes.Diagnosen:
            case ITVEeDataTypes.Medikation:
            case ITVEeDataTypes.Laborwerte:
                   if (Data != null && Data.Count > 0)
                   {

                       // Rows are ordered by this key: the item's date as yyyyMMdd followed by at
                       // most the first 20 characters of its text. For example, a 35-character
                       // text contributes its first 20 characters, while a 7-character text
                       // contributes all 7. The date part has a fixed width of 8 digits, so rows
                       // come out ordered by date and then by the start of the text.
                       SortedList<string, OBVINORDocumentData> Table = new SortedList<string, OBVINORDocumentData>();
                       foreach (var itemx in Data.FindAll(p => p.DataType.Equals(dt) && p.RecordEntry != null && !p.Deleted))
                       {
                           string key = itemx.GetDate.ToString("yyyyMMdd") + itemx.GetText.Substring(0, itemx.GetText.Length > 20 ? 20 : itemx.GetText.Length);
                           // Two items with the same date and the same first 20 characters produce
                           // one key. Only the first one found in Data is kept, and the later one
                           // is left out of the table without notice.
                           if (!Table.ContainsKey(key)) Table.Add(itemx.GetDate.ToString("yyyyMMdd") + itemx.GetText.Substring(0, itemx.GetText.Length > 20 ? 20 : itemx.GetText.Length), itemx); 

                       }
                       

                       // When no item qualified for the table, the else branch below uses a
                       // free-text item instead.
                       if (Table.Count > 0)
                       {
                           StringBuilder txt = new StringBuilder();
                           txt.AppendLine("<table>");
                           txt.AppendLine("<thead>");
                           txt.AppendLine("<tr>");
                           // Column headers depend on the requested type. The body rows below must
                           // write their cells in the same order as these headers.
                           switch (dt)
                           {
                               case ITVEeDataTypes.Diagnosen:
                                   txt.AppendLine("<th>Datum</th>");
                                   txt.AppendLine("<th>ICD-10 Code</th>");
                                   txt.AppendLine("<th>ICD-10-GM Hauptbezeichnung</th>");
                                   txt.AppendLine("<th>Bezeichnung beim Ersteller</th>");
                                   txt.AppendLine("<th>Weitere Informationen</th>");
                                   break;
                               case ITVEeDataTypes.Medikation:
                                   txt.AppendLine("<th>Wirkstoff</th>");
                                   txt.AppendLine("<th>Handelsname</th>");
                                   txt.AppendLine("<th>Stärke</th>");
                                   txt.AppendLine("<th>Darreichungsform</th>");
                                   txt.AppendLine("<th>PZN</th>");
                                   txt.AppendLine("<th>Weitere Informationen</th>");

                                   break;
                               case ITVEeDataTypes.Laborwerte:
                                   txt.AppendLine("<th>Labor-Name</th>");
                                   txt.AppendLine("<th>Labor-Wert</th>");
                                   txt.AppendLine("<th>Einheit</th>");
                                   txt.AppendLine("<th>Datum</th>");
                                   txt.AppendLine("<th>Normbereich</th>");
                                   txt.AppendLine("<th>Indikator zur Auffälligkeit</th>");
                                   break;
                               case ITVEeDataTypes.HeilHilfsmittel:
                                   break;
                               default:
                                   break;
                           }
                           txt.AppendLine("</tr>");
                           txt.AppendLine("</thead>");
                           txt.AppendLine("<tbody>");


                           // Running row number, 1 for the first sorted item. It forms the row IDs
                           // diag-N and med-N. CreateCDADocument refers to these as #diag-N and
                           // #med-N from its coded entries, which it numbers with its own counters
                           // in Data order.
                           int nr = 0;
                           foreach (OBVINORDocumentData itemx in Table.Values) 
                           {
                               nr++;
                                
                               // The item's own type always equals dt here, because the table was
                               // filtered on it.
                               switch (itemx.DataType)
                               {
                                   case ITVEeDataTypes.Diagnosen:
                                       {
                                           txt.AppendLine("<tr ID=\"diag-" + nr.ToString() + "\">");
                                           // A diagnosis can be a case-bound ScheinDiagnosis or a
                                           // PermanentScheinDiagnosis, and the two keep the same
                                           // facts in different fields. If EntryDetail is neither,
                                           // the row is opened and closed with no cells.
                                           ScheinDiagnosis scheindiagnosis = itemx.RecordEntry.EntryDetail as ScheinDiagnosis;
                                           if (scheindiagnosis != null)
                                           {
                                               // Date.Value throws InvalidOperationException if the
                                               // ScheinDiagnosis has no date. The code cell joins
                                               // the ICD code with the display texts of sureness
                                               // and side localization. Each is preceded by a space
                                               // and left out when it is None. For example, code C
                                               // with sureness s and side l gives "C s l", and with
                                               // sureness only it gives "C s".
                                               txt.AppendLine("<td>" + scheindiagnosis.Date.Value.ToString("dd.MM.yyyy") + "</td>");
                                               txt.AppendLine("<td>" + scheindiagnosis.CustomDiagnosis.Diagnosis.FK6001 + ((scheindiagnosis.FK6003 != DiagnosticSureness.None ? " " + Dorrezo.Evlerio.Beo.Common.ContainerTools.GetDisplayText(scheindiagnosis.FK6003, null) : String.Empty)) + ((scheindiagnosis.FK6004 != SideLocalization.None ? " " + Dorrezo.Evlerio.Beo.Common.ContainerTools.GetDisplayText(scheindiagnosis.FK6004, null) : String.Empty)) + "</td>");
                                               txt.AppendLine("<td>" + scheindiagnosis.CustomDiagnosis.Diagnosis.FK6100 + "</td>");
                                               txt.AppendLine("<td>" + scheindiagnosis.CustomDiagnosis.CustomText + "</td>");
                                               txt.AppendLine("<td></td>");
                                           }
                                           else
                                           {
                                               // A permanent diagnosis fills the same cells from
                                               // FK3673, FK3674 and FK3675 instead of FK6001,
                                               // FK6003 and FK6004. Its date is read without Value.
                                               PermanentScheinDiagnosis psd = itemx.RecordEntry.EntryDetail as PermanentScheinDiagnosis;
                                               if (psd != null)
                                               {
                                                   txt.AppendLine("<td>" + psd.Date.ToString("dd.MM.yyyy") + "</td>");
                                                   txt.AppendLine("<td>" + psd.PermanentDiagnosis.FK3673 + ((psd.FK3674 != DiagnosticSureness.None ? " " + Dorrezo.Evlerio.Beo.Common.ContainerTools.GetDisplayText(psd.FK3674, null) : String.Empty)) + ((psd.FK3675 != SideLocalization.None ? " " + Dorrezo.Evlerio.Beo.Common.ContainerTools.GetDisplayText(psd.FK3675, null) : String.Empty)) + "</td>");
                                                   txt.AppendLine("<td>" + psd.PermanentDiagnosis.CustomDiagnosis.FK6100 + "</td>");
                                                   txt.AppendLine("<td>" + psd.PermanentDiagnosis.CustomDiagnosis.CustomText + "</td>");
                                                   txt.AppendLine("<td></td>");
                                               }
                                           }
                                           
                                           txt.AppendLine("</tr>");
                                       }
                                       break;
                                   case ITVEeDataTypes.Medikation:
                                       {
                                           txt.AppendLine("<tr ID=\"med-" + nr.ToString() + "\">");
                                           // Without Medication data the row is still written, but
                                           // it has no cells.
                                           if (itemx.Medication != null)
                                           {
                                               txt.AppendLine("<td>" + itemx.Medication.Wirkstoff + "</td>");
                                               txt.AppendLine("<td>" + itemx.Medication.Handelsname + "</td>");
                                               txt.AppendLine("<td>" + itemx.Medication.Stärke + "</td>");
                                               txt.AppendLine("<td>" + itemx.Medication.DarreichungsForm + "</td>");
                                               txt.AppendLine("<td>" + itemx.Medication.PZN + "</td>");
                                               txt.AppendLine("<td>" + itemx.Medication.WeitereInformationen + "</td>");
                                           }
                                           txt.AppendLine("</tr>");
                                       }
                                       break;
                                   case ITVEeDataTypes.Laborwerte:
                                       {
                                           // Lab rows come from the Order stored as the entry
                                           // detail. Each result in each finding whose ResultID
                                           // equals the item's DetailId becomes one row, so one
                                           // item can produce several rows or none. Lab rows carry
                                           // no ID attribute.
                                           if (itemx.RecordEntry != null)
                                           {
                                               {
                                                   Order o = itemx.RecordEntry.EntryDetail as Order;
                                                   if (o != null) if (o.FindingList != null)
                                                         {
                                                             foreach (Finding f in o.FindingList)
                                                                 if (f.Results != null)
                                                                 {
                                                                     foreach (Result r in f.Results)
                                                                         if (itemx.DetailId.Equals(r.ResultID))
                                                                         {
                                                                             txt.AppendLine("<tr>");
                                                                             txt.AppendLine("<td>" + GetTextEncoded(r.Testdescription) + "</td>");
                                                                             
                                                                             // Like the neighbouring cells, the result value is
                                                                             // appended with HTML encoding.
                                                                             txt.AppendLine("<td>" + GetTextEncoded(r.ResultValue) + "</td>");
                                                                             txt.AppendLine("<td>" + GetTextEncoded(r.UnitOfMeasure) + "</td>");
                                                                             // The date column shows the order date, not a date
                                                                             // of the individual result.
                                                                             txt.AppendLine("<td>" + o.OrderDate.ToString("dd.MM.yyyy") + "</td>");
                                                                             // Both bounds give " (low - high)", a single bound
                                                                             // gives " (bound)", and no bound leaves the cell
                                                                             // empty. For example, lower 3.5 and upper 5.1 give "
                                                                             // (3.5 - 5.1)", with the leading space kept.
                                                                             string bewertung = String.Empty;
                                                                             if(!String.IsNullOrEmpty(r.ReferenceRangeLowerBound) && !String.IsNullOrEmpty(r.ReferenceRangeUpperBound))
                                                                             {
                                                                                 bewertung = bewertung + " ("+GetTextEncoded( r.ReferenceRangeLowerBound ) + " - "+ GetTextEncoded( r.ReferenceRangeUpperBound )+")";
                                                                             }
                                                                             else if (!String.IsNullOrEmpty(r.ReferenceRangeLowerBound)) bewertung = bewertung + " ("+GetTextEncoded(r.ReferenceRangeLowerBound) + ")";
                                                                             else if (!String.IsNullOrEmpty(r.ReferenceRangeUpperBound)) bewertung = bewertung + " ("+GetTextEncoded(r.ReferenceRangeUpperBound) + ")";
                                                                             txt.AppendLine("<td>" + bewertung + "</td>");
                                                                             txt.AppendLine("<td>" + GetTextEncoded(r.BoundaryValueIndicator) + "</td>");
                                                                             txt.AppendLine("</tr>");
                                                                         }
                                                                 }
                                                         }
                                               }
                                           }
                                           else
                                           {
                                               txt.Append(itemx.GetTextEncoded);
                                               break;
                                           }
                                           break;

                                       }
                               }
                           }
                           txt.AppendLine("</tbody>");
                           txt.AppendLine("</table>");
                           ret = txt.ToString();
                       }
                       else
                       {
                           // Covers sections held as plain text, such as those filled by
                           // ParseCDAXMLToDocumentData, which sets only DataType and Text. The
                           // first item of the type without a RecordEntry supplies the whole
                           // section, HTML-encoded. An item with empty text yields an empty
                           // string.
                           OBVINORDocumentData itemx = Data.Find(p => p.DataType.Equals(dt) && p.RecordEntry == null);
                           if (itemx != null && !String.IsNullOrEmpty(itemx.GetText))
                           {
                               
                               ret = itemx.GetTextEncoded;
                           }
                       }
                   }
                   break;
            case ITVEeDataTypes.HeilHilfsmittel:
                    if (Data != null && Data.Count > 0)
                    {
                        
                        // Remedies use the same key and duplicate rule as the tables above. Each
                        // kept item becomes one encoded line of plain text instead of a table row.
                        SortedList<string, OBVINORDocumentData> Table = new SortedList<string, OBVINORDocumentData>();
                        foreach (var itemx in Data.FindAll(p => p.DataType.Equals(dt) && p.RecordEntry != null && !p.Deleted))
                        {
                            string key = itemx.GetDate.ToString("yyyyMMdd") +itemx.GetText.Substring(0, itemx.GetText.Length > 20 ? 20 : itemx.GetText.Length);
                            if (!Table.ContainsKey(key)) Table.Add(itemx.GetDate.ToString("yyyyMMdd") + itemx.GetText.Substring(0, itemx.GetText.Length > 20 ? 20 : itemx.GetText.Length), itemx); 
                        }

                        if (Table.Count > 0)
                        {
                            StringBuilder txt = new StringBuilder();
                            foreach (OBVINORDocumentData itemx in Table.Values)
                            {
                                switch (itemx.DataType)
                                {
                                    case ITVEeDataTypes.HeilHilfsmittel:
                                        {
                                            txt.AppendLine(itemx.GetTextEncoded);
                                        }
                                        break;
                                    default:
                                        break;
                                }
                            }
                            // Lines are separated by AppendLine, so the result ends with a line
                            // break after the last item.
                            ret = txt.ToString();
                        }
                        else
                        {
                            OBVINORDocumentData itemx = Data.Find(p => p.DataType.Equals(dt) && p.RecordEntry == null);
                            if (itemx != null && !String.IsNullOrEmpty(itemx.GetText))
                            {
                                ret = itemx.GetTextEncoded;
                            }
                        }
                    }
                    break;
            default:
                    
                break;
          }
          return ret;
        }

        /// <summary>
        /// HTML-encodes a value before it goes into the table markup, so characters such as &lt;
        /// and &amp; stay text. For example, "a&lt;b &amp; c" becomes "a&amp;lt;b &amp;amp; c".
        /// </summary>
        private string GetTextEncoded(string text)
        {
            return WebUtility.HtmlEncode(text);
        }

        #region PHR
        /// <summary>
        /// Maps the patient-record detail ID onto ID in both directions.
        /// </summary>
        public override Int64 IdDetail
        {
            get
            {
                return this.ID;
            }
            set
            {
                this.ID = value;
            }
        }

        /// <summary>
        /// Patient-record entry type by DataType; unlisted types count as eArztbrief. The setter
        /// ignores the assigned value, so the type always follows DataType.
        /// </summary>
        public override SystemEntryType SystemEntryType
        {
            get
            {
                switch (this.DataType)
                {
                    case OBVINORDataType.eAB: return SystemEntryType.eArztbrief;
                    case OBVINORDataType.EB: return SystemEntryType.Einweisungsbrief;
                    case OBVINORDataType.eEAB: return SystemEntryType.eEmpfangenerArztBrief;
                    case OBVINORDataType.eAU: return SystemEntryType.eAU;
                    default: return SystemEntryType.eArztbrief;
                }
            }
            set
            { ; }
        }

        /// <summary>
        /// Builds "&lt;type&gt; vom dd.MM.yyyy" from Created and then adds the change, print, send
        /// or signature dates and both WELDELOR states. A type without a case starts from an empty
        /// string, so the text then begins with ", ". The send date takes precedence over the
        /// signature date.
        /// </summary>
        public override string ToPatientRecordString()
        {
            // For example, an eAB with a signature date, no send date, no update or print date and
            // both states at NoState reads "eArztbrief vom <Created>, signiert am
            // <SignatureDate>", with both dates as dd.MM.yyyy.
            string ret = String.Empty;
            switch (this.DataType)
            {
                case OBVINORDataType.eAB: ret = "eArztbrief vom " + this.Created.ToString("dd.MM.yyyy"); break;
                case OBVINORDataType.eEAB: ret = "Empfangener eArztBrief vom " + this.Created.ToString("dd.MM.yyyy"); break;
                case OBVINORDataType.EB: ret = "Einweisungsbrief vom " + this.Created.ToString("dd.MM.yyyy"); break;
                case OBVINORDataType.eAU: ret = "eAU vom " + this.Created.ToString("dd.MM.yyyy"); break;
            }
            
            if (this.Updated.HasValue) ret = ret + ", geändert am " + this.Updated.Value.ToString("dd.MM.yyyy");
            if (this.Printed.HasValue) ret = ret + ", gedruckt am " + this.Printed.Value.ToString("dd.MM.yyyy");
            if (this.SendDate.HasValue) ret = ret + ", gesendet via OBVINOR am " + this.SendDate.Value.ToString("dd.MM.yyyy");
            else if (this.SignatureDate.HasValue) ret = ret + ", signiert am " + this.SignatureDate.Value.ToString("dd.MM.yyyy");
            // Each state that is not NoState adds ", " and its display text, WELDELORState first,
            // so up to two state parts end the line.
            if (this.WELDELORState != OBVINORDocumentWELDELORState.NoState) ret = ret +", "+ Dorrezo.Evlerio.Beo.Common.ContainerTools.GetDisplayText(this.WELDELORState, null);
            if (this.WELDELORState1 != OBVINORDocumentWELDELORState.NoState) ret = ret +", "+ Dorrezo.Evlerio.Beo.Common.ContainerTools.GetDisplayText(this.WELDELORState1, null);
            
            return ret;
        }

        /// <summary>
        /// The short form is the same text as the full form.
        /// </summary>
        public override string ToPatientRecordStringShort()
        {
            return this.ToPatientRecordString();
        }

        public override void ShowAndEdit()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override AbstractPatientRecordEntryDetail ParseText(string text)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Entries of this type always report themselves as unmodified and not editable.
        /// </summary>
        public override bool IsModified { get { return false; } }

        public override bool Editable { get { return false; } }
        #endregion


       /// <summary>
       /// Turns received CDA XML into Data items, one per recognised body section, using the same
       /// item types as outgoing letters. Of the root's children, only component leads to Data
       /// items. recordTarget, author and custodian are parsed into CDA header objects created
       /// inside the loop.
       /// </summary>
       public void ParseCDAXMLToDocumentData()
       {

            // Parsing runs only once and only for received documents. The Data list must still be
            // empty, which prevents a second call from adding the sections again. It also needs
            // non-empty XML and a WELDELOR state of Received or ReceivedConfirmed.
            if (CDAXMLData != null && CDAXMLData.Length > 0  && Data.Count == 0 && (WELDELORState == OBVINORDocumentWELDELORState.Received || WELDELORState == OBVINORDocumentWELDELORState.ReceivedConfirmed))
            {
                // The document itself is loaded from the raw bytes below, so the encoding given by
                // the byte order mark or the XML prolog is honoured.
                string s = System.Text.Encoding.Default.GetString(CDAXMLData);

                // Beginn OBVINOR XML Dokument
                XmlDocument xDoc = new XmlDocument();
                // With no resolver, loading does not fetch external DTDs or entities that the
                // received XML refers to.
                xDoc.XmlResolver = null;

                // Malformed bytes make Load throw an XmlException, which leaves the method before
                // any item is added.
                xDoc.Load(new MemoryStream(CDAXMLData));

                // Only a root named ClinicalDocument is processed. Any other root leaves Data
                // empty without an error.
                if (xDoc.DocumentElement != null && xDoc.DocumentElement.Name.Equals("ClinicalDocument"))
                {
                    System.Xml.XmlElement oPart = null;


                    // Each direct child of the root is matched by name. The matching case then
                    // looks up a child of that name through XmlUtil rather than using the iterated
                    // node itself.
                    foreach (XmlNode iNode in xDoc.DocumentElement.ChildNodes)
                    {
                        try
                        {
                            OBVINORDocumentData data = new OBVINORDocumentData();
                            switch (iNode.Name)
                            {
                                case "recordTarget":
                                    oPart = XmlUtil.GetElement(xDoc.DocumentElement, "recordTarget");
                                    if (oPart != null && oPart.HasChildNodes)
                                    {
                                        oPart = XmlUtil.GetElement(oPart, "patientRole");
                                        if (oPart != null)
                                        {
                                            // Uses the same fixed object identifier that
                                            // CreateCDADocument uses when it writes the patient.
                                            Dorrezo.Common.Cda.PatientRole Patient = new Dorrezo.Common.Cda.PatientRole(new Dorrezo.Common.Cda.ObjectIdentifier("1.2.276.0.76.3.1.139.3.871"));
                                            Patient.ParseXMLElement(oPart);
                                        }
                                    }
                                    break;
                                case "author":
                                    oPart = XmlUtil.GetElement(xDoc.DocumentElement, "author");
                                    if (oPart != null && oPart.HasChildNodes)
                                    {
                                        // Same author type as the header author written by
                                        // CreateCDADocument.
                                        Dorrezo.Common.Cda.Author Author = new Author(Dorrezo.Common.Cda.AuthorType.OutCaregiverNotCoveredByVspt);
                                        Author.ParseXMLElement(oPart);
                                    }
                                    break;
                                case "custodian":
                                    oPart = XmlUtil.GetElement(xDoc.DocumentElement, "custodian");
                                    if (oPart != null && oPart.HasChildNodes)
                                    {
                                        // The organisation is read only when assignedCustodian has
                                        // a representedCustodianOrganization child; otherwise
                                        // nothing is parsed for the custodian.
                                        oPart = XmlUtil.GetElement(oPart, "assignedCustodian");
                                        if (oPart != null && oPart.HasChildNodes && XmlUtil.ExistsElement(oPart, "representedCustodianOrganization"))
                                        {
                                            oPart = XmlUtil.GetElement(oPart, "representedCustodianOrganization");
                                            if (oPart != null)
                                            {
                                                Dorrezo.Common.Cda.CustodianOrganisation Vendor = new Dorrezo.Common.Cda.CustodianOrganisation();
                                                Vendor.ParseXMLElement(oPart);
                                            }
                                        }
                                    }
                                    break;
                                case "component":
                                    {
                                       
                                        // Body sections sit in component, then structuredBody.
                                        // Each section below is found by the root of its
                                        // templateId.
                                        oPart = XmlUtil.GetElement(xDoc.DocumentElement, "component");
                                        if (oPart != null && oPart.HasChildNodes)
                                        {
                                            oPart = XmlUtil.GetElement(oPart, "structuredBody");
                                            if (oPart != null && oPart.HasChildNodes)
                                            {

                                                XmlElement e = null;
                                                // Each plain section follows one pattern: find the
                                                // section with the given template root, then store
                                                // the inner text of its text element as a new item
                                                // of the matching type. Items enter Data in this
                                                // code order, not in document order. A missing
                                                // section adds nothing.
                                                e = GetXmlElementByTemplateId(oPart, "1.2.276.0.76.10.3001", "section");
                                                if (e != null)
                                                {
                                                    data = new OBVINORDocumentData();
                                                    data.DataType = ITVEeDataTypes.Anrede;
                                                    data.Text = XmlUtil.GetInnerTextOf(e, "text");
                                                    this.Data.Add(data);
                                                }
                                                e = GetXmlElementByTemplateId(oPart, "1.2.276.0.76.10.3002", "section");
                                                if (e != null)
                                                {
                                                    data = new OBVINORDocumentData();
                                                    data.DataType = ITVEeDataTypes.GrundUeberweisung;
                                                    data.Text = XmlUtil.GetInnerTextOf(e, "text");
                                                    this.Data.Add(data);
                                                }
                                                e = GetXmlElementByTemplateId(oPart, "1.2.276.0.76.10.3012", "section");
                                                if (e != null)
                                                {
                                                    data = new OBVINORDocumentData();
                                                    data.DataType = ITVEeDataTypes.Impfungen;
                                                    data.Text = XmlUtil.GetInnerTextOf(e, "text");
                                                    this.Data.Add(data);
                                                }
                                                e = GetXmlElementByTemplateId(oPart, "1.2.276.0.76.10.3021", "section");
                                                if (e != null)
                                                {
                                                    data = new OBVINORDocumentData();
                                                    data.DataType = ITVEeDataTypes.Epikrise;
                                                    data.Text = XmlUtil.GetInnerTextOf(e, "text");
                                                    this.Data.Add(data);
                                                }
                                                e = GetXmlElementByTemplateId(oPart, "1.2.276.0.76.10.3022", "section");
                                                if (e != null)
                                                {
                                                    data = new OBVINORDocumentData();
                                                    data.DataType = ITVEeDataTypes.Anamnese;
                                                    data.Text = XmlUtil.GetInnerTextOf(e, "text");
                                                    this.Data.Add(data);
                                                }
                                                e = GetXmlElementByTemplateId(oPart, "1.2.276.0.76.10.3023", "section");
                                                if (e != null)
                                                {
                                                    data = new OBVINORDocumentData();
                                                    data.DataType = ITVEeDataTypes.Erkrankungen;
                                                    data.Text = XmlUtil.GetInnerTextOf(e, "text");
                                                    this.Data.Add(data);
                                                }
                                                e = GetXmlElementByTemplateId(oPart, "1.2.276.0.76.10.3024", "section");
                                                if (e != null)
                                                {
                                                    data = new OBVINORDocumentData();
                                                    data.DataType = ITVEeDataTypes.Familienanamnese;
                                                    data.Text = XmlUtil.GetInnerTextOf(e, "text");
                                                    this.Data.Add(data);
                                                }
                                                e = GetXmlElementByTemplateId(oPart, "1.2.276.0.76.10.3025", "section");
                                                if (e != null)
                                                {
                                                    data = new OBVINORDocumentData();
                                                    data.DataType = ITVEeDataTypes.Befunde;
                                                    data.Text = XmlUtil.GetInnerTextOf(e, "text");
                                                    this.Data.Add(data);
                                                }
                                                e = GetXmlElementByTemplateId(oPart, "1.2.276.0.76.10.3027", "section");
                                                if (e != null)
                                                {
                                                    string m_diagns_txt = XmlUtil.GetInnerTextOf(e, "text");

                                                    if (XmlUtil.ExistsElement(e, "entry"))
                                                    {
                                                        List<ValueElement> m_diagnosis_entries = new List<ValueElement>();
                                                        foreach (XmlElement item in XmlUtil.GetElementsOf(e, "entry"))
                                                        {
                                                            if (GetXmlElementFromNodeByTemplateId(item, "1.2.276.0.76.10.4079", "act") != null)
                                                            {
                                                                XmlElement act = XmlUtil.GetElement(item, "act");
                                                                XmlElement observation = XmlUtil.GetElement(act, "entryRelationship");
                                                                if (observation != null && GetXmlElementFromNodeByTemplateId(observation, "1.2.276.0.76.10.4080", "observation") != null)
                                                                {
                                                                    observation = XmlUtil.GetElement(observation, "observation");

                                                                    ValueElement val = new ValueElement();
                                                                    val.ParseXMLElement(XmlUtil.GetElement(observation, "value"));
                                                                    m_diagnosis_entries.Add(val);
                                                                }
                                                            }

                                                        }

                                                    }
                                                }



                                                e = GetXmlElementByTemplateId(oPart, "1.2.276.0.76.10.3028", "section");
                                                if (e != null)
                                                {
                                                    data = new OBVINORDocumentData();
                                                    data.DataType = ITVEeDataTypes.Allergien;
                                                    data.Text = XmlUtil.GetInnerTextOf(e, "text");
                                                    this.Data.Add(data);
                                                }
                                                e = GetXmlElementByTemplateId(oPart, "1.2.276.0.76.10.3031", "section");
                                                if (e != null)
                                                {
                                                    string m_medi_txt = XmlUtil.GetInnerTextOf(e, "text");

                                                    if (XmlUtil.ExistsElement(e, "entry"))
                                                    {
                                                        List<CdaEntryMaterial> m_med_entries = new List<CdaEntryMaterial>();
                                                        foreach (XmlElement item in XmlUtil.GetElementsOf(e, "entry"))
                                                        {
                                                            if (GetXmlElementFromNodeByTemplateId(item, "1.2.276.0.76.10.4022", "substanceAdministration") != null)
                                                            {
                                                                XmlElement substanceAdministration = XmlUtil.GetElement(item, "substanceAdministration");
                                                                XmlElement consumableElement = XmlUtil.GetElement(substanceAdministration, "consumable");
                                                                if (consumableElement != null && GetXmlElementFromNodeByTemplateId(consumableElement, "1.2.276.0.76.10.4025", "manufacturedProduct") != null)
                                                                {
                                                                    consumableElement = XmlUtil.GetElement(consumableElement, "manufacturedProduct");
                                                                    CdaEntryMaterial mat = new CdaEntryMaterial();
                                                                    mat.ParseXMLElement(XmlUtil.GetElement(consumableElement, "manufacturedMaterial"));
                                                                    m_med_entries.Add(mat);
                                                                }
                                                            }

                                                        }

                                                    }
                                                }

                                                e = GetXmlElementByTemplateId(oPart, "1.2.276.0.76.10.3032", "section");
                                                if (e != null)
                                                {
                                                    data = new OBVINORDocumentData();
                                                    data.DataType = ITVEeDataTypes.Therapie;
                                                    data.Text = XmlUtil.GetInnerTextOf(e, "text");
                                                    this.Data.Add(data);
                                                }
                                                e = GetXmlElementByTemplateId(oPart, "1.2.276.0.76.10.3033", "section");
                                                if (e != null)
                                                {
                                                    data = new OBVINORDocumentData();
                                                    data.DataType = ITVEeDataTypes.Maßnahmen;
                                                    data.Text = XmlUtil.GetInnerTextOf(e, "text");
                                                    this.Data.Add(data);
                                                }

                                                e = GetXmlElementByTemplateId(oPart, "1.2.276.0.76.10.3034", "section");
                                                if (e != null)
                                                {
                                                    data = new OBVINORDocumentData();
                                                    data.DataType = ITVEeDataTypes.Bemerkungen;
                                                    data.Text = XmlUtil.GetInnerTextOf(e, "text");
                                                    this.Data.Add(data);
                                                }

                                                // The remedies section becomes a HeilHilfsmittel
                                                // item without a RecordEntry. GetReadableTableText
                                                // later returns it through its free-text path.
                                                e = GetXmlElementByTemplateId(oPart, "1.2.276.0.76.10.3064", "section");
                                                if (e != null)
                                                {
                                                    data = new OBVINORDocumentData();
                                                    data.DataType = ITVEeDataTypes.HeilHilfsmittel;
                                                    data.Text = XmlUtil.GetInnerTextOf(e, "text");
                                                    this.Data.Add(data);
                                                }
                                                e = GetXmlElementByTemplateId(oPart, "1.2.276.0.76.10.3079", "section");
                                                if (e != null)
                                                {
                                                    data = new OBVINORDocumentData();
                                                    data.DataType = ITVEeDataTypes.Gesundheitsprobleme;
                                                    data.Text = XmlUtil.GetInnerTextOf(e, "text");
                                                    this.Data.Add(data);
                                                }
                                                // Lab values also arrive as plain text without a
                                                // RecordEntry, so GetReadableTableText shows them
                                                // through its free-text path rather than as a table.
                                                e = GetXmlElementByTemplateId(oPart, "1.2.276.0.76.10.3100", "section");
                                                if (e != null)
                                                {
                                                    data = new OBVINORDocumentData();
                                                    data.DataType = ITVEeDataTypes.Laborwerte;
                                                    data.Text = XmlUtil.GetInnerTextOf(e, "text");
                                                    this.Data.Add(data);
                                                }
                                            }
                                        }
                                    }
                                    break;

                                default:
                                    break;
                            }
                        }
                        catch (Exception ex)
                        {
                            throw new Exception(ex.Message);
                        }
                    }
                }
                // Ende OBVINOR XML Dokument
            }
        }
        /// <summary>
        /// Looks only at the subNode child that XmlUtil.GetElement returns for start itself,
        /// without looping over siblings. That child is returned when its templateId root equals
        /// rootId; otherwise the result is null.
        /// </summary>
        private XmlElement GetXmlElementFromNodeByTemplateId(XmlElement start, string rootId, string subNode = "section") 
        {
            XmlElement xel = null;
            XmlElement td = null;

                td = XmlUtil.GetElement(start, subNode);
                if (td != null)
                {
                    if (XmlUtil.GetAttributeValueOf(td, "templateId", "root").Equals(rootId))
                    {
                        xel = td;

                    }
                }
            
            return xel;
        }

        /// <summary>
        /// Walks the direct children of start and asks XmlUtil for each child's subNode element.
        /// The first such element whose templateId root equals rootId is returned, and the search
        /// stops. With no match the result is null. Under structuredBody the children are component
        /// elements, each wrapping one section.
        /// </summary>
        private XmlElement GetXmlElementByTemplateId(XmlElement start, string rootId, string subNode = "section")
        {
            XmlElement xel = null;
            XmlElement td = null;
            foreach (XmlElement itm in start.ChildNodes)
            {
                td = XmlUtil.GetElement(itm, subNode);
                if (td != null)
                {
                    if (XmlUtil.GetAttributeValueOf(td, "templateId", "root").Equals(rootId))
                    {
                        xel = td;
                        break;
                    }
                }
            }
            return xel;
        }

        /// <summary>
        /// Builds an outgoing CDA document from this letter and the given case, cost center, care
        /// provider and patient. The header receives title, codes, author, patient, custodian and
        /// authenticator. The body receives one component per present section, in a fixed order
        /// independent of Data order. Diagnosis and medication components also carry coded entries.
        /// Attachments are embedded as base64.
        /// </summary>
        public Dorrezo.Common.Cda.CdaDocument_eAB CreateCDADocument(Dorrezo.Evlerio.Beo.ScheinManagement.Schein schein, CostCenter costCenter, CareProvider careProvider, Dorrezo.Evlerio.Beo.PatientManagement.Patient patient)
        {
            // Null when schein is not an IvSchein. In that case the contract ID is looked up from
            // the patient's active participations further down.
            IvSchein IVCase = schein as IvSchein;

            CdaDocument_eAB doc = this.CdaDocument;
            doc.Header.TemplateId = HeaderTemplateId;
            // The title is the display text of DataType, then " vom ", then Created as dd.MM.yyyy.
            doc.Header.DocumentTitle = this.DataTypeText + " vom " + this.Created.ToString("dd.MM.yyyy");
            doc.Header.ConfidentialityCode = new Dorrezo.Common.Cda.CodeElement("N", "2.16.840.1.113883.5.25");
            doc.Header.DocumentType = HeaderDocumentType;
            doc.Header.LanguageInfo = new System.Globalization.CultureInfo("de-DE");
            doc.Header.SetId = new Dorrezo.Common.Cda.InstanceIdentifier(String.Empty, "1.2.276.0.76.3645.239", "setId");
            // Reading OwnIdentificator creates and keeps a GUID on first use. Building the
            // document twice for the same letter therefore yields the same unique identifier.
            doc.Header.UniqueDocumentIdentifier = OwnIdentificator;
            Dorrezo.Common.Cda.Author author = new Dorrezo.Common.Cda.Author(Dorrezo.Common.Cda.AuthorType.OutCaregiverNotCoveredByVspt);
            author.TimeFormat = "yyyyMMddHHmmss";
            author.ContextControlCode = "OP";
            // The first care provider number becomes the LANR, so the number list must hold at
            // least one entry. The ASV team number is taken from the first ASV entry for that LANR
            // and stays unset when there is none.
            author.LANR = careProvider.CareProviderNumbers.Items[0];
            if (careProvider.CareProviderNumbers.ASVNumbersForLANR(author.LANR).Count > 0) author.ASVTeamNumber = careProvider.CareProviderNumbers.ASVNumbersForLANR(author.LANR)[0].ASVTeamNumber;
            author.FirstName = careProvider.Vorname;
            author.Name = careProvider.Name;
            author.NameAffix = careProvider.Namenszusatz;
            author.Title = careProvider.Titel;
            // Today's date without a time of day, independent of Created.
            author.Erstellungsdatum = DateTime.Today;
            Dorrezo.Common.Cda.CdaOrganisation org = new Dorrezo.Common.Cda.CdaOrganisation();
            org.Organisationid = costCenter.BSNR;
            org.Name = costCenter.Name;
            org.Addresses.Add(new Dorrezo.Common.Cda.CdaAddress()
            {
                AddressType = Dorrezo.Common.Cda.CdaAddressType.Business,
                City = costCenter.City,
                HouseNumber = costCenter.HouseNumber,
                PostalCode = costCenter.PostCode,
                StreetName = costCenter.Street
            });
            author.AdditionalOrganisation = org;
            // Fax and phone numbers lose their spaces, so "12 34 56" becomes "123456"; email is
            // kept as entered. A null or empty value adds no telecom entry.
            if (!String.IsNullOrEmpty(costCenter.Email)) author.Telecoms.Add(new Dorrezo.Common.Cda.CdaTelecom() { TelecomType = Dorrezo.Common.Cda.CdaTelecomType.Email, TelecomValue = costCenter.Email });
            if (!String.IsNullOrEmpty(costCenter.Fax)) author.Telecoms.Add(new Dorrezo.Common.Cda.CdaTelecom() { TelecomType = Dorrezo.Common.Cda.CdaTelecomType.Fax, TelecomValue = costCenter.Fax.Replace(" ", "") });
            if (!String.IsNullOrEmpty(costCenter.Phone)) author.Telecoms.Add(new Dorrezo.Common.Cda.CdaTelecom() { TelecomType = Dorrezo.Common.Cda.CdaTelecomType.Phone, TelecomValue = costCenter.Phone.Replace(" ", "") });
            doc.Header.CdaAuthor = author;

            // Same fixed object identifier as in ParseCDAXMLToDocumentData.
            Dorrezo.Common.Cda.PatientRole Patient = new Dorrezo.Common.Cda.PatientRole(new Dorrezo.Common.Cda.ObjectIdentifier("1.2.276.0.76.3.1.139.3.871"));
            Patient.Addresses.Add(new Dorrezo.Common.Cda.CdaAddress()
            {
                AddressType = Dorrezo.Common.Cda.CdaAddressType.Primary,
                City = patient.City,
                Country = patient.Country,
                PostalCode = patient.ZipCode,
                StreetAddressLine = patient.Street
            });
            Patient.BirthDate = patient.BirthDayAsDateTime;
            Patient.eGKId = patient.KVK.MembershipID;
            Patient.FirstName = patient.FirstName;
            // Female maps to F and Male to M, while Divers and Undefined both map to UN. Any other
            // GenderDef value leaves GenderValue as PatientRole sets it.
            switch (patient.Gender)
            {
                case GenderDef.Female: Patient.GenderValue = Dorrezo.Common.Cda.administrativeGenderCode.F; break;
                case GenderDef.Divers: Patient.GenderValue = Dorrezo.Common.Cda.administrativeGenderCode.UN; break;
                case GenderDef.Male: Patient.GenderValue = Dorrezo.Common.Cda.administrativeGenderCode.M; break;
                case GenderDef.Undefined: Patient.GenderValue = Dorrezo.Common.Cda.administrativeGenderCode.UN; break;
            }
            Patient.Name = patient.Name;
            Patient.NameAffix = patient.NameAffix;

            // The contract ID comes from the IV case's participation when available. Otherwise it
            // comes from the first active participation whose contract offers software function
            // "OBVINOR1576" on the current day. When neither exists, no contract ID is set.
            if (IVCase != null && IVCase.PatientParticipation != null) Patient.PatientContractId = IVCase.PatientParticipation.PatientParticipationId.ToString();
            else
            {
                // Exists and Find use the same predicate, so Find returns the first qualifying
                // participation and cannot be null on this path. Each predicate call asks the
                // contract registry about the current day.
                List<Dorrezo.Evlerio.Beo.ContractManagement.PatientParticipation> teilnamen = patient.GetActiveParticipations(costCenter.ID);
                if (teilnamen != null && teilnamen.Exists(p => Dorrezo.Evlerio.Security.World.Instance.IntegratedCareContracts.hasContractSoftwareFunction(costCenter.ID, p.IdentifyingContractName, DateTime.Today, "OBVINOR1576")))
                {
                    Patient.PatientContractId = teilnamen.Find(p => Dorrezo.Evlerio.Security.World.Instance.IntegratedCareContracts.hasContractSoftwareFunction(costCenter.ID, p.IdentifyingContractName, DateTime.Today, "OBVINOR1576")).PatientParticipationId.ToString();
                }
            }
            Patient.PatientNumber = patient.PatientNumber;
            // Mobile and private phone both become Phone telecoms, mobile first, with spaces
            // removed as for the author.
            if (!String.IsNullOrEmpty(patient.PhoneMobile)) Patient.Telecoms.Add(new Dorrezo.Common.Cda.CdaTelecom() { TelecomType = Dorrezo.Common.Cda.CdaTelecomType.Phone, TelecomValue = patient.PhoneMobile.Replace(" ", "") });
            if (!String.IsNullOrEmpty(patient.PhonePrivate)) Patient.Telecoms.Add(new Dorrezo.Common.Cda.CdaTelecom() { TelecomType = Dorrezo.Common.Cda.CdaTelecomType.Phone, TelecomValue = patient.PhonePrivate.Replace(" ", "") });
            if (!String.IsNullOrEmpty(patient.FaxPrivate)) Patient.Telecoms.Add(new Dorrezo.Common.Cda.CdaTelecom() { TelecomType = Dorrezo.Common.Cda.CdaTelecomType.Fax, TelecomValue = patient.FaxPrivate.Replace(" ", "") });
            if (!String.IsNullOrEmpty(patient.EmailPrivate)) Patient.Telecoms.Add(new Dorrezo.Common.Cda.CdaTelecom() { TelecomType = Dorrezo.Common.Cda.CdaTelecomType.Email, TelecomValue = patient.EmailPrivate });
            Patient.Title = patient.Title;
            doc.Header.CdaPatient = Patient;



            // The custodian is the cost center itself, with the same business address as the
            // author's organisation.
            doc.Header.Custodian = new Dorrezo.Common.Cda.CustodianOrganisation()
            {
                BSNR = costCenter.BSNR,
                Name = costCenter.Name
            };
            doc.Header.Custodian.Addresses.Add(new Dorrezo.Common.Cda.CdaAddress()
            {
                AddressType = Dorrezo.Common.Cda.CdaAddressType.Business,
                City = costCenter.City,
                HouseNumber = costCenter.HouseNumber,
                PostalCode = costCenter.PostCode,
                StreetName = costCenter.Street
            });

            // The legal authenticator repeats the care provider's name and first LANR. It is
            // stamped with the current date and time, whereas the author's creation date carries
            // only the day.
            doc.Header.Authenticator = new Dorrezo.Common.Cda.LegalAuthenticator((Dorrezo.Common.Cda.ObjectIdentifier)"1.2.276.0.76.4.16");
            doc.Header.Authenticator.TimeFormat = "yyyyMMddHHmmss";
            doc.Header.Authenticator.FirstName = careProvider.Vorname;
            doc.Header.Authenticator.Name = careProvider.Name;
            doc.Header.Authenticator.SignatureDateTime = DateTime.Now;
            doc.Header.Authenticator.Signaturetype = Dorrezo.Common.Cda.CdaSignatureType.Digitalized;
            doc.Header.Authenticator.LANR = careProvider.CareProviderNumbers.Items[0];

            // Shared holders for the component and entry being built. Each section assigns fresh
            // objects before using them.
            CdaComponent component = null;
            CdaEntryOBS observation = null;
            CdaEntryACT actEntry = null;
            CdaEntrySA itemEntry = null;
            CdaEntryConsumable Consumable = null;
            CdaEntryMaterial Material = null;
            OBVINORDocumentData dataItem = null;

            // Each text-only section takes the first non-deleted item of its type. Anrede,
            // GrundUeberweisung, Anamnese, Allergien, Erkrankungen, Familienanamnese and Befunde
            // also need non-empty text. Therapie, Impfungen, Gesundheitsprobleme, Epikrise,
            // Maßnahmen and Bemerkungen further down are added for any such item, even when its
            // text is empty.
            dataItem = Data.Find(p => p.DataType == ITVEeDataTypes.Anrede && !p.Deleted);
            if (dataItem != null && !String.IsNullOrEmpty(dataItem.GetText))
            {
                component = new CdaComponent();
                doc.Body.Components.Add(component);
                component.ComponentType = ComponentType.Anrede;
                component.Text = dataItem.GetTextEncoded;
                component.TypeCodeAttrib = "";
            }

            dataItem = Data.Find(p => p.DataType == ITVEeDataTypes.GrundUeberweisung && !p.Deleted);
            if (dataItem != null && !String.IsNullOrEmpty(dataItem.GetText))
            {
                component = new CdaComponent();
                doc.Body.Components.Add(component);
                component.ComponentType = ComponentType.GrundUeberweisung;
                component.Text = dataItem.GetTextEncoded;
                component.TypeCodeAttrib = "";
            }


            // The Diagnosen component is added whenever any non-deleted diagnosis item exists. Its
            // narrative is the table, or the free-text path when no item has a RecordEntry. Coded
            // entries follow only for items with a RecordEntry.
            if (Data.Exists(p=> p.DataType.Equals(ITVEeDataTypes.Diagnosen) && !p.Deleted))
            {
                component = new CdaComponent();
                doc.Body.Components.Add(component);
                component.ComponentType = ComponentType.Diagnosen;
                component.Text = this.GetReadableTableText(ITVEeDataTypes.Diagnosen);
                component.TypeCodeAttrib = "";

                // Counts coded entries in Data order to form the #diag-N references into the table
                // rows.
                int nr = 0;
                foreach (OBVINORDocumentData item in Data.FindAll(p => p.DataType.Equals(ITVEeDataTypes.Diagnosen) && p.RecordEntry != null && !p.Deleted))
                {
                    DateTime effectiveDate = DateTime.MinValue;
                    SideLocalization fk6004 = SideLocalization.None;
                    DiagnosticSureness fk6003 = DiagnosticSureness.None;
                    Dorrezo.Evlerio.Beo.Diagnoses.Diagnosis ICD = null;

                    nr++;
                    actEntry = new CdaEntryACT();
                    component.Entries.Add(actEntry);
                    actEntry.TemplateId = new Dorrezo.Common.Cda.InstanceIdentifier(String.Empty, "1.2.276.0.76.10.4079", "templateId");
                    actEntry.IDs.Add(new Dorrezo.Common.Cda.InstanceIdentifier("", "1.2.276.0.76.4.17.9814184919"));
                    actEntry.Code = new Dorrezo.Common.Cda.CodeElement("CONC", "2.16.840.1.113883.5.6", "concern");
                    actEntry.StatusCode = new Dorrezo.Common.Cda.CodeElement("active", "");
                    // The concern act starts when the record entry was inserted. The observation
                    // below uses the diagnosis date instead.
                    actEntry.EffectiveDateLow = item.RecordEntry.TimeInserted;

                    observation = new CdaEntryOBS() {EntryNodeName = "entryRelationship", EntryTypeCode ="SUBJ"};
                    actEntry.EntriesRelationShip.Add(observation);
                    observation.TemplateId = new Dorrezo.Common.Cda.InstanceIdentifier(String.Empty, "1.2.276.0.76.10.4080", "templateId");
                    observation.IDs.Add(new Dorrezo.Common.Cda.InstanceIdentifier("", "1.2.276.0.76.4.17.9814184919"));
                    // A ScheinDiagnosis gets the diagnosis code, and any other detail type is
                    // coded as a permanent diagnosis.
                    if (item.RecordEntry.EntryDetail is ScheinDiagnosis) observation.Code = new Dorrezo.Common.Cda.CodeElement("29308-4", "2.16.840.1.113883.6.1", "Diagnosis");
                    else observation.Code = new Dorrezo.Common.Cda.CodeElement("PERMDX","1.2.276.0.76.5.342", "Dauerdiagnose");
                    observation.StatusCode = new Dorrezo.Common.Cda.CodeElement("completed", "");
                    // The text reference points at the table row with ID diag-N written by
                    // GetReadableTableText.
                    observation.TextElement = new Dorrezo.Common.Cda.TextElement(String.Empty, "#diag-" + nr.ToString());

                    ScheinDiagnosis diag = item.RecordEntry.EntryDetail as ScheinDiagnosis;
                    if (diag != null)
                    {
                      // A ScheinDiagnosis without a date yields DateTime.MinValue here, which the
                      // check below replaces.
                      effectiveDate = diag.Date.GetValueOrDefault();
                      ICD = diag.CustomDiagnosis.Diagnosis;
                      fk6004 = diag.FK6004;
                      fk6003 = diag.FK6003;
                    }
                    else
                    {
                      PermanentScheinDiagnosis perdiag = item.RecordEntry.EntryDetail as PermanentScheinDiagnosis;
                      if (perdiag != null)
                      {
                        effectiveDate = perdiag.Date;
                        ICD = perdiag.PermanentDiagnosis.CustomDiagnosis.Diagnosis;
                        fk6004 = perdiag.FK3675;
                        fk6003 = perdiag.FK3674;
                      }
                    }

                    // A missing date falls back to the record entry's insertion time. Only a date
                    // after MinValue becomes the observation's start, and the end is left empty.
                    if (effectiveDate.Equals(DateTime.MinValue)) effectiveDate = item.RecordEntry.TimeInserted;
                    if (effectiveDate > DateTime.MinValue)
                    {
                      observation.EffectiveDateLow = effectiveDate;
                      observation.EffectiveDateHigh = null;
                    }

                    observation.Value = new ValueElement("CD", String.Empty);
                    //1.2.276.0.76.5.477  2019
                    //1.2.276.0.76.5.486  2020
                    //1.2.276.0.76.5.502  2021
                    //1.2.276.0.76.5.518  2022
                    //1.2.276.0.76.5.530  2023
                    //1.2.276.0.76.5.537  2024
                    //1.2.276.0.76.5.548  2025
                    //1.2.276.0.76.5.554  2026

                    string wertMenge = String.Empty;
                    // The value set identifier follows the year of the effective date, as listed
                    // in the comments above. A year outside 2019 to 2026 leaves it empty.
                    if(effectiveDate.Year.Equals(2019))        wertMenge = "1.2.276.0.76.5.477";
                    else if(effectiveDate.Year.Equals(2020))   wertMenge = "1.2.276.0.76.5.486";
                    else if(effectiveDate.Year.Equals(2021))   wertMenge = "1.2.276.0.76.5.502";
                    else if(effectiveDate.Year.Equals(2022))   wertMenge = "1.2.276.0.76.5.518";
                    else if(effectiveDate.Year.Equals(2023))   wertMenge = "1.2.276.0.76.5.530";
                    else if(effectiveDate.Year.Equals(2024))   wertMenge = "1.2.276.0.76.5.537";
                    else if(effectiveDate.Year.Equals(2025))   wertMenge = "1.2.276.0.76.5.548";
                    else if(effectiveDate.Year.Equals(2026))   wertMenge = "1.2.276.0.76.5.554";
                    // The ICD code is combined with the chosen value set, and the ICD text becomes
                    // the display name.
                    observation.Value.Code = new Dorrezo.Common.Cda.CodeElement(ICD.FK6001, wertMenge, ICD.FK6100);
                    Qualifier qua = null;
                    // Side localization becomes a qualifier only when its display text is
                    // non-empty. That text is then the qualifier's value.
                    if (!String.IsNullOrEmpty(Dorrezo.Evlerio.Beo.Common.ContainerTools.GetDisplayText(fk6004, null)))
                    {
                      qua = new Dorrezo.Common.Cda.Qualifier();
                      observation.Value.Qualifiers.Add(qua);
                      qua.Items.Add(new Dorrezo.Common.Cda.CodeElement("20228-3", "2.16.840.1.113883.6.1") { NodeName = "name" });
                      qua.Items.Add(new Dorrezo.Common.Cda.CodeElement(Dorrezo.Evlerio.Beo.Common.ContainerTools.GetDisplayText(fk6004, null), "1.2.276.0.76.5.412") { NodeName = "value" });
                    }
                    // Diagnostic sureness becomes a qualifier by the same rule, and its display
                    // text also selects extra markup. G adds an authenticating participant with
                    // the effective date and the first LANR, A sets the negation indicator, and Z
                    // gives the observation an end time.
                    if (!String.IsNullOrEmpty(Dorrezo.Evlerio.Beo.Common.ContainerTools.GetDisplayText(fk6003, null)))
                    {
                      qua = new Dorrezo.Common.Cda.Qualifier();
                      observation.Value.Qualifiers.Add(qua);
                      qua.Items.Add(new Dorrezo.Common.Cda.CodeElement("8", "2.16.840.1.113883.3.7.1.0") { NodeName = "name" });
                      qua.Items.Add(new Dorrezo.Common.Cda.CodeElement(Dorrezo.Evlerio.Beo.Common.ContainerTools.GetDisplayText(fk6003, null), "1.2.276.0.76.3.1.1.5.1.21") { NodeName = "value" });
                      if (Dorrezo.Evlerio.Beo.Common.ContainerTools.GetDisplayText(fk6003, null).Equals("G"))
                      {
                        observation.Participants.Add(new CdaParticipant() { EntryTypeCode = "AUTHEN" });
                        observation.Participants[0].EffectiveDateLow = effectiveDate;
                        observation.Participants[0].IDs.Add(new Dorrezo.Common.Cda.InstanceIdentifier(careProvider.CareProviderNumbers.Items[0], "1.2.276.0.76.4.16"));
                      }
                      else if (Dorrezo.Evlerio.Beo.Common.ContainerTools.GetDisplayText(fk6003, null).Equals("A")) observation.NegationInd = true;
                      else if (Dorrezo.Evlerio.Beo.Common.ContainerTools.GetDisplayText(fk6003, null).Equals("Z"))
                      {
                        // Adds 23 h 59 min 59 s to the start. A start at midnight therefore ends
                        // at 23:59:59 the same day, while a start at 10:00 ends at 09:59:59 the
                        // next day.
                        observation.EffectiveDateHigh = observation.EffectiveDateLow.Value.AddHours(23).AddMinutes(59).AddSeconds(59);
                      }

                    }
                }


            }
            dataItem = Data.Find(p => p.DataType == ITVEeDataTypes.Anamnese && !p.Deleted);
            if (dataItem != null && !String.IsNullOrEmpty(dataItem.GetText))
            {
                component = new CdaComponent();
                doc.Body.Components.Add(component);
                component.ComponentType = ComponentType.Anamnese;
                component.Text = dataItem.GetTextEncoded;
                component.TypeCodeAttrib = "";
            }



            // Medication needs a non-empty table as well as a non-deleted item. The table text is
            // built once for this check and again for the component.
            if (Data.Exists(p => p.DataType.Equals(ITVEeDataTypes.Medikation) && !p.Deleted) && !String.IsNullOrEmpty(this.GetReadableTableText(ITVEeDataTypes.Medikation)))
            {
                component = new CdaComponent();
                doc.Body.Components.Add(component);
                component.ComponentType = ComponentType.Medikation;
                component.Text = this.GetReadableTableText(ITVEeDataTypes.Medikation);
                component.TypeCodeAttrib = "";


                int nr = 0;
                // Coded entries are made for each non-deleted item that has Medication data,
                // whether or not it has a RecordEntry. nr counts only these items.
                foreach (OBVINORDocumentData item in Data.FindAll(p => p.DataType.Equals(ITVEeDataTypes.Medikation) && !p.Deleted))
                    if (item.Medication != null && !item.Deleted)
                    {
                        nr++;
                        itemEntry = new CdaEntrySA();
                        component.Entries.Add(itemEntry);
                        itemEntry.TemplateId = new Dorrezo.Common.Cda.InstanceIdentifier(String.Empty, "1.2.276.0.76.10.4022", "templateId");
                        itemEntry.IDs.Add(new Dorrezo.Common.Cda.InstanceIdentifier("", "1.2.276.0.76.3645.239"));
                        itemEntry.Code = new Dorrezo.Common.Cda.CodeElement("DRUG", "2.16.840.1.113883.5.4", String.Empty);
                        // Points at the table row with ID med-N.
                        itemEntry.TextElement = new Dorrezo.Common.Cda.TextElement(String.Empty, "#med-" + nr.ToString());
                        itemEntry.StatusCode = new Dorrezo.Common.Cda.CodeElement("active", "");

                        Consumable = new CdaEntryConsumable();
                        itemEntry.Consumable.Add(Consumable);
                        Consumable.TemplateId = new Dorrezo.Common.Cda.InstanceIdentifier(String.Empty, "1.2.276.0.76.10.4025", "templateId");

                        Material = new CdaEntryMaterial();
                        Consumable.Material = Material;
                        // The material is coded by PZN. The unit goes in braces, so Einheit
                        // "Stück" becomes "{Stück}", and Menge is the amount value.
                        Material.Code = new Dorrezo.Common.Cda.CodeElement(item.Medication.PZN, "1.2.276.0.76.4.6");
                        Material.Amount = new Dorrezo.Common.Cda.ValueElement(String.Empty, "{" + item.Medication.Einheit + "}");
                        Material.Amount.Value = item.Medication.Menge;
                        Material.ATCCode = item.Medication.ATCCode;
                        Material.ATCName = item.Medication.ATCName;
                        Material.TextElement = new Dorrezo.Common.Cda.TextElement(item.Medication.Handelsname, String.Empty);
                        Material.Text = item.Medication.Handelsname;

                        // Each entry gets its own author, built like the header author from the
                        // same care provider and cost center telecoms, but without the cost center
                        // organisation.
                        Author author1 = new Author(String.Empty, Dorrezo.Common.Cda.AuthorType.OutCaregiverNotCoveredByVspt);
                        author1.TimeFormat = "yyyyMMddHHmmss";
                        author1.ContextControlCode = "OP";
                        author1.LANR = careProvider.CareProviderNumbers.Items[0];
                        if (careProvider.CareProviderNumbers.ASVNumbersForLANR(author1.LANR).Count > 0) author1.ASVTeamNumber = careProvider.CareProviderNumbers.ASVNumbersForLANR(author1.LANR)[0].ASVTeamNumber;
                        author1.FirstName = careProvider.Vorname;
                        author1.Name = careProvider.Name;
                        author1.NameAffix = careProvider.Namenszusatz;
                        author1.Title = careProvider.Titel;
                        author1.Erstellungsdatum = DateTime.Today;
                        if (!String.IsNullOrEmpty(costCenter.Email)) author1.Telecoms.Add(new Dorrezo.Common.Cda.CdaTelecom() { TelecomType = Dorrezo.Common.Cda.CdaTelecomType.Email, TelecomValue = costCenter.Email });
                        if (!String.IsNullOrEmpty(costCenter.Fax)) author1.Telecoms.Add(new Dorrezo.Common.Cda.CdaTelecom() { TelecomType = Dorrezo.Common.Cda.CdaTelecomType.Fax, TelecomValue = costCenter.Fax.Replace(" ", "") });
                        if (!String.IsNullOrEmpty(costCenter.Phone)) author1.Telecoms.Add(new Dorrezo.Common.Cda.CdaTelecom() { TelecomType = Dorrezo.Common.Cda.CdaTelecomType.Phone, TelecomValue = costCenter.Phone.Replace(" ", "") });

                        itemEntry.Author = author1;
                    }
            }

            dataItem = Data.Find(p => p.DataType == ITVEeDataTypes.Allergien && !p.Deleted);
            if (dataItem != null && !String.IsNullOrEmpty(dataItem.GetText))
            {
                component = new CdaComponent();
                doc.Body.Components.Add(component);
                component.ComponentType = ComponentType.Allergien;
                component.Text = dataItem.GetTextEncoded;
                component.TypeCodeAttrib = "";
            }


            dataItem = Data.Find(p => p.DataType == ITVEeDataTypes.Erkrankungen && !p.Deleted);
            if (dataItem != null && !String.IsNullOrEmpty(dataItem.GetText))
            {
                component = new CdaComponent();
                doc.Body.Components.Add(component);
                component.ComponentType = ComponentType.Erkrankungen;
                component.Text = dataItem.GetTextEncoded;
                component.TypeCodeAttrib = "";
            }


            dataItem = Data.Find(p => p.DataType == ITVEeDataTypes.Familienanamnese && !p.Deleted);
            if (dataItem != null && !String.IsNullOrEmpty(dataItem.GetText))
            {
                component = new CdaComponent();
                doc.Body.Components.Add(component);
                component.ComponentType = ComponentType.Familienanamnese;
                component.Text = dataItem.GetTextEncoded;
                component.TypeCodeAttrib = "";
            }

            dataItem = Data.Find(p => p.DataType == ITVEeDataTypes.Befunde && !p.Deleted);
            if (dataItem != null && !String.IsNullOrEmpty(dataItem.GetText))
            {
                component = new CdaComponent();
                doc.Body.Components.Add(component);
                component.ComponentType = ComponentType.Befunde;
                component.Text = dataItem.GetTextEncoded;
                component.TypeCodeAttrib = "";
            }

            // Lab values get narrative text only and no coded entries.
            if (Data.Exists(p => p.DataType.Equals(ITVEeDataTypes.Laborwerte) && !p.Deleted))
            {
                component = new CdaComponent();
                doc.Body.Components.Add(component);
                component.ComponentType = ComponentType.Laborwerte;
                component.TypeCodeAttrib = "";
                component.Text = this.GetReadableTableText(ITVEeDataTypes.Laborwerte);
            }

            dataItem = Data.Find(p => p.DataType == ITVEeDataTypes.Therapie && !p.Deleted);
            if (dataItem != null)
            {
                component = new CdaComponent();
                doc.Body.Components.Add(component);
                component.ComponentType = ComponentType.Therapie;
                component.Text = dataItem.GetTextEncoded;
                component.TypeCodeAttrib = "";
            }

            // The remedies text is one encoded line per item, or the free-text item when none has
            // a RecordEntry.
            if (Data.Exists(p => p.DataType.Equals(ITVEeDataTypes.HeilHilfsmittel) && !p.Deleted))
            {
                component = new CdaComponent();
                doc.Body.Components.Add(component);
                component.ComponentType = ComponentType.HeilHilfsmittel;
                component.Text = this.GetReadableTableText(ITVEeDataTypes.HeilHilfsmittel);
                component.TypeCodeAttrib = "";
            }

            dataItem = Data.Find(p => p.DataType == ITVEeDataTypes.Impfungen && !p.Deleted);
            if (dataItem != null)
            {
                component = new CdaComponent();
                doc.Body.Components.Add(component);
                component.ComponentType = ComponentType.Impfungen;
                component.Text = dataItem.GetTextEncoded;
                component.TypeCodeAttrib = "";
            }

            dataItem = Data.Find(p => p.DataType == ITVEeDataTypes.Gesundheitsprobleme && !p.Deleted);
            if (dataItem != null)
            {
                component = new CdaComponent();
                doc.Body.Components.Add(component);
                component.ComponentType = ComponentType.Gesundheitsprobleme;
                component.Text = dataItem.GetTextEncoded;
                component.TypeCodeAttrib = "";
            }

            dataItem = Data.Find(p => p.DataType == ITVEeDataTypes.Epikrise && !p.Deleted);
            if (dataItem != null)
            {
                component = new CdaComponent();
                doc.Body.Components.Add(component);
                component.ComponentType = ComponentType.Epikrise;
                component.Text = dataItem.GetTextEncoded;
                component.TypeCodeAttrib = "";
            }

            dataItem = Data.Find(p => p.DataType == ITVEeDataTypes.Maßnahmen && !p.Deleted);
            if (dataItem != null)
            {
                component = new CdaComponent();
                doc.Body.Components.Add(component);
                component.ComponentType = ComponentType.Maßnahmen;
                component.Text = dataItem.GetTextEncoded;
                component.TypeCodeAttrib = "";
            }


            dataItem = Data.Find(p => p.DataType == ITVEeDataTypes.Bemerkungen && !p.Deleted);
            if (dataItem != null)
            {
                component = new CdaComponent();
                doc.Body.Components.Add(component);
                component.ComponentType = ComponentType.Bemerkung;
                component.Text = dataItem.GetTextEncoded;
                component.TypeCodeAttrib = "";
            }

            // Each non-deleted BeilagenAnhang item holds a file path in Text. Only files that
            // exist count, and each gets its own component numbered media-1, media-2 and so on.
            // For example, with three items whose second file is missing, the first and third
            // become media-1 and media-2.
            if (Data.Exists(p => p.DataType.Equals(ITVEeDataTypes.BeilagenAnhang) && !p.Deleted))
            {
                int barcodeID = 0;
                foreach (OBVINORDocumentData item in Data.FindAll(p => p.DataType.Equals(ITVEeDataTypes.BeilagenAnhang) && !p.Deleted))
                {
                    FileInfo fi = new FileInfo(item.Text);
                    if (fi.Exists)
                    {
                        barcodeID++;
                        component = new CdaComponent();
                        doc.Body.Components.Add(component);
                        component.ComponentType = ComponentType.BeilagenAnhang;
                        // The component text and the entry's text reference both use the same
                        // #media-N anchor.
                        component.Text = "#media-" + barcodeID.ToString();
                        component.TypeCodeAttrib = "";
                        CdaEntryATA itemEntryATA = new CdaEntryATA() { EntryNodeName = "entry", EntryTypeCode = ""};
                        itemEntryATA.TemplateId = new Dorrezo.Common.Cda.InstanceIdentifier(String.Empty, "1.2.276.0.76.10.4014", "templateId");
                        itemEntryATA.TextElement =  new Dorrezo.Common.Cda.TextElement(String.Empty, "#media-" + barcodeID.ToString());
                        itemEntryATA.Value = new Dorrezo.Common.Cda.ValueElement();
                        // Every attachment is declared as PDF with base64 representation, whatever
                        // the file holds.
                        itemEntryATA.Value.Attribute1 = new KeyValuePair<string,string>("mediaType", "application/pdf");
                        itemEntryATA.Value.Attribute2 = new KeyValuePair<string,string>("representation", "B64");
                        // The whole file is read into memory and base64-encoded, which grows it by
                        // a third: a 3000-byte file becomes 4000 characters.
                        FileStream fs = new FileStream(fi.FullName,FileMode.Open, FileAccess.Read);
                        byte[] FileStreamArr = new byte[fs.Length];
                        fs.Read(FileStreamArr, 0, Convert.ToInt32(fs.Length));
                        fs.Close();
                        itemEntryATA.Value.ValueEmbedded =  Convert.ToBase64String(FileStreamArr);
                        component.Entries.Add(itemEntryATA);
                    }
                }
            }
            
            // Apart from OwnIdentificator possibly receiving its GUID, this letter's own fields
            // are left as they were.
            return doc;
        }
	}
}
