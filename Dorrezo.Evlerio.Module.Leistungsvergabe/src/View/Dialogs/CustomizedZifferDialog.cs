/*
 * Edits a user-defined fee number (Gebührennummer) and its attached data in a modal dialog, driven
 * by an EbmEigeneZiffernManager passed to ShowDialog. ShowDialog stores the manager, loads the
 * keytab catalogues and fills the combo boxes. For a new number it then locks everything but the
 * number box; for an existing number it copies the number's values into the controls. Some data
 * reaches the manager as soon as the user acts: the rating when its fields are left, count
 * conditions on Übernehmen, and rule numbers on add or delete. The remaining fields are validated
 * and copied onto the number only when the save button is pressed. The Zusatz dictionaries, the
 * _SetByPrg guard and the lazily filled rules tab are shared state that several handlers read and
 * write in turn.
 */
namespace Dorrezo.Evlerio.Module.Leistungsvergabe.View.Dialogs
{
    using SR = Dorrezo.Evlerio.Module.Leistungsvergabe.SR;
	using System;
	using System.ComponentModel;
	using System.Text;
	using System.Collections.Generic;
	using System.Windows.Forms;
	using Dorrezo.Evlerio.Beo.Leistungsvergabe;
	using Dorrezo.Evlerio.Beo.Leistungsvergabe.Ebm;
	using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
	using Dorrezo.Evlerio.Client;
	using Dorrezo.Evlerio.Client.Dialogs;
	using Dorrezo.Evlerio.Client.UI;
	using Dorrezo.Evlerio.Module.Leistungsvergabe.Controller;
	using Dorrezo.Evlerio.Module.Leistungsvergabe.Model;
	using Dorrezo.Common.DataContainer;

	public partial class CustomizedZifferDialog : DialogBase
	{
		/// <summary>
		/// The numeric values do not follow the order of the cxZusatzType items (never, always,
		/// conditional), so ZusatzTypeComboBoxSelectedIndexChanged maps each index to a value
		/// explicitly instead of casting.
		/// </summary>
		enum Zusatztype
		{
			Niemals = 0,
			Bedingt = 1,
			Immer = 2
		}

		// service to access the catalogue
		EbmCatalogueAccess _Catalogue = new EbmCatalogueAccess();
        // holder of keytabs ids and codes
        Dictionary<string, KeytabEntry[]> _KeytabInfo = new Dictionary<string, KeytabEntry[]>();
        // holder of zusatzangaben for case Immer
        Dictionary<KeytabEntry, bool> _ZusaetzePflicht = new Dictionary<KeytabEntry, bool>();
        // holder of zusatzangaben for case Bedingt
        Dictionary<KeytabEntry, bool> _ZusaetzeAussetzungsgrund = new Dictionary<KeytabEntry, bool>();
        // indicates the current GNR
        Gebuehrennummer _CurrentGnr;
		// flag indicating if this is a new ziffer or not
		bool _IsNewZiffer;
		// flag indicating if the rules for this ziffer are initialized or not
		bool _IsRuleInitialized;
        // ziffer manager to handle user's own GNRs and their rules
        EbmEigeneZiffernManager _ZiffernManager;

	    /// <summary>
	    /// Set only by ZusatzTypeComboBoxSelectedIndexChanged and Niemals until then;
	    /// SaveCustomizedZiffer uses it to choose which dictionary to persist.
	    /// </summary>
	    private Zusatztype _SelectedZusatztype;

        /// <summary>
        /// True while the code itself fills the count-condition list or its edit boxes, so
        /// AnzBedChanged does not enable Übernehmen and lvBedingungAnzahl_SelectedIndexChanged does
        /// not reload the editors in reaction to programmatic changes.
        /// </summary>
        private bool _SetByPrg;

		public CustomizedZifferDialog()
		{
			InitializeComponent();
			((Button)this.AcceptButton).Text = SR.ButtonSave;
			// The button text is set before AcceptButton is cleared, so the button still reads as
			// save; with no AcceptButton, Enter in the number and rule text boxes is left to their
			// KeyDown handlers instead of pressing the save button.
			this.AcceptButton = null;
		}

