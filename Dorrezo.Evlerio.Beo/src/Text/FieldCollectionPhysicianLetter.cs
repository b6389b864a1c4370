using System;
using System.Collections.Generic;

using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.Allergy;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.Lab;
using Dorrezo.Evlerio.Beo.Medication;
using Dorrezo.Evlerio.Beo.Vaccination;
using Dorrezo.Evlerio.Beo.PatientManagement;

using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Common;

namespace Dorrezo.Evlerio.Beo.Text
{
    /// <summary>
    /// Content fields for physician letters
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("FieldCollectionPhysicianLetter-> AdditionalFields: {_AdditionalFields.Count}, DateBeforeEntry: {_DateBeforeEntry}, DateInParenthesis: {_DateInParenthesis},  EntryDirectlyAfterHeadline: {_EntryDirectlyAfterHeadline}, LaborWithNormValues: {LaborWithNormValues}")]
    public class FieldCollectionPhysicianLetter : FieldCollection
    {
        /// <summary>
        /// Entry types that each get their own placeholder field "{TypeShort}" in addFields.
        /// </summary>
        private List<EntryType> _AdditionalFields;
        private List<PatientRecordEntry> _PatientRecordEntries;
        /// <summary>
        /// Prescription lines keyed by PatientRecordEntry.IdEntry. Each string must split into
        /// exactly six components to be shown.
        /// </summary>
        private SortedList<long, List<string>> _Medications;
        private bool _DateBeforeEntry;
        private bool _DateInParenthesis;        
        private string _InformationTo;
        private bool _EntryDirectlyAfterHeadline;
        private bool _ETBold;
        private bool _ETItalic;
        private bool _ETUnderline;
        /// <summary>
        /// Order of the headline blocks written for the patient record placeholder.
        /// </summary>
        private List<EntryType> _EntryTypeOrder;
        private bool _LaborWithNormValues;

        /// <summary>
        /// Initializes a new instance of the <see cref="FieldCollectionPhysicianLetter"/> class.
        /// </summary>
        public FieldCollectionPhysicianLetter()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FieldCollectionPhysicianLetter"/> class.
        /// </summary>
        /// <param name="patient">The patient.</param>
        /// <param name="careProvider">The care provider.</param>
        /// <param name="costCenter">The cost center.</param>
        /// <param name="additionalFields">The additional fields.</param>
        /// <param name="patientRecordEntries">The patient record entries.</param>
        /// <param name="medications">The medications.</param>
        public FieldCollectionPhysicianLetter(Patient patient, Security.CareProvider careProvider, Dorrezo.Evlerio.Security.CostCenterBase costCenter, List<EntryType> additionalFields, List<PatientRecordEntry> patientRecordEntries, SortedList<long, List<string>> medications)
        {
            this.CareProvider = careProvider;
            this.CostCenter = costCenter;
            this.Patient = patient;
            this._AdditionalFields = additionalFields;
            this._PatientRecordEntries = patientRecordEntries;
            this._Medications = medications;

            // The longer constructor calls addFields again after setting its flags. This is
            // harmless because addFields clears myFields first.
            this.addFields();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FieldCollectionPhysicianLetter"/> class.
        /// </summary>
        /// <param name="patient">The patient.</param>
        /// <param name="careProvider">The care provider.</param>
        /// <param name="costCenter">The cost center.</param>
        /// <param name="additionalFields">The additional fields.</param>
        /// <param name="patientRecordEntries">The patient record entries.</param>
        /// <param name="medications">The medications.</param>
        /// <param name="dateBeforeEntry">if set to <c>true</c> [date of patient record entry present].</param>
        /// <param name="dateInParenthesis">if set to <c>true</c> [date of patient record entry in parenthesis].</param>
        /// <param name="informationTo">To which entity this information should be passed.</param>
        /// <param name="entryDirectlyAfterHeadline">if set to <c>true</c> [SystemEntryType of patient record entry directly after headline].</param>
        /// <param name="etBold">if set to <c>true</c> [Headline bold].</param>
        /// <param name="etItalic">if set to <c>true</c> [headline italic].</param>
        /// <param name="etUnderlined">if set to <c>true</c> [headline underlined].</param>
        /// <param name="laborWithNormValues">if set to <c>true</c> [labor with norm values].</param>
        /// <param name="lset">The LSET.</param>
        public FieldCollectionPhysicianLetter(Patient patient, Security.CareProvider careProvider, Dorrezo.Evlerio.Security.CostCenterBase costCenter, List<EntryType> additionalFields, List<PatientRecordEntry> patientRecordEntries, SortedList<long, List<string>> medications, bool dateBeforeEntry, bool dateInParenthesis, bool entryDirectlyAfterHeadline, string informationTo, bool etBold, bool etItalic, bool etUnderlined, bool laborWithNormValues, List<EntryType> lset)
            : this(patient, careProvider, costCenter, additionalFields, patientRecordEntries, medications)
        {
            this._DateBeforeEntry = dateBeforeEntry;
            this._DateInParenthesis = dateInParenthesis;
            this._InformationTo = informationTo;
            this._EntryDirectlyAfterHeadline = entryDirectlyAfterHeadline;
            this._ETBold = etBold;
            this._ETItalic = etItalic;
            this._ETUnderline = etUnderlined;
            this._EntryTypeOrder = lset;
            this._LaborWithNormValues = laborWithNormValues;

            // Rebuilds the fields once all settings are assigned. The chained constructor built
            // them before these were set.
            this.addFields();
        }

        /// <summary>
        /// Gets the patient record entries.
        /// </summary>
        /// <value>The patient record entries.</value>
        public override List<PatientRecordEntry> PatientRecordEntries
        {
            get { return _PatientRecordEntries; }
        }

        /// <summary>
        /// Gets the medications.
        /// </summary>
        /// <value>The medications.</value>
        public override SortedList<long, List<string>> Medications
        {
            get { return _Medications; }
        }

        /// <summary>
        /// Gets a value indicating whether [date of patient record entry present].
        /// </summary>
        /// <value><c>true</c> if [date of patient record entry present]; otherwise, <c>false</c>.</value>
        public override bool DateBeforeEntry
        {
            get
            {
                return _DateBeforeEntry;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [date of patient record entry in parenthesis].
        /// </summary>
        /// <value><c>true</c> if [date of patient record entry in parenthesis]; otherwise, <c>false</c>.</value>
        public override bool DateInParenthesis
        {
            get
            {
                return _DateInParenthesis;
            }
        }

        /// <summary>
        /// Gets To which entity this information should be passed.
        /// </summary>
        /// <value>To which entity this information should be passed.</value>
        public override string InformationTo
        {
            get
            {
                return _InformationTo;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [SystemEntryType of patient record entry directly after headline].
        /// </summary>
        /// <value><c>true</c> if [SystemEntryType of patient record entry directly after headline]; otherwise, <c>false</c>.</value>
        public override bool EntryDirectlyAfterHeadline
        {
            get
            {
                return _EntryDirectlyAfterHeadline;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [Headline bold].
        /// </summary>
        /// <value><c>true</c> if [Headline bold]; otherwise, <c>false</c>.</value>
        public override bool ETBold
        {
            get { return _ETBold; }
        }

        /// <summary>
        /// Gets a value indicating whether [headline italic].
        /// </summary>
        /// <value><c>true</c> if [headline italic]; otherwise, <c>false</c>.</value>
        public override bool ETItalic
        {
            get { return _ETItalic; }
        }

        /// <summary>
        /// Gets a value indicating whether [headline underlined].
        /// </summary>
        /// <value><c>true</c> if [headline underlined]; otherwise, <c>false</c>.</value>
        public override bool ETUnderline
        {
            get { return _ETUnderline; }
        }

        /// <summary>
        /// Gets the entry type order.
        /// </summary>
        /// <value>The entry type order.</value>
        public override List<EntryType> EntryTypeOrder
        {
            get { return _EntryTypeOrder; }
        }

        /// <summary>
        /// Gets a value indicating whether [labor with norm values].
        /// </summary>
        /// <value><c>true</c> if [labor with norm values]; otherwise, <c>false</c>.</value>
        public override bool LaborWithNormValues
        {
            get { return _LaborWithNormValues; }
        }

        /// <summary>
        /// Gets the fields.
        /// </summary>
        /// <value>The fields.</value>
        public override List<Dorrezo.Evlerio.Beo.Text.Field> Fields
        {
            get
            {
                return myFields.FindAll(delegate(Dorrezo.Evlerio.Beo.Text.Field d)
                {
                    // Physician letters see their own fields plus the General ones.
                    return d.Area.Equals(FieldArea.PhysicianLetter) || d.Area.Equals(FieldArea.General);
                });
            }
        }

        /// <summary>
        /// Adds the fields.
        /// </summary>
        override protected void addFields()
        {
            // delete all existing
            if (myFields != null)
                myFields.Clear();

            //add default fields, aka base method
            base.addFields();
            //add special patient record field
            myFields.Add(new Field(FieldData.PatientRecordPatientRecord, FieldType.TextDynamic, FieldArea.PhysicianLetter, FieldRegion.PatientRecord, "{Karteikarte}"));

            //add additional fields
            if (_AdditionalFields != null)
            {
                // An entry type becomes a field only if some FieldData value equals 10000 plus its
                // SystemEntryType. For example, SystemEntryType 7 needs FieldData 10007. Types
                // with no match get no field, and only the first match is used.
                foreach (EntryType aType in _AdditionalFields)
                {
                    foreach (FieldData aDataType in Enum.GetValues(typeof(FieldData)))
                    {
                        if ((int)aDataType == (10000 + (int)aType.SystemEntryType))
                        {
                            myFields.Add(new Field(aDataType, FieldType.TextDynamic, FieldArea.PhysicianLetter, FieldRegion.PatientRecord, "{" + aType.TypeShort + "}", aType));
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gets the dynamic field data.
        /// </summary>
        /// <param name="f">The f.</param>
        /// <param name="htmlCoding">if set to <c>true</c> [HTML coding].</param>
        /// <returns>The content of the field.</returns>
        public override string getDynamicFieldData(Field f, bool htmlCoding)
        {
            // Fills a per-type placeholder "{TypeShort}" with that type's entries, oldest first.
            // Each entry is on its own line, and there is no break after the last one.
            string result = string.Empty;

            // The same separator is used between entries and for the trailing break that is
            // removed at the end, so both must stay in step.
            string br = htmlCoding ? "<br/>" : Environment.NewLine;

            // Patientenkartei
            if (f.Area == FieldArea.PhysicianLetter && f.Region == FieldRegion.PatientRecord && f.Type == FieldType.TextDynamic)
            {
                // Entries with type of field
                List<PatientRecordEntry> currentList = _PatientRecordEntries.FindAll(delegate(PatientRecordEntry p) { return ("{" + p.EntryType.TypeShort + "}").Equals(f.Descriptor); });
                // Entries are matched by comparing "{TypeShort}" with the field descriptor, not by
                // the field's entry type reference.
                if (currentList != null && currentList.Count > 0)
                {
                    //Dates
                    currentList.Sort(
                        delegate(PatientRecordEntry p1, PatientRecordEntry p2)
                        {
                            // Ascending by insert time, so the oldest entry is written first.
                            // Entries with equal times have no guaranteed order.
                            return DateTime.Compare(p1.TimeInserted, p2.TimeInserted);
                        }
                    );

                    foreach (PatientRecordEntry pre in currentList)
                    {
                        string entry = String.Empty;
                        string beforeEntry = String.Empty;

                        #region Date of patient record entry

                        // The date prefix uses dd.MM.yyyy. If only DateInParenthesis is set, the
                        // prefix becomes "()".
                        if (_DateBeforeEntry)
                            beforeEntry = pre.TimeInserted.ToString("dd.MM.yyyy");
                        if (_DateInParenthesis)
                            beforeEntry = "(" + beforeEntry + ")";

                        #endregion

                        #region SystemEntryType

                        switch (f.Data)
                        {
                            case FieldData.PatientRecordAllergy:
                                Allergy.Allergy allergy = pre.EntryDetail as Allergy.Allergy;
                                if (allergy != null)
                                {
                                    entry = allergy.ToPatientRecordString();
                                }
                                break;
                            case FieldData.PatientRecordDiagnosis:
                                ScheinDiagnosis diag = pre.EntryDetail as ScheinDiagnosis;
                                if (diag != null)
                                {
                                    entry = diag.CustomDiagnosis.Diagnosis.FK6001 + " "
                                        + (!string.IsNullOrEmpty(diag.CustomDiagnosis.CustomText) ? diag.CustomDiagnosis.CustomText : diag.CustomDiagnosis.Diagnosis.FK6100)
                                        + (diag.FK6003 != DiagnosticSureness.None ? ", " + ContainerTools.GetDisplayText(diag.FK6003) : string.Empty);
                                }
                                break;
                            case FieldData.PatientRecordAnamnesis:
                            case FieldData.PatientRecordFinding:
                            case FieldData.PatientRecordOther:
                                SimpleTextEntryDetail sted1 = pre.EntryDetail as SimpleTextEntryDetail;
                                if (sted1 != null)
                                {
                                    entry = sted1.Text;
                                }
                                break;
                            // Findings are separated by a blank line (two breaks). Results within
                            // one finding are separated by one break.
                            case FieldData.PatientRecordLaboratory:
                                Order order = pre.EntryDetail as Order;
                                if (order != null)
                                foreach (Finding finding in order.FindingList)
                                {
                                    if (entry.Length > 0)
                                        entry += br;
                                    foreach (Result result2 in finding.Results)
                                    {
                                        string resultString = result2.ResultValue;
                                        // Descriptions are appended to the value with single
                                        // spaces. A result with neither a value nor descriptions
                                        // is left out below.
                                        foreach (string desc in result2.ResultDescriptions)
                                            resultString += (resultString.Length > 0 ? " " : string.Empty) + desc;

                                        // With lower "3.5" and upper "5.1" this gives "3.5 - 5.1".
                                        // With only an upper bound it gives "- 5.1" after
                                        // trimming. The first reference description is used only
                                        // when there are no bounds at all.
                                        string laborWithNormValuesString = string.Empty;
                                        if (this.LaborWithNormValues)
                                        {
                                            if (!String.IsNullOrEmpty(result2.ReferenceRangeLowerBound))
                                                laborWithNormValuesString = result2.ReferenceRangeLowerBound;
                                            if (!String.IsNullOrEmpty(result2.ReferenceRangeUpperBound))
                                                laborWithNormValuesString = laborWithNormValuesString + " - " + result2.ReferenceRangeUpperBound;
                                            if (string.IsNullOrEmpty(laborWithNormValuesString) && result2.HasReferenceValueDescription())
                                                laborWithNormValuesString = laborWithNormValuesString + " " + result2.ReferenceValueDescriptions[0];

                                            laborWithNormValuesString = laborWithNormValuesString.Trim();
                                        }
                                        // Result line format: "TestIdent Testdescription: value
                                        // unit", then the boundary indicator in parentheses and
                                        // the norm range in parentheses, each only if present.
                                        if (!string.IsNullOrEmpty(resultString))
                                            entry = entry + (entry.Length > 0 ? br : string.Empty) + result2.TestIdent + " " + result2.Testdescription + ": "
                                                + resultString + " " + result2.UnitOfMeasure
                                                + (!string.IsNullOrEmpty(result2.BoundaryValueIndicator) ? " (" + result2.BoundaryValueIndicator + ")" : string.Empty)
                                                + (!string.IsNullOrEmpty(laborWithNormValuesString) ? " (" + laborWithNormValuesString + ")" : string.Empty);
                                    }
                                }
                                break;
                            case FieldData.PatientRecordMEP:
                                Dorrezo.Evlerio.Beo.TakingPlan.SimpleTakingPlanTextEntryDetail stted = pre.EntryDetail as Dorrezo.Evlerio.Beo.TakingPlan.SimpleTakingPlanTextEntryDetail;
                                if (stted != null)
                                    entry = stted.Text;
                                break;
                            case FieldData.PatientRecordPermanentDiagnosis:
                                PermanentScheinDiagnosis psd = pre.EntryDetail as PermanentScheinDiagnosis;
                                if (psd != null)
                                {
                                    entry = psd.PermanentDiagnosis.CustomDiagnosis.Diagnosis.FK6001 + " "
                                        + (!String.IsNullOrEmpty(psd.PermanentDiagnosis.CustomDiagnosis.CustomText) ? psd.PermanentDiagnosis.CustomDiagnosis.CustomText : psd.PermanentDiagnosis.CustomDiagnosis.Diagnosis.FK6100)
                                        + (psd.FK3674 != DiagnosticSureness.None ? ", " + ContainerTools.GetDisplayText(psd.FK3674) : string.Empty);
                                }
                                break;
                            case FieldData.PatientContinuousMedication:
                                ContinuousMedication cm = pre.EntryDetail as ContinuousMedication;
                                if (cm != null)
                                {
                                    entry = cm.ToPatientRecordStringShort();
                                }
                                break;
                            case FieldData.PatientRecordPrescription:
                                // Prescription text comes from the medications list passed in, not
                                // from the entry detail.
                                if (_Medications != null && _Medications.Count > 0)
                                {
                                    List<string> meds = null;
                                    _Medications.TryGetValue(pre.IdEntry, out meds);
                                    if (meds != null)
                                    {
                                        foreach (string st in meds)
                                        {
                                            string[] components;
                                            // The separator is '|' if the string contains one,
                                            // otherwise ';'.
                                            if (st.Contains("|"))
                                                components = st.Split('|');
                                            else
                                                components = st.Split(';');

                                            // Strings with any other component count are skipped.
                                            // For example, "A|B|c|d|e|x" gives "A (B)", but if the
                                            // last component is "Text" it gives just "A". Several
                                            // strings are joined with ", ".
                                            if (components.Length == 6)
                                                entry = entry + (!string.IsNullOrEmpty(entry) ? ", " : string.Empty) + components[0]
                                                    + (!string.IsNullOrEmpty(components[1]) && !components[5].Equals("Text") ? " (" + components[1] + ")" : string.Empty);
                                        }
                                    }
                                }
                                break;
                            case FieldData.PatientRecordVaccination:
                                Vaccination.Vaccination vac = pre.EntryDetail as Vaccination.Vaccination;
                                if (vac != null)
                                {
                                    entry = vac.ToPatientRecordString();
                                }
                                break;
                        }
                        #endregion

                        // The space between date and text is added only when a date prefix exists.
                        if (beforeEntry.Length > 0)
                            beforeEntry += " ";

                        // Entries that produce no text are skipped completely, including their
                        // date.
                        if (entry.Length > 0)
                            result += beforeEntry + entry + br;
                    }
                }
            }

            // remove the trailing break-tag
            if (result.Length > 0 && result.EndsWith(br))
            {
                // Only one trailing separator is removed. It is the one added after the last
                // entry.
                result = result.Substring(0, result.Length - br.Length);
            }

            return result;
        }

        /// <summary>
        /// Gets the static field data.
        /// </summary>
        /// <param name="f">The f.</param>
        /// <param name="htmlCoding">if set to <c>true</c> [HTML coding].</param>
        /// <returns>The content of the field.</returns>
        public override string getStaticFieldData(Field f, bool htmlCoding)
        {
            if (f.Area == FieldArea.Undefined || f.Area == FieldArea.PhysicianLetter || f.Area == FieldArea.General)
                return base.getStaticFieldData(f, htmlCoding);
            else
                return String.Empty;
        }

        /// <summary>
        /// Parses the individual field data.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <param name="htmlCoding">if set to <c>true</c> [HTML coding].</param>
        /// <returns>Parsed field data</returns>
        public override string parseIndividualFieldData(string text, bool htmlCoding)
        {
            // Replaces the patient record placeholder with one headline block per entry type. Each
            // block holds that type's own placeholder, which getDynamicFieldData fills later.
            if (text == null)
                Guard.ArgumentNotNull("text is null", "text");

            string br = htmlCoding ? "<br/>" : Environment.NewLine;

            // Write patient record
            Field patientrecordtag = myFields.Find(delegate(Field d) { return d.Type.Equals(FieldType.TextDynamic) && d.Data.Equals(FieldData.PatientRecordPatientRecord); });
            if (patientrecordtag != null)
            {
                if (text.Contains(patientrecordtag.Descriptor))
                {
                    string patientRecordString = String.Empty;
                    List<string> patientRecordEntryTypes = new List<string>();

                    // Only types that have a field in Fields and at least one matching entry
                    // produce a block. Types are matched here by IdEntryType.
                    if (_EntryTypeOrder != null)
                    foreach (EntryType et in _EntryTypeOrder)
                    {
                        Field field = Fields.Find(delegate(Field p)
                        {
                            return ((int)p.Data).Equals(10000 + (int)et.SystemEntryType);
                        });
                        if (field != null)
                        {
                            List<PatientRecordEntry> currentList = _PatientRecordEntries.FindAll(delegate(PatientRecordEntry p) { return p.EntryType.IdEntryType.Equals(et.IdEntryType); });

                            foreach (PatientRecordEntry pre in currentList)
                            {
                                // Writes each headline once per TypeShort, however many entries or
                                // repeated types there are.
                                if (!patientRecordEntryTypes.Contains(pre.EntryType.TypeShort))
                                {
                                    string typeOutput = pre.EntryType.TypeLong;

                                    // The style span is always HTML, even when htmlCoding is
                                    // false. For example, bold plus italic gives <span
                                    // style="font-weight:bold;font-style:italic;">TypeLong</span>.
                                    string openingTag = (this._ETBold || this._ETItalic || this._ETUnderline) ? "<span style=\"" : string.Empty;
                                    string boldTag = "font-weight:bold;";
                                    string italicTag = "font-style:italic;";
                                    string underlinedTag = "text-decoration:underline;";
                                    if (this._ETBold)
                                    {
                                        openingTag += boldTag;
                                    }
                                    if (this._ETItalic)
                                    {
                                        openingTag += italicTag;
                                    }
                                    if (this._ETUnderline)
                                    {
                                        openingTag += underlinedTag;
                                    }
                                    if (!String.IsNullOrEmpty(openingTag))
                                        typeOutput = openingTag + "\">" + typeOutput + "</span>";

                                    patientRecordEntryTypes.Add(pre.EntryType.TypeShort);
                                    // Block layout: "TypeLong:", then a break unless the entry
                                    // follows the headline directly, then "{TypeShort}", then a
                                    // blank line.
                                    patientRecordString = patientRecordString + typeOutput
                                        + ":" + (this._EntryDirectlyAfterHeadline ? string.Empty : br)
                                        + "{" + pre.EntryType.TypeShort + "}" + br + br;
                                }
                            }
                        }
                    }
                    // Replaces every occurrence of the placeholder. If no blocks were built, the
                    // placeholder becomes an empty string.
                    text = text.Replace(patientrecordtag.Descriptor, patientRecordString);
                }
            }

            return text;
        }
    }
}
