/*
 * Lets the user choose remedies for one diagnosis group from two check lists, one for primary
 * remedies and one for supplementary remedies. The chosen remedies go into three primary slots and
 * one supplementary slot, each with a quantity box, and are returned to the caller as Result. The
 * constructor stores its inputs and calls InitControls, which sets the title, enables fields by
 * form type and calls FillHeilmittel(true). FillHeilmittel builds both lists from the diagnosis
 * group and restores the saved form data. btnApply_Click turns the checked items into
 * RemedyBaseInfo objects, validates them and writes them into the slots through the text boxes'
 * Tags. On OK, OnOkButtonClick rebuilds Result from those Tags and the quantity texts, validates
 * again and may raise quantities to their allowed maximum.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Heilmittel;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.Remedy;
using Dorrezo.Evlerio.Client;
using static Dorrezo.Evlerio.Client.AppRuntime;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Helpers;
using Dorrezo.Common.Util;
using Dorrezo.Evlerio.Win.Tools.MandatoryFieldExtender;
using Dorrezo.FormDesigner.FormElements;
using Infragistics.Win;
using Infragistics.Win.UltraWinListView;
using DialogResult = System.Windows.Forms.DialogResult;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Dialogs;
using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Dialogs
{
    public partial class SelectRemediesNewDialog : DialogBase
    {
        /// <summary>
        /// Row data for one list item: the catalogue name, the first position number, the price
        /// text and the OrderNumber shown in the "Nr." column. FillHeilmittel turns one of these
        /// into the item text and sub-item values.
        /// </summary>
        private class heilmittelDisplayDTO
        {
            /// <summary>
            /// Gets or sets the order number.
            /// </summary>
            /// <value>The order number.</value>
            public int OrderNumber { get; set; }
            public string PositionsNr { get; set; }
            public string Name { get; set; }
            /// <summary>
            /// Already formatted as currency text. It stays null when getDisplayDTO finds no single
            /// matching price entry or cannot parse the catalogue price.
            /// </summary>
            public string Preis { get; set; }
            /// <summary>
            /// True only when the price came from an own price entry. FillHeilmittel then shows the
            /// price cell in bold.
            /// </summary>
            public bool IsOwnPrice { get; set; }
        }

        /// <summary>
        /// Prescription date. It is the reference date for the patient's age filter in
        /// FillHeilmittel and is passed to every HMVHelper validation.
        /// </summary>
        private DateTime _Date;
        /// <summary>
        /// Decides which lists and slots are active, how many primary remedies may be checked and
        /// which catalogue chapter is used. The constructor always overwrites this default.
        /// </summary>
        private FormularType _FormularType = FormularType.PHYS;
        /// <summary>
        /// Source of every list entry through its heilmittelverordnung. InitControls and
        /// FillHeilmittel dereference it directly, so the constructor argument must not be null.
        /// </summary>
        private diagnosegruppe _DiagnoseGruppe;
        /// <summary>
        /// Passed on unchanged to HMVHelper.ValidateHeilmittelQuantities.
        /// </summary>
        private long _FormId;
        /// <summary>
        /// Remedies already stored on the form. They are read only when FillHeilmittel runs with
        /// fillDialog true, to pre-check list items and fill the slots. Null means nothing to
        /// restore.
        /// </summary>
        private List<RemedyBaseInfo> _HeilmittelFormData;
        /// <summary>
        /// Compared case-insensitively with a remedy's required diagnoses in HasMissingDiagnoses.
        /// When null or empty, every remedy that has required diagnoses counts as having missing
        /// diagnoses.
        /// </summary>
        private List<string> _ICDCodes;
        /// <summary>
        /// Each string holds several diagnosis group names separated by semicolons.
        /// </summary>
        private readonly List<string> listRelatedDG = new List<string>()
                                                              {
                                                                  "WS1;WS2", // DG's 32 und 33 sind mit WS1 und WS2 verwandt
                                                                  "EX1;EX2;EX3", // DG's 30,34,35 sind mit EX verwandt
                                                                  "AT1;AT2", //DG 36
                                                                  "LY1;LY2;LY3",// DG 37
                                                                  "SB4;SB5" // 47,48
                                                              };
        /// <summary>
        /// Initialisiert
        /// </summary>
        private bool _Initialize;
        /// <summary>
        /// Each entry is a diagnosis group name, optionally followed by a semicolon and a
        /// one-letter suffix.
        /// </summary>
        private readonly List<string> listOORException = new List<string>()
                                                              {
                                                                  // Ausnahme aufgrund von OOR
                                                                  "WS1",
                                                                  "WS2;f",
                                                                  "EX1",
                                                                  "EX2;c",
                                                                  "EX3;c",
                                                                  "CS;b",
                                                                  "AT1",
                                                                  "AT2;c",
                                                                  "DF",
                                                                  "ST3",
                                                                  "WS2;g",
                                                                  "EX2;d",
                                                                  "EX3;d"
                                                              };
        /// <summary>
        /// Holds exactly the entries of listOORException that carry a suffix.
        /// </summary>
        private readonly List<string> listOORMax10Units =
            new List<string>() {"WS2;f", "EX2;c", "EX3;c", "CS;b", "AT2;c", "WS2;g", "EX2;d", "EX3;d"};
        
        /// <summary>
        /// Key symptoms of the prescription. A primary remedy that requires a key symptom is listed
        /// only when one of these has the same value, ignoring case. May be null.
        /// </summary>
        private List<leitsymptomatik> _LeitSymp;
        /// <summary>
        /// The patient.
        /// </summary>
        private Patient _Patient;

        /// <summary>
        /// Passed through to the HMVHelper validations only.
        /// </summary>
        private long _CareProviderId;

        /// <summary>
        /// Catalogue master data. GetDataForFormular searches its kapitel list by chapter title.
        /// </summary>
        private sdhm_stammdaten _RemedyBaseData;
        /// <summary>
        /// Price entries keyed by catalogue price record. A null value means there is no own price,
        /// and the record's Hoechstpreis text is shown instead. When the whole dictionary is null,
        /// no prices appear.
        /// </summary>
        private Dictionary<HMPreiseHMP, OwnPriceForHeilmittel> _priceLists;

        /// <summary>
        /// HaService
        /// </summary>
        private IHausarztPlusService _HaService;

        /// <summary>
        /// Gets the ha service.
        /// </summary>
        /// <value>The ha service.</value>
        /// <exception cref="System.InvalidOperationException"></exception>
        internal IHausarztPlusService HaService
        {
            get
            {
                // Resolves the service on first use and caches it for later calls. If no service
                // is registered, the getter throws instead of returning null, so callers can rely
                // on a non-null result.
                if (_HaService == null)
                {
                    _HaService = ServiceManager.GetService<IHausarztPlusService>();

                    if (_HaService == null)
                    {
                        throw new InvalidOperationException("P4M HZV service not found.");
                    }
                }

                return _HaService;
            }
        }

        /// <summary>
        /// The patient record service.
        /// </summary>
        private IPatientRecordService _PhrService;

        /// <summary>
        /// Gets the PHR service.
        /// </summary>
        /// <value>The PHR service.</value>
        /// <exception cref="System.InvalidOperationException"></exception>
        internal IPatientRecordService PhrService
        {
            get
            {
                // Same lazy lookup and caching as HaService, for the patient record service that
                // GetPreviousRemedies queries.
                if (_PhrService == null)
                {
                    _PhrService = ServiceManager.GetService<IPatientRecordService>();

                    if (_PhrService == null)
                    {
                        throw new InvalidOperationException("Patient record service not found.");
                    }
                }

                return _PhrService;
            }
        }

        /// <summary>
        /// The user management service.
        /// </summary>
        private IUserManagementService _UmService;

        /// <summary>
        /// Gets the user management service.
        /// </summary>
        /// <value>The user management service.</value>
        /// <exception cref="System.InvalidOperationException"></exception>
        internal IUserManagementService UmService
        {
            get
            {
                // Same lazy lookup for user management. GetPreviousRemedies uses it to read the
                // selected cost centre.
                if (_UmService == null)
                {
                    _UmService = ServiceManager.GetService<IUserManagementService>();

                    if (_UmService == null)
                    {
                        throw new InvalidOperationException("user management service not found.");
                    }
                }

                return _UmService;
            }
        }

        /// <summary>
        /// Gets or sets the result.
        /// </summary>
        /// <value>The result.</value>
        public List<RemedyBaseInfo> Result
        {
            // Rebuilt by GetRemedyBaseInfosIntoResult in the order slot 1, 2, 3, then the
            // supplementary slot. The constructor sets an empty list, so a caller that reads it
            // without an OK run gets no remedies.
            get;
            set;
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="SelectRemediesNewDialog"/> class.
        /// </summary>
        /// <param name="sdhm">The sdhm.</param>
        /// <param name="p">The p.</param>
        /// <param name="ft">The formular type.</param>
        /// <param name="dg">The dg.</param>
        /// <param name="leitSymp">The leitSymp.</param>
        /// <param name="prescriptionDate">The prescription date.</param>
        /// <param name="icdCodes">The icd codes.</param>
        /// <param name="formId">The form id.</param>
        /// <param name="careProviderId">The care provider id.</param>
        /// <param name="heilmittelFormdata">The heilmittel formdata.</param>
        /// <param name="_mergedPriceLists">The _merged price lists.</param>
        public SelectRemediesNewDialog(sdhm_stammdaten sdhm, Patient p, FormularType ft,
            diagnosegruppe dg, List<leitsymptomatik> leitSymp, DateTime prescriptionDate,
            List<string> icdCodes,long formId, long careProviderId, List<RemedyBaseInfo> heilmittelFormdata, Dictionary<HMPreiseHMP, OwnPriceForHeilmittel> _mergedPriceLists)
        {
            // Stays true while the controls are built, so ValidateQuantities does nothing during
            // setup. It is reset to false only after InitControls returns.
            _Initialize = true;

            // The controls must exist before any field work. The fields below must be assigned
            // before InitControls, because FillHeilmittel reads all of them.
            InitializeComponent();

            _Date = prescriptionDate;
            _DiagnoseGruppe = dg;
            _FormId = formId;
            _FormularType = ft;
            _HeilmittelFormData = heilmittelFormdata;
            _ICDCodes = icdCodes;
            _LeitSymp = leitSymp;
            _Patient = p;
            _CareProviderId = careProviderId;
            _RemedyBaseData = sdhm;
            _priceLists = _mergedPriceLists;

            // Set before InitControls so that Result is never null, even if filling the lists
            // reports nothing.
            Result = new List<RemedyBaseInfo>();

            // Titles the dialog, sets enabled states and fills both lists, restoring
            // _HeilmittelFormData into checks and slots.
            InitControls();

            _Initialize = false;
        }

        /// <summary>
        /// Prueft numerischen Wert
        /// </summary>
        private bool CheckNumeric(string value, string field)
        {
            // Validity comes from IsNumeric(false). An invalid value shows an error prefixed with
            // the field name and returns false, leaving it to the caller to stop.
            bool valid = value.IsNumeric(false);

            if (!valid)
            {
                MessageDialog.ShowError(this, field + ": " + SR.HeilmittelPluginSet_NumericValues);
            }

            return valid;
        }
        /// <summary>
        /// Setzt die Heilmittelfelder zurueck
        /// </summary>
        private void ResetHeilmittelFields()
        {
            // Clears the text and Tag of every slot. GetRemedyBaseInfosIntoResult reads only the
            // Tags, so a null Tag drops that slot from Result. Quantities are cleared too, so old
            // numbers do not stay next to newly entered remedies.
            tbHM1.Text = string.Empty;
            tbHM1.Tag = null;
            tbHM2.Text = string.Empty;
            tbHM2.Tag = null;
            tbHM3.Text = string.Empty;
            tbHM3.Tag = null;
            tbHME.Text = string.Empty;
            tbHME.Tag = null;

            tbHM1Quantity.Text = string.Empty;
            tbHM2Quantity.Text = string.Empty;
            tbHM3Quantity.Text = string.Empty;
            tbHMEQuantity.Text = string.Empty;
        }

        /// <summary>
        /// Beläd die Liste mit den Heilmitteln der Diagnosegruppe
        /// </summary>
        /// <param name="fillDialog">if set to <c>true</c> [fill dialog].</param>
        private void FillHeilmittel(bool fillDialog)
        {
            // Remembers the checked indices before clearing, unless saved data is being restored.
            // Both lists are rebuilt in the same order from the same group, so the indices point
            // at the same remedies afterwards. Null means nothing was checked.
            var selectionIndexesV = fillDialog ? null : this.GetSelectedIndizesVHM();
            var selectionIndexesE = fillDialog ? null : this.GetSelectedIndizesEHM();
            lvVorrangig.Items.Clear();
            lvVorrangig.SubItemColumns.Clear();
            // The columns follow the price checkbox. With prices, each item's sub-item values are
            // {Preis, OrderNumber}; without prices, only {OrderNumber}. The object arrays built
            // below must match this layout.
            if (cbHeilmittelpreise.Checked)
            {
                lvVorrangig.SubItemColumns.Add("Preis");
            }
            lvVorrangig.SubItemColumns.Add("Nr.");

            lvErgaenzend.Items.Clear();
            lvErgaenzend.SubItemColumns.Clear();
            if (cbHeilmittelpreise.Checked)
            {
                lvErgaenzend.SubItemColumns.Add("Preis");
            }
            lvErgaenzend.SubItemColumns.Add("Nr.");

            if (_DiagnoseGruppe.heilmittelverordnung.vorrangiges_heilmittel_liste != null)
            {
                foreach (var hmv in _DiagnoseGruppe.heilmittelverordnung.vorrangiges_heilmittel_liste)
                {
                    string positionsKennung;
                    heilmittelDisplayDTO details;

                    // A primary remedy is listed when it requires no key symptom, or when
                    // _LeitSymp holds a symptom with the same value, ignoring case. If _LeitSymp
                    // is null, only remedies without that requirement appear.
                    if (hmv.erforderliche_leitsymptomatik == null ||
                        (_LeitSymp != null && _LeitSymp.Any(ls => string.Compare(hmv.erforderliche_leitsymptomatik.V, ls.V, true) == 0)))
                    {
                        // Age at the prescription date filters by the catalogue limits. At age 17,
                        // a maximum of 16 skips the remedy, and so does a minimum of 18. A limit
                        // whose text does not parse as int is ignored, and a negative age skips
                        // both checks.
                        var ageAtPrescriptionDate = _Patient.GetAgeAtSpecificDate(_Date);
                        if (ageAtPrescriptionDate >= 0)
                        {
                            if (hmv.hoechstalter_jahre != null)
                            {
                                int maxAgeYears = 0;
                                if (int.TryParse(hmv.hoechstalter_jahre.V, out maxAgeYears))
                                {
                                    if (maxAgeYears < ageAtPrescriptionDate)
                                        continue;
                                }
                            }

                            if (hmv.mindestalter_jahre != null)
                            {
                                int minAgeYears = 0;
                                if (int.TryParse(hmv.mindestalter_jahre.V, out minAgeYears))
                                {
                                    if (minAgeYears > ageAtPrescriptionDate)
                                        continue;
                                }
                            }
                        }

                        // Only the first position number is used for the price lookup. With no
                        // position numbers the key is null, so no price is shown.
                        positionsKennung = hmv.positionsnr_liste.IsNullOrEmpty() ? null : hmv.positionsnr_liste[0].V;

                        details = getDisplayDTO(positionsKennung, hmv.name.V);
                        // Without reihenfolge the number stays 0. The supplementary list instead
                        // falls back to the item's position.
                        if (hmv.reihenfolge != null)
                            details.OrderNumber = hmv.reihenfolge.V;
                        // The sub-item array has to follow the column layout chosen above.
                        // Otherwise the "Preis" and "Nr." values end up in the wrong columns.
                        var vhmItem = new UltraListViewItem(details.Name, cbHeilmittelpreise.Checked ? new object[] { details.Preis, details.OrderNumber } : new object[] { details.OrderNumber });

                        // Red text marks remedies whose required diagnoses are not covered by
                        // _ICDCodes. They can still be checked. Outside combination mode,
                        // btnApply_Click then rejects them through GetErrorIfDiagnsesAreMissing.
                        if (this.HasMissingDiagnoses(hmv))
                        {
                            vhmItem.Appearance.ForeColor = Color.Red;
                            vhmItem.SelectedAppearance.ForeColor = Color.Red;
                        }

                        // The Tag keeps the catalogue entry. GetRemediesFromListViewsCheckedItems
                        // reads the name, position numbers, massage flag and required diagnoses
                        // from it.
                        vhmItem.Tag = hmv;
                        lvVorrangig.Items.Add(vhmItem);

                        // Bold marks a price that comes from an own price entry, as opposed to the
                        // catalogue's maximum price.
                        if (cbHeilmittelpreise.Checked && details.IsOwnPrice)
                        {
                            vhmItem.SubItems["Preis"].Appearance.FontData.Bold = DefaultableBoolean.True;
                        }
                    }


                }
            }

            // Standardisierte Heilmittel
            if (_DiagnoseGruppe.heilmittelverordnung.standardisierte_heilmittel_kombination != null && _FormularType == FormularType.PHYS) // nur bei physikalischer Therapie
            {
                // The combination is appended after the primary items, and its number is its
                // index. With three primary items listed, it gets 3. Its Tag has the combination
                // type, not the primary remedy type.
                var hmv = _DiagnoseGruppe.heilmittelverordnung.standardisierte_heilmittel_kombination;

                var positionsKennung = hmv.positionsnr_liste.IsNullOrEmpty() ? null : hmv.positionsnr_liste[0].V;

                var details = getDisplayDTO(positionsKennung, hmv.name.V);
                details.OrderNumber = lvVorrangig.Items.Count;
                var stdItem = new UltraListViewItem(details.Name, cbHeilmittelpreise.Checked ? new object[] { details.Preis, details.OrderNumber } : new object[] { details.OrderNumber });

                stdItem.Tag = hmv;
                lvVorrangig.Items.Add(stdItem);

                if (cbHeilmittelpreise.Checked && details.IsOwnPrice)
                {
                    stdItem.SubItems["Preis"].Appearance.FontData.Bold = DefaultableBoolean.True;
                }
            }

            // The supplementary list is filled only for ERGO and PHYS. For other types it stays
            // empty, which matches the disabled supplementary slot.
            if (_FormularType == FormularType.ERGO || _FormularType == FormularType.PHYS)
            {
                if (_DiagnoseGruppe.heilmittelverordnung.ergaenzendes_heilmittel_liste != null)
                {
                    foreach (var hmv in _DiagnoseGruppe.heilmittelverordnung.ergaenzendes_heilmittel_liste)
                    {
                        var positionsKennung = hmv.positionsnr_liste.IsNullOrEmpty() ? null : hmv.positionsnr_liste[0].V;

                        var details = getDisplayDTO(positionsKennung, hmv.name.V);
                        // Without reihenfolge the item gets its zero-based position. The third
                        // item added gets 2.
                        if (hmv.reihenfolge != null)
                            details.OrderNumber = hmv.reihenfolge.V;
                        else
                            details.OrderNumber = lvErgaenzend.Items.Count;
                        var ergItem = new UltraListViewItem(details.Name, cbHeilmittelpreise.Checked ? new object[] { details.Preis, details.OrderNumber } : new object[] { details.OrderNumber });

                        ergItem.Tag = hmv;
                        lvErgaenzend.Items.Add(ergItem);

                        if (cbHeilmittelpreise.Checked && details.IsOwnPrice)
                        {
                            ergItem.SubItems["Preis"].Appearance.FontData.Bold = DefaultableBoolean.True;
                        }
                    }
                }
            }

            // Restores saved form data. Primary entries fill the first, second and third slots in
            // order, and any further entries are dropped. Each supplementary entry overwrites the
            // previous one, so the last one wins. Quantities of 0 or less are shown as blank. Text
            // and Tags are set here.
            if (fillDialog)
            {
                if (_HeilmittelFormData != null)
                {
                    for (int i = 0; i < _HeilmittelFormData.Count; i++)
                    {
                        RemedyBaseInfo hmbItem = _HeilmittelFormData[i];

                        // Ergaenzende Heilmittel
                        if (hmbItem.Additional)
                        {
                            if (_FormularType == FormularType.ERGO || _FormularType == FormularType.PHYS)
                            {
                                // The match is made on the remedy text. The item is checked only
                                // if such an item exists, but the slot is filled either way, so a
                                // saved remedy missing from the catalogue still appears in the
                                // slot.
                                int idx = lvErgaenzend.Items.IndexOf(hmbItem.Remedy);

                                if (idx >= 0)
                                {
                                    lvErgaenzend.Items[idx].CheckState = CheckState.Checked;
                                }

                                tbHME.Text = hmbItem.Remedy;
                                tbHME.Tag = hmbItem;
                                tbHMEQuantity.Text = (hmbItem.Quantity <= 0 ? string.Empty : hmbItem.Quantity.ToString());
                            }
                        }
                        else // Priorisierte Heilmittel
                        {
                            // Same lookup for primary remedies. The slot is filled whether or not
                            // a list item matched.
                            int idx = lvVorrangig.Items.IndexOf(hmbItem.Remedy);
                            
                            if (idx >= 0)
                            {
                                lvVorrangig.Items[idx].CheckState = CheckState.Checked;
                            }

                            if (string.IsNullOrEmpty(tbHM1.Text))
                            {
                                tbHM1.Text = hmbItem.Remedy;
                                tbHM1.Tag = hmbItem;
                                tbHM1Quantity.Text = (hmbItem.Quantity <= 0 ? string.Empty : hmbItem.Quantity.ToString());
                            }
                            else if (string.IsNullOrEmpty(tbHM2.Text))
                            {
                                tbHM2.Text = hmbItem.Remedy;
                                tbHM2.Tag = hmbItem;
                                tbHM2Quantity.Text = (hmbItem.Quantity <= 0 ? string.Empty : hmbItem.Quantity.ToString());
                            }
                            else if (string.IsNullOrEmpty(tbHM3.Text))
                            {
                                tbHM3.Text = hmbItem.Remedy;
                                tbHM3.Tag = hmbItem;
                                tbHM3Quantity.Text = (hmbItem.Quantity <= 0 ? string.Empty : hmbItem.Quantity.ToString());
                            }
                        }
                    }
                }
            }
            else
            {
                // Restores the checks captured at the start after a refill, such as toggling the
                // price column. This relies on the unchanged item order.
                if (selectionIndexesV != null && selectionIndexesV.Count > 0)
                {
                    foreach (int i in selectionIndexesV)
                    {
                        lvVorrangig.Items[i].CheckState = CheckState.Checked;
                    }
                }
                if (selectionIndexesE != null && selectionIndexesE.Count > 0)
                {
                    foreach (int i in selectionIndexesE)
                    {
                        lvErgaenzend.Items[i].CheckState = CheckState.Checked;
                    }
                }
            }
        }

        /// <summary>
        /// Determines whether the remedy requires diagnoses that are not among the given ICD codes.
        /// </summary>
        /// <param name="hmv">The HMV.</param>
        private bool HasMissingDiagnoses(heilmittelverordnungVorrangiges_heilmittel hmv)
        {
            // A remedy with no required diagnoses is always allowed. One with requirements but no
            // ICD codes counts as missing. Otherwise one case-insensitive match of any non-empty
            // required code is enough: required {A, B} with codes {b} gives false.
            if (hmv.erforderliche_diagnosen.IsNullOrEmpty())
                return false;

            if (_ICDCodes.IsNullOrEmpty())
                return true;

	        foreach (var code in hmv.erforderliche_diagnosen)
	        {
                if (code != null && !string.IsNullOrEmpty(code.V) && _ICDCodes.Find(icd => string.Compare(icd, code.V, true) == 0) != null)
                    return false;
	        }

	        return true;
        }

        /// <summary>
        /// Builds the display row. A price is set only when exactly one price key has HMP4 equal to
        /// the position number, ignoring case. No match or several matches leave Preis null and
        /// IsOwnPrice false.
        /// </summary>
        private heilmittelDisplayDTO getDisplayDTO(string positionsKennung, string Name)
        {
            heilmittelDisplayDTO res = new heilmittelDisplayDTO();
            res.PositionsNr = positionsKennung;
            res.Name = Name;
            if (_priceLists != null && !string.IsNullOrEmpty(positionsKennung))
            {
                var relatedPrices = _priceLists.Keys.Where(ke => string.Compare(ke.HMP4, positionsKennung, true) == 0);
                if (relatedPrices != null && relatedPrices.Count() == 1)
                {
                    var ownPrice = _priceLists[relatedPrices.First()];
                    if (ownPrice != null)
                    {
                        // Own prices are stored in cents. 2350 becomes 23.5 and is formatted as
                        // currency in the current culture.
                        var priceToShow = ownPrice.HoechstpreisInCent / 100f;
                        res.Preis = priceToShow.ToString("C", CultureInfo.CurrentCulture);
                        res.IsOwnPrice = true;
                    }
                    else
                    {
                        float priceToShow = 0;
                        // Without an own price, the record's Hoechstpreis text has its dots
                        // replaced by commas and is then parsed with the current culture. If
                        // parsing fails, Preis stays null.
                        if (float.TryParse(relatedPrices.First().Hoechstpreis.Replace('.', ','), out priceToShow))
                            res.Preis = priceToShow.ToString("C", CultureInfo.CurrentCulture);
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Picks the first chapter whose title contains the text fixed for the form type. Returns
        /// null when there is no master data, no title matches, or the form type has no case here.
        /// </summary>
        private kapitel GetDataForFormular()
        {
            kapitel res = null;
            if (_RemedyBaseData != null)
            {
                foreach (var entry in _RemedyBaseData.kapitel)
                {
                    if (_FormularType == FormularType.PHYS && entry.V.Contains("Physikalischen Therapie"))
                    {
                        res = entry;
                    }
                    else if (_FormularType == FormularType.PODO && entry.V.Contains("Podologischen Therapie"))
                    {
                        res = entry;
                    }
                    else if (_FormularType == FormularType.LOGO && entry.V.Contains("Sprachtherapie"))
                    {
                        res = entry;
                    }
                    else if (_FormularType == FormularType.ERGO && entry.V.Contains("Ergotherapie"))
                    {
                        res = entry;
                    }
                    else if (_FormularType == FormularType.ERNA && entry.V.Contains("Ernährungstherapie"))
                    {
                        res = entry;
                    }

                    if (res != null)
                    {
                        break;
                    }
                }
            }

            return res;
        }

        /// <summary>
        /// Finds a diagnosis group by exact, case-sensitive name inside the chapter from
        /// GetDataForFormular. Returns null when the chapter or the group is not found.
        /// </summary>
        private diagnosegruppe GetDiagnoseGruppe(string dgName)
        {
            diagnosegruppe foundDG = null;
            kapitel kapitel = GetDataForFormular();

            if (kapitel != null)
            {
                foreach (diagnosegruppe dg in kapitel.diagnosegruppe)
                {
                    if (dg.V.Equals(dgName))
                    {
                        foundDG = dg;
                        break;
                    }
                }
            }
            return foundDG;
        }

        /// <summary>
        /// Returns the text value of the first form-data row whose name column equals key exactly.
        /// Returns an empty string when fs is null, the key is empty or no row matches.
        /// </summary>
        private string GetFormDataValue(FormSet fs, string key)
        {
            string strResult = string.Empty;

            if (fs != null && key.Length > 0)
            {
                foreach (DataRow dr in fs.FormData)
                {
                    if (dr[fs.FormData.NameColumn].ToString().Equals(key))
                    {
                        strResult = dr[fs.FormData.TextValueColumn].ToString();
                        break;
                    }
                }
            }

            return strResult;
        }

        /// <summary>
        /// Searches the primary list first, then the combination, then the supplementary list,
        /// stopping at the first exact name match. The Key holds the found name and the Value is
        /// always false. An empty Key means nothing matched.
        /// </summary>
        private KeyValuePair<string, bool> GetHeilmittel(diagnosegruppe dg, string hmShort)
        {
            KeyValuePair<string, bool> foundHM = new KeyValuePair<string,bool>(string.Empty, false);
            if (dg != null && !string.IsNullOrEmpty(hmShort))
            {
                if (dg.heilmittelverordnung.vorrangiges_heilmittel_liste != null)
                {
                    foreach (heilmittelverordnungVorrangiges_heilmittel vhm in dg.heilmittelverordnung.vorrangiges_heilmittel_liste)
                    {
                        // string.Concat of a single string returns that string, or an empty string
                        // for null, so a null name can never equal the non-empty hmShort.
                        if (string.Concat(vhm.name.V).Equals(hmShort))
                        {
                            foundHM = new KeyValuePair<string, bool>(vhm.name.V, false);
                            break;
                        }
                    }
                }

                if (string.IsNullOrEmpty(foundHM.Key) && dg.heilmittelverordnung.standardisierte_heilmittel_kombination != null)
                {
                    heilmittelverordnungStandardisierte_heilmittel_kombination shm = dg.heilmittelverordnung.standardisierte_heilmittel_kombination;
                    if (string.Concat(shm.name.V).Equals(hmShort))
                    {
                        foundHM = new KeyValuePair<string, bool>(shm.name.V, false);
                    }
                }

                if (string.IsNullOrEmpty(foundHM.Key) && dg.heilmittelverordnung.ergaenzendes_heilmittel_liste != null)
                {
                    foreach (ergaenzendes_heilmittel ehm in dg.heilmittelverordnung.ergaenzendes_heilmittel_liste)
                    {
                        if (string.Concat(ehm.name.V).Equals(hmShort))
                        {
                            foundHM = new KeyValuePair<string, bool>(ehm.name.V, false);
                            break;
                        }
                    }
                }
            }
            return foundHM;
        }

        /// <summary>
        /// Returns the primary remedy with exactly this name, case-sensitive. Returns null when an
        /// input is missing or no name matches.
        /// </summary>
        private heilmittelverordnungVorrangiges_heilmittel GetVorrangigesHeilmittel(diagnosegruppe dg, string shortDesc)
        {
            heilmittelverordnungVorrangiges_heilmittel res = null;
            if (dg != null && !string.IsNullOrEmpty(shortDesc) && dg.heilmittelverordnung.vorrangiges_heilmittel_liste != null)
            {
                res = new List<heilmittelverordnungVorrangiges_heilmittel>(dg.heilmittelverordnung.vorrangiges_heilmittel_liste).Find(p => p.name.V.Equals(shortDesc));
            }
            return res;
        }

        /// <summary>
        /// Same exact-name search over the supplementary list.
        /// </summary>
        private ergaenzendes_heilmittel GetErgaenzendesHeilmittel(diagnosegruppe dg, string shortDesc)
        {
            ergaenzendes_heilmittel res = null;
            if (dg != null && !string.IsNullOrEmpty(shortDesc) && dg.heilmittelverordnung.ergaenzendes_heilmittel_liste != null)
            {
                res = new List<ergaenzendes_heilmittel>(dg.heilmittelverordnung.ergaenzendes_heilmittel_liste).Find(p => p.name.V.Equals(shortDesc));
            }
            return res;
        }

        /// <summary>
        /// Returns the group's combination whenever shortDesc is non-empty. The name is not
        /// compared.
        /// </summary>
        private heilmittelverordnungStandardisierte_heilmittel_kombination GetStandardisiertesHeilmittel(diagnosegruppe dg, string shortDesc)
        {
            heilmittelverordnungStandardisierte_heilmittel_kombination res = null;
            if (dg != null && !string.IsNullOrEmpty(shortDesc) && dg.heilmittelverordnung.standardisierte_heilmittel_kombination != null)
            {
                res = dg.heilmittelverordnung.standardisierte_heilmittel_kombination;
            }
            return res;
        }

        /// <summary>
        /// Ermittelt des Verordnungsart bezogenen Hoechstmengen Wert
        /// </summary>
        private int GetHMMaxVerordnungsMenge(heilmittelverordnung hm)
        {
            // Takes the first value present, in this order: hoechstmenge_verordnung,
            // orientierende_behandlungsmenge_massage,
            // orientierende_behandlungsmenge_standardisiert. When verordnungsmenge is missing or
            // none of the three is set, it returns 9999. A null hm returns 0.
            int res = 0;
            if (hm != null)
            {
                if (hm.verordnungsmenge != null && hm.verordnungsmenge.hoechstmenge_verordnung != null)
                {
                    res = hm.verordnungsmenge.hoechstmenge_verordnung.V;
                }
                else if (hm.verordnungsmenge != null && hm.verordnungsmenge.orientierende_behandlungsmenge_massage != null)
                {
                    res = hm.verordnungsmenge.orientierende_behandlungsmenge_massage.V;
                }
                else if (hm.verordnungsmenge != null && hm.verordnungsmenge.orientierende_behandlungsmenge_standardisiert != null)
                {
                    res = hm.verordnungsmenge.orientierende_behandlungsmenge_standardisiert.V;
                }
                else
                {
                    res = 9999;
                }
            }
            return res;
        }

        /// <summary>
        /// Gets the previous Remedies.
        /// </summary>
        /// <param name="p">The patient needed.</param>
        /// <param name="id">The FormSet Id.</param>
        /// <returns>The PatientRecordEntry array or null.</returns>
        private PatientRecordEntry[] GetPreviousRemedies(Patient p, long id)
        {
            // Asks the patient record service for HMV entries of this patient from the last 3
            // months, for the selected cost centre and the current user. It then loads the full
            // entries by id. Returns null when the patient is null or no ids remain.
            PatientRecordEntry[] result = null;

            if (HaService != null && p != null)
            {
                PatientRecordEntryRequest request = new PatientRecordEntryRequest();
                request.ClientType = FeatureProvider.ClientType;
                request.CostCenterId = UmService.GetSelectedCostCenter().ID;
                request.PatientId = p.PatientID;
                request.UserId = World.Instance.CurrentUser.ID;
                request.LastXMonth = 3;
                request.IncludeTypes.Add(SystemEntryType.HMV);

                // Get the patient data from the patient record service ...
                DataSet ds = PhrService.FilterAllEntries(request);

                List<long> prescriptionIDs = new List<long>();

                foreach (DataRow entryRow in ds.Tables[0].Rows)
                {
                    // Leaves out the entry with the given id, while id 0 keeps all entries. With
                    // id 42 and rows 41, 42 and 43, entries 41 and 43 are loaded.
                    if (id == 0 || id != Convert.ToInt64(entryRow["IDEntry"]))
                    {
                        prescriptionIDs.Add(Convert.ToInt64(entryRow["IDEntry"]));
                    }
                }

                if (prescriptionIDs.Count > 0)
                {
                    result = PhrService.GetPatientRecordEntriesByIDs(prescriptionIDs.ToArray());
                }
            }

            return result;
        }

        /// <summary>
        /// Reads a form value by name and parses it as decimal. Empty or unparsable text gives 0.
        /// </summary>
        private decimal getQuantity(FormSet fs, string quantity)
        {
            string strQuantity = GetFormDataValue(fs, quantity);
            decimal result = 0;
            decimal value = 0;

            if (strQuantity.Length > 0 && decimal.TryParse(strQuantity, out value))
            {
                result = value;
            }

            return result;
        }

        /// <summary>
        /// Inits the controls.
        /// </summary>
        private void InitControls()
        {
            // Builds a title such as "Auswahl von Heilmitteln (PHYS; DG: <DN> [<V>])" from the
            // form type and the group's DN and V values.
            StringBuilder sb = new StringBuilder("Auswahl von Heilmitteln");
            sb.Append(" (");
            sb.Append(_FormularType.ToString());
            sb.Append("; DG: ");
            sb.Append(_DiagnoseGruppe.DN);
            sb.Append(" [");
            sb.Append(_DiagnoseGruppe.V);
            sb.Append("]");
            sb.Append(")");

            this.Text = sb.ToString();

            // Changes enabled states only for the listed types, so LOGO keeps the designer states.
            // Only PHYS enables the combination checkbox. PODO and ERNA disable the second and
            // third slots, which matches the limit of one primary remedy in
            // lvVorrangig_ItemCheckStateChanged.
            switch (_FormularType)
            {
                case FormularType.PHYS:
                    cbStandardHMKombi.Enabled = true;
                    lblHME.Enabled = true;
                    tbHME.Enabled = true;
                    lblHMEQuantity.Enabled = true;
                    tbHMEQuantity.Enabled = true;
                    break;

                case FormularType.ERGO:
                    lblHME.Enabled = true;
                    tbHME.Enabled = true;
                    lblHMEQuantity.Enabled = true;
                    tbHMEQuantity.Enabled = true;
                    break;

                case FormularType.PODO:
                case FormularType.ERNA:
                    tbHM2.Enabled = false;
                    lblHM2Quantity.Enabled = false;
                    tbHM2Quantity.Enabled = false;
                    tbHM3.Enabled = false;
                    lblHM3Quantity.Enabled = false;
                    tbHM3Quantity.Enabled = false;
                    break;
            }

            // true restores the saved form data instead of the current checks, because the lists
            // are empty at this point.
            FillHeilmittel(true);
        }

        private void SetFocusToFirstQuantity()
        {
            tbHM1Quantity.Focus();
        }

        /// <summary>
        /// Collects the indices of checked primary items. Returns null when the list is empty or
        /// nothing is checked, which FillHeilmittel treats as nothing to restore.
        /// </summary>
        private List<int> GetSelectedIndizesVHM()
        {
            List<int> idxs = null;

            if (lvVorrangig.Items.Count > 0 && lvVorrangig.CheckedItems.Count > 0)
            {
                idxs = new List<int>();

                foreach (UltraListViewItem selItem in lvVorrangig.CheckedItems)
                {
                    idxs.Add(selItem.Index);
                }
            }

            return idxs;
        }

        /// <summary>
        /// Same for the supplementary list.
        /// </summary>
        private List<int> GetSelectedIndizesEHM()
        {
            List<int> idxs = null;

            if (lvErgaenzend.Items.Count > 0 && lvErgaenzend.CheckedItems.Count > 0)
            {
                idxs = new List<int>();

                foreach (UltraListViewItem selItem in lvErgaenzend.CheckedItems)
                {
                    idxs.Add(selItem.Index);
                }
            }

            return idxs;
        }

        /// <summary>
        /// Gets the list of remedy infos from ultraListViews the checked items.
        /// </summary>
        /// <returns>The list of selected and checked remedies from both remedy listviews</returns>
        private List<RemedyBaseInfo> GetRemediesFromListViewsCheckedItems()
        {
            // Works in two modes. With the combination box checked, all checked names from both
            // lists are joined with semicolons after the combination name, as in "Name (A;B;C)",
            // and returned as combination entries. Otherwise each checked item becomes its own
            // entry.
            List<RemedyBaseInfo> remediesList = new List<RemedyBaseInfo>();
            if (cbStandardHMKombi.Checked)
            {
                StringBuilder combinedText = new StringBuilder(this.GetSHMNameFromDG());
                StringBuilder combinedTextHeilmittelName = new StringBuilder();
                foreach (UltraListViewItem item in this.lvVorrangig.CheckedItems)
                {
                    heilmittelverordnungVorrangiges_heilmittel hmItem = item.Tag as heilmittelverordnungVorrangiges_heilmittel;
                    // Skips the combination item itself, whose Tag is not a primary remedy. Its
                    // name already heads the combined text.
                    if (hmItem == null)
                        continue;
                    if (combinedTextHeilmittelName.Length > 0)
                    {
                        combinedTextHeilmittelName.Append(";");
                    }

                    combinedTextHeilmittelName.Append(hmItem.name.V);
                }
                foreach (UltraListViewItem item in this.lvErgaenzend.CheckedItems)
                {
                    ergaenzendes_heilmittel hmItem = item.Tag as ergaenzendes_heilmittel;
                    if (combinedTextHeilmittelName.Length > 0)
                    {
                        combinedTextHeilmittelName.Append(";");
                    }

                    combinedTextHeilmittelName.Append(hmItem.name.V);
                }

                if (combinedTextHeilmittelName.Length > 0)
                {
                    combinedText.Append(" (");
                    combinedText.Append(combinedTextHeilmittelName.ToString());
                    combinedText.Append(")");
                }

                // Each chunk becomes its own priority entry with quantity 0. A long combined text
                // therefore fills more than one primary slot in EnterHeilmittelIntoPreviewFields.
                var allChunks = combinedText.ToString().ChunkString(51); // two chunks made from one string of up to 102 chars
                foreach (string splitedText in allChunks)
                {
                    RemedyBaseInfo rbi = new RemedyBaseInfo();
                    rbi.Priority = true;
                    rbi.Remedy = splitedText;
                    rbi.IsPartOfStandardizedRemedyCombination = true;
                    rbi.Quantity = 0;
                    remediesList.Add(rbi);
                }
            }
            else
            {
                foreach (UltraListViewItem item in this.lvVorrangig.CheckedItems)
                {
                    heilmittelverordnungVorrangiges_heilmittel hmItem = item.Tag as heilmittelverordnungVorrangiges_heilmittel;
                    RemedyBaseInfo rbi = new RemedyBaseInfo();
                    // A remedy with uncovered diagnoses is still returned, but it is flagged and
                    // given an error text that lists the required codes separated by "; ".
                    // GetErrorIfDiagnsesAreMissing later collects these texts.
                    if (HasMissingDiagnoses(hmItem))
                    {
                        rbi.MayNOTBePrescribed = true;
                        var errorText = new StringBuilder();
                        errorText.Append("Die Verordnung des Heilmittels ");
                        errorText.Append(hmItem.name.V);
                        errorText.AppendLine(" ist nur bei Diagnosen mit folgenden ICD-10-Codes möglich:");
                        bool isFirst = true;
                        foreach (heilmittelverordnungVorrangiges_heilmittelIcd_code code in hmItem.erforderliche_diagnosen)
                        {
                            if (!isFirst)
                                errorText.Append("; ");
                            else
                                isFirst = false;
                            errorText.Append(code.V);
                        }
                        rbi.ErrorStringIfNoPrescriptionAllowed = errorText.ToString();
                    }
                    rbi.Priority = true;
                    rbi.Remedy = hmItem.name.V;
                    // A missing massage flag counts as false. All position numbers are copied, not
                    // just the first one used for prices.
                    rbi.IsMassagetechnik = hmItem.massagetechnik != null ? hmItem.massagetechnik.V : false;
                    rbi.Quantity = 0;
                    if (hmItem.positionsnr_liste != null && hmItem.positionsnr_liste.Length > 0)
                    {
                        foreach (positionsnr pos in hmItem.positionsnr_liste)
                        {
                            rbi.PositionNrList.Add(pos.V);
                        }
                    }
                    remediesList.Add(rbi);
                }

                //add ergänzendes--------------------
                foreach (UltraListViewItem item in this.lvErgaenzend.CheckedItems)
                {
                    ergaenzendes_heilmittel hmItem = item.Tag as ergaenzendes_heilmittel;
                    RemedyBaseInfo rbi = new RemedyBaseInfo();
                    // Supplementary entries are non-priority and Additional.
                    // EnterHeilmittelIntoPreviewFields sends every non-priority entry to tbHME.
                    rbi.Priority = false;
                    rbi.Additional = true;
                    rbi.Remedy = hmItem.name.V;
                    rbi.IsMassagetechnik = hmItem.massagetechnik != null ? hmItem.massagetechnik.V : false;
                    rbi.Quantity = 0;
                    if (hmItem.positionsnr_liste != null && hmItem.positionsnr_liste.Length > 0)
                    {
                        foreach (positionsnr pos in hmItem.positionsnr_liste)
                        {
                            rbi.PositionNrList.Add(pos.V);
                        }
                    }
                    remediesList.Add(rbi);
                }
            }
            return remediesList;
        }

        /// <summary>
        /// Creates the combined text for the standardized remedy.
        /// </summary>
        private string GetSHMNameFromDG()
        {
            // Uses the name of the group's combination when it is present and not blank. Otherwise
            // it falls back to the fixed text that lvVorrangig_ItemCheckStateChanged also compares
            // item names against.
            if (_DiagnoseGruppe != null && _DiagnoseGruppe.heilmittelverordnung.standardisierte_heilmittel_kombination != null
            && _DiagnoseGruppe.heilmittelverordnung.standardisierte_heilmittel_kombination.name != null
            && !string.IsNullOrWhiteSpace(_DiagnoseGruppe.heilmittelverordnung.standardisierte_heilmittel_kombination.name.V))
                return _DiagnoseGruppe.heilmittelverordnung.standardisierte_heilmittel_kombination.name.V;
            else
                return "Standardisierte Heilmittelkombination";
        }

        /// <summary>
        /// Sets the remedies from the list to the textboxes for quantity entry.
        /// </summary>
        /// <param name="remediesList">The remedies list.</param>
        private void EnterHeilmittelIntoPreviewFields(List<RemedyBaseInfo> remediesList)
        {
            // Fills only empty slots, in order, so the fields must be cleared first;
            // btnApply_Click calls ResetHeilmittelFields before this. Priority entries beyond the
            // third slot are dropped, each non-priority entry overwrites tbHME so the last one
            // wins, and quantities are left as they are.
            if (remediesList.IsNullOrEmpty())
                return;
            for (int i = 0; i < remediesList.Count; i++)
            {
                RemedyBaseInfo hmbItem = remediesList[i];

                if (hmbItem.Priority)
                {
                    if (string.IsNullOrEmpty(tbHM1.Text))
                    {
                        tbHM1.Text = hmbItem.Remedy;
                        tbHM1.Tag = hmbItem;
                    }
                    else if (string.IsNullOrEmpty(tbHM2.Text))
                    {
                        tbHM2.Text = hmbItem.Remedy;
                        tbHM2.Tag = hmbItem;
                    }
                    else if (string.IsNullOrEmpty(tbHM3.Text))
                    {
                        tbHM3.Text = hmbItem.Remedy;
                        tbHM3.Tag = hmbItem;
                    }
                }
                else
                {
                    // Ergänzende 
                    tbHME.Text = hmbItem.Remedy;
                    tbHME.Tag = hmbItem;
                }
            }
        }

        protected override void OnOkButtonClick(CancelEventArgs e)
        {
            // The base handler may already cancel the close. The checks below run only if it did
            // not.
            base.OnOkButtonClick(e);

            if (!e.Cancel)
            {
                // Result is rebuilt from the Tags of the text boxes before validation. Any
                // quantities adjusted below are written to the text boxes and read into Result again.
                GetRemedyBaseInfosIntoResult();
                bool deleteAllRemedies;
                int valFormQs = 0;
                bool enteredQsNeedsCorrection;
                int maxMengeDT;
                // Validates the rebuilt Result. deleteAllRemedies decides whether the dialog stays
                // open. A positive maxMengeDT is written into the first primary quantity, and a
                // positive valFormQs into the supplementary quantity.
                string res = HMVHelper.ValidateHeilmittelQuantities(_Date, Result, _DiagnoseGruppe, _FormularType,
                    _FormId, _CareProviderId, _ICDCodes, true, false, _Patient, null, out deleteAllRemedies, out valFormQs, out enteredQsNeedsCorrection, out maxMengeDT);

                if (!string.IsNullOrWhiteSpace(res))
                {
                    StringBuilder sb;
                    string dtChangedText = null;
                    // The heading wording depends on the adjusted values. With maxMengeDT 10 and
                    // valFormQs 0, the singular heading appears and the note names only the
                    // primary remedy. Only when both values are positive does the plural heading
                    // appear, with both remedies joined by " und ".
                    if (maxMengeDT > 0 || valFormQs > 0)
                    {
                        bool showQuantityChangeWindow = false;
                        var tmpSb = new StringBuilder("Die Behandlungseinheiten ");

                        if (maxMengeDT > 0)
                        {
                            tbHM1Quantity.Text = maxMengeDT.ToString();
                            tmpSb.Append("des vorrangigen Heilmittels");
                            showQuantityChangeWindow = true;
                        }

                        if (valFormQs > 0)
                        {
                            tbHMEQuantity.Text = valFormQs.ToString();
                            if (showQuantityChangeWindow)
                                tmpSb.Append(" und ");
                            tmpSb.Append("des ergänzenden Heilmittels");
                        }
                        else
                        {
                            showQuantityChangeWindow = false;
                        }
                        tmpSb.Append(" wurden automatisch auf den höchstmöglichen Wert geändert.");
                        dtChangedText = tmpSb.ToString();
                        // Reads the slots again so that Result carries the adjusted quantities.
                        GetRemedyBaseInfosIntoResult();
                        if (showQuantityChangeWindow)
                            sb = new StringBuilder("Bitte beachten Sie folgende Fehler:");
                        else
                            sb = new StringBuilder("Bitte beachten Sie folgenden Fehler:");
                    }
                    else
                        sb = new StringBuilder("Bitte korrigieren Sie folgende Fehler:");

                    sb.AppendLine();
                    sb.Append(res);

                    if (!string.IsNullOrEmpty(dtChangedText))
                    {
                        sb.AppendLine();
                        sb.Append(dtChangedText);
                    }
                    // One warning shows the validation text followed by the note on adjusted
                    // quantities.
                    MessageBox.Show(sb.ToString(), "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // The close is cancelled only here. When deleteAllRemedies is false, the
                    // warning is shown and the dialog closes with the current Result.
                    if (deleteAllRemedies)
                    {
                        DialogResult = DialogResult.None; //keep the diaog open
                        e.Cancel = true;
                    }
                }

            }
        }

        /// <summary>
        /// Gibt die Heilmittel bezogenen Infos zurueck
        /// </summary>
        private void GetRemedyBaseInfosIntoResult()
        {
            // Builds a fresh list on each call and leaves out slots whose Tag is not a
            // RemedyBaseInfo. The Tags are references to the same objects, so quantity and OwnText
            // are written onto the objects placed by FillHeilmittel or btnApply_Click.
            Result = new List<RemedyBaseInfo>();

            // Priorisierung
            RemedyBaseInfo rbi1 = tbHM1.Tag as RemedyBaseInfo;
            if (rbi1 != null)
            {
                // Slot text that differs from the remedy name other than by case is kept as
                // OwnText. Equal text leaves OwnText as it was.
                if (!tbHM1.Text.Equals(rbi1.Remedy, StringComparison.InvariantCultureIgnoreCase))
                {
                    rbi1.OwnText = tbHM1.Text;
                }

                if (string.IsNullOrEmpty(tbHM1Quantity.Text))
                {
                    rbi1.Quantity = 0;
                }
                else
                {
                    // A blank or non-numeric quantity becomes 0, so the validation receives 0
                    // instead of an exception.
                    rbi1.Quantity = (tbHM1Quantity.Text.IsNumeric(false) ? int.Parse(tbHM1Quantity.Text) : 0);
                }

                Result.Add(rbi1);
            }

            RemedyBaseInfo rbi2 = tbHM2.Tag as RemedyBaseInfo;
            if (rbi2 != null)
            {
                if (!tbHM2.Text.Equals(rbi2.Remedy, StringComparison.InvariantCultureIgnoreCase))
                {
                    rbi2.OwnText = tbHM2.Text;
                }

                if (string.IsNullOrEmpty(tbHM2Quantity.Text))
                {
                    rbi2.Quantity = 0;
                }
                else
                {
                    rbi2.Quantity = (tbHM2Quantity.Text.IsNumeric(false) ? int.Parse(tbHM2Quantity.Text) : 0);
                }

                Result.Add(rbi2);
            }

            RemedyBaseInfo rbi3 = tbHM3.Tag as RemedyBaseInfo;
            if (rbi3 != null)
            {
                if (!tbHM3.Text.Equals(rbi3.Remedy, StringComparison.InvariantCultureIgnoreCase))
                {
                    rbi3.OwnText = tbHM3.Text;
                }

                if (string.IsNullOrEmpty(tbHM3Quantity.Text))
                {
                    rbi3.Quantity = 0;
                }
                else
                {
                    rbi3.Quantity = (tbHM3Quantity.Text.IsNumeric(false) ? int.Parse(tbHM3Quantity.Text) : 0);
                }

                Result.Add(rbi3);
            }

            // Ergaenzend
            RemedyBaseInfo rbi4 = tbHME.Tag as RemedyBaseInfo;
            if (rbi4 != null)
            {
                if (!tbHME.Text.Equals(rbi4.Remedy, StringComparison.InvariantCultureIgnoreCase))
                {
                    rbi4.OwnText = tbHME.Text;
                }

                if (string.IsNullOrEmpty(tbHMEQuantity.Text))
                {
                    rbi4.Quantity = 0;
                }
                else
                {
                    rbi4.Quantity = (tbHMEQuantity.Text.IsNumeric(false) ? int.Parse(tbHMEQuantity.Text) : 0);
                }

                Result.Add(rbi4);
            }
        }

        /// <summary>
        /// Does nothing during construction. Otherwise every non-empty quantity box must be numeric
        /// and greater than 0, and all failing boxes are named by ordinal in one error that
        /// cancels. Then the sum is checked against GetHMMaxVerordnungsMenge: 6+6+0+6 = 18 passes a
        /// maximum of 18, and 19 would cancel.
        /// </summary>
        private void ValidateQuantities(CancelEventArgs e)
        {
            if (!_Initialize)
            {
                int qty = 0;
                int HM1Qty = 0;
                int HM2Qty = 0;
                int HM3Qty = 0;
                int HMEQty = 0;
                StringBuilder sbHMs = new StringBuilder();

                // Priorisierung 
                if (!string.IsNullOrEmpty(tbHM1Quantity.Text))
                {
                    bool error = false;
                    if (!tbHM1Quantity.Text.IsNumeric(false))
                    {
                        error = true;
                    }
                    else if(int.TryParse(tbHM1Quantity.Text, out HM1Qty) && HM1Qty <= 0)
                    {
                        error = true;
                    }

                    if (error)
                    {
                        sbHMs.AppendLine("- ersten");
                    }
                }

                if (!string.IsNullOrEmpty(tbHM2Quantity.Text))
                {
                    bool error = false;
                    if (!tbHM2Quantity.Text.IsNumeric(false))
                    {
                        error = true;
                    }
                    else if (int.TryParse(tbHM2Quantity.Text, out HM2Qty) && HM2Qty <= 0)
                    {
                        error = true;
                    }

                    if (error)
                    {
                        sbHMs.AppendLine("- zweiten");
                    }
                }

                if (!string.IsNullOrEmpty(tbHM3Quantity.Text))
                {
                    bool error = false;
                    if (!tbHM3Quantity.Text.IsNumeric(false))
                    {
                        error = true;
                    }
                    else if (int.TryParse(tbHM3Quantity.Text, out HM3Qty) && HM3Qty <= 0)
                    {
                        error = true;
                    }

                    if (error)
                    {
                        sbHMs.AppendLine("- dritten");
                    }
                }

                // Ergaenzend
                if (!string.IsNullOrEmpty(tbHMEQuantity.Text))
                {
                    bool error = false;
                    if (!tbHMEQuantity.Text.IsNumeric(false))
                    {
                        error = true;
                    }
                    else if (int.TryParse(tbHMEQuantity.Text, out HMEQty) && HMEQty <= 0)
                    {
                        error = true;
                    }

                    if (error)
                    {
                        sbHMs.AppendLine("- ergänzenden");
                    }
                }

                if (sbHMs.Length > 0)
                {
                    MessageDialog.ShowError(this, "Die Mengenangabe zum\r" + sbHMs.ToString() + " Heilmittel ist fehlerhaft, bitte korrigieren Sie Ihre Angaben!");
                    e.Cancel = true;
                    return;
                }

                qty = HM1Qty + HM2Qty + HM3Qty + HMEQty;

                // Hoechstpruefung pro Verordnung
                heilmittelverordnung hm = _DiagnoseGruppe.heilmittelverordnung;

                // The maximum is checked only when some quantity was entered, so all blank boxes
                // pass.
                if (qty > 0)
                {
                    int maxQty = GetHMMaxVerordnungsMenge(hm);
                    if (qty > maxQty)
                    {
                        MessageDialog.ShowError(this, string.Format(SR.HeilmittelNewPluginSet_CheckQuantity, qty, maxQty));
                        e.Cancel = true;
                        return;
                    }
                }

            }
        }

        private void cbHeilmittelpreise_CheckedChanged(object sender, EventArgs e)
        {
            // Rebuilds both lists with or without the price column and keeps the current checks by
            // index.
            FillHeilmittel(false);
        }

        private void lvVorrangig_ItemCheckStateChanged(object sender, ItemCheckStateChangedEventArgs e)
        {
            // At most one primary remedy may be checked for ERNA and PODO, and three for other
            // types.
            int maxPriorityRemediesCount = (_FormularType == FormularType.ERNA || _FormularType == FormularType.PODO) ? 1 : 3;
            bool standardizedRemedyChecked = false;
            // Checking or unchecking the combination item copies its state into cbStandardHMKombi
            // before the limit check. For PHYS forms this lifts the limit.
            if (string.Compare(e.Item.Text, "Standardisierte Heilmittelkombination", true) == 0)
            {
                this.cbStandardHMKombi.Checked = e.Item.CheckState == CheckState.Checked;
                standardizedRemedyChecked = true;
            }

            bool enableMoreThenThreePrior = _FormularType == FormularType.PHYS && cbStandardHMKombi.Checked; // bei phys.Ther. und standardisierter Vorgabe ist keine Beschränkung der Priorisierten nötig.

            string priorityErrorText = maxPriorityRemediesCount > 1 ? " vorrangige" : " vorrangiges";
            // With a PHYS form, three items checked and the combination box off, checking a fourth
            // gives a count of 4 > 3. The new check is undone and the warning is shown.
            if (e.Item.CheckState == CheckState.Checked && lvVorrangig.CheckedItems.Count > maxPriorityRemediesCount && !enableMoreThenThreePrior)
            {
                // The combination item keeps its check even when the warning is shown.
                if (!standardizedRemedyChecked)
                    e.Item.CheckState = CheckState.Unchecked;
                MessageBox.Show("Bitte selektieren Sie maximal " + maxPriorityRemediesCount.ToString() + priorityErrorText + " Heilmittel!", "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void lvErgaenzend_ItemCheckStateChanged(object sender, ItemCheckStateChangedEventArgs e)
        {
            // Only one supplementary remedy is allowed unless the combination box is checked. The
            // new check is undone, so the earlier one stays.
            if (e.Item.CheckState == CheckState.Checked && lvErgaenzend.CheckedItems.Count > 1 && !cbStandardHMKombi.Checked)
            {
                e.Item.CheckState = CheckState.Unchecked;
                MessageBox.Show("Bitte selektieren Sie maximal ein ergänzendes Heilmittel!", "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            // Builds entries from the current checks and validates them with HMVHelper and the
            // diagnosis check. On any error the slots stay unchanged and the user sees both
            // messages together.
            List<RemedyBaseInfo> remediesList = GetRemediesFromListViewsCheckedItems();
            bool deleteAllrem;
            int gesHM;
            bool qtyFilled;
            int maxMengeDT;
            string res = HMVHelper.ValidateHeilmittelQuantities(_Date, remediesList, _DiagnoseGruppe, _FormularType,
                _FormId, _CareProviderId, _ICDCodes, false, false, _Patient, null, out deleteAllrem, out gesHM, out qtyFilled, out maxMengeDT);

            string diagnosisError = GetErrorIfDiagnsesAreMissing(remediesList);
            if(!string.IsNullOrWhiteSpace(res) || !string.IsNullOrEmpty(diagnosisError))
            {
               StringBuilder sb = new StringBuilder("Fehler bei der Heilmittelauswahl, bitte korrigieren Sie folgende Punkte:");
               if(!string.IsNullOrEmpty(res))
               {
                   sb.AppendLine();
                   sb.Append(res);
               }
               if(!string.IsNullOrEmpty(diagnosisError))
               {
                   sb.AppendLine();
                   sb.Append(diagnosisError);
               }
               MessageBox.Show(sb.ToString(), "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Warning);
               return; // no vailed data return before changes
            }

            // valid data: adapt formCell values

            ResetHeilmittelFields();

            // Every accepted entry is placed into the freshly cleared slots. Quantities stay empty
            // so the user enters them next.
            EnterHeilmittelIntoPreviewFields(remediesList);

            // Moves the cursor to the first quantity, which is the next input the user needs to
            // make.
            SetFocusToFirstQuantity();
        }

        /// <summary>
        /// Collects the error text of every flagged entry, one per line. An empty string means no
        /// entry lacks its required diagnoses.
        /// </summary>
        private string GetErrorIfDiagnsesAreMissing(List<RemedyBaseInfo> remediesList)
        {
            StringBuilder sb = new StringBuilder();
            foreach (var item in remediesList)
            {
                if (item.MayNOTBePrescribed && !string.IsNullOrEmpty(item.ErrorStringIfNoPrescriptionAllowed))
                {
                    sb.AppendLine(item.ErrorStringIfNoPrescriptionAllowed);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Shared by all four quantity boxes. It sets or clears the error icon on the box that
        /// raised the event, and blank text counts as valid.
        /// </summary>
        private void tbHMQuantity_TextChanged(object sender, EventArgs e)
        {
            string quantityText = ((TextBox)sender).Text;
            if (!quantityIsNumeric(quantityText))
            {
                errorProvider1.SetError((TextBox)sender, SR.HeilmittelPluginSet_NumericValues);
            }
            else
            {
                errorProvider1.SetError((TextBox)sender, null);
            }
        }

        private bool quantityIsNumeric(string quantityText)
        {
            return (string.IsNullOrWhiteSpace(quantityText) || quantityText.IsNumeric(false));
        }


    }
}
