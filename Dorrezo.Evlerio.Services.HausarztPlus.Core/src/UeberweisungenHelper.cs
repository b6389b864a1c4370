  /*
   * Collects the referral form entries of two form types for one patient, cost center and date
   * range, opens each form, and turns its fields into Ueberweisung objects keyed by the form's
   * detail id. UeberweisungFinder queries the patient record and merges both result sets. It then
   * creates one UeberweisungFactory per entry, passing that entry's care provider id and the
   * caller's lanr. The factory walks the form's elements once and fills private fields from
   * element names, texts and checked states. It then drops the form if required values are missing
   * or out of range, and attaches a stellvertreter when the care provider's single number differs
   * from lanr.
   */
  using System;
  using System.Collections.Generic;
  using System.Text.RegularExpressions;
  using Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest;
  using Dorrezo.Evlerio.Dal.Phr;
  using Dorrezo.Evlerio.Security;
  using Dorrezo.Evlerio.Services.HausarztPlus.Core.Accounting;
  using Dorrezo.Evlerio.Services.Legacy.Contract.HPM;
  using Dorrezo.Common;
  using Dorrezo.Common.Collections;
  using Dorrezo.Common.Data;
  using Dorrezo.Fxr.Elements;
  using Dorrezo.Fxr.Foundation;
  using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
  using Dorrezo.Evlerio.Beo.HausarztPlus.Teilnahmeerklaerung;
  using Ueberweisung = Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest.Ueberweisung;
  
  namespace Dorrezo.Evlerio.Services.HausarztPlus.Core
  {
      #region UeberweisungFinder
  
      /// <summary>
      /// Finds the forms for Ueberweisungen and creates the Core equivalents (for digital Leistungskonto)
      /// </summary>
      internal class UeberweisungFinder
      {
          #region Properties
  
          /// <summary>
          /// Passed to a new PatientRecordEntryDataAccess on each FindCoreUeberweisungen call; set
          /// once in the constructor.
          /// </summary>
          protected DbContext DbContext { get; set; }
          /// <summary>
          /// Opens each form by its entry id; the finder disposes every form it opens.
          /// </summary>
          protected IFormAccessor FormAccessor { get; set; }
  
          #endregion
  
          #region Ctor + Methods
  
          public UeberweisungFinder(IFormAccessor formAccessor, DbContext dbContext)
          {
              // Both dependencies are required; a null throws from the guard before any property
              // is set.
              Guard.ArgumentNotNull(formAccessor, "formAccessor");
              Guard.ArgumentNotNull(dbContext, "dbContext");
  
              FormAccessor = formAccessor;
              DbContext = dbContext;
          }
  
          /// <summary>
          /// Returns the core ueberweisungen for the given inputs.
          /// </summary>
          public Dictionary<long, Ueberweisung> FindCoreUeberweisungen(long costCenterId, long patientId, DateTime dataFrom, DateTime dataUntil, string lanr)
          {
              PatientRecordEntryDataAccess phrDA = new PatientRecordEntryDataAccess(DbContext);
              // Both queries use the same patient, period and cost center; in each pair the key is
              // used as the form entry id and the value as the care provider id, as the loop below
              // shows.
              DictionaryWrapper<long, long> ueberweisungenAbrechnungsschein = phrDA.GetTuplesOfEntryAndCareProviderForForm("DORREZO_DE_Ueberweisungs_Abrechnungsschein", patientId, dataFrom, dataUntil, costCenterId);
              DictionaryWrapper<long, long> ueberweisungen = phrDA.GetTuplesOfEntryAndCareProviderForForm("DORREZO_DE_Ueberweisungsschein", patientId, dataFrom, dataUntil, costCenterId);
  
              // If the first query returned null, the second result is used as is, which may
              // itself be null; if both are non-null, the second is appended to the first.
              if (ueberweisungenAbrechnungsschein == null)
              {
                  ueberweisungenAbrechnungsschein = ueberweisungen;
              }
              else if (ueberweisungen != null)
              {
                  // merge both dictionaries 
                  if (ueberweisungenAbrechnungsschein.DictionaryList == null)
                  {
                      // Gives the appends below a target when the first result carried no list.
                      ueberweisungenAbrechnungsschein.DictionaryList = new List<XmlSerializableKeyValuePair<long, long>>();
                  }
  
                  // Each pair of the second result is appended as a new key-value pair; entries
                  // present in both results are not filtered out here.
                  foreach (var element in ueberweisungen.Dictionary)
                  {
                      ueberweisungenAbrechnungsschein.DictionaryList.Add(new XmlSerializableKeyValuePair<long, long>(element.Key, element.Value));
                  }
              }
  
              // A null or empty merged result ends in an empty dictionary, so callers never get
              // null.
              if (ueberweisungenAbrechnungsschein != null && ueberweisungenAbrechnungsschein.Dictionary.Count > 0)
              {
                  Dictionary<long, Ueberweisung> idToUb = new Dictionary<long, Ueberweisung>();
  
                  foreach (var pair in ueberweisungenAbrechnungsschein.Dictionary)
                  {
                      // The form is disposed at the end of this block, after the factory has
                      // copied the values it needs out of it.
                      using (IClientForm form = FormAccessor.GetFormByEntryId(pair.Key))
                      {
                          // One factory per entry, because its private fields and lists accumulate
                          // during parsing and must not be shared across forms.
                          UeberweisungFactory factory = new UeberweisungFactory(form, pair.Value, lanr);
                          CoreUeberweisungWithId coreUb = factory.CreateCoreUeberweisung();
  
                          // Null means the form lacked required data or had out-of-range values;
                          // such entries are skipped without error.
                          if (coreUb != null)
                          {
                              // Keyed by the form's detail id; Dictionary.Add throws
                              // ArgumentException if two entries yield the same id.
                              idToUb.Add(coreUb.Id, coreUb.Ueberweisung);
                          }
                      }
                  }
  
                  return idToUb;
              }
  
              return new Dictionary<long, Ueberweisung>();
          }
  
          #endregion
      }
  
      #endregion
  
      #region UeberweisungFactory
  
      /// <summary>
      /// Turns one referral form into an Ueberweisung. ParseFromForm fills the private properties
      /// and lists, SetAuftrag joins the lists into text, and CreateCoreUeberweisung validates and
      /// builds the result. An instance serves one form and one call, since a second call would
      /// parse again and append to the same lists.
      /// </summary>
      internal class UeberweisungFactory
      {
          #region Properties
  
          private string Auftrag { get; set; }
          private string AuftragsArt { get; set; }
          /// <summary>
          /// Stays DateTime.MinValue until a date field is parsed; that value doubles as the
          /// not-yet-set marker and fails the 1900 check in CreateCoreUeberweisung.
          /// </summary>
          private DateTime Datum { get; set; }
          private DateTime? DatumOp { get; set; }
          /// <summary>
          /// Set from the field named Feld1 via Convert.ToInt32; must end up between 1000 and 9999
          /// for the form to be accepted.
          /// </summary>
          private int Jahr { get; set; }
          /// <summary>
          /// Must be 1 to 4 for the form to be accepted.
          /// </summary>
          private int Quartal { get; set; }
          private string UeberweisungAn { get; set; }
          private string Ueberweisungsart { get; set; }
          private DateTime? AuBis { get; set; }
          private PatientGeschlecht Geschlecht { get; set; }
          private bool Unfall { get; set; }
  
          #endregion
  
          #region Attributes
  
          private long _CareProviderId;
          /// <summary>
          /// Filled during parsing from order-related fields and joined with spaces by SetAuftrag.
          /// </summary>
          private List<string> _Auftraege = new List<string>();
          /// <summary>
          /// Texts of fields whose lowercase name contains "diagnose ", joined with commas by
          /// SetAuftrag.
          /// </summary>
          private List<string> _Diagnosen = new List<string>();
          private IClientForm _Form;
          /// <summary>
          /// Compared with the care provider's number to decide whether a stellvertreter is
          /// attached.
          /// </summary>
          private string _Lanr;
  
          #endregion
  
          #region Ctor + Methods
  
          public UeberweisungFactory(IClientForm ueberweisungForm, long careProviderId, string lanr)
          {
              // careProviderId is a value type and is not checked; lanr must be non-null but may
              // be empty.
              Guard.ArgumentNotNull(ueberweisungForm, "ueberweisungForm");
              Guard.ArgumentNotNull(lanr, "lanr");
  
              _Form = ueberweisungForm;
              _CareProviderId = careProviderId;
              _Lanr = lanr;
          }
  
          public CoreUeberweisungWithId CreateCoreUeberweisung()
          {
              // Parsing must run before SetAuftrag, which reads the lists that parsing fills.
              ParseFromForm();
              SetAuftrag();
  
              // Rejects the form when the recipient or order type is missing or "KeineAngabe", the
              // quarter is outside 1..4, the year is not four digits, or the date is before 1900.
              // Example: Quartal 3 with Jahr 24 fails the year check. An unset Datum (MinValue)
              // also fails, so a form with both date fields empty yields null.
              if (String.IsNullOrEmpty(this.UeberweisungAn) || String.IsNullOrEmpty(this.AuftragsArt) || this.AuftragsArt == "KeineAngabe" || this.Quartal <= 0 || this.Quartal > 4 || this.Jahr < 1000 || this.Jahr > 9999 || this.Datum < new DateTime(1900, 1, 1))
              {
                  return null;
              }
  
              // ueberweisungId is the string form of the same DetailId that becomes the dictionary
              // key in the finder.
              Ueberweisung result = new Ueberweisung
              {
                  auftragsArt = this.AuftragsArt,
                  datum = this.Datum,
                  jahr = this.Jahr,
                  quartal = this.Quartal,
                  ueberweisungAn = this.UeberweisungAn,
                  ueberweisungsart = this.Ueberweisungsart,
                  ueberweisungId = _Form.Identity.DetailId.ToString()
              };
  
              // insert careprovider
              CareProvider cp = CareProvider.FindByID(_CareProviderId);
              // A stellvertreter is attached only when the care provider has exactly one number
              // and it differs from lanr; with zero or several numbers, or a matching one, none is
              // set. Example: numbers ["111"] with lanr "222" attaches one built from "111".
              if (cp.CareProviderNumbers != null && cp.CareProviderNumbers.Items != null && cp.CareProviderNumbers.Items.Count == 1 && cp.CareProviderNumbers.Items[0] != _Lanr)
              {
                  result.stellvertreter = AccountingDataConverter.ConvertToCoreStellvertreter(cp, cp.CareProviderNumbers.Items[0]);
              }
  
              return new CoreUeberweisungWithId
              {
                  Id = _Form.Identity.DetailId,
                  Ueberweisung = result
              };
          }
  
          /// <summary>
          /// Sets the value belonging to a checked checkbox or radio button.
          /// </summary>
          private void ParseCheckBoxOrRadioButtonValue(string fieldName)
          {
              // Maps a checked checkbox name to the same value the main switch in ParseFromForm
              // would set; names not listed leave every field unchanged.
              switch (fieldName)
              {
                  case "kurativ":
                      Ueberweisungsart = "Kurativ";
                      break;
  
                  case "praeventiv":
                      Ueberweisungsart = "Praeventiv";
                      break;
  
                  case "BeiBelegaerztlBehandlung":
                      Ueberweisungsart = "Belegaerztlich";
                      break;
  
                  case "UnfallFolgen":
                      Unfall = true;
                      break;
  
                  case "weiblich":
                      Geschlecht = PatientGeschlecht.W;
                      break;
  
                  case "maennlich":
                      Geschlecht = PatientGeschlecht.M;
                      break;
  
                  case "ausfuehrungVonAuftragsleistungen":
                      AuftragsArt = "Auftragsleistung";
                      break;
  
                  case "konsiliaruntersuchung":
                      AuftragsArt = "Konsiliaruntersuchung";
                      break;
  
                  case "mitWeiterbehandlung":
                      AuftragsArt = "MitWeiterbehandlung";
                      break;
              }
          }
  
          /// <summary>
          /// Returns whether the element is a checked checkbox or radio button.
          /// </summary>
          private static bool IsChecked(FormElement formElement)
          {
              // Radio buttons are tested first; an element that is neither a radio button nor a
              // checkbox counts as unchecked.
              var radioButton = formElement as Dorrezo.Fxr.Elements.RadioButton;
              if (radioButton != null)
              {
                  return radioButton.Checked;
              }

              var checkbox = formElement as Dorrezo.Fxr.Elements.CheckBox;
              return checkbox != null && checkbox.Checked;
          }

          /// <summary>
          /// Parses coreFields from the content of the form.
          /// </summary>
          private void ParseFromForm()
          {
              // Visits each matching component in the form's own order. Within a radio group only
              // the checked entry assigns, so the last checked one visited decides
              // Ueberweisungsart or AuftragsArt.
              this._Form.ForEachMatch(Filters.FormElement, delegate(Component c)
              {
                  FormElement formElement = (FormElement)c;
                  String fieldName = formElement.Name;
  
                  switch (fieldName)
                  {
                      // Copied as is, so an empty text here fails the recipient check in
                      // CreateCoreUeberweisung.
                      case "UeberweisungAn":
                          UeberweisungAn = formElement.Text;
                          break;
  
                      case "kurativ":
                          if (IsChecked(formElement))
                          {
                              Ueberweisungsart = "Kurativ";
                          }
                          break;
  
                      case "praeventiv":
                          if (IsChecked(formElement))
                          {
                              Ueberweisungsart = "Praeventiv";
                          }
                          break;
  
                      case "BeiBelegaerztlBehandlung":
                          if (IsChecked(formElement))
                          {
                              Ueberweisungsart = "Belegaerztlich";
                          }
                          break;
  
                      case "Quartal":
                          // Convert.ToInt32 returns 0 for a null text, which the quarter check
                          // later rejects; empty or non-numeric text throws FormatException and
                          // ends the whole parse.
                          Quartal = Convert.ToInt32(formElement.Text);
                          break;
  
                      case "Feld1":
                          Jahr = Convert.ToInt32(formElement.Text);
                          break;
  
                      case "UnfallFolgen":
                          Unfall = true;
                          break;
  
                      case "weiblich":
                          Geschlecht = PatientGeschlecht.W;
                          break;
  
                      case "maennlich":
                          Geschlecht = PatientGeschlecht.M;
                          break;
  
                      case "DatumLangFreitext":
                      case "DatumKompaktFreitext":
                          // Both date fields map to Datum; only the first filled one is used.
                          if (Datum == DateTime.MinValue && !String.IsNullOrEmpty(formElement.Text))
                          {
                              // DateTime.Parse uses the current culture; text it cannot read
                              // throws FormatException.
                              Datum = DateTime.Parse(formElement.Text);
                          }
                          break;
  
                      case "ausfuehrungVonAuftragsleistungen":
                          if (IsChecked(formElement))
                          {
                              AuftragsArt = "Auftragsleistung";
                          }
                          break;
  
                      case "konsiliaruntersuchung":
                          if (IsChecked(formElement))
                          {
                              AuftragsArt = "Konsiliaruntersuchung";
                          }
                          break;
  
                      case "mitWeiterbehandlung":
                          if (IsChecked(formElement))
                          {
                              AuftragsArt = "MitWeiterbehandlung";
                          }
                          break;
  
                      // Names not matched above are tested in a fixed order on their lowercase
                      // form, and a name matching several tests only takes the first. For example,
                      // a name containing both "datum" and "diagnose " counts as a date.
                      default:
                          if (fieldName.ToLower().Contains("datum"))
                          {
                              if (!String.IsNullOrEmpty(formElement.Text))
                              {
                                  // Each later filled field whose name contains "datum" overwrites
                                  // the previous value.
                                  this.DatumOp = DateTime.Parse(formElement.Text);
                              }
                          }
                          else
                              if (fieldName.ToLower().Contains("von: "))
                              {
                                  // Keeps the lowercase name without "von: ", then ": " and the
                                  // text; e.g. field "Von: Labor" with text "Blutbild" adds
                                  // "labor: Blutbild".
                                  this._Auftraege.Add(fieldName.ToLower().Replace("von: ", "") + ": " + formElement.Text);
                              }
                              else
                                  if (fieldName.ToLower().Contains("diagnose "))
                                  {
                                      this._Diagnosen.Add(formElement.Text);
                                  }
                                  else
                                      if (fieldName.ToLower().Contains("aufreitext"))
                                      {
                                          if (!String.IsNullOrEmpty(formElement.Text))
                                          {
                                              this.AuBis = DateTime.Parse(formElement.Text);
                                          }
                                      }
                                      else
                                          if (fieldName.ToLower().Contains("auftragsziel"))
                                          {
                                              this._Auftraege.Add(formElement.Text);
                                          }
                                          else
                                              if (Regex.IsMatch(fieldName.ToLower(), @"auftrag\d*"))
                                              {
                                                  // Because \d* also matches zero digits, any
                                                  // lowercase name containing "auftrag" reaches this
                                                  // branch, with or without a number after it.
                                                  this._Auftraege.Add(formElement.Text);
                                              }
                                              else
                                              {
                                                  // Only checkboxes reach the fallback mapping; radio
                                                  // buttons with other names are ignored.
                                                  var result = formElement as Dorrezo.Fxr.Elements.CheckBox;
                                                  if (result != null && result.Checked)
                                                  {
                                                      ParseCheckBoxOrRadioButtonValue(fieldName);
                                                  }
                                              }
  
                          break;
                  }
              });
  
          }
  
          /// <summary>
          /// Aus den Diagnose und Aufträg wird eine Aufträgs-Freitext zusammengebaut
          /// </summary>
          private void SetAuftrag()
          {
              // Example: diagnoses ["J06.9", "R05"] and orders ["Abklärung", "bitte"] give "J06.9,
              // R05. Abklärung bitte."; with both lists empty, Auftrag stays null.
              string diagnosen = String.Join(", ", this._Diagnosen.ToArray());
              if (diagnosen.Length > 0)
              {
                  // Appends to the current value, so a null Auftrag becomes the text itself, and a
                  // second call would append again.
                  this.Auftrag += diagnosen + ". ";
              }
  
              string auftraege = String.Join(" ", this._Auftraege.ToArray());
              if (auftraege.Length > 0)
              {
                  this.Auftrag += auftraege + ".";
              }
          }
  
          #endregion
      }
  
      #endregion
  }
