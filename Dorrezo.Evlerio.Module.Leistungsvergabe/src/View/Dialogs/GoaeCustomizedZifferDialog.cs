/*
 * Lets the user create a new own GOAE cypher or edit an existing one, and writes the entered
 * texts, costs, valuation, age and gender limits, billing condition, Zusatz selections and
 * inclusion/exclusion rules into the cypher held by a GoaeEigeneZiffernManager. The internal
 * ShowDialog(owner, manager) overload is the entry point: it binds the manager and cypher, loads
 * the GOAE keytab groups into _KeytabInfo and fills the combo boxes. It then either locks the tabs
 * until a new cypher number passes the manager's check, or fills the controls from the existing
 * cypher. Two dictionaries, one per Zusatz kind, hold the check flags and are also the Tags of the
 * Zusatz type combo items, so the checked list box reads from and writes back into them. Rule rows
 * go to the manager as soon as they are added or deleted, while the other fields are validated and
 * copied onto the cypher only when OnOkButtonClick runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

using Dorrezo.Evlerio.Beo.Leistungsvergabe.Goae;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.Leistungsvergabe.Controller;
using Dorrezo.Evlerio.Module.Leistungsvergabe.Model;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Common.DataContainer;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Ebm;

namespace Dorrezo.Evlerio.Module.Leistungsvergabe.View.Dialogs
{
    /// <summary>
    /// This dialog is used to create and modify GOAE-Ziffern.
    /// </summary>
    public class GoaeCustomizedZifferDialog : Client.Dialogs.DialogBase
    {
        #region Enums
        /// <summary>
        /// Kind of Zusatz handling chosen in cxZusatzType. The combo index maps to a member in
        /// ZusatzTypeComboBoxSelectedIndexChanged as 0 to Niemals, 1 to Immer and 2 to Bedingt, so
        /// only Niemals has a numeric value equal to its combo index; SetZusatzList only
        /// distinguishes Niemals from the other two.
        /// </summary>
        private enum Zusatztype
        {
            Niemals = 0,
            Bedingt = 1,
            Immer = 2
        };
        #endregion Enums

        #region Fields
        /// <summary>Access to the GOAE catalogue.</summary>
        private GoaeCatalogueAccess _Catalogue = new GoaeCatalogueAccess();

        /// <summary>The current GOAE-Cypher.</summary>
        private GoaeCypher _CurrentCypher;
        /// <summary>This Dictionary stores the information which keytab-value belongs to which GOAE-keytab-group.</summary>
        private Dictionary<KeytabEntryGoaeType, KeytabEntryGoae[]> _KeytabInfo = new Dictionary<KeytabEntryGoaeType, KeytabEntryGoae[]>();

        /// <summary>Flag, that is set if the GOAE-Ziffer is a new one.</summary>
        private Boolean _IsNewZiffer;
        /// <summary>Flag, that is set if the rules have been initialized.</summary>
        private Boolean _IsRuleInitialized;

        // Model-Boolean Class that stores which Zusatz is compulsory to record with selected zifferncypher.
        private Dictionary<KeytabEntryGoae, Boolean> _ZusaetzePflicht = new Dictionary<KeytabEntryGoae, Boolean>();
        // Model-Boolean Class that stores which Zusatz is a exclusion-ground.
        private Dictionary<KeytabEntryGoae, Boolean> _ZusaetzeAussetzungsgrund = new Dictionary<KeytabEntryGoae, bool>();

        /// <summary>ZiffernManager.</summary>
        private GoaeEigeneZiffernManager _ZiffernManager;
        /// <summary>The selected zusatz that was chosen in combobox for this ziffer.</summary>
        private Zusatztype _SelectedZusatztype;

        #region GUI-Designer
        /// <summary>
        /// Container created in InitializeComponent that owns cmsManageZiffern and is disposed in
        /// Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Caption placed next to tbFK5001, the box where the cypher number is typed.
        /// </summary>
        private Label lbFK5001Des;
        #endregion GUI-Designer

        #endregion Fields

        #region Constructor
        /// <summary>
        /// Constructor.
        /// </summary>
        public GoaeCustomizedZifferDialog()
        {
            // The cast requires DialogBase to have assigned a Button as AcceptButton before this
            // point; its caption is changed first because after AcceptButton is set to null the
            // form no longer refers to the button through that property, and pressing Enter no
            // longer clicks it.
            InitializeComponent();

            ((Button)AcceptButton).Text = SR.ButtonSave;
            // avoid use of the 'ok' button
            AcceptButton = null;
        }
        #endregion Constructor

        #region Methods
        /// <summary>
        /// Fills the controls with the common contents.
        /// </summary>
        private void FillCommonControls()
        {
            // Copies the loaded cypher into the controls; only called for an existing cypher,
            // after InitComboBoxes, because the unit selections need filled combo items and
            // InitZusaetze needs the Zusatz dictionaries to have their keys. _CurrentCypher and
            // _ZiffernManager.Cypher are the same object here, since ShowDialog assigns one from
            // the other.
            tbKurztext.Text = _CurrentCypher.Kurztext;
            tbQuittungstext.Text = _CurrentCypher.LongText;
            cbBerichtspflicht.Checked = _CurrentCypher.ReportingDuty;
            cbDeactivated.Checked = _CurrentCypher.Deactivated;
            // Any gender other than male or female, including undefined, selects the "kein
            // Geschlechtsbezug" radio button.
            switch (_CurrentCypher.Gender)
            {
                case Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs.Geschlecht.maennlich:
                    rbMale.Checked = true;
                    break;
                case Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs.Geschlecht.weiblich:
                    rbFemale.Checked = true;
                    break;
                default:
                    rbUndefined.Checked = true;
                    break;
            }

            // Each cost shows its amount and selects the unit whose keytab code equals the stored
            // int unit as text; if no code matches, SelectComboBoxItemByKeytabCode returns false
            // and the default from InitComboBoxes stays selected.
            tbAbsorbedCosts.Text = _CurrentCypher.AbsorbedCost.ToString();
            SelectComboBoxItemByKeytabCode(cxAbsorbedCostsUnit, _CurrentCypher.AbsorbedCostUnit.ToString());
            tbBgAhbCosts.Text = _CurrentCypher.BgAhbCost.ToString();
            SelectComboBoxItemByKeytabCode(cxBgAhbCostsUnit, _CurrentCypher.BgAhbUnit.ToString());
            tbBgBhbCosts.Text = _CurrentCypher.BgBhbCost.ToString();
            SelectComboBoxItemByKeytabCode(cxBgBhbCostsUnit, _CurrentCypher.BgBhbUnit.ToString());
            tbGeneralCosts.Text = _CurrentCypher.GeneralCost.ToString();
            SelectComboBoxItemByKeytabCode(cxGeneralCostsUnit, _CurrentCypher.GeneralCostUnit.ToString());
            tbKvbAmbulantCosts.Text = _CurrentCypher.KvbAmbulantCost.ToString();
            SelectComboBoxItemByKeytabCode(cxKvbAmbulantCostsUnit, _CurrentCypher.KvbAmbulantUnit.ToString());
            tbMaterialCosts.Text = _CurrentCypher.MaterialCost.ToString();
            SelectComboBoxItemByKeytabCode(cxMaterialCostsUnit, _CurrentCypher.MaterialCostUnit.ToString());
            tbSpecialCosts.Text = _CurrentCypher.SpecialCost.ToString();
            SelectComboBoxItemByKeytabCode(cxSpecialCostsUnit, _CurrentCypher.SpecialCostUnit.ToString());

            // An age of 0 means no limit and leaves the box empty, mirroring SaveCustomizedZiffer,
            // which stores 0 and a null unit for an empty box.
            if (_CurrentCypher.MinAge > 0)
            {
                tbMinAge.Text = _CurrentCypher.MinAge.ToString();
                SelectComboBoxItemByKeytabCode(cxMinAgeUnit, _CurrentCypher.MinAgeUnit.Code);
            }
            if (_CurrentCypher.MaxAge > 0)
            {
                tbMaxAge.Text = _CurrentCypher.MaxAge.ToString();
                SelectComboBoxItemByKeytabCode(cxMaxAgeUnit, _CurrentCypher.MaxAgeUnit.Code);
            }

            // Both combos were filled from enums in InitComboBoxes, so they are positioned by
            // value rather than by keytab code.
            cmbBenefitType.SelectedValue = _CurrentCypher.Leistungstyp;
            cxGO.SelectedValue = _CurrentCypher.Type;

            // A Punkte valuation is preferred; Euro is used only when no Punkte valuation exists,
            // and if neither exists cv stays null and SetBewertungFields clears the fields.
            if (_ZiffernManager.Cypher.hasValuations())
            {
                GoaeCypherValuation cv = _ZiffernManager.Cypher.GetValuation(Bewertungseinheit.Punkte);
                if (cv is null)
                    cv = _ZiffernManager.Cypher.GetValuation(Bewertungseinheit.Euro);
                SetBewertungFields(cv);
            }

            // Only the first condition is shown; SetCondition likewise only edits or deletes
            // Conditions[0].
            GoaeCypherCondition cond = _ZiffernManager.Cypher.hasConditions() ? _ZiffernManager.Cypher.Conditions[0] : null;

            if (cond != null)
            {
                tbAnzahlBedingung.Text = cond.Quantity.ToString();
                SelectComboBoxItemByKeytabCode(cxAnzahlBezugsraum, cond.ReferenceArea.Code);

                // Sets the flag of every Aussetzungsgrund entry whose code occurs in the
                // condition's additional information.
                InitZusaetze(cond.AdditionalInformation, _ZusaetzeAussetzungsgrund);
                    
            }
            // Sets the Pflicht flags from the cypher's accountings; this has to happen before the
            // SelectedIndex assignments below, because those fire the selection handler that
            // copies the dictionary into the checked list box.
            InitZusaetze(_ZiffernManager.Cypher.Accountings, _ZusaetzePflicht);

            // Index 1 is the "always" item, whose Tag is _ZusaetzePflicht; the handler sets
            // _SelectedZusatztype to Immer and shows the Pflicht flags.
            if (_ZiffernManager.Cypher.Accountings != null && _ZiffernManager.Cypher.Accountings.Count > 0)
            {
                cxZusatzType.SelectedIndex = 1;
            }

            // it is possible to select 'bedingt' only if there are additional informations ...
            if (_ZiffernManager.Cypher.hasConditions() && _ZiffernManager.Cypher.hasAdditionalInformations())
            {
                // Overrides the index set above. The handler accepts index 2 only when
                // tbAnzahlBedingung has text, which holds here because hasConditions() made cond
                // non-null and its quantity was written into that box.
                cxZusatzType.SelectedIndex = 2;
            }
        }

        /// <summary>
        /// Sets the valuation fields on the dialog.
        /// </summary>
        /// <param name="cv">The given valuation.</param>
        private void SetBewertungFields(GoaeCypherValuation cv)
        {
            // A valuation flagged Deleted is shown like a missing one. Index 0 is also the state
            // ValidateDialog rejects when a value is typed, since it requires a unit index of at
            // least 1.
            if (cv is null || cv.Deleted)
            {
                tbBewertung.Clear();
                cxBewertung.SelectedIndex = 0;
            }
            else
            {
                tbBewertung.Text = cv.Value.ToString();
                // The valuation type enum is converted to its number and then to text so it can be
                // compared with the keytab codes in cxBewertung.
                SelectComboBoxItemByKeytabCode(cxBewertung, ((Int32)cv.ValuationTyp).ToString());
            }
        }

        /// <summary>
        /// Initializes the Zusatz-structure of the dialog.
        /// </summary>
        /// <param name="sourceList">The source list.</param>
        /// <param name="zusatzDict">The structure of the dialog that contains the Zusatz-informations.</param>
        private void InitZusaetze(List<GoaeAdditionalInfo> sourceList, Dictionary<KeytabEntryGoae, Boolean> zusatzDict)
        {
            // A null source list leaves every flag unchanged. Codes in the list with no matching
            // dictionary key are ignored, and the match ignores case.
            if (sourceList is null)
                return;

            foreach (GoaeAdditionalInfo p in sourceList)
            {
                foreach (KeytabEntryGoae key in zusatzDict.Keys)
                {
                    // The break right after writing the value ends the enumeration of Keys, so the
                    // enumerator is not advanced again after the dictionary was changed.
                    if (key.Code.Equals(p.AdditionalInfo.Code, StringComparison.InvariantCultureIgnoreCase))
                    {
                        zusatzDict[key] = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Fills the controls of Rule Tab.
        /// </summary>
        private void FillRuleControls()
        {
            // Called once, on the first switch to the rules tab of an existing cypher; the
            // listviews are not cleared, so a second call would add every row again, which
            // _IsRuleInitialized prevents.
            InitRuleControl(lvAusschluss, _ZiffernManager.Cypher.Exclusions);
            InitRuleControl(lvGrundleistung, _ZiffernManager.Cypher.Benefits);
        }

        /// <summary>
        /// Initializes the rule listview.
        /// </summary>
        /// <param name="ruleControl">The listview to fill.</param>
        /// <param name="rules">The data source.</param>
        private void InitRuleControl(ListView ruleControl, List<GoaeRule> rules)
        {
            // Adds one row per rule cypher, with the rule's reference area resolved to the
            // matching Bezugsraum keytab entry so its Definition can be shown. The row's Tag holds
            // the pair that DeleteMenuItemClick passes to the manager.
            if (rules is null)
                return;

            KeytabEntryGoae referenceArea;
            ListViewItem lvi;

            foreach (GoaeRule rule in rules)
            {
                // Reset for every rule so a match found for the previous rule is not reused.
                referenceArea = null;

                // Codes are compared with ==, which is ordinal and case-sensitive, unlike the
                // case-insensitive comparisons used for Zusatz codes.
                foreach (KeytabEntryGoae kte in _KeytabInfo[KeytabEntryGoaeType.Bezugsraum])
                {
                    if (kte.Code == rule.ReferenceArea.Code)
                    {
                        referenceArea = kte;
                        break;
                    }
                }

                foreach (GoaeCypherRule goaeSimpleZiffer in rule.Cyphers)
                {
                    // First column is the rule cypher text, second the keytab definition of the
                    // reference area; CheckForAndRemoveExistingZiffern compares new input against
                    // the first column.
                    lvi = new ListViewItem(new String[] { goaeSimpleZiffer.Cypher, referenceArea.Definition });
                    lvi.Tag = new GoaeRuleCypherReferenceAreaPair(goaeSimpleZiffer, referenceArea);
                    ruleControl.Items.Add(lvi);
                }
            }
        }

        /// <summary>
        /// Adapts the given GOA keytab array.
        /// </summary>
        /// <param name="kteList">The keytab list as data source.</param>
        /// <returns>The adapted keytab array.</returns>
        private KeytabEntryGoae[] GetAdaptedGOs(IList<KeytabEntryGoae> kteList)
        {
            // Builds a list that starts with an entry with a null code labelled with the general
            // GO text, followed by the given entries without the one coded "3". Example: codes 1,
            // 2, 3, 4 give the null entry, then 1, 2, 4.
            List<KeytabEntryGoae> result = new List<KeytabEntryGoae>();

            result.Add(new KeytabEntryGoae((string)null, SR.CustomizedZifferDialogGOAllgemein));

            foreach (KeytabEntryGoae kte in kteList)
            {
                if (kte.Code != "3")
                    result.Add(kte);
            }

            return result.ToArray();
        }

        /// <summary>
        /// Sets the correct units of time for the field max age.
        /// </summary>
        private KeytabEntryGoae[] GetFilteredZEForAge(IList<KeytabEntryGoae> kteList)
        {
            // Keeps only the entries coded "5", "6" and "8", in list order, and overwrites their
            // Definition with the weeks, months and years texts. The entries are the objects
            // stored in _KeytabInfo, so the relabelling changes them there as well. ValidateAge
            // compares these codes as numbers, so weeks < months < years in that check.
            List<KeytabEntryGoae> results = new List<KeytabEntryGoae>();
            foreach (KeytabEntryGoae kte in kteList)
            {
                switch (kte.Code)
                {
                    case "5":
                        kte.Definition = SR.CustomizedZifferDialogUnitWeeks;
                        results.Add(kte);
                        break;
                    case "6":
                        kte.Definition = SR.CustomizedZifferDialogUnitMonth;
                        results.Add(kte);
                        break;
                    case "8":
                        kte.Definition = SR.CustomizedZifferDialogUnitYears;
                        results.Add(kte);
                        break;
                }
            }
            return results.ToArray();
        }

        /// <summary>
        /// Inits the ComboBoxes with keytab-values.
        /// </summary>
        private void InitComboBoxes()
        {
            // With no keytab information the keytab combos stay empty and both Zusatz dictionaries
            // get no keys; the enum combos and the Zusatz type items are filled either way.
            if (_KeytabInfo.Count > 0)
            {
                // The valuation combo and all seven cost unit combos share the same Bewertung
                // entries.
                cxBewertung.Items.AddRange(_KeytabInfo[KeytabEntryGoaeType.Bewertung]);
                cxAbsorbedCostsUnit.Items.AddRange(_KeytabInfo[KeytabEntryGoaeType.Bewertung]);
                cxBgAhbCostsUnit.Items.AddRange(_KeytabInfo[KeytabEntryGoaeType.Bewertung]);
                cxBgBhbCostsUnit.Items.AddRange(_KeytabInfo[KeytabEntryGoaeType.Bewertung]);
                cxGeneralCostsUnit.Items.AddRange(_KeytabInfo[KeytabEntryGoaeType.Bewertung]);
                cxKvbAmbulantCostsUnit.Items.AddRange(_KeytabInfo[KeytabEntryGoaeType.Bewertung]);
                cxMaterialCostsUnit.Items.AddRange(_KeytabInfo[KeytabEntryGoaeType.Bewertung]);
                cxSpecialCostsUnit.Items.AddRange(_KeytabInfo[KeytabEntryGoaeType.Bewertung]);
                // Both age unit combos receive the same three relabelled entry objects, because
                // the filter is run twice over the same array.
                cxMinAgeUnit.Items.AddRange(GetFilteredZEForAge(_KeytabInfo[KeytabEntryGoaeType.Alter]));
                cxMaxAgeUnit.Items.AddRange(GetFilteredZEForAge(_KeytabInfo[KeytabEntryGoaeType.Alter]));
                cxAnzahlBezugsraum.Items.AddRange(_KeytabInfo[KeytabEntryGoaeType.Bezugsraum]);
                cxAusBezugraum.Items.AddRange(_KeytabInfo[KeytabEntryGoaeType.Bezugsraum]);
                cxGrundBezugsraum.Items.AddRange(_KeytabInfo[KeytabEntryGoaeType.Bezugsraum]);

                // Every Zusatzangabe entry becomes a key of both dictionaries with the flag false;
                // FillCommonControls later sets flags, and the checked list box shows these key
                // objects.
                foreach (KeytabEntryGoae kte in _KeytabInfo[KeytabEntryGoaeType.Zusatzangabe])
                {
                    _ZusaetzePflicht.Add(kte, false);
                    _ZusaetzeAussetzungsgrund.Add(kte, false);
                }
            }

            // add those comboboxitems that need no apragis loading ...
            ContainerTools.FillComboBoxEnum(cmbBenefitType, typeof(LeistungsTyp));
            ContainerTools.FillComboBoxEnum(cxGO, typeof(GebuehrenOrdnung), false, new Int32[] { 1, 0, 9, 2, 99, -1 }, 0);

            // The item order is fixed: index 0 has a null Tag, index 1 carries _ZusaetzePflicht
            // and index 2 _ZusaetzeAussetzungsgrund. ZusatzTypeComboBoxSelectedIndexChanged and
            // ZusaetzeCheckedListBoxLeave rely on this order and on the null Tag meaning that no
            // flags are kept.
            cxZusatzType.Items.Add(new TextObjectPair<Dictionary<KeytabEntryGoae, bool>>(SR.CustomizedZifferDialogZusatzNever, null));
            cxZusatzType.Items.Add(new TextObjectPair<Dictionary<KeytabEntryGoae, bool>>(SR.CustomizedZifferDialogZusatzAlways, _ZusaetzePflicht));
            cxZusatzType.Items.Add(new TextObjectPair<Dictionary<KeytabEntryGoae, bool>>(SR.CustomizedZifferDialogZusatzConditional, _ZusaetzeAussetzungsgrund));
 
            // fix combobox indices after filling
            cxZusatzType.SelectedIndex = cxZusatzType.Items.Count > 0 ? (Int32)Zusatztype.Niemals : -1;
            // The valuation unit starts at index 0, which ValidateDialog treats as no unit when a
            // value is typed.
            cxBewertung.SelectedIndex = cxBewertung.Items.Count > 0 ? 0 : -1;
            // Cost units start at the second Bewertung entry. Because SaveCustomizedZiffer skips a
            // cost only when its unit is Undefined, this default is stored together with an amount
            // of 0 when the amount box is left empty.
            cxAbsorbedCostsUnit.SelectedIndex = cxAbsorbedCostsUnit.Items.Count > 0 ? 1 : -1;
            cxBgAhbCostsUnit.SelectedIndex = cxBgAhbCostsUnit.Items.Count > 0 ? 1 : -1;
            cxBgBhbCostsUnit.SelectedIndex = cxBgBhbCostsUnit.Items.Count > 0 ? 1 : -1;
            cxGeneralCostsUnit.SelectedIndex = cxGeneralCostsUnit.Items.Count > 1 ? 1 : -1;
            cxKvbAmbulantCostsUnit.SelectedIndex = cxKvbAmbulantCostsUnit.Items.Count > 0 ? 1 : -1;
            cxMaterialCostsUnit.SelectedIndex = cxMaterialCostsUnit.Items.Count > 0 ? 1 : -1;
            cxSpecialCostsUnit.SelectedIndex = cxSpecialCostsUnit.Items.Count > 0 ? 1 : -1;
            cmbBenefitType.SelectedIndex = cmbBenefitType.Items.Count > 0 ? 0 : -1;
            cxGO.SelectedIndex = cxGO.Items.Count > 0 ? 0 : -1;
        }

        /// <summary>
        /// Checks the textboxInput for correct input and adds successfully checked items to the listview.
        /// </summary>
        /// <param name="textBoxInput">The source input data.</param>
        /// <param name="bezugsraum">The Bezugsraum that is used for each ziffer.</param>
        /// <param name="listView">The listview to add the items.</param>
        private void CheckAndAddItemsToListView(TextBox textBoxInput, KeytabEntryGoae bezugsraum, ListView listView)
        {
            // An empty input does nothing. Otherwise the text is parsed by the manager, and parse
            // errors are reported before a missing Bezugsraum. Cyphers already shown in the target
            // list or in the other list are then dropped, so a cypher cannot be both a
            // Grundleistung and an Ausschluss. The rest is checked against the catalogue. Example:
            // adding "1-2" as Grundleistung while 1 is already listed reports 1, and only 2 goes
            // on to the Ausschluss check and the catalogue lookup.
            if (String.IsNullOrEmpty(textBoxInput.Text))
                return;

            List<String> cyphers; // parsed cyphers that will be added to the catalog.
            List<String> invalidCyphers; // can include all invalid ziffern
            // parse the user input
            if (_ZiffernManager.ParseCypherInput(textBoxInput.Text, out cyphers, out invalidCyphers) is false)
            {
                MessageDialog.ShowError(this, String.Format(SR.CustomizedZifferDialogInvalidZiffer, String.Join(", ", invalidCyphers.ToArray())));
                return;
            }

            if (bezugsraum is null)
            {
                MessageDialog.ShowError(this, SR.CustomizedZifferDialogInvalidBezugsraum);
                return;
            }

            // now check if the parsed ziffern already exist
            CheckForAndRemoveExistingZiffern(listView, cyphers, SR.CustomizedZifferDialogZiffernAlreadyExist);
            // The rule type is chosen by comparing the listview reference, so only lvAusschluss
            // yields Ausschluss; any other list is treated as Grundleistung.
            RegelType regelType = RegelType.Grundleistung;
            if (listView == lvAusschluss)
            {
                CheckForAndRemoveExistingZiffern(lvGrundleistung, cyphers,
                                                 SR.CustomizedZifferDialogZiffernAlreadyExistInGrundleistung);
                regelType = RegelType.Ausschluss;
            }
            else
                CheckForAndRemoveExistingZiffern(lvAusschluss, cyphers, SR.CustomizedZifferDialogZiffernAlreadyExistInAusschluss);

            // When every parsed cypher was a duplicate nothing is added and the text box keeps its
            // content.
            if (cyphers.Count > 0)
            {
                // search for given input-cyphers if they exists in catalog
                List<GoaeCypherBase> goaeEntries;
                // A single unknown cypher rejects the whole batch: nothing is inserted and the
                // input stays for correction.
                if (_ZiffernManager.CheckAndGetCyphers(cyphers, out invalidCyphers, out goaeEntries) is false)
                {
                    MessageDialog.ShowError(this,
                                            String.Format(SR.CustomizedZifferDialogInvalidZiffer, String.Join(", ", invalidCyphers.ToArray())));
                    return;
                }

                foreach (GoaeCypherBase entry in goaeEntries)
                {
                    // The manager stores the rule cypher at once and returns the stored object,
                    // which is put in the row's Tag so a later delete hands the same object back
                    // to it.
                    GoaeCypherRule goaeSimpleZiffer = _ZiffernManager.InsertRuleCypher(regelType, bezugsraum.Code,
                                                                                       new GoaeCypherRule(entry.CypherId, entry.Cypher));
                    // The catalogue's Gebuehrenziffer is shown, so later duplicate checks compare
                    // against this text.
                    ListViewItem lvi = new ListViewItem(new String[] { entry.Gebuehrenziffer, bezugsraum.Definition });
                    lvi.Tag = new GoaeRuleCypherReferenceAreaPair(goaeSimpleZiffer, bezugsraum);
                    listView.Items.Add(lvi);
                }

                // Cleared only after the batch was inserted.
                textBoxInput.Clear();
            }
        }

        /// <summary>
        /// Check and remove existing ziffern from given listview.
        /// </summary>
        /// <param name="listView">The listview to check if cyphers already exist.</param>
        /// <param name="ziffernList">The given ziffern to check if they already exist in given listview.</param>
        /// <param name="errMsg">The errormessage.</param>
        private void CheckForAndRemoveExistingZiffern(ListView listView, List<String> ziffernList, String errMsg)
        {
            // Matches are gathered first and removed afterwards because ziffernList is being
            // enumerated in the outer loop; removing inside it would throw. The comparison ignores
            // case and looks at the first column only. The caller's list is changed in place and
            // one message names all removed cyphers.
            List<String> removeList = new List<String>();
            foreach (String ziffer in ziffernList)
            {
                foreach (ListViewItem lviItem in listView.Items)
                {
                    if (lviItem.SubItems[0].Text.Equals(ziffer, StringComparison.InvariantCultureIgnoreCase))
                    {
                        removeList.Add(ziffer);
                        break;
                    }
                }
            }

            if (removeList.Count > 0)
            {
                MessageDialog.ShowError(this, String.Format(errMsg, String.Join(", ", removeList.ToArray())));
                foreach (String removeZiffer in removeList)
                {
                    ziffernList.Remove(removeZiffer);
                }
            }
        }

        /// <summary>
        /// Returns the label text without colon at the end :
        /// </summary>
        /// <param name="labelText">The source label.</param>
        /// <returns>The new label text without the colon at the end.</returns>
        private String GetLabelTextWithoutColon(String labelText)
        {
            // Drops the last character, e.g. "Kurztext:" becomes "Kurztext". The text must not be
            // empty; the labels passed in here all end in a colon.
            return labelText.Remove(labelText.Length - 1);
        }

        /// <summary>
        /// Validates the dialog.
        /// </summary>
        /// <param name="errMsg">The errormessage.</param>
        /// <returns>True if the dialog validates successful, else false.</returns>
        private Boolean ValidateDialog(out String errMsg)
        {
            // Checks every rule and collects all messages into one text instead of stopping at the
            // first failure, so the user sees all problems at once; the result is false if any
            // message was produced.
            StringBuilder errMsgBuilder = new StringBuilder();

            if (String.IsNullOrEmpty(tbKurztext.Text))
            {
                errMsgBuilder.AppendFormat(SR.CustomizedZifferDialogErrMandatory, GetLabelTextWithoutColon(lbKurztext.Text));
            }
            if (String.IsNullOrEmpty(tbQuittungstext.Text))
            {
                errMsgBuilder.AppendFormat(SR.CustomizedZifferDialogErrMandatory, GetLabelTextWithoutColon(lbQuittungstext.Text));
            }

            // Age problems are appended between the mandatory-text messages and the remaining
            // checks, which fixes their position in the combined message.
            ValidateAge(errMsgBuilder);

            Double valueBewertung = Double.MinValue;
            Int32 valueAnzahl = Int32.MinValue;

            // The minimum length of 5 is only checked for non-empty text, so an empty field yields
            // only the mandatory message. Example: "Abc" has length 3 and gets the length message.
            if (!String.IsNullOrEmpty(tbKurztext.Text) && tbKurztext.Text.Length < 5)
            {
                errMsgBuilder.AppendFormat(SR.CustomizedZifferDialogErrMinLength, GetLabelTextWithoutColon(lbKurztext.Text));
            }
            if (!String.IsNullOrEmpty(tbQuittungstext.Text) && tbQuittungstext.Text.Length < 5)
            {
                errMsgBuilder.AppendFormat(SR.CustomizedZifferDialogErrMinLength, GetLabelTextWithoutColon(lbQuittungstext.Text));
            }
            // Double.TryParse uses the current culture, so the decimal separator follows the
            // user's locale; the parsed values are not kept here.
            if (!String.IsNullOrEmpty(tbBewertung.Text) && !Double.TryParse(tbBewertung.Text, out valueBewertung))
            {
                errMsgBuilder.AppendFormat(SR.CustomizedZifferDialogErrFormat, GetLabelTextWithoutColon(lbBewertung.Text));
            }
            if (!String.IsNullOrEmpty(tbAnzahlBedingung.Text) && !Int32.TryParse(tbAnzahlBedingung.Text, out valueAnzahl))
            {
                errMsgBuilder.AppendFormat(SR.CustomizedZifferDialogErrFormat, GetLabelTextWithoutColon(lbAnzahlBedingung.Text));
            }
            // A valuation needs a unit at index 1 or higher; index 0 counts as missing.
            if (!String.IsNullOrEmpty(tbBewertung.Text) && cxBewertung.SelectedIndex < 1)
            {
                errMsgBuilder.AppendFormat(SR.CustomizedZifferDialogErrPair, GetLabelTextWithoutColon(lbBewertung.Text));
            }
            // The quantity needs any Bezugsraum; -1 means nothing is selected.
            if (!String.IsNullOrEmpty(tbAnzahlBedingung.Text) && cxAnzahlBezugsraum.SelectedIndex < 0)
            {
                errMsgBuilder.AppendFormat(SR.CustomizedZifferDialogErrPair, GetLabelTextWithoutColon(lbAnzahlBedingung.Text));
            }

            errMsg = errMsgBuilder.ToString();

            if (errMsg.Length > 0)
                return false;
            return true;
        }

        /// <summary>
        /// Appends format, missing-unit, range and ordering errors for the age fields to sb. The
        /// two flags stop the later checks from using values that failed to parse or have no unit,
        /// because those values would be 0 or the unit cast would fail.
        /// </summary>
        private void ValidateAge(StringBuilder sb)
        {
            Int32 valueMinAge = 0;
            Int32 valueMaxAge = 0;
            Boolean hasMinAgeError = false;
            Boolean hasMaxAgeError = false;

            if (!String.IsNullOrEmpty(tbMinAge.Text) && !Int32.TryParse(tbMinAge.Text, out valueMinAge))
            {
                sb.AppendFormat(SR.CustomizedZifferDialogErrFormat, GetLabelTextWithoutColon(lbMinAge.Text));
                hasMinAgeError = true;
            }
            if (!String.IsNullOrEmpty(tbMaxAge.Text) && !Int32.TryParse(tbMaxAge.Text, out valueMaxAge))
            {
                sb.AppendFormat(SR.CustomizedZifferDialogErrFormat, GetLabelTextWithoutColon(lbMaxAge.Text));
                hasMaxAgeError = true;
            }
            if (!String.IsNullOrEmpty(tbMinAge.Text) && cxMinAgeUnit.SelectedIndex < 0)
            {
                sb.AppendFormat(SR.CustomizedZifferDialogErrPair, GetLabelTextWithoutColon(lbMinAge.Text));
                hasMinAgeError = true;
            }
            if (!String.IsNullOrEmpty(tbMaxAge.Text) && cxMaxAgeUnit.SelectedIndex < 0)
            {
                sb.AppendFormat(SR.CustomizedZifferDialogErrPair, GetLabelTextWithoutColon(lbMaxAge.Text));
                hasMaxAgeError = true;
            }
            else if (!hasMaxAgeError && valueMaxAge > 125 && ((KeytabEntryGoae)cxMaxAgeUnit.SelectedItem).Code == "8")
            {
                sb.AppendLine(SR.CustomizedZifferDialogErrMaxAge);
            }

            // Runs only when both ages are present, parsed and have units, so both SelectedItem
            // casts below succeed.
            if (!String.IsNullOrEmpty(tbMinAge.Text) && !String.IsNullOrEmpty(tbMaxAge.Text) && !hasMinAgeError && !hasMaxAgeError)
            {
                Int32 unitMinAge = Convert.ToInt32(((KeytabEntryGoae)cxMinAgeUnit.SelectedItem).Code);
                Int32 unitMaxAge = Convert.ToInt32(((KeytabEntryGoae)cxMaxAgeUnit.SelectedItem).Code);

                // Units are ordered by their numeric codes (5, 6, 8). With equal units the minimum
                // must be strictly lower, e.g. 18 and 18 years fail. A minimum unit with a higher
                // code fails regardless of the numbers. With a lower minimum unit the numbers are
                // not compared, e.g. 6 months and 2 years pass through the code check alone.
                if ((unitMinAge == unitMaxAge && valueMinAge >= valueMaxAge) || unitMinAge > unitMaxAge)
                {
                    sb.AppendLine(SR.CustomizedZifferDialogErrMinAgeMaxAge);
                }
            }
        }

        /// <summary>
        /// Returns the costs as double value.
        /// </summary>
        /// <param name="text">The given textbox value.</param>
        /// <returns>The cost as double or 0.</returns>
        private Double GetValue(String text)
        {
            // Double.TryParse sets value to 0 when it fails, so empty or malformed text yields 0
            // instead of an exception.
            Double value = 0d;
            Double.TryParse(text, out value);
            return value;
        }

        /// <summary>
        /// Returns the valueunit.
        /// </summary>
        /// <param name="cb">The combobox with the valueunits.</param>
        /// <returns>The selected value-unit.</returns>
        private Bewertungseinheit GetValueUnit(ComboBox cb)
        {
            // Returns Undefined when there is no combo, no selection or a selection that is not a
            // keytab entry. Otherwise the selected code is converted to an int and cast to the
            // enum; a non-numeric code would make Convert.ToInt32 throw.
            Bewertungseinheit valueUnit = Bewertungseinheit.Undefined;
            if (cb != null && cb.SelectedItem != null)
            {
                KeytabEntryGoae valueUnitKtc = cb.SelectedItem as KeytabEntryGoae;
                if (valueUnitKtc != null)
                {
                    valueUnit = (Bewertungseinheit)Convert.ToInt32(valueUnitKtc.Code);
                }
            }
            return valueUnit;
        }

        /// <summary>
        /// Saves the customized Ziffer.
        /// </summary>
        /// <returns>True if succeeded, else false.</returns>
        private Boolean SaveCustomizedZiffer()
        {
            // Called only after ValidateDialog succeeded, which is why the Convert.ToInt32 calls
            // on the age and quantity text below are not guarded. Values go onto _CurrentCypher,
            // while the condition and Zusatz lists are taken from _ZiffernManager.Cypher. The
            // result of the manager's save becomes the return value.
            _CurrentCypher.ShortText = tbKurztext.Text;
            _CurrentCypher.LongText = tbQuittungstext.Text;
            _CurrentCypher.ReportingDuty = cbBerichtspflicht.Checked;
            _CurrentCypher.Leistungstyp = (LeistungsTyp)cmbBenefitType.SelectedValue;
            _CurrentCypher.Type = (GebuehrenOrdnung)cxGO.SelectedValue;
            _CurrentCypher.Deactivated = cbDeactivated.Checked;

            // A cost is written only when its unit resolves to something other than Undefined;
            // otherwise the cypher keeps its previous amount and unit.
            Bewertungseinheit vu = GetValueUnit(cxAbsorbedCostsUnit);
            if (vu != Bewertungseinheit.Undefined)
            {
                _CurrentCypher.AbsorbedCost = GetValue(tbAbsorbedCosts.Text);
                _CurrentCypher.AbsorbedCostUnit = (Int32)vu;
            }
            vu = GetValueUnit(cxBgAhbCostsUnit);
            if (vu != Bewertungseinheit.Undefined)
            {
                _CurrentCypher.BgAhbCost = GetValue(tbBgAhbCosts.Text);
                _CurrentCypher.BgAhbUnit = (Int32)vu;
            }
            vu = GetValueUnit(cxBgBhbCostsUnit);
            if (vu != Bewertungseinheit.Undefined)
            {
                _CurrentCypher.BgBhbCost = GetValue(tbBgBhbCosts.Text);
                _CurrentCypher.BgBhbUnit = (Int32)vu;
            }
            vu = GetValueUnit(cxGeneralCostsUnit);
            if (vu != Bewertungseinheit.Undefined)
            {
                _CurrentCypher.GeneralCost = GetValue(tbGeneralCosts.Text);
                _CurrentCypher.GeneralCostUnit = (Int32)vu;
            }
            vu = GetValueUnit(cxKvbAmbulantCostsUnit);
            if (vu != Bewertungseinheit.Undefined)
            {
                _CurrentCypher.KvbAmbulantCost = GetValue(tbKvbAmbulantCosts.Text);
                _CurrentCypher.KvbAmbulantUnit = (Int32)vu;
            }
            vu = GetValueUnit(cxMaterialCostsUnit);
            if (vu != Bewertungseinheit.Undefined)
            {
                _CurrentCypher.MaterialCost = GetValue(tbMaterialCosts.Text);
                _CurrentCypher.MaterialCostUnit = (Int32)vu;
            }
            vu = GetValueUnit(cxSpecialCostsUnit);
            if (vu != Bewertungseinheit.Undefined)
            {
                _CurrentCypher.SpecialCost = GetValue(tbSpecialCosts.Text);
                _CurrentCypher.SpecialCostUnit = (Int32)vu;
            }

            if (rbFemale.Checked)
                _CurrentCypher.Gender = Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs.Geschlecht.weiblich;
            else if (rbMale.Checked)
                _CurrentCypher.Gender = Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs.Geschlecht.maennlich;
            else
                _CurrentCypher.Gender = Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs.Geschlecht.undefined;

            // An empty age stores 0 and a null unit, which FillCommonControls reads back as no
            // limit.
            if (!String.IsNullOrEmpty(tbMinAge.Text))
            {
                _CurrentCypher.MinAge = Convert.ToInt32(tbMinAge.Text);
                _CurrentCypher.MinAgeUnit = (KeytabEntryGoae)cxMinAgeUnit.SelectedItem;
            }
            else
            {
                _CurrentCypher.MinAge = 0;
                _CurrentCypher.MinAgeUnit = null;
            }
            if (!String.IsNullOrEmpty(tbMaxAge.Text))
            {
                _CurrentCypher.MaxAge = Convert.ToInt32(tbMaxAge.Text);
                _CurrentCypher.MaxAgeUnit = (KeytabEntryGoae)cxMaxAgeUnit.SelectedItem;
            }
            else
            {
                _CurrentCypher.MaxAge = 0;
                _CurrentCypher.MaxAgeUnit = null;
            }

            // SetCondition runs before the accountings are synced and both before the manager
            // saves, so the save sees the final condition and Zusatz lists.
            SetCondition();

            // The Pflicht flags are synced into the accountings according to _SelectedZusatztype;
            // with Niemals the list is emptied or its entries flagged Deleted.
            SetZusatzList(_ZusaetzePflicht, _ZiffernManager.Cypher.Accountings);
           
            return _ZiffernManager.SaveCustomizedCypher();
        }

        /// <summary>
        /// Sets the condition variable of the ziffernmanager.
        /// </summary>
        private void SetCondition()
        {
            // With a quantity, the first condition is reused or a new one is added to
            // _CurrentCypher.Conditions, then quantity, reference area and the Aussetzungsgrund
            // Zusatz list are set. Without a quantity, an existing first condition is only flagged
            // Deleted, not removed. SetZusatzList decides by _SelectedZusatztype, so with Immer
            // selected the Aussetzungsgrund flags are written as well.
            if (!String.IsNullOrEmpty(tbAnzahlBedingung.Text))
            {
                GoaeCypherCondition cond = null;

                if (_ZiffernManager.Cypher.hasConditions() is false)
                {
                    cond = new GoaeCypherCondition();
                    _CurrentCypher.Conditions.Add(cond);
                } 

                else
                {
                    cond = _ZiffernManager.Cypher.Conditions[0];
                }
                cond.Quantity = Convert.ToInt32(tbAnzahlBedingung.Text);
                cond.ReferenceArea = (KeytabEntryGoae)cxAnzahlBezugsraum.SelectedItem;

                SetZusatzList(_ZusaetzeAussetzungsgrund, _ZiffernManager.Cypher.AdditionalInformations);
            }
            else
            {
                if (_ZiffernManager.Cypher.hasConditions())
                {
                    _ZiffernManager.Cypher.Conditions[0].Deleted = true;
                }
            }
        }

        /// <summary>
        /// Sets the given destlist with modified informations from inputlist.
        /// </summary>
        /// <param name="inputList">The source list with ziffer -> boolean pairs.</param>
        /// <param name="destList">The destination list with ziffer -> boolean pairs.</param>
        private void SetZusatzList(Dictionary<KeytabEntryGoae, Boolean> inputList, List<GoaeAdditionalInfo> destList)
        {
            // With Niemals, a catalogue cypher has its list emptied, while for any other cypher
            // each entry is kept and flagged Deleted. Otherwise each dictionary key is looked up
            // by code in destList: a checked key with no entry gets a new one carrying its code
            // and definition, an unchecked key with an entry flags that entry Deleted, and other
            // combinations leave the list unchanged.
            if (_SelectedZusatztype == Zusatztype.Niemals)
            {
                if (_ZiffernManager.IsCatalogZiffer)
                {
                    destList.Clear();
                }
                else
                {
                    foreach (GoaeAdditionalInfo g in destList)
                    {
                        g.Deleted = true;
                    }
                }              
            }
            else
            {
                GoaeAdditionalInfo searchKte = null;

                foreach (KeyValuePair<KeytabEntryGoae, Boolean> item in inputList)
                {
                    searchKte = null;

                    foreach (GoaeAdditionalInfo kte in destList)
                    {
                        if (kte.AdditionalInfo.Code == item.Key.Code)
                        {
                            searchKte = kte;
                            break;
                        }
                    }

                    if (searchKte is null && item.Value is true)
                    {
                        // item is selected but does not exist, so add it
                        searchKte = new GoaeAdditionalInfo();
                        // Guards the case where a new GoaeAdditionalInfo does not create its
                        // AdditionalInfo itself.
                        if (searchKte.AdditionalInfo == null)
                        {
                            searchKte.AdditionalInfo = new KeytabEntryGoae();
                        }
                        searchKte.AdditionalInfo.Code = item.Key.Code;
                        searchKte.AdditionalInfo.Definition = item.Key.Definition;
                        destList.Add(searchKte);
                    }
                    else if (searchKte != null && item.Value is false)
                    {
                        // item is not selected but exists
                        searchKte.Deleted = true;
                    }
                }
            }
        }

        /// <summary>
        /// Checks the given zusatz item by keytab code.
        /// </summary>
        /// <param name="keytabCode">The keytab code to select.</param>
        /// <param name="checkState">The CheckState.</param>
        private void CheckZusatzKeytabItem(String keytabCode, CheckState checkState)
        {
            // Finds the first item with exactly this code and sets its check state only when it
            // differs. SetItemCheckState raises ItemCheck, not SelectedIndexChanged, so the paired
            // update in ZusaetzeCheckedListBoxSelectedIndexChanged does not call itself back.
            int i;
            for (i = 0; i < clxZusaetze.Items.Count; i++)
            {
                if (((KeytabEntryGoae)clxZusaetze.Items[i]).Code == keytabCode)
                {
                    if (clxZusaetze.GetItemCheckState(i) != checkState)
                    {
                        clxZusaetze.SetItemCheckState(i, checkState);
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Fills the CheckedListBox with Zusaetze entries.
        /// </summary>
        /// <param name="zusaetze">The entries.</param>
        private void FillClxZusaetze(Dictionary<KeytabEntryGoae, Boolean> zusaetze)
        {
            // Rebuilds the list from the dictionary, so switching between "always" and
            // "conditional" shows the other dictionary's flags. The items are the dictionary keys
            // themselves, which lets ZusaetzeCheckedListBoxLeave index the dictionary with them.
            clxZusaetze.Items.Clear();

            // fill items with current cypher selection flags
            foreach (KeyValuePair<KeytabEntryGoae, Boolean> p in zusaetze)
            {
                Int32 index = clxZusaetze.Items.Add(p.Key);
                clxZusaetze.SetItemChecked(index, p.Value);
            }
        }

        /// <summary>
        /// Enable or disable all controls of TabControl.
        /// </summary>
        /// <param name="enabled">Flag, that indicates if controls should be enabled.</param>
        private void SetControlsEnabledState(Boolean enabled)
        {
            // Toggles each tab page of the tab control, and the cypher number box gets the
            // opposite state: it is editable only while the tabs are locked, so a number cannot be
            // changed once accepted.
            foreach (Control c in tcCustomization.Controls)
            {
                c.Enabled = enabled;
            }

            tbFK5001.Enabled = !enabled;

            if (enabled)
            {
                tbKurztext.Focus();
            }
        }

        /// <summary>
        /// Selects the combobox item by keytab code.
        /// </summary>
        /// <param name="cx">The ComboBox.</param>
        /// <param name="ktbCode">The Keytab-code.</param>
        /// <returns>True if ComboBox was filled and keytab code was found else false.</returns>
        private Boolean SelectComboBoxItemByKeytabCode(ComboBox cx, String ktbCode)
        {
            // Selects the first item whose code equals ktbCode exactly; every item must be a
            // KeytabEntryGoae or the cast throws. Returns false and leaves the selection unchanged
            // when nothing matches.
            Boolean result = false;
            foreach (object o in cx.Items)
            {
                if (((KeytabEntryGoae)o).Code == ktbCode)
                {
                    cx.SelectedItem = o;
                    result = true;
                    break;
                }
            }
            return result;
        }
        #endregion Methods

        #region Eventhandler

        #region Manage Zusatz
        private void ZusatzTypeComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 sets Niemals and disables the list, but the flags in the dictionaries are
            // kept. Index 1 and 2 enable the list and show the Tag dictionary. Index 2 needs a
            // quantity in tbAnzahlBedingung; without one a message is shown and index 0 is set,
            // which re-enters this handler and sets Niemals.
            switch (cxZusatzType.SelectedIndex)
            {
                case 0:
                    _SelectedZusatztype = Zusatztype.Niemals;
                    clxZusaetze.Enabled = false;
                    break;
                case 1:
                    _SelectedZusatztype = Zusatztype.Immer;
                    clxZusaetze.Enabled = true;
                    FillClxZusaetze((cxZusatzType.Items[cxZusatzType.SelectedIndex] as TextObjectPair<Dictionary<KeytabEntryGoae, Boolean>>).Tag);
                    break;
                case 2:
                    if (String.IsNullOrEmpty(tbAnzahlBedingung.Text))
                    {
                        MessageDialog.Show(this, SR.CustomizedZifferDialogZusatzTypeBedingtNotAvailable);
                        clxZusaetze.Enabled = false;
                        cxZusatzType.SelectedIndex = 0; // niemals als defaut setzen
                    }
                    else
                    {
                        _SelectedZusatztype = Zusatztype.Bedingt;
                        clxZusaetze.Enabled = true;
                        FillClxZusaetze((cxZusatzType.Items[cxZusatzType.SelectedIndex] as TextObjectPair<Dictionary<KeytabEntryGoae, Boolean>>).Tag);
                    }
                    break;
            }
        }
        #endregion Manage Zusatz

        private void CustomizedZifferDialog_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Entry point for callers: manager, cypher and keytab data have to be in place before
        /// InitComboBoxes, and the combos have to be filled before FillCommonControls selects items
        /// in them. The keytab information is loaded for the current time and the GOAE fee
        /// schedule. A new cypher gets the "new" title and locked tabs, and an existing one gets
        /// its number shown, its controls filled and its tabs unlocked.
        /// </summary>
        internal DialogResult ShowDialog(IWin32Window owner, GoaeEigeneZiffernManager ziffernManager)
        {
            this._ZiffernManager = ziffernManager;
            _CurrentCypher = _ZiffernManager.Cypher;

            _KeytabInfo = LeistungsvergabeHelper.GetKeytabInformationGoae(
                new LeistungContext(this, DateTime.Now,
                    GebuehrenOrdnung.GOAE).StammdateiID, this);
            _IsNewZiffer = _ZiffernManager.IsNewZiffer;

            InitComboBoxes();

            if (_IsNewZiffer)
            {
                Text = SR.CustomizedZifferDialogTextNew;
                SetControlsEnabledState(false);
            }
            else
            {
                Text = SR.CustomizedZifferDialogTextEdit;
                tbFK5001.Text = _CurrentCypher.Cypher;
                FillCommonControls();
                SetControlsEnabledState(true);
            }

            // Shows the form modally through the base ShowDialog and returns its result.
            return ShowDialog(owner);
        }

        /// <summary>
        /// Runs the manager's number check only for a new cypher and not while the Cancel button is
        /// active, so leaving the dialog is not blocked by an invalid number. On success the
        /// manager creates the cypher object that later gets saved, and the tabs unlock, which also
        /// disables this box. Otherwise the message is shown and the text is selected for
        /// correction.
        /// </summary>
        private void ZifferTextBoxValidating(object sender, CancelEventArgs e)
        {
            if (_IsNewZiffer && ActiveControl != CancelButton)
            {
                String outMsg = null;
                CheckNewZifferResult res = _ZiffernManager.CheckNewCypher(tbFK5001.Text, out outMsg);
                if (res == CheckNewZifferResult.OK)
                {
                    _CurrentCypher = _ZiffernManager.CreateNewCypher(tbFK5001.Text);
                    SetControlsEnabledState(true);
                }
                else
                {
                    MessageDialog.ShowError(this, outMsg);
                    tbFK5001.Focus();
                    tbFK5001.SelectAll();
                }
            }
        }

        /// <summary>
        /// Return runs the same check at once instead of waiting for focus to leave the box; a
        /// fresh CancelEventArgs is passed because the check does not use it.
        /// </summary>
        private void ZifferTextBoxKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ZifferTextBoxValidating(sender, new System.ComponentModel.CancelEventArgs());
            }
        }

        #region Manage Zusaetze
        /// <summary>
        /// Keeps the codes 5011/5012, 5020/5021 and 5042/5043 in pairs: whichever of a pair is
        /// selected, its current check state is copied to the other. Any other code leaves the rest
        /// of the list unchanged.
        /// </summary>
        private void ZusaetzeCheckedListBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            if (clxZusaetze.SelectedItem is null)
                return;
            KeytabEntryGoae selectedKeytab = clxZusaetze.SelectedItem as KeytabEntryGoae;
            CheckState selectedItemCheckState = clxZusaetze.GetItemCheckState(clxZusaetze.SelectedIndex);

            switch (selectedKeytab.Code)
            {
                case "5011":
                    CheckZusatzKeytabItem("5012", selectedItemCheckState);
                    break;
                case "5012":
                    CheckZusatzKeytabItem("5011", selectedItemCheckState);
                    break;
                case "5020":
                    CheckZusatzKeytabItem("5021", selectedItemCheckState);
                    break;
                case "5021":
                    CheckZusatzKeytabItem("5020", selectedItemCheckState);
                    break;
                case "5042":
                    CheckZusatzKeytabItem("5043", selectedItemCheckState);
                    break;
                case "5043":
                    CheckZusatzKeytabItem("5042", selectedItemCheckState);
                    break;
            }
        }
        #endregion Manage Zusaetze

        #region Manage Rule-Entries
        /// <summary>
        /// The button and the Return key handlers below all go through CheckAndAddItemsToListView;
        /// when no Bezugsraum is selected the as-cast yields null and that method shows the
        /// Bezugsraum error.
        /// </summary>
        private void AddGrundleistungButtonClick(object sender, EventArgs e)
        {
            CheckAndAddItemsToListView(tbGrundZiffer, cxGrundBezugsraum.SelectedItem as KeytabEntryGoae, lvGrundleistung);

        }
        private void AddAusschlussButtonClick(object sender, EventArgs e)
        {
            CheckAndAddItemsToListView(tbAusZiffer, cxAusBezugraum.SelectedItem as KeytabEntryGoae, lvAusschluss);

        }
        private void GrundleistungZifferTextBoxKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                CheckAndAddItemsToListView(tbGrundZiffer, cxGrundBezugsraum.SelectedItem as KeytabEntryGoae, lvGrundleistung);
            }
        }
        private void AusschlussZifferTextBoxKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                CheckAndAddItemsToListView(tbAusZiffer, cxAusBezugraum.SelectedItem as KeytabEntryGoae, lvAusschluss);
            }
        }

        /// <summary>
        /// Searches new GNRs for Grundleistung.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The eventargs.</param>
        private void SearchGrundGnrClick(object sender, EventArgs e)
        {
            // On OK the chosen numbers, joined with "-", replace any text in the input box;
            // nothing is added until the user adds them.
            LeistungSearchDialog goaeSearchDialog =
                new LeistungSearchDialog(_ZiffernManager.Context, GebuehrenOrdnung.GOAE);

            if (goaeSearchDialog.ShowDialog() == DialogResult.OK)
            {
                tbGrundZiffer.Clear();
                tbGrundZiffer.Text = String.Join("-", goaeSearchDialog.Gebuehrenziffern.ToArray());
            }
        }
        /// <summary>
        /// Searches new GNRs for Ausschluss.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The eventargs.</param>
        private void SearchAusschlussGnrButtonClick(object sender, EventArgs e)
        {
            LeistungSearchDialog goaeSearchDialog =
                new LeistungSearchDialog(_ZiffernManager.Context, GebuehrenOrdnung.GOAE);

            if (goaeSearchDialog.ShowDialog() == DialogResult.OK)
            {
                tbAusZiffer.Clear();
                tbAusZiffer.Text = String.Join("-", goaeSearchDialog.Gebuehrenziffern.ToArray());
            }
        }

        /// <summary>
        /// Deletes selected item(s) in listview.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The eventargs.</param>
        private void DeleteMenuItemClick(object sender, EventArgs e)
        {
            // Acts on the listview that opened the context menu. The rule type is chosen by
            // comparing with lvAusschluss, and each selected row's Tag pair, created when the row
            // was added, is passed to the manager before the row is removed.
            ListView lvSelected = null;
            if (cmsManageZiffern.SourceControl is ListView)
                lvSelected = (cmsManageZiffern.SourceControl as ListView);

            if (lvSelected != null && lvSelected.SelectedItems.Count > 0)
            {
                RegelType regelType = RegelType.Grundleistung;
                if (lvSelected == lvAusschluss)
                    regelType = RegelType.Ausschluss;
                GoaeRuleCypherReferenceAreaPair p;

                foreach (ListViewItem lvi in lvSelected.SelectedItems)
                {
                    p = (lvi.Tag as GoaeRuleCypherReferenceAreaPair);
                    _ZiffernManager.DeleteRuleCypher(regelType, p);
                    lvSelected.Items.Remove(lvi);
                }
            }
        }
        /// <summary>
        /// Selects item in listview if rightclicked.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The eventargs.</param>
        private void ListViewMouseDown(object sender, MouseEventArgs e)
        {
            // A right click on a row selects it and enables the first menu item (Delete); a click
            // on empty space disables it. Rows selected earlier stay selected, so Delete acts on
            // all of them.
            ListView listview = sender as ListView;
            if (e.Button == MouseButtons.Right)
            {
                if (listview.GetItemAt(e.Location.X, e.Location.Y) != null)
                {
                    cmsManageZiffern.Items[0].Enabled = true;
                    listview.GetItemAt(e.Location.X, e.Location.Y).Selected = true;
                }
                else
                    cmsManageZiffern.Items[0].Enabled = false;
            }
        }
        #endregion Manage Rule-Entries

        /// <summary>
        /// Saves the checkstate of CheckedListBox.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The eventargs.</param>
        private void ZusaetzeCheckedListBoxLeave(object sender, EventArgs e)
        {
            // Fires before the Zusatz type combo can change when the user clicks it, so the flags
            // are written into the dictionary of the type still selected. For "never" the Tag is
            // null and nothing is stored.
            Dictionary<KeytabEntryGoae, Boolean> zusatzDict =
                (cxZusatzType.SelectedItem as TextObjectPair<Dictionary<KeytabEntryGoae, Boolean>>).Tag;
            if (zusatzDict != null)
            {
                for (Int32 i = 0; i < clxZusaetze.Items.Count; i++)
                {
                    zusatzDict[(KeytabEntryGoae)clxZusaetze.Items[i]] = clxZusaetze.GetItemChecked(i);
                }
            }
        }

        /// <summary>
        /// Fill the Rules on first selection ind tab-control, because it can perform much time to load all gnrs.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The eventargs.</param>
        private void CustomizationTabControlSelectedIndexChanged(object sender, EventArgs e)
        {
            // Loads the rules only once and never for a new cypher; the flag is set after filling
            // so switching tabs again does not add duplicate rows.
            if (tcCustomization.SelectedTab == tpRules && !_IsRuleInitialized && !_IsNewZiffer)
            {
                FillRuleControls();
                _IsRuleInitialized = true;
            }
        }

        /// <summary>
        /// Wired to the Leave event of both the valuation box and its unit combo. Malformed text
        /// only shows an error. Otherwise the value is handed to the manager when a unit is
        /// selected; an empty box skips TryParse and passes -1, and the unit coded "5" always
        /// passes 0.
        /// </summary>
        private void BewertungTextBoxLeave(object sender, EventArgs e)
        {
            Double BewertungTextBoxValue = -1;
            if (!String.IsNullOrEmpty(tbBewertung.Text) && !Double.TryParse(tbBewertung.Text, out BewertungTextBoxValue))
            {
                MessageDialog.ShowError(String.Format(SR.CustomizedZifferDialogErrFormat, GetLabelTextWithoutColon(lbBewertung.Text)));
            }
            else
            {
                // Valuation link to the factors is made in the manager
                KeytabEntryGoae valueUnitKtc = cxBewertung.SelectedItem as KeytabEntryGoae;
                if (valueUnitKtc != null)
                {
                    // force to become zero
                    if (valueUnitKtc.Code == "5")
                    {
                        BewertungTextBoxValue = 0;
                    }
                    _ZiffernManager.AddOrReplaceBewertung((Bewertungseinheit)Convert.ToInt32(valueUnitKtc.Code), BewertungTextBoxValue);
                }
            }
        }

        private void Costs_Leave(object sender, EventArgs e)
        {
            // Only reports malformed input; nothing is stored here, and SaveCustomizedZiffer later
            // reads the text through GetValue, where malformed text becomes 0.
            Double ResultMoney = -1;
            if (sender is TextBox)
            {
                TextBox costsTextBox = (sender as TextBox);
                if (!String.IsNullOrEmpty(costsTextBox.Text) && !Double.TryParse(costsTextBox.Text, out ResultMoney))
                {
                    MessageDialog.ShowError(SR.CustomizedZifferDialogErrFormat);
                }
            }       
        }

        /// <summary>
        /// OK button clicked, do validity check, write values to the model and close the dialogue.
        /// </summary>
        /// <param name="e">Empty EventArgs instance.</param>
        protected override void OnOkButtonClick(CancelEventArgs e)
        {
            // Validation comes first, and saving happens only when it passes. Either failure shows
            // a message and sets e.Cancel so the dialog stays open with the user's input; the base
            // handler is called in every case with the same arguments.
            string errMess = string.Empty;
            if (ValidateDialog(out errMess))
            {
                if (!SaveCustomizedZiffer())
                {
                    // convert into error message
                    MessageDialog.ShowError(this, SR.CustomizedZifferDialogSavingError);
                    // stay in dialog
                    e.Cancel = true;
                }
            }
            else
            {
                // convert into error message
                MessageDialog.ShowError(this, SR.CustomizedZifferDialogValidationErr + errMess);
                // stay in dialog
                e.Cancel = true;
            }

            base.OnOkButtonClick(e);
        }

        /// <summary>
        /// The components container holds the context menu; the base class disposes the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Eventhandler

        #region GUI-Designer
        /// <summary>
        /// Its tab pages are the controls that SetControlsEnabledState enables or disables
        /// together.
        /// </summary>
        private TabControl tcCustomization;
        private TabPage tpZiffer;
        private GroupBox groupBox1;
        private TextBox tbKurztext;
        private TextBox tbQuittungstext;
        private Label lbKurztext;
        private Label lbBewertung;
        private GroupBox gbBewertung;
        private ComboBox cxBewertung;
        private Label lbQuittungstext;
        private GroupBox groupBox3;
        private ComboBox cxMaxAgeUnit;
        private Label lbGender;
        private Label lbMaxAge;
        private TextBox tbMaxAge;
        private TextBox tbMinAge;
        private ComboBox cxMinAgeUnit;
        private Label lbMinAge;
        private GroupBox groupBox4;
        /// <summary>
        /// Its three items and their Tags are added in InitComboBoxes; the selected index drives
        /// _SelectedZusatztype.
        /// </summary>
        private ComboBox cxZusatzType;
        private Label lbZiffernzusatz;
        /// <summary>
        /// The quantity entered here decides whether a condition is created or flagged Deleted, and
        /// whether "conditional" may be selected.
        /// </summary>
        private TextBox tbAnzahlBedingung;
        private ComboBox cxAnzahlBezugsraum;
        private Label lbAnzahlBedingung;
        private RadioButton rbUndefined;
        private RadioButton rbFemale;
        private RadioButton rbMale;
        private CheckBox cbBerichtspflicht;
        private TabPage tpRules;
        private GroupBox gbAusschluss;
        private GroupBox gbGrundleistungen;
        private Label lbGrundBezugsraum;
        private Label lbGrundZiffer;
        private ComboBox cxGrundBezugsraum;
        private ListView lvGrundleistung;
        private TextBox tbGrundZiffer;
        private Label lbAusBezugsraum;
        private Label lbAusZiffer;
        private ComboBox cxAusBezugraum;
        private TextBox tbAusZiffer;
        private Button btSearchAusGnr;
        private Button btSearchGrundGnr;
        private Button btAddAusschluss;
        private Button btAddGrundleistung;
        /// <summary>
        /// Rows here are exclusion rules; CheckAndAddItemsToListView and DeleteMenuItemClick derive
        /// the rule type from this reference.
        /// </summary>
        private ListView lvAusschluss;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader colZiffer;
        private ColumnHeader colBezugsraum;
        /// <summary>
        /// Shared by both rule listviews; its SourceControl tells DeleteMenuItemClick which list to
        /// edit.
        /// </summary>
        private ContextMenuStrip cmsManageZiffern;
        private ToolStripMenuItem tsmiDelete;
        private ComboBox cmbBenefitType;
        private Label label1;
        private ComboBox cxGO;
        private Label label2;
        private ComboBox cxAbsorbedCostsUnit;
        private Label label6;
        private TextBox tbAbsorbedCosts;
        private ComboBox cxMaterialCostsUnit;
        private Label label5;
        private TextBox tbMaterialCosts;
        private ComboBox cxSpecialCostsUnit;
        private Label label4;
        private TextBox tbSpecialCosts;
        private ComboBox cxGeneralCostsUnit;
        private Label label3;
        private TextBox tbGeneralCosts;
        private ComboBox cxKvbAmbulantCostsUnit;
        private Label label9;
        private TextBox tbKvbAmbulantCosts;
        private ComboBox cxBgBhbCostsUnit;
        private Label label8;
        private TextBox tbBgBhbCosts;
        private ComboBox cxBgAhbCostsUnit;
        private Label label7;
        private TextBox tbBgAhbCosts;
        /// <summary>
        /// Its value is pushed to the manager on Leave rather than on save.
        /// </summary>
        private TextBox tbBewertung;
        private ComboBox cxCategory;
        private Label lbCategory;
        /// <summary>
        /// Shows the keys of the Zusatz dictionary selected in cxZusatzType; CheckOnClick toggles
        /// an item with a single click.
        /// </summary>
        private CheckedListBox clxZusaetze;
        /// <summary>
        /// Holds the cypher number; for a new cypher its validation unlocks the rest of the dialog.
        /// </summary>
        private TextBox tbFK5001;
        private CheckBox cbDeactivated;

        /// <summary>
        /// Initializes this component.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            tcCustomization = new TabControl();
            tpZiffer = new TabPage();
            groupBox4 = new GroupBox();
            clxZusaetze = new CheckedListBox();
            cxZusatzType = new ComboBox();
            lbZiffernzusatz = new Label();
            tbAnzahlBedingung = new TextBox();
            cxAnzahlBezugsraum = new ComboBox();
            lbAnzahlBedingung = new Label();
            groupBox3 = new GroupBox();
            rbUndefined = new RadioButton();
            rbFemale = new RadioButton();
            rbMale = new RadioButton();
            cxMaxAgeUnit = new ComboBox();
            lbGender = new Label();
            lbMaxAge = new Label();
            tbMaxAge = new TextBox();
            tbMinAge = new TextBox();
            cxMinAgeUnit = new ComboBox();
            lbMinAge = new Label();
            gbBewertung = new GroupBox();
            cxKvbAmbulantCostsUnit = new ComboBox();
            label9 = new Label();
            tbKvbAmbulantCosts = new TextBox();
            cxBgBhbCostsUnit = new ComboBox();
            label8 = new Label();
            tbBgBhbCosts = new TextBox();
            cxBgAhbCostsUnit = new ComboBox();
            label7 = new Label();
            tbBgAhbCosts = new TextBox();
            cxAbsorbedCostsUnit = new ComboBox();
            label6 = new Label();
            tbAbsorbedCosts = new TextBox();
            cxMaterialCostsUnit = new ComboBox();
            label5 = new Label();
            tbMaterialCosts = new TextBox();
            cxSpecialCostsUnit = new ComboBox();
            label4 = new Label();
            tbSpecialCosts = new TextBox();
            cxGeneralCostsUnit = new ComboBox();
            label3 = new Label();
            tbGeneralCosts = new TextBox();
            cmbBenefitType = new ComboBox();
            label1 = new Label();
            cxBewertung = new ComboBox();
            lbBewertung = new Label();
            tbBewertung = new TextBox();
            groupBox1 = new GroupBox();
            cxGO = new ComboBox();
            label2 = new Label();
            cbBerichtspflicht = new CheckBox();
            cxCategory = new ComboBox();
            lbCategory = new Label();
            lbQuittungstext = new Label();
            tbKurztext = new TextBox();
            tbQuittungstext = new TextBox();
            lbKurztext = new Label();
            tpRules = new TabPage();
            gbAusschluss = new GroupBox();
            btAddAusschluss = new Button();
            btSearchAusGnr = new Button();
            lbAusBezugsraum = new Label();
            lbAusZiffer = new Label();
            cxAusBezugraum = new ComboBox();
            lvAusschluss = new ListView();
            columnHeader1 = new ColumnHeader();
            columnHeader2 = new ColumnHeader();
            cmsManageZiffern = new ContextMenuStrip(components);
            tsmiDelete = new ToolStripMenuItem();
            tbAusZiffer = new TextBox();
            gbGrundleistungen = new GroupBox();
            btAddGrundleistung = new Button();
            btSearchGrundGnr = new Button();
            lbGrundBezugsraum = new Label();
            lbGrundZiffer = new Label();
            cxGrundBezugsraum = new ComboBox();
            lvGrundleistung = new ListView();
            colZiffer = new ColumnHeader();
            colBezugsraum = new ColumnHeader();
            tbGrundZiffer = new TextBox();
            lbFK5001Des = new Label();
            tbFK5001 = new TextBox();
            cbDeactivated = new CheckBox();
            ContentPanel.SuspendLayout();
            tcCustomization.SuspendLayout();
            tpZiffer.SuspendLayout();
            groupBox4.SuspendLayout();
            groupBox3.SuspendLayout();
            gbBewertung.SuspendLayout();
            groupBox1.SuspendLayout();
            tpRules.SuspendLayout();
            gbAusschluss.SuspendLayout();
            cmsManageZiffern.SuspendLayout();
            gbGrundleistungen.SuspendLayout();
            SuspendLayout();
            // 
            // ContentPanel
            // 
            ContentPanel.Controls.Add(cbDeactivated);
            ContentPanel.Controls.Add(tbFK5001);
            ContentPanel.Controls.Add(lbFK5001Des);
            ContentPanel.Controls.Add(tcCustomization);
            ContentPanel.Size = new System.Drawing.Size(779, 587);
            // 
            // BtnPanel
            // 
            BtnPanel.Location = new System.Drawing.Point(0, 0);
            BtnPanel.Size = new System.Drawing.Size(635, 36);
            // 
            // tcCustomization
            // 
            tcCustomization.Controls.Add(tpZiffer);
            tcCustomization.Controls.Add(tpRules);
            tcCustomization.Dock = DockStyle.Bottom;
            tcCustomization.Location = new System.Drawing.Point(0, 29);
            tcCustomization.Name = "tcCustomization";
            tcCustomization.SelectedIndex = 0;
            tcCustomization.Size = new System.Drawing.Size(779, 558);
            tcCustomization.TabIndex = 2;
            tcCustomization.SelectedIndexChanged += new EventHandler(CustomizationTabControlSelectedIndexChanged);
            // 
            // tpZiffer
            // 
            tpZiffer.Controls.Add(groupBox4);
            tpZiffer.Controls.Add(groupBox3);
            tpZiffer.Controls.Add(gbBewertung);
            tpZiffer.Controls.Add(groupBox1);
            tpZiffer.Location = new System.Drawing.Point(4, 22);
            tpZiffer.Name = "tpZiffer";
            tpZiffer.Padding = new Padding(3);
            tpZiffer.Size = new System.Drawing.Size(771, 532);
            tpZiffer.TabIndex = 0;
            tpZiffer.Text = "Ziffer";
            tpZiffer.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            groupBox4.Controls.Add(clxZusaetze);
            groupBox4.Controls.Add(cxZusatzType);
            groupBox4.Controls.Add(lbZiffernzusatz);
            groupBox4.Controls.Add(tbAnzahlBedingung);
            groupBox4.Controls.Add(cxAnzahlBezugsraum);
            groupBox4.Controls.Add(lbAnzahlBedingung);
            groupBox4.Dock = DockStyle.Top;
            groupBox4.Location = new System.Drawing.Point(3, 348);
            groupBox4.Name = "groupBox4";
            groupBox4.Size = new System.Drawing.Size(765, 187);
            groupBox4.TabIndex = 3;
            groupBox4.TabStop = false;
            // 
            // clxZusaetze
            // 
            clxZusaetze.CheckOnClick = true;
            clxZusaetze.ColumnWidth = 370;
            clxZusaetze.Enabled = false;
            clxZusaetze.FormattingEnabled = true;
            clxZusaetze.Location = new System.Drawing.Point(9, 67);
            clxZusaetze.MultiColumn = true;
            clxZusaetze.Name = "clxZusaetze";
            clxZusaetze.Size = new System.Drawing.Size(750, 109);
            clxZusaetze.TabIndex = 5;
            clxZusaetze.SelectedIndexChanged += new EventHandler(ZusaetzeCheckedListBoxSelectedIndexChanged);
            clxZusaetze.Leave += new EventHandler(ZusaetzeCheckedListBoxLeave);
            // 
            // cxZusatzType
            // 
            cxZusatzType.DropDownStyle = ComboBoxStyle.DropDownList;
            cxZusatzType.FormattingEnabled = true;
            cxZusatzType.Location = new System.Drawing.Point(108, 40);
            cxZusatzType.Name = "cxZusatzType";
            cxZusatzType.Size = new System.Drawing.Size(106, 21);
            cxZusatzType.TabIndex = 4;
            cxZusatzType.SelectedIndexChanged += new EventHandler(ZusatzTypeComboBoxSelectedIndexChanged);
            // 
            // lbZiffernzusatz
            // 
            lbZiffernzusatz.AutoSize = true;
            lbZiffernzusatz.Location = new System.Drawing.Point(8, 43);
            lbZiffernzusatz.Name = "lbZiffernzusatz";
            lbZiffernzusatz.Size = new System.Drawing.Size(70, 13);
            lbZiffernzusatz.TabIndex = 3;
            lbZiffernzusatz.Text = "Ziffernzusatz:";
            // 
            // tbAnzahlBedingung
            // 
            tbAnzahlBedingung.Location = new System.Drawing.Point(108, 14);
            tbAnzahlBedingung.MaxLength = 2;
            tbAnzahlBedingung.Name = "tbAnzahlBedingung";
            tbAnzahlBedingung.Size = new System.Drawing.Size(45, 20);
            tbAnzahlBedingung.TabIndex = 1;
            // 
            // cxAnzahlBezugsraum
            // 
            cxAnzahlBezugsraum.DropDownStyle = ComboBoxStyle.DropDownList;
            cxAnzahlBezugsraum.FormattingEnabled = true;
            cxAnzahlBezugsraum.Location = new System.Drawing.Point(159, 14);
            cxAnzahlBezugsraum.Name = "cxAnzahlBezugsraum";
            cxAnzahlBezugsraum.Size = new System.Drawing.Size(420, 21);
            cxAnzahlBezugsraum.TabIndex = 2;
            // 
            // lbAnzahlBedingung
            // 
            lbAnzahlBedingung.Location = new System.Drawing.Point(6, 14);
            lbAnzahlBedingung.Name = "lbAnzahlBedingung";
            lbAnzahlBedingung.Size = new System.Drawing.Size(72, 27);
            lbAnzahlBedingung.TabIndex = 0;
            lbAnzahlBedingung.Text = "Abrechnungshäufigkeit:";
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(rbUndefined);
            groupBox3.Controls.Add(rbFemale);
            groupBox3.Controls.Add(rbMale);
            groupBox3.Controls.Add(cxMaxAgeUnit);
            groupBox3.Controls.Add(lbGender);
            groupBox3.Controls.Add(lbMaxAge);
            groupBox3.Controls.Add(tbMaxAge);
            groupBox3.Controls.Add(tbMinAge);
            groupBox3.Controls.Add(cxMinAgeUnit);
            groupBox3.Controls.Add(lbMinAge);
            groupBox3.Dock = DockStyle.Top;
            groupBox3.Location = new System.Drawing.Point(3, 257);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new System.Drawing.Size(765, 91);
            groupBox3.TabIndex = 2;
            groupBox3.TabStop = false;
            // 
            // rbUndefined
            // 
            rbUndefined.AutoSize = true;
            rbUndefined.Checked = true;
            rbUndefined.Location = new System.Drawing.Point(188, 68);
            rbUndefined.Name = "rbUndefined";
            rbUndefined.Size = new System.Drawing.Size(136, 17);
            rbUndefined.TabIndex = 9;
            rbUndefined.TabStop = true;
            rbUndefined.Text = "kein Geschlechtsbezug";
            rbUndefined.UseVisualStyleBackColor = true;
            // 
            // rbFemale
            // 
            rbFemale.AutoSize = true;
            rbFemale.Location = new System.Drawing.Point(148, 68);
            rbFemale.Name = "rbFemale";
            rbFemale.Size = new System.Drawing.Size(36, 17);
            rbFemale.TabIndex = 8;
            rbFemale.Text = "W";
            rbFemale.UseVisualStyleBackColor = true;
            // 
            // rbMale
            // 
            rbMale.AutoSize = true;
            rbMale.Location = new System.Drawing.Point(108, 68);
            rbMale.Name = "rbMale";
            rbMale.Size = new System.Drawing.Size(34, 17);
            rbMale.TabIndex = 7;
            rbMale.Text = "M";
            rbMale.UseVisualStyleBackColor = true;
            // 
            // cxMaxAgeUnit
            // 
            cxMaxAgeUnit.DropDownStyle = ComboBoxStyle.DropDownList;
            cxMaxAgeUnit.FormattingEnabled = true;
            cxMaxAgeUnit.Location = new System.Drawing.Point(159, 40);
            cxMaxAgeUnit.Name = "cxMaxAgeUnit";
            cxMaxAgeUnit.Size = new System.Drawing.Size(95, 21);
            cxMaxAgeUnit.TabIndex = 5;
            // 
            // lbGender
            // 
            lbGender.AutoSize = true;
            lbGender.Location = new System.Drawing.Point(6, 68);
            lbGender.Name = "lbGender";
            lbGender.Size = new System.Drawing.Size(64, 13);
            lbGender.TabIndex = 6;
            lbGender.Text = "Geschlecht:";
            // 
            // lbMaxAge
            // 
            lbMaxAge.AutoSize = true;
            lbMaxAge.Location = new System.Drawing.Point(6, 43);
            lbMaxAge.Name = "lbMaxAge";
            lbMaxAge.Size = new System.Drawing.Size(64, 13);
            lbMaxAge.TabIndex = 3;
            lbMaxAge.Text = "Höchstalter:";
            // 
            // tbMaxAge
            // 
            tbMaxAge.Location = new System.Drawing.Point(108, 40);
            tbMaxAge.MaxLength = 3;
            tbMaxAge.Name = "tbMaxAge";
            tbMaxAge.Size = new System.Drawing.Size(45, 20);
            tbMaxAge.TabIndex = 4;
            // 
            // tbMinAge
            // 
            tbMinAge.Location = new System.Drawing.Point(108, 14);
            tbMinAge.MaxLength = 2;
            tbMinAge.Name = "tbMinAge";
            tbMinAge.Size = new System.Drawing.Size(45, 20);
            tbMinAge.TabIndex = 1;
            // 
            // cxMinAgeUnit
            // 
            cxMinAgeUnit.DropDownStyle = ComboBoxStyle.DropDownList;
            cxMinAgeUnit.FormattingEnabled = true;
            cxMinAgeUnit.Location = new System.Drawing.Point(159, 13);
            cxMinAgeUnit.Name = "cxMinAgeUnit";
            cxMinAgeUnit.Size = new System.Drawing.Size(95, 21);
            cxMinAgeUnit.TabIndex = 2;
            // 
            // lbMinAge
            // 
            lbMinAge.AutoSize = true;
            lbMinAge.Location = new System.Drawing.Point(6, 16);
            lbMinAge.Name = "lbMinAge";
            lbMinAge.Size = new System.Drawing.Size(67, 13);
            lbMinAge.TabIndex = 0;
            lbMinAge.Text = "Mindestalter:";
            // 
            // gbBewertung
            // 
            gbBewertung.Controls.Add(cxKvbAmbulantCostsUnit);
            gbBewertung.Controls.Add(label9);
            gbBewertung.Controls.Add(tbKvbAmbulantCosts);
            gbBewertung.Controls.Add(cxBgBhbCostsUnit);
            gbBewertung.Controls.Add(label8);
            gbBewertung.Controls.Add(tbBgBhbCosts);
            gbBewertung.Controls.Add(cxBgAhbCostsUnit);
            gbBewertung.Controls.Add(label7);
            gbBewertung.Controls.Add(tbBgAhbCosts);
            gbBewertung.Controls.Add(cxAbsorbedCostsUnit);
            gbBewertung.Controls.Add(label6);
            gbBewertung.Controls.Add(tbAbsorbedCosts);
            gbBewertung.Controls.Add(cxMaterialCostsUnit);
            gbBewertung.Controls.Add(label5);
            gbBewertung.Controls.Add(tbMaterialCosts);
            gbBewertung.Controls.Add(cxSpecialCostsUnit);
            gbBewertung.Controls.Add(label4);
            gbBewertung.Controls.Add(tbSpecialCosts);
            gbBewertung.Controls.Add(cxGeneralCostsUnit);
            gbBewertung.Controls.Add(label3);
            gbBewertung.Controls.Add(tbGeneralCosts);
            gbBewertung.Controls.Add(cmbBenefitType);
            gbBewertung.Controls.Add(label1);
            gbBewertung.Controls.Add(cxBewertung);
            gbBewertung.Controls.Add(lbBewertung);
            gbBewertung.Controls.Add(tbBewertung);
            gbBewertung.Dock = DockStyle.Top;
            gbBewertung.Location = new System.Drawing.Point(3, 107);
            gbBewertung.Name = "gbBewertung";
            gbBewertung.Size = new System.Drawing.Size(765, 150);
            gbBewertung.TabIndex = 1;
            gbBewertung.TabStop = false;
            // 
            // cxKvbAmbulantCostsUnit
            // 
            cxKvbAmbulantCostsUnit.DropDownStyle = ComboBoxStyle.DropDownList;
            cxKvbAmbulantCostsUnit.DropDownWidth = 500;
            cxKvbAmbulantCostsUnit.FormattingEnabled = true;
            cxKvbAmbulantCostsUnit.Location = new System.Drawing.Point(441, 93);
            cxKvbAmbulantCostsUnit.Name = "cxKvbAmbulantCostsUnit";
            cxKvbAmbulantCostsUnit.Size = new System.Drawing.Size(80, 21);
            cxKvbAmbulantCostsUnit.TabIndex = 30;
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new System.Drawing.Point(273, 97);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(76, 13);
            label9.TabIndex = 28;
            label9.Text = "Kvb Ambulant:";
            // 
            // tbKvbAmbulantCosts
            // 
            tbKvbAmbulantCosts.Location = new System.Drawing.Point(375, 94);
            tbKvbAmbulantCosts.MaxLength = 7;
            tbKvbAmbulantCosts.Name = "tbKvbAmbulantCosts";
            tbKvbAmbulantCosts.Size = new System.Drawing.Size(60, 20);
            tbKvbAmbulantCosts.TabIndex = 29;
            tbKvbAmbulantCosts.Leave += new EventHandler(Costs_Leave);
            // 
            // cxBgBhbCostsUnit
            // 
            cxBgBhbCostsUnit.DropDownStyle = ComboBoxStyle.DropDownList;
            cxBgBhbCostsUnit.DropDownWidth = 500;
            cxBgBhbCostsUnit.FormattingEnabled = true;
            cxBgBhbCostsUnit.Location = new System.Drawing.Point(441, 66);
            cxBgBhbCostsUnit.Name = "cxBgBhbCostsUnit";
            cxBgBhbCostsUnit.Size = new System.Drawing.Size(80, 21);
            cxBgBhbCostsUnit.TabIndex = 27;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new System.Drawing.Point(273, 70);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(42, 13);
            label8.TabIndex = 25;
            label8.Text = "BgBhb:";
            // 
            // tbBgBhbCosts
            // 
            tbBgBhbCosts.Location = new System.Drawing.Point(375, 67);
            tbBgBhbCosts.MaxLength = 7;
            tbBgBhbCosts.Name = "tbBgBhbCosts";
            tbBgBhbCosts.Size = new System.Drawing.Size(60, 20);
            tbBgBhbCosts.TabIndex = 26;
            tbBgBhbCosts.Leave += new EventHandler(Costs_Leave);
            // 
            // cxBgAhbCostsUnit
            // 
            cxBgAhbCostsUnit.DropDownStyle = ComboBoxStyle.DropDownList;
            cxBgAhbCostsUnit.DropDownWidth = 500;
            cxBgAhbCostsUnit.FormattingEnabled = true;
            cxBgAhbCostsUnit.Location = new System.Drawing.Point(441, 39);
            cxBgAhbCostsUnit.Name = "cxBgAhbCostsUnit";
            cxBgAhbCostsUnit.Size = new System.Drawing.Size(80, 21);
            cxBgAhbCostsUnit.TabIndex = 24;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(273, 43);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(42, 13);
            label7.TabIndex = 22;
            label7.Text = "BgAhb:";
            // 
            // tbBgAhbCosts
            // 
            tbBgAhbCosts.Location = new System.Drawing.Point(375, 40);
            tbBgAhbCosts.MaxLength = 7;
            tbBgAhbCosts.Name = "tbBgAhbCosts";
            tbBgAhbCosts.Size = new System.Drawing.Size(60, 20);
            tbBgAhbCosts.TabIndex = 23;
            tbBgAhbCosts.Leave += new EventHandler(Costs_Leave);
            // 
            // cxAbsorbedCostsUnit
            // 
            cxAbsorbedCostsUnit.DropDownStyle = ComboBoxStyle.DropDownList;
            cxAbsorbedCostsUnit.DropDownWidth = 500;
            cxAbsorbedCostsUnit.FormattingEnabled = true;
            cxAbsorbedCostsUnit.Location = new System.Drawing.Point(174, 120);
            cxAbsorbedCostsUnit.Name = "cxAbsorbedCostsUnit";
            cxAbsorbedCostsUnit.Size = new System.Drawing.Size(80, 21);
            cxAbsorbedCostsUnit.TabIndex = 21;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(6, 124);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(59, 13);
            label6.TabIndex = 19;
            label6.Text = "Vollkosten:";
            // 
            // tbAbsorbedCosts
            // 
            tbAbsorbedCosts.Location = new System.Drawing.Point(108, 121);
            tbAbsorbedCosts.MaxLength = 7;
            tbAbsorbedCosts.Name = "tbAbsorbedCosts";
            tbAbsorbedCosts.Size = new System.Drawing.Size(60, 20);
            tbAbsorbedCosts.TabIndex = 20;
            tbAbsorbedCosts.Leave += new EventHandler(Costs_Leave);
            // 
            // cxMaterialCostsUnit
            // 
            cxMaterialCostsUnit.DropDownStyle = ComboBoxStyle.DropDownList;
            cxMaterialCostsUnit.DropDownWidth = 500;
            cxMaterialCostsUnit.FormattingEnabled = true;
            cxMaterialCostsUnit.Location = new System.Drawing.Point(174, 93);
            cxMaterialCostsUnit.Name = "cxMaterialCostsUnit";
            cxMaterialCostsUnit.Size = new System.Drawing.Size(80, 21);
            cxMaterialCostsUnit.TabIndex = 18;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(6, 97);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(67, 13);
            label5.TabIndex = 16;
            label5.Text = "Sachkosten:";
            // 
            // tbMaterialCosts
            // 
            tbMaterialCosts.Location = new System.Drawing.Point(108, 94);
            tbMaterialCosts.MaxLength = 7;
            tbMaterialCosts.Name = "tbMaterialCosts";
            tbMaterialCosts.Size = new System.Drawing.Size(60, 20);
            tbMaterialCosts.TabIndex = 17;
            tbMaterialCosts.Leave += new EventHandler(Costs_Leave);
            // 
            // cxSpecialCostsUnit
            // 
            cxSpecialCostsUnit.DropDownStyle = ComboBoxStyle.DropDownList;
            cxSpecialCostsUnit.DropDownWidth = 500;
            cxSpecialCostsUnit.FormattingEnabled = true;
            cxSpecialCostsUnit.Location = new System.Drawing.Point(174, 66);
            cxSpecialCostsUnit.Name = "cxSpecialCostsUnit";
            cxSpecialCostsUnit.Size = new System.Drawing.Size(80, 21);
            cxSpecialCostsUnit.TabIndex = 15;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(6, 70);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(97, 13);
            label4.TabIndex = 13;
            label4.Text = "Besondere Kosten:";
            // 
            // tbSpecialCosts
            // 
            tbSpecialCosts.Location = new System.Drawing.Point(108, 67);
            tbSpecialCosts.MaxLength = 7;
            tbSpecialCosts.Name = "tbSpecialCosts";
            tbSpecialCosts.Size = new System.Drawing.Size(60, 20);
            tbSpecialCosts.TabIndex = 14;
            tbSpecialCosts.Leave += new EventHandler(Costs_Leave);
            // 
            // cxGeneralCostsUnit
            // 
            cxGeneralCostsUnit.DropDownStyle = ComboBoxStyle.DropDownList;
            cxGeneralCostsUnit.DropDownWidth = 500;
            cxGeneralCostsUnit.FormattingEnabled = true;
            cxGeneralCostsUnit.Location = new System.Drawing.Point(174, 39);
            cxGeneralCostsUnit.Name = "cxGeneralCostsUnit";
            cxGeneralCostsUnit.Size = new System.Drawing.Size(80, 21);
            cxGeneralCostsUnit.TabIndex = 12;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(6, 43);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(87, 13);
            label3.TabIndex = 10;
            label3.Text = "Allgemeinkosten:";
            // 
            // tbGeneralCosts
            // 
            tbGeneralCosts.Location = new System.Drawing.Point(108, 40);
            tbGeneralCosts.MaxLength = 7;
            tbGeneralCosts.Name = "tbGeneralCosts";
            tbGeneralCosts.Size = new System.Drawing.Size(60, 20);
            tbGeneralCosts.TabIndex = 11;
            tbGeneralCosts.Leave += new EventHandler(Costs_Leave);
            // 
            // cmbBenefitType
            // 
            cmbBenefitType.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbBenefitType.FormattingEnabled = true;
            cmbBenefitType.Location = new System.Drawing.Point(375, 13);
            cmbBenefitType.Name = "cmbBenefitType";
            cmbBenefitType.Size = new System.Drawing.Size(146, 21);
            cmbBenefitType.TabIndex = 9;
            // 
            // label1
            // 
            label1.Location = new System.Drawing.Point(273, 16);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(87, 16);
            label1.TabIndex = 8;
            label1.Text = "Leistungstyp:";
            // 
            // cxBewertung
            // 
            cxBewertung.DropDownStyle = ComboBoxStyle.DropDownList;
            cxBewertung.DropDownWidth = 500;
            cxBewertung.FormattingEnabled = true;
            cxBewertung.Location = new System.Drawing.Point(174, 12);
            cxBewertung.Name = "cxBewertung";
            cxBewertung.Size = new System.Drawing.Size(80, 21);
            cxBewertung.TabIndex = 3;
            cxBewertung.Leave += new EventHandler(BewertungTextBoxLeave);
            // 
            // lbBewertung
            // 
            lbBewertung.AutoSize = true;
            lbBewertung.Location = new System.Drawing.Point(6, 16);
            lbBewertung.Name = "lbBewertung";
            lbBewertung.Size = new System.Drawing.Size(61, 13);
            lbBewertung.TabIndex = 0;
            lbBewertung.Text = "Bewertung:";
            // 
            // tbBewertung
            // 
            tbBewertung.Location = new System.Drawing.Point(108, 13);
            tbBewertung.MaxLength = 7;
            tbBewertung.Name = "tbBewertung";
            tbBewertung.Size = new System.Drawing.Size(60, 20);
            tbBewertung.TabIndex = 2;
            tbBewertung.Leave += new EventHandler(BewertungTextBoxLeave);
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(cxGO);
            groupBox1.Controls.Add(label2);
            groupBox1.Controls.Add(cbBerichtspflicht);
            groupBox1.Controls.Add(cxCategory);
            groupBox1.Controls.Add(lbCategory);
            groupBox1.Controls.Add(lbQuittungstext);
            groupBox1.Controls.Add(tbKurztext);
            groupBox1.Controls.Add(tbQuittungstext);
            groupBox1.Controls.Add(lbKurztext);
            groupBox1.Dock = DockStyle.Top;
            groupBox1.Location = new System.Drawing.Point(3, 3);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(765, 104);
            groupBox1.TabIndex = 0;
            groupBox1.TabStop = false;
            // 
            // cxGO
            // 
            cxGO.DropDownStyle = ComboBoxStyle.DropDownList;
            cxGO.FormattingEnabled = true;
            cxGO.Location = new System.Drawing.Point(109, 71);
            cxGO.Name = "cxGO";
            cxGO.Size = new System.Drawing.Size(145, 21);
            cxGO.TabIndex = 5;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(7, 74);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(96, 13);
            label2.TabIndex = 4;
            label2.Text = "Gebührenordnung:";
            // 
            // cbBerichtspflicht
            // 
            cbBerichtspflicht.AutoSize = true;
            cbBerichtspflicht.Location = new System.Drawing.Point(260, 73);
            cbBerichtspflicht.Name = "cbBerichtspflicht";
            cbBerichtspflicht.Size = new System.Drawing.Size(92, 17);
            cbBerichtspflicht.TabIndex = 6;
            cbBerichtspflicht.Text = "Berichtspflicht";
            cbBerichtspflicht.UseVisualStyleBackColor = true;
            // 
            // cxCategory
            // 
            cxCategory.DropDownStyle = ComboBoxStyle.DropDownList;
            cxCategory.FormattingEnabled = true;
            cxCategory.Location = new System.Drawing.Point(613, 71);
            cxCategory.Name = "cxCategory";
            cxCategory.Size = new System.Drawing.Size(146, 21);
            cxCategory.TabIndex = 8;
            cxCategory.Visible = false;
            // 
            // lbCategory
            // 
            lbCategory.Location = new System.Drawing.Point(511, 69);
            lbCategory.Name = "lbCategory";
            lbCategory.Size = new System.Drawing.Size(87, 27);
            lbCategory.TabIndex = 7;
            lbCategory.Text = "Praxisbezogene Kategorie:";
            lbCategory.Visible = false;
            // 
            // lbQuittungstext
            // 
            lbQuittungstext.AutoSize = true;
            lbQuittungstext.Location = new System.Drawing.Point(6, 48);
            lbQuittungstext.Name = "lbQuittungstext";
            lbQuittungstext.Size = new System.Drawing.Size(72, 13);
            lbQuittungstext.TabIndex = 2;
            lbQuittungstext.Text = "Quittungstext:";
            // 
            // tbKurztext
            // 
            tbKurztext.Location = new System.Drawing.Point(108, 19);
            tbKurztext.MaxLength = 300;
            tbKurztext.Name = "tbKurztext";
            tbKurztext.Size = new System.Drawing.Size(651, 20);
            tbKurztext.TabIndex = 1;
            // 
            // tbQuittungstext
            // 
            tbQuittungstext.Location = new System.Drawing.Point(108, 45);
            tbQuittungstext.MaxLength = 300;
            tbQuittungstext.Name = "tbQuittungstext";
            tbQuittungstext.Size = new System.Drawing.Size(651, 20);
            tbQuittungstext.TabIndex = 3;
            // 
            // lbKurztext
            // 
            lbKurztext.AutoSize = true;
            lbKurztext.Location = new System.Drawing.Point(6, 22);
            lbKurztext.Name = "lbKurztext";
            lbKurztext.Size = new System.Drawing.Size(48, 13);
            lbKurztext.TabIndex = 0;
            lbKurztext.Text = "Kurztext:";
            // 
            // tpRules
            // 
            tpRules.Controls.Add(gbAusschluss);
            tpRules.Controls.Add(gbGrundleistungen);
            tpRules.Location = new System.Drawing.Point(4, 22);
            tpRules.Name = "tpRules";
            tpRules.Padding = new Padding(3);
            tpRules.Size = new System.Drawing.Size(771, 532);
            tpRules.TabIndex = 1;
            tpRules.Text = "Regeln";
            tpRules.UseVisualStyleBackColor = true;
            // 
            // gbAusschluss
            // 
            gbAusschluss.Controls.Add(btAddAusschluss);
            gbAusschluss.Controls.Add(btSearchAusGnr);
            gbAusschluss.Controls.Add(lbAusBezugsraum);
            gbAusschluss.Controls.Add(lbAusZiffer);
            gbAusschluss.Controls.Add(cxAusBezugraum);
            gbAusschluss.Controls.Add(lvAusschluss);
            gbAusschluss.Controls.Add(tbAusZiffer);
            gbAusschluss.Dock = DockStyle.Top;
            gbAusschluss.Location = new System.Drawing.Point(3, 211);
            gbAusschluss.Name = "gbAusschluss";
            gbAusschluss.Size = new System.Drawing.Size(765, 208);
            gbAusschluss.TabIndex = 1;
            gbAusschluss.TabStop = false;
            gbAusschluss.Text = "Ausschlüsse";
            // 
            // btAddAusschluss
            // 
            btAddAusschluss.Location = new System.Drawing.Point(390, 17);
            btAddAusschluss.Name = "btAddAusschluss";
            btAddAusschluss.Size = new System.Drawing.Size(75, 23);
            btAddAusschluss.TabIndex = 5;
            btAddAusschluss.Text = "Hinzufügen";
            btAddAusschluss.UseVisualStyleBackColor = true;
            btAddAusschluss.Click += new EventHandler(AddAusschlussButtonClick);
            // 
            // btSearchAusGnr
            // 
            btSearchAusGnr.Location = new System.Drawing.Point(489, 17);
            btSearchAusGnr.Name = "btSearchAusGnr";
            btSearchAusGnr.Size = new System.Drawing.Size(75, 23);
            btSearchAusGnr.TabIndex = 2;
            btSearchAusGnr.Text = "Suche...";
            btSearchAusGnr.UseVisualStyleBackColor = true;
            btSearchAusGnr.Click += new EventHandler(SearchAusschlussGnrButtonClick);
            // 
            // lbAusBezugsraum
            // 
            lbAusBezugsraum.AutoSize = true;
            lbAusBezugsraum.Location = new System.Drawing.Point(6, 48);
            lbAusBezugsraum.Name = "lbAusBezugsraum";
            lbAusBezugsraum.Size = new System.Drawing.Size(68, 13);
            lbAusBezugsraum.TabIndex = 3;
            lbAusBezugsraum.Text = "Bezugsraum:";
            // 
            // lbAusZiffer
            // 
            lbAusZiffer.AutoSize = true;
            lbAusZiffer.Location = new System.Drawing.Point(6, 22);
            lbAusZiffer.Name = "lbAusZiffer";
            lbAusZiffer.Size = new System.Drawing.Size(85, 13);
            lbAusZiffer.TabIndex = 0;
            lbAusZiffer.Text = "Ausschlussziffer:";
            // 
            // cxAusBezugraum
            // 
            cxAusBezugraum.DropDownStyle = ComboBoxStyle.DropDownList;
            cxAusBezugraum.FormattingEnabled = true;
            cxAusBezugraum.Location = new System.Drawing.Point(94, 45);
            cxAusBezugraum.Name = "cxAusBezugraum";
            cxAusBezugraum.Size = new System.Drawing.Size(420, 21);
            cxAusBezugraum.TabIndex = 4;
            // 
            // lvAusschluss
            // 
            lvAusschluss.Columns.AddRange(new ColumnHeader[] {
            columnHeader1,
            columnHeader2});
            lvAusschluss.ContextMenuStrip = cmsManageZiffern;
            lvAusschluss.FullRowSelect = true;
            lvAusschluss.HideSelection = false;
            lvAusschluss.Location = new System.Drawing.Point(9, 72);
            lvAusschluss.Name = "lvAusschluss";
            lvAusschluss.Size = new System.Drawing.Size(750, 130);
            lvAusschluss.Sorting = SortOrder.Ascending;
            lvAusschluss.TabIndex = 6;
            lvAusschluss.UseCompatibleStateImageBehavior = false;
            lvAusschluss.View = System.Windows.Forms.View.Details;
            lvAusschluss.MouseDown += new MouseEventHandler(ListViewMouseDown);
            // 
            // columnHeader1
            // 
            columnHeader1.Text = "Ziffer";
            columnHeader1.Width = 200;
            // 
            // columnHeader2
            // 
            columnHeader2.Text = "Bezugsraum";
            columnHeader2.Width = 400;
            // 
            // cmsManageZiffern
            // 
            cmsManageZiffern.Items.AddRange(new ToolStripItem[] {
            tsmiDelete});
            cmsManageZiffern.Name = "cmsManageZiffern";
            cmsManageZiffern.Size = new System.Drawing.Size(119, 26);
            // 
            // tsmiDelete
            // 
            tsmiDelete.Name = "tsmiDelete";
            tsmiDelete.Size = new System.Drawing.Size(118, 22);
            tsmiDelete.Text = "Löschen";
            tsmiDelete.Click += new EventHandler(DeleteMenuItemClick);
            // 
            // tbAusZiffer
            // 
            tbAusZiffer.Location = new System.Drawing.Point(94, 19);
            tbAusZiffer.Name = "tbAusZiffer";
            tbAusZiffer.Size = new System.Drawing.Size(290, 20);
            tbAusZiffer.TabIndex = 1;
            tbAusZiffer.KeyDown += new KeyEventHandler(AusschlussZifferTextBoxKeyDown);
            // 
            // gbGrundleistungen
            // 
            gbGrundleistungen.Controls.Add(btAddGrundleistung);
            gbGrundleistungen.Controls.Add(btSearchGrundGnr);
            gbGrundleistungen.Controls.Add(lbGrundBezugsraum);
            gbGrundleistungen.Controls.Add(lbGrundZiffer);
            gbGrundleistungen.Controls.Add(cxGrundBezugsraum);
            gbGrundleistungen.Controls.Add(lvGrundleistung);
            gbGrundleistungen.Controls.Add(tbGrundZiffer);
            gbGrundleistungen.Dock = DockStyle.Top;
            gbGrundleistungen.Location = new System.Drawing.Point(3, 3);
            gbGrundleistungen.Name = "gbGrundleistungen";
            gbGrundleistungen.Size = new System.Drawing.Size(765, 208);
            gbGrundleistungen.TabIndex = 0;
            gbGrundleistungen.TabStop = false;
            gbGrundleistungen.Text = "Einschlüsse";
            // 
            // btAddGrundleistung
            // 
            btAddGrundleistung.Location = new System.Drawing.Point(390, 17);
            btAddGrundleistung.Name = "btAddGrundleistung";
            btAddGrundleistung.Size = new System.Drawing.Size(75, 23);
            btAddGrundleistung.TabIndex = 5;
            btAddGrundleistung.Text = "Hinzufügen";
            btAddGrundleistung.UseVisualStyleBackColor = true;
            btAddGrundleistung.Click += new EventHandler(AddGrundleistungButtonClick);
            // 
            // btSearchGrundGnr
            // 
            btSearchGrundGnr.Location = new System.Drawing.Point(489, 17);
            btSearchGrundGnr.Name = "btSearchGrundGnr";
            btSearchGrundGnr.Size = new System.Drawing.Size(75, 23);
            btSearchGrundGnr.TabIndex = 2;
            btSearchGrundGnr.Text = "Suche...";
            btSearchGrundGnr.UseVisualStyleBackColor = true;
            btSearchGrundGnr.Click += new EventHandler(SearchGrundGnrClick);
            // 
            // lbGrundBezugsraum
            // 
            lbGrundBezugsraum.AutoSize = true;
            lbGrundBezugsraum.Location = new System.Drawing.Point(6, 48);
            lbGrundBezugsraum.Name = "lbGrundBezugsraum";
            lbGrundBezugsraum.Size = new System.Drawing.Size(68, 13);
            lbGrundBezugsraum.TabIndex = 3;
            lbGrundBezugsraum.Text = "Bezugsraum:";
            // 
            // lbGrundZiffer
            // 
            lbGrundZiffer.AutoSize = true;
            lbGrundZiffer.Location = new System.Drawing.Point(6, 22);
            lbGrundZiffer.Name = "lbGrundZiffer";
            lbGrundZiffer.Size = new System.Drawing.Size(82, 13);
            lbGrundZiffer.TabIndex = 0;
            lbGrundZiffer.Text = "Einschlussziffer:";
            // 
            // cxGrundBezugsraum
            // 
            cxGrundBezugsraum.DropDownStyle = ComboBoxStyle.DropDownList;
            cxGrundBezugsraum.FormattingEnabled = true;
            cxGrundBezugsraum.Location = new System.Drawing.Point(94, 45);
            cxGrundBezugsraum.Name = "cxGrundBezugsraum";
            cxGrundBezugsraum.Size = new System.Drawing.Size(420, 21);
            cxGrundBezugsraum.TabIndex = 4;
            // 
            // lvGrundleistung
            // 
            lvGrundleistung.Columns.AddRange(new ColumnHeader[] {
            colZiffer,
            colBezugsraum});
            lvGrundleistung.ContextMenuStrip = cmsManageZiffern;
            lvGrundleistung.FullRowSelect = true;
            lvGrundleistung.HideSelection = false;
            lvGrundleistung.Location = new System.Drawing.Point(9, 72);
            lvGrundleistung.Name = "lvGrundleistung";
            lvGrundleistung.Size = new System.Drawing.Size(750, 130);
            lvGrundleistung.Sorting = SortOrder.Ascending;
            lvGrundleistung.TabIndex = 6;
            lvGrundleistung.UseCompatibleStateImageBehavior = false;
            lvGrundleistung.View = System.Windows.Forms.View.Details;
            lvGrundleistung.MouseDown += new MouseEventHandler(ListViewMouseDown);
            // 
            // colZiffer
            // 
            colZiffer.Text = "Ziffer";
            colZiffer.Width = 200;
            // 
            // colBezugsraum
            // 
            colBezugsraum.Text = "Bezugsraum";
            colBezugsraum.Width = 400;
            // 
            // tbGrundZiffer
            // 
            tbGrundZiffer.Location = new System.Drawing.Point(94, 19);
            tbGrundZiffer.Name = "tbGrundZiffer";
            tbGrundZiffer.Size = new System.Drawing.Size(290, 20);
            tbGrundZiffer.TabIndex = 1;
            tbGrundZiffer.KeyDown += new KeyEventHandler(GrundleistungZifferTextBoxKeyDown);
            // 
            // lbFK5001Des
            // 
            lbFK5001Des.AutoSize = true;
            lbFK5001Des.Location = new System.Drawing.Point(640, 6);
            lbFK5001Des.Name = "lbFK5001Des";
            lbFK5001Des.Size = new System.Drawing.Size(70, 13);
            lbFK5001Des.TabIndex = 0;
            lbFK5001Des.Text = "Eigene Ziffer:";
            // 
            // tbFK5001
            // 
            tbFK5001.Location = new System.Drawing.Point(716, 3);
            tbFK5001.Name = "tbFK5001";
            tbFK5001.Size = new System.Drawing.Size(60, 20);
            tbFK5001.TabIndex = 1;
            tbFK5001.KeyDown += new KeyEventHandler(ZifferTextBoxKeyDown);
            tbFK5001.Validating += new CancelEventHandler(ZifferTextBoxValidating);
            // 
            // cbDeactivated
            // 
            cbDeactivated.AutoSize = true;
            cbDeactivated.Location = new System.Drawing.Point(537, 5);
            cbDeactivated.Name = "cbDeactivated";
            cbDeactivated.Size = new System.Drawing.Size(77, 17);
            cbDeactivated.TabIndex = 3;
            cbDeactivated.Text = "Deaktiviert";
            cbDeactivated.UseVisualStyleBackColor = true;
            // 
            // GoaeCustomizedZifferDialog
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(803, 641);
            Name = "GoaeCustomizedZifferDialog";
            Text = "Neue Leistungsziffer anlegen";
            Load += new EventHandler(CustomizedZifferDialog_Load);
            Controls.SetChildIndex(ContentPanel, 0);
            ContentPanel.ResumeLayout(false);
            ContentPanel.PerformLayout();
            tcCustomization.ResumeLayout(false);
            tpZiffer.ResumeLayout(false);
            groupBox4.ResumeLayout(false);
            groupBox4.PerformLayout();
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            gbBewertung.ResumeLayout(false);
            gbBewertung.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            tpRules.ResumeLayout(false);
            gbAusschluss.ResumeLayout(false);
            gbAusschluss.PerformLayout();
            cmsManageZiffern.ResumeLayout(false);
            gbGrundleistungen.ResumeLayout(false);
            gbGrundleistungen.PerformLayout();
            ResumeLayout(false);
        }
        #endregion GUI-Designer
    }
}
