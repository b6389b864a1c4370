/*
 * Adds small search buttons to a fixed set of forms and fills the form's text fields with patient
 * record entries or a chosen doctor contact when they are clicked. At form load, OnInitialize's
 * registered handlers store the patient and insert one button per matching _Buttons entry, tagging
 * each button's Id with the form name and button identifier. A click splits that Id, queries the
 * record service and spreads the returned text over the button's fields. Text that does not fit is
 * collected in the static _AdditionalData. On saving, that text is passed into an extra sub-form
 * when the form has an entry in _AdditionalPages.
 */
namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Plugins
{
  /// <summary>
  /// One instance registers the same load and saving handlers for every key in _Keys, so its
  /// instance state always belongs to the most recently loaded form.
  /// </summary>
  public class PHRSearchPluginSet : Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.FormPluginSet
  {
    /// <summary>
    /// Set by OnLoadPlugin from the form's binding context, then read by the click handler for
    /// record queries and contact selection, and by OnSavingPlugin as a binding for the extra page.
    /// </summary>
    private Dorrezo.Evlerio.Beo.PatientManagement.Patient _Patient;
    /// <summary>
    /// Forms that get the load and saving plugins; every form named in _Buttons appears here, so
    /// each configured button has a registered form.
    /// </summary>
    private readonly Dorrezo.Fxr.FormResolutionKey[] _Keys = new Dorrezo.Fxr.FormResolutionKey[] {
        Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.FormularDefinitions.Begleitschreiben_FaV,
        Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.FormularDefinitions.BG_F1050_A13Rev2,
        Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.FormularDefinitions.BG_F1050_A13_Voll_Rev2,
        Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.FormularDefinitions.BG_F6050_Rev2,
        Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.FormularDefinitions.BG_F6052_Rev1,
        Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.FormularDefinitions.Muster19Rev1,
        Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.FormularDefinitions.Muster13Phys,
        Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.FormularDefinitions.Muster13Podo,
        Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.FormularDefinitions.Muster14Logo,
        Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.FormularDefinitions.Muster18Ergo
      };
    /// <summary>
    /// Maps a form's unique name to the template key of its extra page; the form name is the lookup
    /// key in both OnSavingPlugin and the too-much-data check, and the key's unique name and
    /// ValidFrom select the template.
    /// </summary>
    private readonly System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, Dorrezo.Fxr.FormResolutionKey>> _AdditionalPages =
        new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, Dorrezo.Fxr.FormResolutionKey>>() {
        new System.Collections.Generic.KeyValuePair<string, Dorrezo.Fxr.FormResolutionKey>(
          Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.FormularDefinitions.Begleitschreiben_FaV.UniqueName,
          new Dorrezo.Fxr.FormResolutionKey("CO_DE_BegleitschreibenFaVZusatz", new System.DateTime(2012, 10, 1)))
        };
    /// <summary>
    /// Overflow text per record kind, built by the click handler and read on saving. It is static,
    /// so all instances share it; it stays null until the first form load, and every load replaces
    /// it with an empty dictionary.
    /// </summary>
    private static System.Collections.Generic.Dictionary<Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Plugins.PHRSearchPluginSet.PHRTypes, string> _AdditionalData = null;
    /// <summary>
    /// Static button configuration. On click, the PHR entry is found by form name, Type and
    /// ButtonIdentifier together, so identifiers such as "FindingSearch" may repeat across forms.
    /// Each identifier must also match a case in OnSearchButtonClicked. Fields are filled in list
    /// order.
    /// </summary>
    private static System.Collections.Generic.List<SearchButton> _Buttons = new System.Collections.Generic.List<SearchButton>() {
        new SearchButton { FormUniqueName = Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.FormularDefinitions.Begleitschreiben_FaV.UniqueName,
          ButtonType = SearchButtonType.PHR,
          Type = PHRTypes.PermanentDiagnosis,
          ButtonIdentifier = "PermanentDiagnosisSearch",
          ButtonText = "...",
          Location = new System.Drawing.Point(760, 308),
          Size = new System.Drawing.Size(32, 32),
          Fields = new System.Collections.Generic.List<string>() { "txtfrage01", "txtfrage02", "txtfrage03" } },
        new SearchButton { FormUniqueName = Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.FormularDefinitions.Begleitschreiben_FaV.UniqueName,
          ButtonType = SearchButtonType.PHR,
          Type = PHRTypes.Medication,
          ButtonIdentifier = "MedicationSearch",
          ButtonText = "...",
          Location = new System.Drawing.Point(760, 474),
          Size = new System.Drawing.Size(32, 32),
          Fields = new System.Collections.Generic.List<string>() { "txtmekation01", "txtmedikation02", "txtmedikation03" } },
        new SearchButton { FormUniqueName = Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.FormularDefinitions.Begleitschreiben_FaV.UniqueName,
          ButtonType = SearchButtonType.PHR,
          Type = PHRTypes.Allergy,
          ButtonIdentifier = "AllergySearch",
          ButtonText = "...",
          Location = new System.Drawing.Point(760, 644),
          Size = new System.Drawing.Size(32, 32),
          Fields = new System.Collections.Generic.List<string>() { "txtallergie01", "txtallergie02", "txtallergie03" } },
        new SearchButton { FormUniqueName = Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.FormularDefinitions.Muster19Rev1.UniqueName,
          ButtonType = SearchButtonType.PHR,
          Type = PHRTypes.FindingAndOthers,
          ButtonIdentifier = "FindingAndTherapySearch",
          ButtonText = "...",
          Location = new System.Drawing.Point(543, 235),
          Size = new System.Drawing.Size(32, 32),
          Fields = new System.Collections.Generic.List<string>() { "Befunde1", "Befunde2", "Befunde3" } },
        new SearchButton { FormUniqueName = Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.FormularDefinitions.Muster19Rev1.UniqueName,
          ButtonType = SearchButtonType.ExternalDoctor,
          ButtonIdentifier = "ExternalDoctorSearch",
          ButtonText = "...",
          Location = new System.Drawing.Point(762, 220),
          Size = new System.Drawing.Size(32, 32),
          Fields = new System.Collections.Generic.List<string>() { "WeiterBehArzt" } },
        new SearchButton { FormUniqueName = Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.FormularDefinitions.Muster14Logo.UniqueName,
          ButtonType = SearchButtonType.PHR,
          Type = PHRTypes.Finding,
          ButtonIdentifier = "FindingSearch",
          ButtonText = "...",
          Location = new System.Drawing.Point(739, 420),
          Size = new System.Drawing.Size(28, 28),
          Fields = new System.Collections.Generic.List<string>() { "NeuroPhysOrthopBesonderheiten" } },
        new SearchButton { FormUniqueName = Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.FormularDefinitions.Muster14Logo.UniqueName,
          ButtonType = SearchButtonType.PHR,
          Type = PHRTypes.Finding,
          ButtonIdentifier = "FindingSearch1",
          ButtonText = "...",
          Location = new System.Drawing.Point(592, 643),
          Size = new System.Drawing.Size(28, 28),
          Fields = new System.Collections.Generic.List<string>() { "TrommelfellRechts1" } },
        new SearchButton { FormUniqueName = Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.FormularDefinitions.Muster14Logo.UniqueName,
          ButtonType = SearchButtonType.PHR,
          Type = PHRTypes.Finding,
          ButtonIdentifier = "FindingSearch2",
          ButtonText = "...",
          Location = new System.Drawing.Point(592, 708),
          Size = new System.Drawing.Size(28, 28),
          Fields = new System.Collections.Generic.List<string>() { "TrommelfellLinks1" } },
        new SearchButton { FormUniqueName = Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.FormularDefinitions.Muster14Logo.UniqueName,
          ButtonType = SearchButtonType.PHR,
          Type = PHRTypes.Finding,
          ButtonIdentifier = "FindingSearch3",
          ButtonText = "...",
          Location = new System.Drawing.Point(746, 363),
          Size = new System.Drawing.Size(28, 28),
          Fields = new System.Collections.Generic.List<string>() { "LeitsymptomatikBeschreibung" }, AddData = true },
        new SearchButton { FormUniqueName = Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.FormularDefinitions.Muster18Ergo.UniqueName,
          ButtonType = SearchButtonType.PHR,
          Type = PHRTypes.Finding,
          ButtonIdentifier = "FindingSearch",
          ButtonText = "...",
          Location = new System.Drawing.Point(515, 456),
          Size = new System.Drawing.Size(28, 28),
          Fields = new System.Collections.Generic.List<string>() { "LeitsymptomatikBeschreibung" }, AddData = true },
        new SearchButton { FormUniqueName = Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.FormularDefinitions.Muster13Phys.UniqueName,
          ButtonType = SearchButtonType.PHR,
          Type = PHRTypes.Finding,
          ButtonIdentifier = "FindingSearch",
          ButtonText = "...",
          Location = new System.Drawing.Point(517, 428),
          Size = new System.Drawing.Size(28, 28),
          Fields = new System.Collections.Generic.List<string>() { "LeitsymptomatikBeschreibung" }, AddData = true },
        new SearchButton { FormUniqueName = Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.FormularDefinitions.Muster13Podo.UniqueName,
          ButtonType = SearchButtonType.PHR,
          Type = PHRTypes.Finding,
          ButtonIdentifier = "FindingSearch",
          ButtonText = "...",
          Location = new System.Drawing.Point(517, 428),
          Size = new System.Drawing.Size(28, 28),
          Fields = new System.Collections.Generic.List<string>() { "LeitsymptomatikBeschreibung" }, AddData = true },
        new SearchButton { FormUniqueName = Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.FormularDefinitions.BG_F1050_A13Rev2.UniqueName,
          ButtonType = SearchButtonType.PHR,
          Type = PHRTypes.Anamnesis,
          ButtonIdentifier = "AnamnesisSearch",
          ButtonText = "...",
          Location = new System.Drawing.Point(760, 389),
          Size = new System.Drawing.Size(32, 32),
          Fields = new System.Collections.Generic.List<string>() { "txtAngaben01", "txtAngaben02" } },
        new SearchButton { FormUniqueName = Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.FormularDefinitions.BG_F1050_A13Rev2.UniqueName,
          ButtonType = SearchButtonType.PHR,
          Type = PHRTypes.Finding,
          ButtonIdentifier = "FindingSearch",
          ButtonText = "...",
          Location = new System.Drawing.Point(760, 521),
          Size = new System.Drawing.Size(32, 32),
          Fields = new System.Collections.Generic.List<string>() { "txtBefund01", "txtBefund02" } },
        new SearchButton { FormUniqueName = Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.FormularDefinitions.BG_F1050_A13Rev2.UniqueName,
          ButtonType = SearchButtonType.PHR,
          Type = PHRTypes.Diagnosis,
          ButtonIdentifier = "DiagnosisSearch",
          ButtonText = "...",
          Location = new System.Drawing.Point(760, 585),
          Size = new System.Drawing.Size(32, 32),
          Fields = new System.Collections.Generic.List<string>() { "txtDiagnose01", "txtDiagnose02" } },
        new SearchButton { FormUniqueName = Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.FormularDefinitions.BG_F1050_A13Rev2.UniqueName,
          ButtonType = SearchButtonType.ExternalDoctor,
          ButtonIdentifier = "ExternalDoctorSearch",
          ButtonText = "...",
          Location = new System.Drawing.Point(760, 779),
          Size = new System.Drawing.Size(32, 32),
          Fields = new System.Collections.Generic.List<string>() { "txtAndererArzt" } },
        new SearchButton { FormUniqueName = Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.FormularDefinitions.BG_F1050_A13_Voll_Rev2.UniqueName,
          ButtonType = SearchButtonType.PHR,
          Type = PHRTypes.Anamnesis,
          ButtonIdentifier = "AnamnesisSearch",
          ButtonText = "...",
          Location = new System.Drawing.Point(760, 389),
          Size = new System.Drawing.Size(32, 32),
          Fields = new System.Collections.Generic.List<string>() { "txtAngaben01", "txtAngaben02" } },
        new SearchButton { FormUniqueName = Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.FormularDefinitions.BG_F1050_A13_Voll_Rev2.UniqueName,
          ButtonType = SearchButtonType.PHR,
          Type = PHRTypes.Finding,
          ButtonIdentifier = "FindingSearch",
          ButtonText = "...",
          Location = new System.Drawing.Point(760, 521),
          Size = new System.Drawing.Size(32, 32),
          Fields = new System.Collections.Generic.List<string>() { "txtBefund01", "txtBefund02" } },
        new SearchButton { FormUniqueName = Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.FormularDefinitions.BG_F1050_A13_Voll_Rev2.UniqueName,
          ButtonType = SearchButtonType.PHR,
          Type = PHRTypes.Diagnosis,
          ButtonIdentifier = "DiagnosisSearch",
          ButtonText = "...",
          Location = new System.Drawing.Point(760, 585),
          Size = new System.Drawing.Size(32, 32),
          Fields = new System.Collections.Generic.List<string>() { "txtDiagnose01", "txtDiagnose02" } },
        new SearchButton { FormUniqueName = Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.FormularDefinitions.BG_F1050_A13_Voll_Rev2.UniqueName,
          ButtonType = SearchButtonType.ExternalDoctor,
          ButtonIdentifier = "ExternalDoctorSearch",
          ButtonText = "...",
          Location = new System.Drawing.Point(760, 779),
          Size = new System.Drawing.Size(32, 32),
          Fields = new System.Collections.Generic.List<string>() { "txtAndererArzt" } },
        new SearchButton { FormUniqueName = Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.FormularDefinitions.BG_F6050_Rev2.UniqueName,
          ButtonType = SearchButtonType.PHR,
          Type = PHRTypes.Diagnosis,
          ButtonIdentifier = "DiagnosisSearch1",
          ButtonText = "...",
          PageName = "untitledPage3",
          Location = new System.Drawing.Point(758, 242),
          Size = new System.Drawing.Size(32, 32),
          Fields = new System.Collections.Generic.List<string>() { "mlDia1" }, AddData = true },
        new SearchButton { FormUniqueName = Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.FormularDefinitions.BG_F6050_Rev2.UniqueName,
          ButtonType = SearchButtonType.PHR,
          Type = PHRTypes.Diagnosis,
          ButtonIdentifier = "DiagnosisSearch2",
          ButtonText = "...",
          PageName = "untitledPage3",
          Location = new System.Drawing.Point(758, 330),
          Size = new System.Drawing.Size(32, 32),
          Fields = new System.Collections.Generic.List<string>() { "mlDia2" }, AddData = true },
        new SearchButton { FormUniqueName = Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.FormularDefinitions.BG_F6052_Rev1.UniqueName,
          ButtonType = SearchButtonType.PHR,
          Type = PHRTypes.Diagnosis,
          ButtonIdentifier = "DiagnosisSearch",
          ButtonText = "...",
          PageName = "untitledPage2",
          Location = new System.Drawing.Point(758, 843),
          Size = new System.Drawing.Size(32, 32),
          Fields = new System.Collections.Generic.List<string>() { "tbDiagnose012", "tbDiagnose022", "tbDiagnose032" } }
      };

    /// <summary>
    /// Configuration for one injected button. It combines where the button goes (form, optional
    /// page Id, position, size) with what a click does (button kind, record kind and target
    /// fields).
    /// </summary>
    private class SearchButton
    {
      public string FormUniqueName { get; set; }
      /// <summary>
      /// Id of the Part the button is placed on; when null or empty, AddSearchButtons uses the
      /// first Part it finds.
      /// </summary>
      public string PageName { get; set; }
      public string ButtonIdentifier { get; set; }
      public string ButtonText { get; set; }
      public System.Drawing.Point Location { get; set; }
      public System.Drawing.Size Size { get; set; }
      public SearchButtonType ButtonType { get; set; }
      /// <summary>
      /// ExternalDoctor entries leave this at its default Undefined, which is how the contact
      /// branch finds them.
      /// </summary>
      public PHRTypes Type { get; set; }
      public System.Collections.Generic.List<string> Fields { get; set; }
      /// <summary>
      /// When true, results are appended after existing text with ", " instead of replacing it.
      /// </summary>
      public bool AddData { get; set; }
      public SearchButton()
      {
        // Starts empty so code reading Fields.Count works even for entries that set no fields.
        Fields = new System.Collections.Generic.List<string>();
      }
    }

    /// <summary>
    /// Record kinds used to find the button entry, to pick the overflow header text and as the key
    /// of _AdditionalData.
    /// </summary>
    private enum PHRTypes
    {
      Undefined = 0,
      Anamnesis = 6,
      Diagnosis = 1,
      Medication = 2,
      Allergy = 3,
      Finding = 4,
      PermanentDiagnosis = 5,
      Therapy = 6,
      FindingAndOthers = 7
    }

    private enum SearchButtonType
    {
      /// <summary>
      /// ExternalDoctor follows implicitly with value 2.
      /// </summary>
      PHR = 1,
      ExternalDoctor
    }

    /// <summary>
    /// On initialize
    /// </summary>
    /// <param name="formService">formService</param>
    protected override void OnInitialize(Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.IFormFactoryService formService)
    {
      // Both handlers are cached for every key in _Keys.
      RegisterLoadPlugin(formService);
      RegisterSavingPlugin(formService);
    }

    /// <summary>
    /// Builds one load plugin bound to OnLoadPlugin and caches that same installer for each of the
    /// ten form keys.
    /// </summary>
    private void RegisterLoadPlugin(Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.IFormFactoryService formService)
    {
      // Register On Load Plugin
      Dorrezo.Fxr.Extensibility.IPluginContextInstaller formLoadPlugin =
               (Dorrezo.Fxr.Extensibility.IPluginContextInstaller)Dorrezo.Fxr.Extensibility.Dsl.At.FormLoadedPluginPoint().Plugin(this.OnLoadPlugin);

      foreach (Dorrezo.Fxr.FormResolutionKey key in _Keys)
      {
        // The installer object is reused for every key rather than created once per form.
        formService.CachePlugin(key, formLoadPlugin);
      }
    }

    /// <summary>
    /// Same pattern as RegisterLoadPlugin, with the saving plugin point and OnSavingPlugin.
    /// </summary>
    private void RegisterSavingPlugin(Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.IFormFactoryService formService)
    {
      // Register On Saving Plugin
      Dorrezo.Fxr.Extensibility.IPluginContextInstaller formSavingPlugin =
               (Dorrezo.Fxr.Extensibility.IPluginContextInstaller)Dorrezo.Fxr.Extensibility.Dsl.At.FormSavingPluginPoint().Plugin(this.OnSavingPlugin);

      foreach (Dorrezo.Fxr.FormResolutionKey key in _Keys)
      {
        formService.CachePlugin(key, formSavingPlugin);
      }
    }

    /// <summary>
    /// Runs when a registered form finishes loading. It stores the patient, adds buttons only when
    /// the form can be edited, then resets the shared overflow dictionary.
    /// </summary>
    private void OnLoadPlugin(Dorrezo.Fxr.Elements.FormEventArgs args)
    {
      // Later clicks and saves depend on this value, so they need a prior load of the form.
      _Patient = args.BindingContext.Get<Dorrezo.Evlerio.Beo.PatientManagement.Patient>();

      // Set search buttons
      if (!IsFormReadonly(args))
      {
        // Read-only forms get no buttons, so no click can reach OnSearchButtonClicked for them.
        AddSearchButtons(args);
      }

      // The reset runs on every load, whether or not the form is read-only, so overflow text from
      // a previously opened form is never saved with this one.
      _AdditionalData = new System.Collections.Generic.Dictionary<PHRTypes, string>();
    }

    /// <summary>
    /// Acts only when the save has an identity and at least one overflow key exists. Count counts
    /// keys, so a kind emptied by a repeated search still qualifies even if its text is now empty.
    /// It joins all overflow text into "txtkarteikarte" and adds accident-date fields for the A13
    /// forms. When _AdditionalPages has an entry for the form, it opens that extra page as a
    /// prefilled sub-view.
    /// </summary>
    internal void OnSavingPlugin(Dorrezo.Fxr.Elements.FormSavingEventArgs args)
    {
      // Has reference record? so def is not a version that will be saved
      if (args.Identity != null && _AdditionalData.Count > 0)
      {
        // Get client services
        var formService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.IFormFactoryService>();

        // With no form service nothing is built or shown, and the save itself goes on.
        if (formService != null)
        {
          // Create AdditionalData for saving
          string additionalData = string.Empty;

          foreach (var item in _AdditionalData)
          {
            // Each value already ends with a newline after every header and chunk, so plain
            // concatenation keeps entries on separate lines.
            additionalData += item.Value;
          }

          // Cost center and care provider from the saved form are later bound to the extra page
          // together with _Patient.
          var costCenter = args.BindingContext.Get<Dorrezo.Evlerio.Security.CostCenterBase>();
          var careProvider = args.BindingContext.Get<Dorrezo.Evlerio.Security.CareProvider>();

          var dataContext = new Dorrezo.Fxr.Foundation.DataContext();
          // The concatenated overflow text is the prefilled content of the extra page.
          dataContext.SetData("txtkarteikarte", additionalData);

          // Fill Date if available
          if (args.Form.UniqueName.Equals(Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.FormularDefinitions.BG_F1050_A13Rev2.UniqueName) || args.Form.UniqueName.Equals(Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.FormularDefinitions.BG_F1050_A13_Voll_Rev2.UniqueName))
          {
            // The "as" cast yields null for any schein that is not a BGSchein, in which case both
            // date labels are left unset.
            var schein = args.BindingContext.Get<Dorrezo.Evlerio.Beo.ScheinManagement.Schein>() as Dorrezo.Evlerio.Beo.ScheinManagement.BGSchein;
            if (schein != null)
            {
              if (schein.DayOfAccident != null)
              {
                // Formats as day.month.four-digit year; the same text goes into both labels.
                dataContext.SetData("lblUnfalltag", schein.DayOfAccident.Value.ToString("dd.MM.yyyy"));
                dataContext.SetData("lblUnfalltag1", schein.DayOfAccident.Value.ToString("dd.MM.yyyy"));
              }
              else
              {
                // Explicitly blanks the labels when the BG schein has no accident day.
                dataContext.SetData("lblUnfalltag", string.Empty);
                dataContext.SetData("lblUnfalltag1", string.Empty);
              }
            }
            // The running number is fixed at "1" for both labels.
            dataContext.SetData("lblLfdNr", "1");
            dataContext.SetData("lblLfdNr1", "1");
          }

          // Add Additional page if present
          if (_AdditionalPages.Exists(p => p.Key.Equals(args.Form.UniqueName)))
          {
            // Exists has already succeeded, so Find returns a real pair here rather than the
            // default pair.
            System.Collections.Generic.KeyValuePair<string, Dorrezo.Fxr.FormResolutionKey> pageKey = _AdditionalPages.Find(p => p.Key.Equals(args.Form.UniqueName));
            string uniqueName = pageKey.Value.UniqueName;
            // Copied into locals because the adapter below can replace both the template name and
            // date by reference.
            System.DateTime dateTime = pageKey.Value.ValidFrom;

            // Adapt Id for correct print settings
            var hausarztplusSearch = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IHausarztPlusService>();
            // When this service is missing, the configured name and date are used unchanged.
            if (hausarztplusSearch != null)
                hausarztplusSearch.AdaptIcfFormForBackgroundPrintSettings(ref uniqueName, ref dateTime);

            // Opens the extra page as a sub-view with the prefilled data and the patient, cost
            // center and care provider bindings.
            formService.CreateForm(Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.From.TemplateIdentifiedBy(uniqueName, dateTime).DisplayedAsSubView().WithPrefilledData(dataContext).
                                 WithBinding(_Patient).WithBinding(costCenter).WithBinding(careProvider)).ShowView();
          }
        }
      }
    }

    /// <summary>
    /// Handles clicks on the injected buttons. It recovers the form name and identifier from the
    /// button Id and maps the identifier to a record kind and entry types. It then either fills the
    /// button's fields from the patient record or writes a chosen doctor contact into the
    /// configured field.
    /// </summary>
    private void OnSearchButtonClicked(Dorrezo.Fxr.Elements.MouseArgs args)
    {
      // Anamnesis = 1, Medication = 55, 56, 57, 58, 85, Allergy = 63, Diagnosis = 4, PermanentDiagnosis = 17, Therapy = 8, Findings = 3
      System.Collections.Generic.List<Dorrezo.Evlerio.Beo.Phr.SystemEntryType> types = new System.Collections.Generic.List<Dorrezo.Evlerio.Beo.Phr.SystemEntryType>();

      // Clicks whose source is not a Button are ignored.
      if (args.Source is Dorrezo.Fxr.Elements.Button)
      {
        // PHR is the default, so any identifier not handled below still takes the record path.
        var buttonType = SearchButtonType.PHR;
        // Stays Undefined for ExternalDoctorSearch, which matches the default Type of the contact
        // entries in _Buttons.
        PHRTypes phrt = PHRTypes.Undefined;
        Dorrezo.Fxr.Elements.Button source = args.Source as Dorrezo.Fxr.Elements.Button;
        // Reverses the Id format built in AddSearchButtons, form unique name then "#" then
        // identifier; index 1 requires the '#' to be present.
        string formUniqueName = source.Id.Split('#')[0];
        string buttonIdentifier = source.Id.Split('#')[1];

        // Each case sets the record kind used to find the button entry and the entry types sent to
        // the record service.
        switch (buttonIdentifier)
        {
          case "AnamnesisSearch":
            phrt = PHRTypes.Anamnesis;
            types.Add((Dorrezo.Evlerio.Beo.Phr.SystemEntryType)1);
            break;
          case "AllergySearch":
            phrt = PHRTypes.Allergy;
            types.Add((Dorrezo.Evlerio.Beo.Phr.SystemEntryType)63);
            break;
          case "DiagnosisSearch":
          case "DiagnosisSearch1":
          case "DiagnosisSearch2":
            phrt = PHRTypes.Diagnosis;
            types.Add((Dorrezo.Evlerio.Beo.Phr.SystemEntryType)4);
            break;
          case "FindingSearch":
          case "FindingSearch1":
          case "FindingSearch2":
          case "FindingSearch3":
            phrt = PHRTypes.Finding;
            types.Add((Dorrezo.Evlerio.Beo.Phr.SystemEntryType)3);
            break;
          case "FindingAndTherapySearch":
            phrt = PHRTypes.FindingAndOthers;
            // This identifier requests two entry types, so one query returns both kinds of
            // entries.
            types.Add((Dorrezo.Evlerio.Beo.Phr.SystemEntryType)3);
            types.Add((Dorrezo.Evlerio.Beo.Phr.SystemEntryType)8);
            break;
          case "MedicationSearch":
            phrt = PHRTypes.Medication;
            // Medication asks for five entry types in one query.
            types.Add((Dorrezo.Evlerio.Beo.Phr.SystemEntryType)55);
            types.Add((Dorrezo.Evlerio.Beo.Phr.SystemEntryType)58);
            types.Add((Dorrezo.Evlerio.Beo.Phr.SystemEntryType)56);
            types.Add((Dorrezo.Evlerio.Beo.Phr.SystemEntryType)57);
            types.Add((Dorrezo.Evlerio.Beo.Phr.SystemEntryType)85);
            break;
          case "PermanentDiagnosisSearch":
            phrt = PHRTypes.PermanentDiagnosis;
            types.Add((Dorrezo.Evlerio.Beo.Phr.SystemEntryType)17);
            break;
          case "ExternalDoctorSearch":
            // Only the button kind changes; no entry types are added because the contact path does
            // not query records.
            buttonType = SearchButtonType.ExternalDoctor;
            break;
        }

        // Both services are looked up for either button kind; the record path needs both, and the
        // contact path checks them as well.
        var patientRecordSearch = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IPatientRecordService>();
        var userManagementSearch = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IUserManagementService>();

        switch (buttonType)
        {
          case SearchButtonType.PHR:
            if (patientRecordSearch != null && userManagementSearch != null)
            {
              // Queries with the loaded patient, the currently selected cost center, the current
              // user and the collected entry types; each returned string is one entry.
              System.Collections.Generic.List<string> data = patientRecordSearch.SelectPatientRecordEntries(_Patient.PatientID, userManagementSearch.GetSelectedCostCenter().ID,
                                                                   Dorrezo.Evlerio.Security.World.Instance.CurrentUser.ID, types, 0);
              // An empty or null result leaves the form fields and the overflow text untouched.
              if (data != null && data.Count > 0)
              {
                // Counts chunks produced so far across all entries, so chunk n is sized by field
                // n's MaxChars.
                int i = 0;
                // Matches on kind, form and identifier because several forms share identifiers
                // such as "FindingSearch".
                SearchButton button = _Buttons.Find(p => p.Type.Equals(phrt) && p.FormUniqueName.Equals(formUniqueName) && p.ButtonIdentifier.Equals(buttonIdentifier));

                if (button != null)
                {
                  // Clear additional data
                  if (_AdditionalData.ContainsKey(button.Type))
                  {
                    // Blanking this kind before refilling makes a repeated search replace its
                    // earlier overflow text instead of adding to it, while other kinds' text is
                    // kept.
                    _AdditionalData[button.Type] = string.Empty;
                  }

                  // Ensures the kind's header line is written only once per click, before the
                  // first overflow chunk.
                  bool setHeader = true;

                  // Apply saperator event if only one control
                  System.Collections.Generic.List<string> changedData = new System.Collections.Generic.List<string>();
                  foreach (string dataEntry in data)
                  {
                    // Example: fields of MaxChars 10 each and entries of 15 and 3 characters give
                    // chunks of 10 and 5 from the first entry and one of 3 from the second.
                    string updatedString = dataEntry;
                    while (updatedString.Length > 0)
                    {
                      // Defaults to the whole remainder, so once chunks outnumber fields, or a
                      // field has no limit or is missing, the rest of the entry becomes one chunk.
                      int maxChars = updatedString.Length;
                      if (i < button.Fields.Count)
                      {
                        Dorrezo.Fxr.Elements.TextBox textBox = args.FindByIdAndCast<Dorrezo.Fxr.Elements.TextBox>(button.Fields[i]);
                        if (textBox != null && textBox.MaxChars > 0)
                        {
                          maxChars = textBox.MaxChars;
                        }
                      }

                      // Cuts exactly maxChars characters and loops on the remainder.
                      if (updatedString.Length > maxChars)
                      {
                        changedData.Add(updatedString.Substring(0, maxChars));
                        updatedString = updatedString.Substring(maxChars);
                      }
                      else
                      {
                        changedData.Add(updatedString);
                        updatedString = string.Empty;
                      }
                      // The chunk counter keeps rising across entries rather than restarting at
                      // each one.
                      i++;
                    }
                  }

                  // The counter is reused as the index of the next field to write.
                  i = 0;
                  // Set once a single multiline field has taken chunks; it then suppresses
                  // clearing leftover fields and the too-much-data check.
                  bool multiLineChar = false;
                  foreach (string chunkText in changedData)
                  {
                    // If all chunks fit, every chunk gets its own field. If not, the last field is
                    // kept for the overflow notice. Example: three fields and five chunks put
                    // chunks 0 and 1 into fields 0 and 1; the rest take the else branch.
                    if ((i < button.Fields.Count - 1 && changedData.Count > button.Fields.Count) || (i < button.Fields.Count && changedData.Count <= button.Fields.Count))
                    {
                      Dorrezo.Fxr.Elements.TextBox textBox = args.FindByIdAndCast<Dorrezo.Fxr.Elements.TextBox>(button.Fields[i]);
                      if (textBox != null)
                      {
                        if (button.AddData == false)
                        {
                          // Without AddData the chunk replaces whatever the field held.
                          textBox.Text = chunkText;
                        }
                        else
                        {
                          // The ", " separator is added only when the field already has text.
                          textBox.Text += ((!string.IsNullOrEmpty(textBox.Text)) ? ", " : string.Empty) + chunkText;
                        }
                        // Advances only when the field was found.
                        i++;
                      }
                    }
                    else
                    {
                      // Past the last field there is no textbox, and the chunk only goes into the
                      // overflow text.
                      Dorrezo.Fxr.Elements.TextBox textBox = i < button.Fields.Count ? args.FindByIdAndCast<Dorrezo.Fxr.Elements.TextBox>(button.Fields[i]) : null;
                      // A form with one multiline field takes every chunk, and nothing reaches the
                      // overflow text.
                      if (button.Fields.Count == 1 && i == 0 && textBox != null && textBox.IsMultiline)
                      {
                        // Only the first chunk may replace the text; later chunks are appended
                        // because multiLineChar is already true.
                        if (button.AddData == false && multiLineChar == false)
                        {
                          textBox.Text = chunkText;
                        }
                        else
                        {
                          textBox.Text += ((!string.IsNullOrEmpty(textBox.Text)) ? ", " : string.Empty) + chunkText;
                        }

                        // Multiline textbox should not have any additional separator event
                        multiLineChar = true;
                      }
                      else
                      {
                        // In the three-field example, the third chunk lands here: field 2 gets the
                        // notice, and that chunk itself goes to the overflow text.
                        if (i == button.Fields.Count - 1 && textBox != null)
                        {
                          // The notice is written only to the last field; later chunks find i past
                          // the end and skip this.
                          textBox.Text = SR.PHRSearchPluginSet_SeeAdditionalPage;
                          i++;
                        }

                        // The header is added before the first overflow chunk of this click.
                        if (setHeader == true)
                        {
                          string phrType = string.Empty;
                          // Kinds without a case here, such as FindingAndOthers, get an empty
                          // header line.
                          switch (button.Type)
                          {
                            case PHRTypes.Allergy:
                              phrType = SR.PHRSearchPluginSet_Allergies;
                              break;
                            case PHRTypes.Anamnesis:
                              phrType = SR.PHRSearchPluginSet_Anamnesis;
                              break;
                            case PHRTypes.Diagnosis:
                              phrType = SR.PHRSearchPluginSet_Diagnoses;
                              break;
                            case PHRTypes.Finding:
                              phrType = SR.PHRSearchPluginSet_Findings;
                              break;
                            case PHRTypes.Medication:
                              phrType = SR.PHRSearchPluginSet_Medications;
                              break;
                            case PHRTypes.PermanentDiagnosis:
                              phrType = SR.PHRSearchPluginSet_PermanentDiagnoses;
                              break;
                          }

                          if (_AdditionalData.ContainsKey(button.Type) == false)
                          {
                            _AdditionalData.Add(button.Type, string.Empty);
                          }

                          // The header and each chunk end with a newline, so saving can join the
                          // values directly.
                          _AdditionalData[button.Type] += phrType + System.Environment.NewLine;
                          setHeader = false;
                        }

                        // Needed again because the header block runs only once, yet every overflow
                        // chunk must find the key present.
                        if (_AdditionalData.ContainsKey(button.Type) == false)
                        {
                          _AdditionalData.Add(button.Type, string.Empty);
                        }

                        // Each chunk becomes its own line in the overflow text.
                        _AdditionalData[button.Type] += chunkText + System.Environment.NewLine;
                      }
                    }
                  }

                  // Clear not used fields by the end
                  if (multiLineChar == false)
                  {
                    // Example: one chunk and three fields leave i at 1, so fields 1 and 2 are
                    // emptied and text from an earlier search does not remain.
                    while (i < button.Fields.Count)
                    {
                      Dorrezo.Fxr.Elements.TextBox textBox = args.FindByIdAndCast<Dorrezo.Fxr.Elements.TextBox>(button.Fields[i]);
                      if (textBox != null)
                      {
                        textBox.Text = string.Empty;
                      }
                      i++;
                    }
                  }

                  // The check looks at overflow text of every kind, including text left by other
                  // buttons since the last load.
                  if (multiLineChar == false && _AdditionalData.Count > 0)
                  {
                    bool hasAdditionalData = false;
                    // Empty strings left by a blanked kind do not count as data.
                    foreach (PHRTypes key in _AdditionalData.Keys)
                    {
                      if (_AdditionalData[key].Length > 0)
                      {
                        hasAdditionalData = true;
                        break;
                      }
                    }

                    // With the shown _AdditionalPages, only the FaV cover letter has an extra
                    // page; any other form with overflow text gets the notice instead.
                    if (hasAdditionalData && !_AdditionalPages.Exists(p => p.Key.Equals(button.FormUniqueName)))
                    {
                      Dorrezo.Evlerio.Client.UI.MessageDialog.ShowInformation(null, SR.PHRSearchPluginSet_TooManyData);
                    }
                  }
                }
              }
            }
            break;
          // Lets the user pick a doctor or emergency doctor contact for the patient, then writes
          // it to the entry's single field, either a label or a textbox.
          case SearchButtonType.ExternalDoctor:
            var patientManagementService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IPatientManagementService>();
            if (patientManagementService != null && userManagementSearch != null && patientRecordSearch != null)
            {
              //Dialog Outsourcing
              var contact = patientManagementService.SelectContact(_Patient, new System.Collections.Generic.List<Dorrezo.Evlerio.Beo.PatientManagement.Contacts.ContactTypes> { Dorrezo.Evlerio.Beo.PatientManagement.Contacts.ContactTypes.Doctor, Dorrezo.Evlerio.Beo.PatientManagement.Contacts.ContactTypes.EmergencyDoctor });
              if (contact != null)
              {
                // Type Undefined together with the form name finds the form's ExternalDoctor
                // entry, because the PHR entries all set a Type.
                SearchButton button = _Buttons.Find(p => p.Type.Equals(phrt) && p.FormUniqueName.Equals(formUniqueName));
                // Only entries with exactly one field are filled; otherwise the chosen contact is
                // dropped.
                if (button != null && button.Fields != null && button.Fields.Count == 1)
                {
                  string fieldName = button.Fields[0];
                  if (!string.IsNullOrEmpty(fieldName))
                  {
                    // A label is tried first; the textbox lookup runs only when no label has that
                    // Id.
                    Dorrezo.Fxr.Elements.Label lbl = args.FindByIdAndCast<Dorrezo.Fxr.Elements.Label>(fieldName);
                    if (lbl != null)
                    {
                      // The label always gets one line. Example: name N and address A1, newline,
                      // A2 become "N, A1, A2".
                      lbl.Text = (contact.ToString() + (contact.Address.Length > 0 ? ", " + contact.Address : string.Empty)).Replace(System.Environment.NewLine, ", ");
                      // The checkbox is set only after a contact has actually been written.
                      SpecialFormularTreatment(formUniqueName, args);
                    }
                    else
                    {
                      Dorrezo.Fxr.Elements.TextBox txt = args.FindByIdAndCast<Dorrezo.Fxr.Elements.TextBox>(fieldName);
                      if (txt != null)
                      {
                        // Single-line textboxes get the same one-line text as a label.
                        if (txt.IsMultiline == false)
                        {
                          txt.Text = (contact.ToString() + (contact.Address.Length > 0 ? ", " + contact.Address : string.Empty)).Replace(System.Environment.NewLine, ", ");
                        }
                        else
                        {
                          // Multiline textboxes keep the address's own line breaks and put it on a
                          // line below the name.
                          txt.Text = contact.ToString() + (contact.Address.Length > 0 ? System.Environment.NewLine + contact.Address : string.Empty);
                        }
                        SpecialFormularTreatment(formUniqueName, args);
                      }
                    }
                  }
                }
              }
            }
            break;
          default:
            break;
        }
      }
    }

    /// <summary>
    /// Marks the "cbanderer" checkbox on the two forms whose unique names are given as literals; it
    /// never unchecks it.
    /// </summary>
    private void SpecialFormularTreatment(string formUniqueName, Dorrezo.Fxr.Elements.MouseArgs args)
    {
      // Special treatment, set check mark anderer Arzt if formular is 13gbtl and anderer arzt set
      if (formUniqueName == "CO_DE_A13" || formUniqueName == "CO_DE_A13_voll")
      {
        var chkAnderer = args.FindByIdAndCast<Dorrezo.Fxr.Elements.CheckBox>("cbanderer");
        // Only an unchecked box is changed, so calling this repeatedly has no further effect.
        if (chkAnderer != null && chkAnderer.Checked == false)
        {
          chkAnderer.Checked = true;
        }
      }
    }

    /// <summary>
    /// Inserts one button for each _Buttons entry that belongs to the loaded form. It places the
    /// button on the named page when one exists and otherwise on the first Part. Each button Id is
    /// "form#identifier", which OnSearchButtonClicked splits apart.
    /// </summary>
    private void AddSearchButtons(Dorrezo.Fxr.Elements.FormEventArgs args)
    {
      foreach (var item in _Buttons)
      {
        // Any exception while adding one button is swallowed, and the loop goes on with the next
        // entry.
        try
        {
          // Add serach Button
          if (item.FormUniqueName.Equals(args.Form.UniqueName))
          {
            // The fallback target is the first component that is a Part.
            Dorrezo.Fxr.Elements.Part part = args.FindAndCast<Dorrezo.Fxr.Elements.Part>(x => x is Dorrezo.Fxr.Elements.Part);
            // A page Id that is not found, or that is not a Part, leaves the fallback in place.
            if (!string.IsNullOrEmpty(item.PageName))
            {
              Dorrezo.Fxr.Foundation.Component page = args.Find(p => p.Id.Equals(item.PageName));
              if (page != null && page is Dorrezo.Fxr.Elements.Part)
              {
                part = page as Dorrezo.Fxr.Elements.Part;
              }
            }

            // With no Part on the form, the entry adds nothing.
            if (part != null)
            {
              // The Id must keep this "form#identifier" shape because the click handler splits it
              // at '#'.
              Dorrezo.Fxr.Elements.Button searchButton = new Dorrezo.Fxr.Elements.Button(item.FormUniqueName + "#" + item.ButtonIdentifier);
              // Properties are set between BeginInit and EndInit.
              searchButton.BeginInit();
              searchButton.Text = item.ButtonText;
              searchButton.Location = item.Location;
              searchButton.Size = item.Size;
              searchButton.PrintIt = false;
              // PrintIt is false, so the button is excluded from printing; below, the button is
              // placed two slots before the part's end and gets the click plugin.
              searchButton.EndInit();

              // Add onClick plugin
              searchButton.AddPlugin(Dorrezo.Fxr.Elements.FormElementPluginPoints.MouseClick.ToString(),
                new Dorrezo.Fxr.Extensibility.Dsl.LamdaPlugin<Dorrezo.Fxr.Elements.MouseArgs>(OnSearchButtonClicked));

              // Insert button at the end of part, prior bargraph, envelope format and formula history button
              part.Insert(part.Count - 2, searchButton);
            }
          }
        }
        catch (System.Exception)
        {
        }
      }
    }
  }
}