		/// <summary>
		/// Fill out the widgets defining attributes shared among all types of leistungen
		/// (and possibly the widgets defining anzahlbedingung).
		/// </summary>
		private void FillCommonControls()
		{
			// common controls
			tbKurztext.Text = _CurrentGnr.Kurztext;
			// Called for an existing number from ShowDialog and from ZifferTextBoxValidating;
			// InitComboBoxes must have run first, because the selections below look up items
			// already in the combo boxes.
			tbQuittungstext.Text = _CurrentGnr.Quittungstext;
			cbBerichtspflicht.Checked = _CurrentGnr.Berichtspflicht;
			cbAbrechenbar.Checked = _CurrentGnr.IsAccountable;
			cbGenehmigungspflicht.Checked = _CurrentGnr.Genehmigungspflicht;
			if (_CurrentGnr.Pruefzeitangabe.HasValue)
			{
				tbPruefzeit.Text = _CurrentGnr.Pruefzeitangabe.ToString();
                // The profile enum value is turned into its integer string and matched against
                // keytab codes; without a Prüfzeit the combo keeps the first entry selected by
                // InitComboBoxes.
                SelectComboBoxItemByKeytabCode(cxPruefzeitProfil, ((int)_CurrentGnr.PruefzeitProfilart).ToString());
			}
            switch (_CurrentGnr.Geschlecht)
            {
                case Geschlecht.maennlich:
                    rbMale.Checked = true;
                    break;
                case Geschlecht.weiblich:
                    rbFemale.Checked = true;
                    break;
                default:
                    rbUndefined.Checked = true;
                    break;
            }
			// Age text and unit are set only when an age is stored; otherwise the boxes keep their
			// current content.
			if (_CurrentGnr.MinAlter.HasValue)
			{
				tbMinAge.Text = _CurrentGnr.MinAlter.ToString();
				SelectComboBoxItemByKeytabId(cxMinAgeUnit, _CurrentGnr.MinAlterEinheitId);
			}
			if (_CurrentGnr.MaxAlter.HasValue)
			{
				tbMaxAge.Text = _CurrentGnr.MaxAlter.ToString();
				SelectComboBoxItemByKeytabId(cxMaxAgeUnit, _CurrentGnr.MaxAlterEinheitId);
			}
			// bewertung
            if (_ZiffernManager.BewertungList.Count > 0)
            {
                // Guid.Empty is the Id of the general entry that GetAdaptedGOs puts first, so the
                // general rating is preferred and the manager's first rating is used when none
                // exists for it.
                Bewertung bewertung = _ZiffernManager.GetBewertungByGebuehrenordung(Guid.Empty);
                if (bewertung == null){
                    bewertung = _ZiffernManager.BewertungList[0];
                }
                // Selecting the item can raise GebuehrenordnungComboBoxSelectedIndexChanged, which
                // loads the rating for that Gebührenordnung; the explicit SetBewertungFields call
                // keeps the fields right even when the selection did not change.
                SelectComboBoxItemByKeytabId(cxGebuehrenordnung,
                    bewertung.GebuehrenordnungId.HasValue ? bewertung.GebuehrenordnungId.Value : Guid.Empty);
                SetBewertungFields(bewertung);
            }
            // calculatorische zeit
            if (_ZiffernManager.Zeitbedarf != null)
            {
                tbZeitbedarf.Text = _ZiffernManager.Zeitbedarf.Zeit.ToString();
            }

			// Clearing comes before disabling: clearing a non-empty text box raises AnzBedChanged,
			// which enables Übernehmen, and EnableAnzahlBedingung(false, false) switches it off
			// again.
			ClearAnzahlBedingung();
			EnableAnzahlBedingung(false, false);
			if (_ZiffernManager.Anzahlbedingung != null)
			{
				FillBedingungAnzahl(_ZiffernManager.Anzahlbedingung);
			}

            // fill zusatzangaben
            InitZusaetze(_ZiffernManager.PflichtzusatzList, _ZusaetzePflicht);
            // InitZusaetze has just marked the stored entries in _ZusaetzePflicht, so choosing
            // index 1 runs ZusatzTypeComboBoxSelectedIndexChanged, which shows the checked list
            // with those marks; without stored entries the type stays as InitComboBoxes set it.
            if (((_ZiffernManager.PflichtzusatzList != null) &&
                (_ZiffernManager.PflichtzusatzList.Count > 0)))
            {
                // entry "always"
                cxZusatzType.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// Enable or disable widgets for anzahlbedingung.
        /// </summary>
        /// <param name="enable"></param>
        /// <param name="enableCB"> </param>
        private void EnableAnzahlBedingung(bool enable, bool enableCB)
        {
            // Text boxes and Übernehmen follow enable, while the three combo boxes follow
            // enableCB, so an existing condition can be edited without changing its units unless
            // lvBedingungAnzahl_SelectedIndexChanged unlocks a combo that has no selection.
            tbAnzahlBedingung.Enabled = enable;
            tbAnzahlBezugsraum.Enabled = enable;
            tbMinAlter.Enabled = enable;
            tbMaxAlter.Enabled = enable;
            cxAnzahlBezugsRaum.Enabled = enableCB;
            cxMinAlter.Enabled = enableCB;
            cxMaxAlter.Enabled = enableCB;
            pbAcceptChanges.Enabled = enable;

        }

        /// <summary>
        /// Clear widgets for anzahlbedingung.
        /// </summary>
        private void ClearAnzahlBedingung()
        {
            // Each text assignment raises TextChanged, and so AnzBedChanged, when the box was not
            // empty; SelectedIndex -1 leaves the combos unselected, so pbAcceptChanges_Click keeps
            // the existing unit values.
            tbAnzahlBedingung.Text = string.Empty;
            tbAnzahlBezugsraum.Text = string.Empty;
            tbMinAlter.Text = string.Empty;
            tbMaxAlter.Text = string.Empty;
            cxAnzahlBezugsRaum.SelectedIndex = -1;
            cxMinAlter.SelectedIndex = -1;
            cxMaxAlter.SelectedIndex = -1;
        }

        private void SetBewertungFields(Bewertung bewertung)
        {
            // A missing or deleted rating empties the value and selects the first unit;
            // ValidateDialog rejects a value paired with that first unit.
            if (bewertung == null || bewertung.Deleted)
            {
                tbBewertung.Clear();
                cxBewertung.SelectedIndex = 0;
                return;
            }
            tbBewertung.Text = bewertung.Wert.ToString();
            SelectComboBoxItemByKeytabId(cxBewertung, bewertung.EinheitId);
        }

        private void InitZusaetze(List<PflichtZusatzangabe> sourceList, Dictionary<KeytabEntry, bool> zusatzDict)
        {
            // Null means nothing is stored; otherwise each stored Zusatzangabe marks as true the
            // dictionary entry with the same keytab Id. Ids with no matching keytab are ignored,
            // and entries already true stay true.
            if (sourceList == null)
            {
                return;
            }
            foreach (PflichtZusatzangabe zusatzangabe in sourceList)
            {
                // Linear search over the keys; the break ends it at the first matching Id.
                foreach (KeytabEntry keytab in zusatzDict.Keys)
                {
                    if (keytab.Id == zusatzangabe.ZusatzangabeId)
                    {
                        zusatzDict[keytab] = true;
                        break;
                    }
                }
            }
        }

		private void FillRuleControls()
		{
			// Both lists are filled from the manager; this runs once, from
			// CustomizationTabControlSelectedIndexChanged, because InitRuleControl only appends
			// rows.
			InitRuleControl(lvAusschluss,  _ZiffernManager.AusschlussList);
			InitRuleControl(lvGrundleistung, _ZiffernManager.GrundleistungList);
		}

		private void InitRuleControl(ListView ruleControl, List<Regel> regeln)
		{
			// A null rule list adds no rows.
			if (regeln == null)
			{
				return;
			}
			foreach (Regel regel in regeln)
			{
				// The rule's single BezugsraumId is resolved against the Bezugsraum keytab once,
				// and every number of the rule then shows that keytab's Definition.
				KeytabEntry bezugsraum = null;
				foreach (KeytabEntry keytab in _KeytabInfo["1.2.276.0.76.5.226"])
				{
					if(keytab.Id == regel.BezugsraumId)
					{
						bezugsraum = keytab;
						break;
					}
				}
				foreach (var rz in regel.Ziffern)
				{
					// One row per rule number: column 0 holds the number, which
					// CheckForAndRemoveExistingZiffern compares against, and column 1 holds the
					// Bezugsraum text.
					var item = new ListViewItem(new string[] { rz.Gebuehrenziffer, bezugsraum.Definition });
					// The Tag pair is what DeleteMenuItemClick hands back to the manager when the
					// row is deleted.
					item.Tag = new RegelZifferBezugsraumPair(rz, bezugsraum);
					ruleControl.Items.Add(item);
				}
			}
		}

		private KeytabEntry[] GetAdaptedGOs(IList<KeytabEntry> kteList)
		{
			// Builds the list for cxGebuehrenordnung: a synthetic general entry with Guid.Empty Id
			// and null Code comes first, then every keytab entry except code "3". For codes "1",
			// "3", "4" the result is general, "1", "4".
			var ktes = new List<KeytabEntry>();
			// allgemeine Gebührenordnung as first item
			ktes.Add(new KeytabEntry(Guid.Empty, null, SR.CustomizedZifferDialogGOAllgemein));
			foreach (var kte in kteList)
			{
                // skip the private fee schedule
                if (kte.Code != "3")
                    ktes.Add(kte);
			}

			return ktes.ToArray();
		}

        private KeytabEntry[] GetFilteredZEForAge(IList<KeytabEntry> kteList)
        {
            // Keeps only the three age units and replaces their Definition with localized text;
            // entries with other codes are dropped, and the order follows the keytab.
            var ktes = new List<KeytabEntry>();
            foreach (var kte in kteList)
            {
                switch (kte.Code)
                {
                    // weeks
                    case "5":
                        // This writes into the KeytabEntry object itself, so the entry inside
                        // _KeytabInfo carries the new text too; InitComboBoxes calls this four
                        // times on the same array, which sets the same texts each time.
                        kte.Definition = SR.CustomizedZifferDialogUnitWeeks;
                        ktes.Add(kte);
                        break;
                    // months
                    case "6":
                        kte.Definition = SR.CustomizedZifferDialogUnitMonth;
                        ktes.Add(kte);
                        break;
                    // years
                    case "8":
                        kte.Definition = SR.CustomizedZifferDialogUnitYears;
                        ktes.Add(kte);
                        break;
                }
            }
            return ktes.ToArray();
        }

		private void InitComboBoxes()
		{
			// fill keytab combos and collect keytab values for each relevant catalogue
			if (_KeytabInfo.Count > 0)
			{
				// The whole block depends on loaded keytabs; with an empty _KeytabInfo all keytab
				// combos and both Zusatz dictionaries stay empty, and only the three Zusatz types
				// below are added.
				cxGebuehrenordnung.Items.AddRange(GetAdaptedGOs(_KeytabInfo["1.2.276.0.76.5.231"]));
				// the keytab may not be sorted in the right order or it is dependent on the server
                var einheitBewList = new List<KeytabEntry>();
                einheitBewList.AddRange(_KeytabInfo["1.2.276.0.76.5.236"]);
                // Sorts by the numeric value of Code, not by string: codes "10", "2", "5" end up
                // as 2, 5, 10 instead of "10", "2", "5".
                einheitBewList.Sort((KeytabEntry e1, KeytabEntry e2) =>
				                    	{
				                    		return Int32.Parse(e1.Code).CompareTo(Int32.Parse(e2.Code));
				                    	});
                // cxBewertung is bound through DataSource and shows Definition, while the other
                // combos hold KeytabEntry objects in Items; in both cases SelectedItem is a
                // KeytabEntry.
                cxBewertung.DataSource = einheitBewList;
				cxBewertung.DisplayMember = "Definition";
				cxBewertung.ValueMember = "Code";

                // Each age combo gets its own array from GetFilteredZEForAge, but the entries in
                // those arrays are the same objects.
                cxMinAgeUnit.Items.AddRange(GetFilteredZEForAge(_KeytabInfo["1.2.276.0.76.5.238"]));
                cxMaxAgeUnit.Items.AddRange(GetFilteredZEForAge(_KeytabInfo["1.2.276.0.76.5.238"]));
                cxAnzahlBezugsRaum.Items.AddRange(_KeytabInfo["1.2.276.0.76.5.226"]);
				cxMinAlter.Items.AddRange(GetFilteredZEForAge(_KeytabInfo["1.2.276.0.76.5.238"]));
				cxMaxAlter.Items.AddRange(GetFilteredZEForAge(_KeytabInfo["1.2.276.0.76.5.238"]));
                cxAusBezugraum.Items.AddRange(_KeytabInfo["1.2.276.0.76.5.226"]);
				cxGrundBezugsraum.Items.AddRange(_KeytabInfo["1.2.276.0.76.5.226"]);
				cxPruefzeitProfil.Items.AddRange(_KeytabInfo["1.2.276.0.76.5.228"]);
				// Both dictionaries get the same keys, all unchecked; they become the Tags of the
				// "always" and "conditional" items, so the two kinds of Zusatz selection are kept
				// apart.
				foreach (KeytabEntry kte in _KeytabInfo["1.2.276.0.76.5.229"])
				{
					_ZusaetzePflicht.Add(kte, false);
					_ZusaetzeAussetzungsgrund.Add(kte, false);
				}
			}
			// then the combo
            cxZusatzType.Items.Add(new TextObjectPair<Dictionary<KeytabEntry, bool>>(SR.CustomizedZifferDialogZusatzNever, null));
            // Item order fixes the indices ZusatzTypeComboBoxSelectedIndexChanged switches on: 0
            // is never with a null Tag, 1 is always, 2 is conditional.
            cxZusatzType.Items.Add(new TextObjectPair<Dictionary<KeytabEntry, bool>>(SR.CustomizedZifferDialogZusatzAlways, _ZusaetzePflicht));
            cxZusatzType.Items.Add(new TextObjectPair<Dictionary<KeytabEntry, bool>>(SR.CustomizedZifferDialogZusatzConditional, _ZusaetzeAussetzungsgrund));
			// Setting index 0 runs ZusatzTypeComboBoxSelectedIndexChanged (Niemals, list
			// disabled). Setting cxGebuehrenordnung runs its handler, which asks _ZiffernManager
			// for a rating, so the manager must be set before this method runs, as ShowDialog
			// does.
			cxZusatzType.SelectedIndex = (cxZusatzType.Items.Count > 0) ? 0 : -1;
			cxGebuehrenordnung.SelectedIndex = (cxGebuehrenordnung.Items.Count > 0) ? 0 : -1;
			cxBewertung.SelectedIndex = (cxBewertung.Items.Count > 0) ? 0 : -1;
			cxPruefzeitProfil.SelectedIndex = (cxPruefzeitProfil.Items.Count > 0) ? 0 : -1;
		}

		private void CheckAndAddItemsToListView(TextBox textBoxInput, KeytabEntry bezugsraum, ListView listView)
		{
		    // Empty input is ignored without a message and changes nothing.
		    if (string.IsNullOrEmpty(textBoxInput.Text))
		        return;

			List<string> zifferList;
			List<string> invalidZiffern;
			// On a parse failure none of the numbers is added, and the message lists the invalid
			// parts.
			if (!_ZiffernManager.ParseZiffernInput(textBoxInput.Text, out zifferList, out invalidZiffern))
			{
				MessageDialog.ShowError(this, String.Format(SR.CustomizedZifferDialogInvalidZiffer, String.Join(", ", invalidZiffern.ToArray())));
				return;
			}
			// Without a chosen Bezugsraum nothing is added.
			if (bezugsraum == null)
			{
				MessageDialog.ShowError(this, SR.CustomizedZifferDialogInvalidBezugsraum);
				return;
			}
			// avoid double-insertion
			CheckForAndRemoveExistingZiffern(listView, zifferList, SR.CustomizedZifferDialogZiffernAlreadyExist);
			// remove the zer from the opposite list
			RegelType type = RegelType.Grundleistung;
			// A number may sit in only one of the two lists: numbers already in the opposite list
			// are reported and dropped, and the rule type sent to the manager follows the target
			// list, Grundleistung by default.
			if (listView == lvAusschluss)
			{
				CheckForAndRemoveExistingZiffern(lvGrundleistung, zifferList, SR.CustomizedZifferDialogZiffernAlreadyExistInGrundleistung);
				type = RegelType.Ausschluss;
			}
			else
			{
				CheckForAndRemoveExistingZiffern(lvAusschluss, zifferList, SR.CustomizedZifferDialogZiffernAlreadyExistInAusschluss);
			}
			// If every number was dropped as a duplicate, nothing more happens and the input text
			// stays for correction.
			if (zifferList.Count > 0)
			{
				List<SimpleZiffer> ziffern;
				// The catalogue check is all-or-nothing: one unknown number stops the whole batch
				// before anything is inserted.
				if (_ZiffernManager.CheckAndGetZiffern(zifferList, out invalidZiffern, out ziffern) == false)
				{
					MessageDialog.ShowError(this, String.Format(SR.CustomizedZifferDialogInvalidZiffer, String.Join(", ", invalidZiffern.ToArray())));
					return;
				}
				foreach (SimpleZiffer kataZiffer in ziffern)
				{
					// The manager inserts the rule number with an empty Guid and returns the
					// object that the row's Tag keeps, so a later delete can hand it back.
					var newRuleZiffer = _ZiffernManager.InsertRegelZiffer(type, bezugsraum.Id,
						new RegelZiffer(Guid.Empty, kataZiffer.Id, kataZiffer.Gebuehrenziffer));
					ListViewItem item = new ListViewItem(new string[] { kataZiffer.Gebuehrenziffer, bezugsraum.Definition });
					item.Tag = new RegelZifferBezugsraumPair(newRuleZiffer, bezugsraum);
					listView.Items.Add(item);
				}
				// The input is cleared only after the numbers were inserted.
				textBoxInput.Clear();
			}
		}

		private void CheckForAndRemoveExistingZiffern(ListView listView, List<string> ziffernList, string errMsg)
		{
			// Collects every input number already shown in column 0 of the list (exact,
			// case-sensitive match), reports them all in one message and removes them from
			// ziffernList in place. If the list holds "01100" and the input is "01100" and
			// "01101", the message names "01100" and the caller continues with "01101" only.
			List<string> badZifferList = new List<string>();
			foreach (string ziffer in ziffernList)
			{
				foreach (ListViewItem item in listView.Items)
				{
					if (item.SubItems[0].Text.Equals(ziffer))
					{
						badZifferList.Add(ziffer);
						break;
					}
				}
			}
            if (badZifferList.Count > 0)
            {
                MessageDialog.ShowError(this, string.Format(errMsg, string.Join(", ", badZifferList.ToArray())));
                foreach (string ziffer in badZifferList)
                {
                    ziffernList.Remove(ziffer);
                }
            }
		}

		private string GetLabelTextWithoutColon(string labelText)
		{
			// Drops the final character, so "Kurztext:" becomes "Kurztext"; the label text must
			// not be empty.
			return labelText.Remove(labelText.Length - 1);
		}

		private bool ValidateDialog(out string errMsg)
		{
			// Collects every problem into one message instead of stopping at the first, and
			// returns true only when nothing was appended.
			StringBuilder sb = new StringBuilder();
			// mandatory fields
			if (string.IsNullOrEmpty(tbKurztext.Text))
			{
				sb.AppendFormat(SR.CustomizedZifferDialogErrMandatory, GetLabelTextWithoutColon(lbKurztext.Text));
			}
			if (string.IsNullOrEmpty(tbQuittungstext.Text))
			{
				sb.AppendFormat(SR.CustomizedZifferDialogErrMandatory, GetLabelTextWithoutColon(lbQuittungstext.Text));
			}
			// age, profil
			ValidateAge(sb);
            // d only serves as the out target of the TryParse checks; SaveCustomizedZiffer parses
            // the texts again itself.
            double d = double.MinValue;
			// minimal length
			if (!string.IsNullOrEmpty(tbKurztext.Text) && tbKurztext.Text.Length < 5)
			{
				// Texts of one to four characters fail; an empty text was already reported as
				// missing and is not reported twice.
				sb.AppendFormat(SR.CustomizedZifferDialogErrMinLength, GetLabelTextWithoutColon(lbKurztext.Text));
			}
			if (!string.IsNullOrEmpty(tbQuittungstext.Text) && tbQuittungstext.Text.Length < 5)
			{
				sb.AppendFormat(SR.CustomizedZifferDialogErrMinLength, GetLabelTextWithoutColon(lbQuittungstext.Text));
			}
            // double values
            if (!string.IsNullOrEmpty(tbBewertung.Text) &&
                !double.TryParse(tbBewertung.Text, out d))
            {
                sb.AppendFormat(SR.CustomizedZifferDialogErrFormat, GetLabelTextWithoutColon(lbBewertung.Text));
            }
            if (!string.IsNullOrEmpty(tbPruefzeit.Text) &&
                !double.TryParse(tbPruefzeit.Text, out d))
            {
                sb.AppendFormat(SR.CustomizedZifferDialogErrFormat, GetLabelTextWithoutColon(lbPruefzeit.Text));
            }
            if (!string.IsNullOrEmpty(tbZeitbedarf.Text) &&
                !double.TryParse(tbZeitbedarf.Text, out d))
            {
                sb.AppendFormat(SR.CustomizedZifferDialogErrFormat, GetLabelTextWithoutColon(lbZeitbedarf.Text));
            }
            // for bewertung
            if (!string.IsNullOrEmpty(tbBewertung.Text) &&
                cxBewertung.SelectedIndex < 1)
            {
                // A rating value needs a unit past the first entry, and a Prüfzeit needs a profile
                // past the first entry; index 0 counts as not chosen here.
                sb.AppendFormat(SR.CustomizedZifferDialogErrPair, GetLabelTextWithoutColon(lbBewertung.Text));
            }
            if (!string.IsNullOrEmpty(tbPruefzeit.Text) &&
                cxPruefzeitProfil.SelectedIndex < 1)
            {
                sb.Append(SR.CustomizedZifferDialogErrPairPruefzeit);
            }

			errMsg = sb.ToString();
			if (errMsg.Length > 0)
				return false;

			return true;
		}

		private void ValidateAge(StringBuilder sb)
		{
			// i and j stay 0 for empty boxes, which keeps the 125 check below from firing.
			int i = 0;
			int j = 0;
			bool minAgeError = false;
			bool maxAgeError = false;
            // age, unit for minimal age
            if (!string.IsNullOrEmpty(tbMinAge.Text))
            {
                // A non-integer age or an age without a unit sets the matching error flag. The
                // flag later skips the min/max comparison, so that comparison never reads an
                // unparsed value or a missing unit.
                if (!int.TryParse(tbMinAge.Text, out i))
                {
                    sb.AppendFormat(SR.CustomizedZifferDialogErrFormat, GetLabelTextWithoutColon(lbMinAge.Text));
                    minAgeError = true;
                }
            }
            // age, unit for maximal age
            if (!String.IsNullOrEmpty(tbMaxAge.Text))
            {
                if (!int.TryParse(tbMaxAge.Text, out j))
                {
                    sb.AppendFormat(SR.CustomizedZifferDialogErrFormat, GetLabelTextWithoutColon(lbMaxAge.Text));
                    maxAgeError = true;
                }
            }
            // error: no unit selected for minimal age
            if (!String.IsNullOrEmpty(tbMinAge.Text) && cxMinAgeUnit.SelectedIndex < 0)
            {
                sb.AppendFormat(SR.CustomizedZifferDialogErrPair, GetLabelTextWithoutColon(lbMinAge.Text));
                minAgeError = true;
            }
            // error: no unit selected for maximal age
            if (!String.IsNullOrEmpty(tbMaxAge.Text) && cxMaxAgeUnit.SelectedIndex < 0)
            {
                sb.AppendFormat(SR.CustomizedZifferDialogErrPair, GetLabelTextWithoutColon(lbMaxAge.Text));
                maxAgeError = true;
            }
            // age > 125 years
            else if (!maxAgeError && j > 125 && // valid value set and first validation succeeded
                ((KeytabEntry)cxMaxAgeUnit.SelectedItem).Code == "8")
            {
                // Reached only through the else branch, so the maximum age has parsed and has a
                // unit before its unit is cast. The limit applies only to the unit with code "8",
                // which GetFilteredZEForAge labels as years: 130 years fails, while 130 months
                // passes.
                sb.AppendLine(SR.CustomizedZifferDialogErrMaxAge);
            }
            // both ages set and minimal age is bigger than maximal one
            if (!String.IsNullOrEmpty(tbMinAge.Text) && !String.IsNullOrEmpty(tbMaxAge.Text) && !minAgeError && !maxAgeError)
            {
                    // Unit codes are compared as integers (weeks 5, months 6, years 8). With equal
                    // units the minimum must be below the maximum, so 3 to 3 years fails. With
                    // different units only their order counts: 6 months to 1 year passes, and 2
                    // years to 18 months fails.
                    int ageUnitMin = Convert.ToInt32(((KeytabEntry)cxMinAgeUnit.SelectedItem).Code);
                    int ageUnitMax = Convert.ToInt32(((KeytabEntry)cxMaxAgeUnit.SelectedItem).Code);
                    if ((ageUnitMin == ageUnitMax &&
                         i >= j) ||
                        ageUnitMin > ageUnitMax)
                    {
                        sb.AppendLine(SR.CustomizedZifferDialogErrMinAgeMaxAge);
                    }
            }
		}

		/// <summary>
		/// Save the ziffer, some of its attributes as well as the related attributes (like Regeln etc.)
		/// </summary>
		/// <returns>true if save succeeded, false otherwise</returns>
		private bool SaveCustomizedZiffer()
		{
			// save for common controls
			_CurrentGnr.Kurztext = tbKurztext.Text;
			// Relies on ValidateDialog having passed, as OnOkButtonClick ensures; the Convert
			// calls and SelectedItem casts below assume parseable numbers and chosen units.
			_CurrentGnr.Quittungstext = tbQuittungstext.Text;
			_CurrentGnr.Berichtspflicht = cbBerichtspflicht.Checked;
			// The number counts as accountable only when the box is also enabled;
			// SetControlsEnabledState disables it for numbers that fail CheckZiffernFormat.
			_CurrentGnr.IsAccountable = cbAbrechenbar.Checked && cbAbrechenbar.Enabled;
			_CurrentGnr.Genehmigungspflicht = cbGenehmigungspflicht.Checked;
			if (!String.IsNullOrEmpty(tbPruefzeit.Text))
			{
				_CurrentGnr.Pruefzeitangabe = Convert.ToDouble(tbPruefzeit.Text);
				// profil always in mins
                _CurrentGnr.PruefzeitZeiteinheit = Zeiteinheit.Minute;
				// The profile's keytab code is parsed as a Profilart value, so the codes must
				// match the enum's names or numbers.
				_CurrentGnr.PruefzeitProfilart = (Profilart)Enum.Parse(typeof(Profilart),((KeytabEntry)cxPruefzeitProfil.SelectedItem).Code);
			}
			else if (_CurrentGnr.Pruefzeitangabe.HasValue)
			{
				// An emptied Prüfzeit resets value and profile, but only when one was stored;
				// otherwise the number is left untouched.
				_CurrentGnr.Pruefzeitangabe = null;
				_CurrentGnr.PruefzeitProfilart = Profilart.Undefined;
			}
            if (rbFemale.Checked)
            {
                _CurrentGnr.Geschlecht = Geschlecht.weiblich;
            }
            else if (rbMale.Checked)
            {
                _CurrentGnr.Geschlecht = Geschlecht.maennlich;
            }
            else
            {
                _CurrentGnr.Geschlecht = Geschlecht.undefined;
            }
			if (!String.IsNullOrEmpty(tbMinAge.Text))
			{
				_CurrentGnr.MinAlter = Convert.ToInt32(tbMinAge.Text);
			    _CurrentGnr.MinAlterEinheitId = ((KeytabEntry) cxMinAgeUnit.SelectedItem).Id;
			}
            else if (_CurrentGnr.MinAlter.HasValue)
			{
				// Same pattern for the ages: an empty box clears value and unit Id only if an age
				// was stored.
				_CurrentGnr.MinAlter = null;
			    _CurrentGnr.MinAlterEinheitId = Guid.Empty;
			}
			if (!String.IsNullOrEmpty(tbMaxAge.Text))
			{
				_CurrentGnr.MaxAlter = Convert.ToInt32(tbMaxAge.Text);
			    _CurrentGnr.MaxAlterEinheitId = ((KeytabEntry) cxMaxAgeUnit.SelectedItem).Id;
			}
            else if (_CurrentGnr.MaxAlter.HasValue)
			{
				_CurrentGnr.MaxAlter = null;
			    _CurrentGnr.MaxAlterEinheitId = Guid.Empty;
			}

            if (!string.IsNullOrEmpty(tbZeitbedarf.Text))
            {
                if (_ZiffernManager.Zeitbedarf == null)
                {
                    _ZiffernManager.Zeitbedarf = new Zeitbedarf();
                }
                _ZiffernManager.Zeitbedarf.Zeit = Convert.ToDouble(tbZeitbedarf.Text);
                // The unit Id is looked up in the time-unit keytab by the code of
                // Zeiteinheit.Minute; the loop has no break, so with several matches the last one
                // wins, and with none EinheitId keeps its old value.
                foreach (KeytabEntry kte in _KeytabInfo["1.2.276.0.76.5.238"])
                {
                    if (kte.Code == ((int)Zeiteinheit.Minute).ToString())
                    {
                        _ZiffernManager.Zeitbedarf.EinheitId = kte.Id;
                    }
                }
            }
            else if (_ZiffernManager.Zeitbedarf != null)
            {
                // An emptied Zeitbedarf is flagged Deleted instead of being dropped from the
                // manager.
                _ZiffernManager.Zeitbedarf.Deleted = true;
            }
			// anzahl bedingung was already saved during 'add'!
			
			// bewertung was already saved when leaving tbBewertung or cxBewertung
			
			// save special pflichtzusatzangaben
            SetZusatzList(_SelectedZusatztype == Zusatztype.Bedingt ? _ZusaetzeAussetzungsgrund : _ZusaetzePflicht, _ZiffernManager.PflichtzusatzList);
	
			// The Zusatz call above passes the conditional dictionary only for Bedingt, and the
			// "always" one otherwise, including Niemals, where SetZusatzList does not read it. The
			// manager's result decides whether OnOkButtonClick keeps the dialog open.
			return _ZiffernManager.SaveCustomizedZiffer();
		}

        private void SetZusatzList(Dictionary<KeytabEntry, bool> inputList, List<PflichtZusatzangabe> destList)
        {
            // Niemals removes everything: a catalogue number's list is simply cleared, while for
            // other numbers every entry is flagged Deleted and kept in the list.
            if (_SelectedZusatztype == Zusatztype.Niemals)
            {
                if (_ZiffernManager.IsCatalogZiffer)
                {
                    destList.Clear();
                    return;
                }
                // mark all existing elements as deleted
                foreach (PflichtZusatzangabe zusatzangabe in destList)
                {
                    zusatzangabe.Deleted = true;
                }
            }
            else
            {
                // Walks every keytab, checked or not. A checked keytab without an entry gets a new
                // PflichtZusatzangabe, an unchecked one with an entry is flagged Deleted, and a
                // checked one with an entry is left as it is. With A stored and only B checked, A
                // is flagged and B is added.
                PflichtZusatzangabe zusatzangabe = null;
                // walk through all keytabs (not only checked) and check if they
                // needs to be added or removed
                foreach (KeyValuePair<KeytabEntry, bool> kvp in inputList)
                {
                    zusatzangabe = null;
                    // find the suited pflichtzusatzangabe
                    foreach (PflichtZusatzangabe pza in destList)
                    {
                        if (pza.ZusatzangabeId == kvp.Key.Id)
                        {
                            zusatzangabe = pza;
                            break;
                        }
                    }
                    // no but there is the case that it's checked
                    if (zusatzangabe == null && kvp.Value)
                    {
                        zusatzangabe = new PflichtZusatzangabe();
                        zusatzangabe.ZusatzangabeId = kvp.Key.Id;
                        destList.Add(zusatzangabe);
                    }
                        // yes and it's not checked
                    else if (zusatzangabe != null && !kvp.Value)
                    {
                        zusatzangabe.Deleted = true;
                    }
                }
            }
        }

        private void CheckZusatzKeytabItem(string keytabCode, CheckState checkState)
        {
            // traverse the list to find the item to uncheck than check
            for (int i = 0; i < clxZusaetze.Items.Count; i++)
            {
                // Linear search by keytab code; the first match gets the state unless it already
                // has it, and codes not in the list are ignored.
                if (((KeytabEntry)clxZusaetze.Items[i]).Code == keytabCode)
                {
                    if (clxZusaetze.GetItemCheckState(i) == checkState)
                    {
                        break;
                    }
                    // SetItemCheckState raises ItemCheck, not SelectedIndexChanged, so the
                    // mirroring handler is not entered again.
                    clxZusaetze.SetItemCheckState(i, checkState);
                    break;
                }
            }
        }

        private void FillBedingungAnzahl(List<AnzahlBedingung> listAnzBed)
        {
            // The guard stays up while the list is rebuilt, so the selection loss from clearing
            // the rows does not reload the editors; BeginUpdate and EndUpdate stop the list from
            // redrawing for every row.
            _SetByPrg = true;
            lvBedingungAnzahl.BeginUpdate();
            lvBedingungAnzahl.Items.Clear();
            foreach (AnzahlBedingung ab in listAnzBed)
            {
                string sMinAlter = string.Empty;
                string sMaxAlter = string.Empty;
				// An age of 0 or less appears as an empty cell, and
				// lvBedingungAnzahl_SelectedIndexChanged mirrors this by leaving the box empty.
				if(ab.MinAlter > 0)
					sMinAlter = ab.MinAlter.ToString();
				if(ab.MaxAlter > 0)
					sMaxAlter = ab.MaxAlter.ToString();
                ListViewItem item = new ListViewItem(new string[] { sMinAlter, ab.MinAlterDefinition, 
                    sMaxAlter, ab.MaxAlterDefinition, ab.AnzahlBezugsraum.ToString(), ab.Anzahl.ToString() });
                // The row keeps the condition object itself, so pbAcceptChanges_Click and the
                // delete handlers change the manager's entry directly.
                item.Tag = ab;
                lvBedingungAnzahl.Items.Add(item);
            }
            lvBedingungAnzahl.EndUpdate();
            _SetByPrg = false;
        }

        private void FillClxZusaetze(Dictionary<KeytabEntry, bool> zusaetze)
        {
            // Rebuilds the list from the dictionary in its enumeration order and takes each check
            // mark from the stored value; the checks reach the dictionary again only in
            // ZusaetzeCheckedListBoxLeave.
            clxZusaetze.Items.Clear();
            foreach (KeyValuePair<KeytabEntry, bool> kvp in zusaetze)
            {
                int i = clxZusaetze.Items.Add(kvp.Key);
                clxZusaetze.SetItemChecked(i, kvp.Value);
            }
        }

		private void SetControlsEnabledState(bool enabled)
		{
            // The children of tcCustomization are its two tab pages, so this toggles everything on
            // them at once, while the number box gets the opposite state. A new number is typed
            // with the tabs locked; once it is accepted, the number is locked and the tabs are
            // open.
            foreach (Control crl in tcCustomization.Controls)
			{
				crl.Enabled = enabled;
			}
			tbFK5001.Enabled = !enabled;
            if (_CurrentGnr != null && _ZiffernManager != null)
            {
                // For a number that fails CheckZiffernFormat, the accountable box is disabled and
                // unchecked, and SaveCustomizedZiffer then stores false.
                cbAbrechenbar.Enabled = _ZiffernManager.CheckZiffernFormat(_CurrentGnr.Gebuehrenziffer);
                if (!cbAbrechenbar.Enabled)
                {
                    cbAbrechenbar.Checked = false;
                }
            }
			if (enabled)
				tbKurztext.Focus();
		}

        /// <summary>
        /// Select the suited item in the combobox, according to the given keytab code and
        /// return his success.
        /// </summary>
        /// <param name="cx">a combobox with keytabs as members</param>
        /// <param name="ktbCode">the keytab code to use for searching</param>
        /// <returns>true if combobox value is selected according the given code</returns>
        private bool SelectComboBoxItemByKeytabCode(ComboBox cx, string ktbCode)
        {
            // Items are cast to KeytabEntry, so this suits only combos holding keytab entries;
            // with no match the current selection stays and false is returned, which callers here
            // ignore.
            bool bret = false;
            foreach (object o in cx.Items)
            {
                if (((KeytabEntry) o).Code == ktbCode)
                {
                    cx.SelectedItem = o;
                    bret = true;
                    break;
                }
            }
            return bret;
        }

        /// <summary>
        /// Select the suited item in the combobox, according to the given keytab id and
        /// return his success.
        /// </summary>
        /// <param name="cx">a combobox with keytabs as members</param>
        /// <param name="ktbId">the keytab id to use for searching</param>
        /// <returns>true if combobox value is selected according the given id</returns>
        private bool SelectComboBoxItemByKeytabId(ComboBox cx, Guid ktbId)
        {
            // Same search by Id; in cxGebuehrenordnung, Guid.Empty matches the general entry from
            // GetAdaptedGOs.
            bool bret = false;
            foreach (object o in cx.Items)
            {
                if (((KeytabEntry) o).Id == ktbId)
                {
                    cx.SelectedItem = o;
                    bret = true;
                    break;
                }
            }
            return bret;
        }

        private void ZusatzTypeComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            // Maps the item index to the type; the Tag of items 1 and 2 is the dictionary shown in
            // the checked list.
            switch (cxZusatzType.SelectedIndex)
            {
                // never
                case 0:
                    _SelectedZusatztype = Zusatztype.Niemals;
                    clxZusaetze.Enabled = false;
                    break;
                // always
                case 1:
                    _SelectedZusatztype = Zusatztype.Immer;
                    clxZusaetze.Enabled = true;
                    FillClxZusaetze(((TextObjectPair<Dictionary<KeytabEntry, bool>>)cxZusatzType.Items[cxZusatzType.SelectedIndex]).Tag);
                    break;
                // conditional
                case 2:
                    // The conditional type needs text in tbAnzahlBedingung; otherwise the user is
                    // told, and resetting the index re-enters this handler through case 0, which
                    // sets Niemals.
                    if (string.IsNullOrEmpty(tbAnzahlBedingung.Text))
                    {
                        MessageDialog.Show(this, SR.CustomizedZifferDialogZusatzTypeBedingtNotAvailable);
                        clxZusaetze.Enabled = false;
                        cxZusatzType.SelectedIndex = 0;
                        return;
                    }
                    _SelectedZusatztype = Zusatztype.Bedingt;
                    clxZusaetze.Enabled = true;
                    FillClxZusaetze(((TextObjectPair<Dictionary<KeytabEntry, bool>>)cxZusatzType.Items[cxZusatzType.SelectedIndex]).Tag);
                    break;
            }
        }



		#region Event Handling

		private void CustomizedZifferDialog_Load(object sender, EventArgs e)
		{

		}

		internal DialogResult ShowDialog(IWin32Window owner, EbmEigeneZiffernManager ziffernManager)
		{
			// Order matters: manager and number come first, then the keytabs, because
			// InitComboBoxes fills from _KeytabInfo and its selection changes call into the
			// manager.
			_ZiffernManager = ziffernManager;
			_CurrentGnr = _ZiffernManager.Gebuehrennummer;
            // Keytabs are loaded for the context's Stammdatei on each call of this method.
            _KeytabInfo = LeistungsvergabeHelper.GetKeytabInformation(_ZiffernManager.Context.StammdateiID, this);
			_IsNewZiffer = _ZiffernManager.IsNewZiffer;

			// fill the combos for common data
			InitComboBoxes();
			// then fill the form with the gnr
			if (_IsNewZiffer)
			{
				Text = SR.CustomizedZifferDialogTextNew;
				// For a new number only the number box is usable until ZifferTextBoxValidating
				// accepts a number.
				SetControlsEnabledState(false);
			}
			else
			{
				Text = SR.CustomizedZifferDialogTextEdit;
				tbFK5001.Text = _CurrentGnr.Gebuehrenziffer.ToUpper();
				FillCommonControls();
				// enable all controls instead of shared ones (surrounded by GroupBoxes)
				SetControlsEnabledState(true);
			}

			// Runs the dialog modally and returns the base ShowDialog result.
			return ShowDialog(owner);
		}

		private void ZifferTextBoxValidating(object sender, CancelEventArgs e)
		{
			// Only a new number is checked; for an existing one the box is disabled.
			if (_IsNewZiffer == false)
				return;

			string error = null;
			// Skipped while the cancel button is the active control, so the dialog can be
			// cancelled without a number check.
			if (ActiveControl == this.CancelButton)
				return;

			// The number is upper-cased before the manager checks it.
			tbFK5001.Text = tbFK5001.Text.ToUpper();
			switch (_ZiffernManager.CheckNewZiffer(tbFK5001.Text, out error))
			{
                // This result leaves everything as it is, with the tabs still locked.
                case CheckNewZifferResult.ExistsForOtherFachgruppeBreak:
					break;
                case CheckNewZifferResult.OK:
					// The manager creates the number and the tabs are unlocked; _IsNewZiffer stays
					// true, so the rules tab is not loaded from the manager.
					_CurrentGnr = _ZiffernManager.CreateNewZiffer(tbFK5001.Text);
					SetControlsEnabledState(true);
					break;
                case CheckNewZifferResult.ExistsForOtherFachgruppeOK:
					// The number exists for another Fachgruppe and may be used: the dialog
					// switches to edit mode on the manager's number, reloads the new-number flag,
					// and enables and fills the controls as ShowDialog does for an existing
					// number.
					Text = SR.CustomizedZifferDialogTextEdit;
					_CurrentGnr = _ZiffernManager.Gebuehrennummer;
					_IsNewZiffer = _ZiffernManager.IsNewZiffer;
					SetControlsEnabledState(true);
					FillCommonControls();
					break;
                default:
					// Any other result shows the manager's error text and puts focus back into the
					// box; e.Cancel is not set.
					MessageDialog.ShowError(this, error);
					tbFK5001.Focus();
					tbFK5001.SelectAll();
					break;
			}
		}

		private void ZifferTextBoxKeyDown(object sender, KeyEventArgs e)
		{
			// Enter runs the same check as leaving the box.
			if (e.KeyCode == Keys.Return)
			{
				ZifferTextBoxValidating(sender, new CancelEventArgs());
			}
		}

		private void ZusaetzeCheckedListBoxSelectedIndexChanged(object sender, EventArgs e)
		{
			// Nothing is selected right after the list is refilled.
			if (clxZusaetze.SelectedItem == null)
				return;
			var ktb = (clxZusaetze.SelectedItem as KeytabEntry);
			var cs = clxZusaetze.GetItemCheckState(clxZusaetze.SelectedIndex);
            // Each listed code has one partner code, and the selected entry's check state is
            // copied onto the partner through CheckZusatzKeytabItem, so clicking one code of a
            // pair leaves both in the same state; other codes have no partner.
            switch (ktb.Code)
            {
                case "5011":
                    CheckZusatzKeytabItem("5012", cs);
                    break;
                case "5012":
                    CheckZusatzKeytabItem("5011", cs);
                    break;
                case "5020":
                    CheckZusatzKeytabItem("5021", cs);
                    break;
                case "5021":
                    CheckZusatzKeytabItem("5020", cs);
                    break;
                case "5042":
                    CheckZusatzKeytabItem("5043", cs);
                    break;
                case "5043":
                    CheckZusatzKeytabItem("5042", cs);
                    break;
            }
		}

		private void AddGrundleistungButtonClick(object sender, EventArgs e)
		{
			// Both add buttons and the Enter key in both number boxes share
			// CheckAndAddItemsToListView; the Bezugsraum is null when nothing is chosen, and that
			// method reports it.
			CheckAndAddItemsToListView(tbGrundZiffer, cxGrundBezugsraum.SelectedItem as KeytabEntry, lvGrundleistung);
		}

		private void AddAusschlussButtonClick(object sender, EventArgs e)
		{
			CheckAndAddItemsToListView(tbAusZiffer, cxAusBezugraum.SelectedItem as KeytabEntry, lvAusschluss);
		}

		private void GrundleistungZifferTextBoxKeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				CheckAndAddItemsToListView(tbGrundZiffer, cxGrundBezugsraum.SelectedItem as KeytabEntry,	lvGrundleistung);
			}
		}

		private void AusschlussZifferTextBoxKeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				CheckAndAddItemsToListView(tbAusZiffer, cxAusBezugraum.SelectedItem as KeytabEntry, lvAusschluss);
			}
		}

		private void SearchGrundGnrClick(object sender, EventArgs e)
		{
            // The chosen numbers are joined with "-" into the input box, replacing its content;
            // nothing is added until the user presses Hinzufügen or Enter.
            LeistungSearchDialog leistungenLannetor = new LeistungSearchDialog(_ZiffernManager.Context, GebuehrenOrdnung.NONE);
			if (leistungenLannetor.ShowDialog() == DialogResult.OK)
			{
                tbGrundZiffer.Clear();
                tbGrundZiffer.Text = string.Join("-", leistungenLannetor.Gebuehrenziffern.ToArray());
			}
		}

		private void SearchAusschlussGnrButtonClick(object sender, EventArgs e)
		{
            // Same as the search for the inclusion list, but fills the exclusion input.
            LeistungSearchDialog leistungenLannetor = new LeistungSearchDialog(_ZiffernManager.Context, GebuehrenOrdnung.NONE);
            if (leistungenLannetor.ShowDialog() == DialogResult.OK)
			{
                tbAusZiffer.Clear();
                tbAusZiffer.Text = string.Join("-", leistungenLannetor.Gebuehrenziffern.ToArray());
			}
		}

		private void DeleteMenuItemClick(object sender, EventArgs e)
		{
			// SourceControl is the control that opened the menu, so one Delete item serves all
			// three lists.
			ListView lv = null;
			if (cmsManageZiffern.SourceControl is ListView)
				lv = (cmsManageZiffern.SourceControl as ListView);
			if (lv != null && lv.SelectedItems.Count > 0)
			{
			    if (lv == lvBedingungAnzahl)
			    {
                    // for anzahl bedingung
			        AnzahlBedingung ab = (lvBedingungAnzahl.SelectedItems[0].Tag as AnzahlBedingung);
			        // A count condition is flagged Deleted on its object in the manager's list
			        // rather than removed; the editors are cleared and locked, and only the single
			        // selected row leaves the view.
			        if (ab == null)
			            return;
                    ab.Deleted = true;
                    ClearAnzahlBedingung();
                    EnableAnzahlBedingung(false, false);
			        lvBedingungAnzahl.Items.Remove(lvBedingungAnzahl.SelectedItems[0]);
			    }
			    else
			    {
                    // for ausschluss and grundleistung
                    RegelType regelType = RegelType.Grundleistung;
                    if (lv == lvAusschluss)
                    {
                        regelType = RegelType.Ausschluss;
                    }
                    // Rule rows are deleted through the manager with the pair stored in their Tag,
                    // for every selected row.
                    foreach (ListViewItem item in lv.SelectedItems)
                    {
                        _ZiffernManager.DeleteRegelZiffer(regelType, (RegelZifferBezugsraumPair) item.Tag);
                        lv.Items.Remove(item);
                    }
			    }
			}
		}

		private void ListViewMouseDown(object sender, MouseEventArgs e)
		{
			ListView lv = sender as ListView;
			// A right click on a row selects it and enables Delete, so the menu acts on that row;
			// a right click on empty space disables Delete.
			if (e.Button == MouseButtons.Right)
			{
				if (lv.GetItemAt(e.Location.X, e.Location.Y) != null)
				{
					cmsManageZiffern.Items[0].Enabled = true;
					lv.GetItemAt(e.Location.X, e.Location.Y).Selected = true;
				}
				else
					cmsManageZiffern.Items[0].Enabled = false;
			}
		}

		private void ZusaetzeCheckedListBoxLeave(object sender, EventArgs e)
		{
            // Writes the list's check marks back into the dictionary that is the Tag of the
            // selected Zusatz type; for "never" the Tag is null and nothing is written. This is
            // where the dictionaries read by SaveCustomizedZiffer receive the user's choices.
            Dictionary<KeytabEntry, bool> zusaetze = ((TextObjectPair<Dictionary<KeytabEntry, bool>>) cxZusatzType.SelectedItem).Tag;
            if (zusaetze != null)
            {
                for (int i = 0; i < clxZusaetze.Items.Count; i++)
                {
                    zusaetze[(KeytabEntry) clxZusaetze.Items[i]] = clxZusaetze.GetItemChecked(i);
                }
            }
		}

		private void CustomizationTabControlSelectedIndexChanged(object sender, EventArgs e)
		{
			// init rules only if tabPage is selected and, it's not a new leistung and the rules are not already initialized
			if(tcCustomization.SelectedTab == tpRules && !_IsRuleInitialized && !_IsNewZiffer)
			{
				// The flag prevents a second fill, because InitRuleControl appends rows and would
				// duplicate them.
				FillRuleControls();
				_IsRuleInitialized = true;
			}
		}

		private void GebuehrenordnungComboBoxSelectedIndexChanged(object sender, EventArgs e)
		{
			// Each Gebührenordnung keeps its own rating in the manager, so switching reloads value
			// and unit for the chosen one; the general entry has Id Guid.Empty.
			KeytabEntry kte = (cxGebuehrenordnung.SelectedItem as KeytabEntry);
			var bewertung = _ZiffernManager.GetBewertungByGebuehrenordung(kte.Id);
            SetBewertungFields(bewertung);
		}

		private void BewertungTextBoxLeave(object sender, EventArgs e)
		{
		    // Both tbBewertung and cxBewertung call this on Leave, so each change is stored at
		    // once for the Gebührenordnung shown. An unparseable value is reported and not stored,
		    // and an empty box passes the start value -1.
		    double value = -1;
			if (!String.IsNullOrEmpty(tbBewertung.Text) &&
                !double.TryParse(tbBewertung.Text, out value))
			{
                MessageDialog.ShowError(string.Format(SR.CustomizedZifferDialogErrFormat, GetLabelTextWithoutColon(lbBewertung.Text)));
				return;
			}
            KeytabEntry go = (cxGebuehrenordnung.SelectedItem as KeytabEntry);
            KeytabEntry eb = (cxBewertung.SelectedItem as KeytabEntry);
            // unit "Punkte"
            if (eb.Code == "5")
            {
                // The value is forced to 0 whatever was typed.
                value = 0;
            }
            // AddOrReplaceBewertung is keyed by the Gebührenordnung Id, which is why
            // SaveCustomizedZiffer does not handle the rating.
            _ZiffernManager.AddOrReplaceBewertung(go.Id, value, eb.Id);
		}

		protected override void OnOkButtonClick(CancelEventArgs e)
		{
			string error = string.Empty;
			// Validation errors and a failed save both set e.Cancel, so the dialog stays open with
			// the input kept; the base class is called in every case with the same arguments.
			if (ValidateDialog(out error))
			{
				if (!SaveCustomizedZiffer())
				{
					MessageDialog.ShowError(this, SR.CustomizedZifferDialogSavingError);
					e.Cancel = true;
				}
			}
			else
			{
				MessageDialog.ShowError(this, SR.CustomizedZifferDialogValidationErr + error);
				e.Cancel = true;
			}
			base.OnOkButtonClick(e);
		}

        private void btnInfoAccountable_Click(object sender, EventArgs e)
        {
            // Shows a fixed German hint about marking own numbers as accountable.
            MessageBox.Show(
                "Hinweis: Im Regelfall sollten eigene Ziffern als 'abrechenbar' gekennezichnet sein, weil sie andernfalls nicht an die KV übermittelt und daher auch nicht vergütet werden können. Ausnahmen gelten nur bei Ziffern, die beispielsweise als Marker oder Pseudoziffern gedacht sind."
                , "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void lvBedingungAnzahl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reacts only to user selections; the guard is raised for the loading below, so
            // filling the boxes does not enable Übernehmen by itself.
            if ((!_SetByPrg) && (lvBedingungAnzahl.SelectedItems != null) && (lvBedingungAnzahl.SelectedItems.Count > 0))
            {
                _SetByPrg = true;
                ClearAnzahlBedingung();
                AnzahlBedingung ab = lvBedingungAnzahl.SelectedItems[0].Tag as AnzahlBedingung;
                tbAnzahlBedingung.Text = ab.Anzahl.ToString();
                tbAnzahlBezugsraum.Text = ab.AnzahlBezugsraum.ToString();
                SelectComboBoxItemByKeytabId(cxAnzahlBezugsRaum, ab.BezugsraumId);
                // Ages of 0 stay empty, as in the list.
                if (ab.MinAlter > 0)
                    tbMinAlter.Text = ab.MinAlter.ToString();
                SelectComboBoxItemByKeytabId(cxMinAlter, ab.MinAlterGuid);
                if (ab.MaxAlter > 0)
                    tbMaxAlter.Text = ab.MaxAlter.ToString();
                SelectComboBoxItemByKeytabId(cxMaxAlter, ab.MaxAlterGuid);

                _SetByPrg = false; 
                // Text boxes and Übernehmen become editable while the unit combos stay locked,
                // except those where no keytab matched and the user has to choose one.
                EnableAnzahlBedingung(true, false);
                if (cxAnzahlBezugsRaum.SelectedIndex == -1)
                    cxAnzahlBezugsRaum.Enabled = true;
                if (cxMinAlter.SelectedIndex == -1)
                    cxMinAlter.Enabled = true;
                if (cxMaxAlter.SelectedIndex == -1)
                    cxMaxAlter.Enabled = true;
            }
        }

        private void pbAcceptChanges_Click(object sender, EventArgs e)
        {
            AnzahlBedingung ab = null;
            // With a selected row, the condition object behind it is changed in place; without
            // one, a new condition is appended to the manager's list.
            if ((lvBedingungAnzahl.SelectedItems != null) && (lvBedingungAnzahl.SelectedItems.Count > 0))
            {
                ab = lvBedingungAnzahl.SelectedItems[0].Tag as AnzahlBedingung;
            }
            else
            {
                ab = new AnzahlBedingung();
                _ZiffernManager.Anzahlbedingung.Add(ab);
            }
            if (ab != null)
            {
                int i = 0;
                // Each field is taken only if it parses or is chosen, so empty or invalid text
                // keeps the object's current value, and a new condition keeps its defaults. Counts
                // and ages are cast to short: Anzahl "3" and Anz.Bez.Raum "1" give Anzahl 3 and
                // AnzahlBezugsraum 1.
                if (Int32.TryParse(tbAnzahlBedingung.Text, out i))
                {
                    ab.Anzahl = i;
                }
                i = 0;
                if (Int32.TryParse(tbAnzahlBezugsraum.Text, out i))
                {
                    ab.AnzahlBezugsraum = (short)i;
                }
                KeytabEntry kte = cxAnzahlBezugsRaum.SelectedItem as KeytabEntry;
                if (kte != null)
                {
                    ab.BezugsraumId = kte.Id;
                }
                i = 0;
                if (Int32.TryParse(tbMinAlter.Text, out i))
                {
                    ab.MinAlter = (short)i;
                }
                i = 0;
                if (Int32.TryParse(tbMaxAlter.Text, out i))
                {
                    ab.MaxAlter = (short)i;
                }
                kte = cxMinAlter.SelectedItem as KeytabEntry;
                if (kte != null)
                {
                    ab.MinAlterCode = kte.Code;
                    ab.MinAlterDefinition = kte.Definition;
                    ab.MinAlterGuid = kte.Id;
                }
                kte = cxMaxAlter.SelectedItem as KeytabEntry;
                if (kte != null)
                {
                    ab.MaxAlterCode = kte.Code;
                    ab.MaxAlterDefinition = kte.Definition;
                    ab.MaxAlterGuid = kte.Id;
                }
                // fill list
                _SetByPrg = true;
                // Clearing runs with the guard set; then the editors are locked and the list is
                // rebuilt from the manager, which also drops the selection.
                ClearAnzahlBedingung();
                _SetByPrg = false;
                EnableAnzahlBedingung(false, false);
                FillBedingungAnzahl(_ZiffernManager.Anzahlbedingung);
            }

        }

        private void AnzBedChanged(object sender, EventArgs e)
        {
            // Typing in any of the four condition boxes re-enables Übernehmen; changes made by the
            // code while the guard is set do not.
            if (!_SetByPrg)
            {
                pbAcceptChanges.Enabled = true;
            }
        }

        private void lvBedingungAnzahl_KeyDown(object sender, KeyEventArgs e)
        {
            // The Delete key does what the menu's delete does for the condition list, when exactly
            // one row is selected.
            if (e.KeyCode == Keys.Delete && lvBedingungAnzahl.SelectedItems.Count == 1)
            {
                AnzahlBedingung ab = (lvBedingungAnzahl.SelectedItems[0].Tag as AnzahlBedingung);
                if (ab != null)
                {
                    ab.Deleted = true;
                    ClearAnzahlBedingung();
                    EnableAnzahlBedingung(false, false);
                    lvBedingungAnzahl.Items.Remove(lvBedingungAnzahl.SelectedItems[0]);
                }
            }
        }

        private void pbNewAnzahlBedingung_Click(object sender, EventArgs e)
        {
            // With no selection, pbAcceptChanges_Click creates a new condition, and unlike
            // editing, the unit combos are unlocked too.
            lvBedingungAnzahl.SelectedItems.Clear();
            ClearAnzahlBedingung();
            EnableAnzahlBedingung(true, true);
        }

        private void lvBedingungAnzahl_ShowContextMenu(object sender, MouseEventArgs e)
        {
            // The condition list raises its own ShowContextMenu event, and the menu opens at the
            // mouse position relative to that list.
            cmsManageZiffern.Show(lvBedingungAnzahl, new System.Drawing.Point(e.X, e.Y));
        }

		protected override void Dispose(bool disposing)
		{
			// Disposes the designer's component container, which holds the context menu, before
			// the base cleanup.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion
	}
}
