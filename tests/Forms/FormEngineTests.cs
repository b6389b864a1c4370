using System;
using System.Linq;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.Text;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Module.Patient;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Tests.Client;
using Dorrezo.Evlerio.Tests.Modules;
using Dorrezo.Evlerio.Tests.ServiceHost;
using Dorrezo.Fxr.Elements;
using Dorrezo.Fxr.Elements.ModelBuilder;
using Dorrezo.Fxr.Extensibility.Dsl;
using Dorrezo.Fxr.Foundation;
using Dorrezo.Fxr.Presentation;
using Dorrezo.Fxr.WinForms;
using Xunit;
using CheckBox = Dorrezo.Fxr.Elements.CheckBox;
using Label = Dorrezo.Fxr.Elements.Label;

namespace Dorrezo.Evlerio.Tests.Forms
{
    /// <summary>
    /// The form engine (045) and its Windows Forms widget set (082): a form built from an XML
    /// definition by the document model builder, a rule on a value change, the page shown.
    /// </summary>
    public class FormEngineTests
    {
        internal const string Template = @"<FormDocument>
  <Name>Consent</Name>
  <DisplayName>Einverständnis</DisplayName>
  <Description>Test form</Description>
  <ValidFrom>2020-01-01</ValidFrom>
  <ValidTo>2099-12-31</ValidTo>
  <IPage>
    <IPart>
      <Name>Part1</Name>
      <Size>400, 200</Size>
      <ICheckbox>
        <Name>Agree</Name>
        <Size>150, 20</Size>
        <Location>10, 10</Location>
        <Text>Einverstanden</Text>
      </ICheckbox>
      <ILabel>
        <Name>Note</Name>
        <Size>200, 20</Size>
        <Location>10, 40</Location>
        <Text>Bitte ankreuzen</Text>
        <Enabled>false</Enabled>
      </ILabel>
    </IPart>
  </IPage>
</FormDocument>";

        [Fact]
        public void ModelBuilderBuildsTheFormFromItsDefinition()
        {
            using (var form = new Form<DocumentModelBuilder>())
            {
                form.LoadModelByString(Template);

                var agree = form.FindByIdAndCast<CheckBox>("Agree");
                var note = form.FindByIdAndCast<Label>("Note");
                Assert.Equal("Einverstanden", agree.Text);
                Assert.Equal(new System.Drawing.Point(10, 10), agree.Location);
                Assert.False(agree.Checked);
                Assert.Equal("Bitte ankreuzen", note.Text);
                Assert.False(note.Enabled);
            }
        }

        [Fact]
        public void AFontSizeWithADecimalPointReadsTheSameUnderAGermanCulture()
        {
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                using (var form = new Form<DocumentModelBuilder>())
                {
                    // The form designer writes the size in the invariant culture.
                    form.LoadModelByString(Template.Replace("<Text>Bitte ankreuzen</Text>",
                        "<Text>Bitte ankreuzen</Text><Font Name=\"Arial\" Size=\"8.25pt\" />"));

                    Assert.Equal(8.25f, form.FindByIdAndCast<Label>("Note").Font.SizeInPoints);
                }
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void StateChangeRuleFiresWhenTheValueChanges()
        {
            using (var form = new Form<DocumentModelBuilder>())
            {
                form.LoadModelByString(Template);
                form.Install(At.StateChangedPluginPoint()
                    .OnCheckbox("Agree")
                    .Plugin(args => args.FindByIdAndCast<Label>("Note").Enabled = args.NewValue));

                var agree = form.FindByIdAndCast<CheckBox>("Agree");
                var note = form.FindByIdAndCast<Label>("Note");

                agree.Checked = true;
                Assert.True(note.Enabled);

                agree.Checked = false;
                Assert.False(note.Enabled);
            }
        }

        [Fact]
        public void WinFormsRuntimeShowsThePageWithItsWidgets()
        {
            using (var clientForm = WinFormsRuntime.CreateForm(new NoStore(), new ServiceContainer(), new object()))
            {
                clientForm.LoadModelByString(Template);
                clientForm.PerformViewOperation(ViewOperation.DisplayFirstPage);

                Control view = clientForm.ActiveView;
                var agree = (System.Windows.Forms.CheckBox)view.Controls.Find("Agree", true)[0];
                var note = view.Controls.Find("Note", true)[0];
                Assert.Equal("Einverstanden", agree.Text);
                Assert.False(note.Enabled);

                // The model's state reaches the widget, and the widget's state (set as a click sets
                // it) reaches the model.
                clientForm.FindByIdAndCast<CheckBox>("Agree").Checked = true;
                Assert.True(agree.Checked);
                agree.CheckState = CheckState.Unchecked;
                Assert.False(clientForm.FindByIdAndCast<CheckBox>("Agree").Checked);
            }
        }

        [Fact]
        public void TextTypedIntoATextBoxReachesTheSavedFormData()
        {
            var store = new CapturingStore();
            using (var clientForm = WinFormsRuntime.CreateForm(store, new ServiceContainer(), new object()))
            {
                clientForm.LoadModelByString(Template.Replace("</IPart>",
                    "<ITextbox><Name>Remark</Name><Size>200, 20</Size><Location>10, 70</Location><Border>true</Border>"
                    + "<AutoComplete><IsAutoComplete>false</IsAutoComplete></AutoComplete></ITextbox></IPart>"));
                clientForm.PerformViewOperation(ViewOperation.DisplayFirstPage);

                // The page has a widget for the text box; what is typed into it is saved.
                var remark = clientForm.ActiveView.Controls.Find("Remark", true).Single();
                remark.Text = "Allergie auf Pflaster";
                clientForm.Save();

                Assert.Equal("Allergie auf Pflaster", store.Saved.GetData("Remark"));
            }
        }

        [Fact]
        public void AStoredMultiLineTextLongerThanMaxCharsIsCutWhenTheFormLoads()
        {
            using (var form = new Form<DocumentModelBuilder>())
            {
                // Three stored lines ("&#xA" each line break), the box holding 10 characters.
                form.LoadModelByString(Template.Replace("</IPart>", "<IMultiLineTextbox><Name>Remark</Name><Size>200, 60</Size><Location>10, 70</Location><Border>true</Border>"
                    + "<AutoComplete><IsAutoComplete>false</IsAutoComplete></AutoComplete><MaxChars>10</MaxChars><Text>Zeile 1&amp;#xAZeile 2&amp;#xAZeile 3</Text></IMultiLineTextbox></IPart>"));

                Assert.Equal("Zeile 1\r\nZei\r\n", form.FindByIdAndCast<Dorrezo.Fxr.Elements.TextBox>("Remark").Text);
            }
        }

        [Fact]
        public void APrescriptionWithOneOfItsThreeDrugsPrints()
        {
            using (var form = new Form<DocumentModelBuilder>())
            {
                string selectors = string.Concat(Enumerable.Range(1, 3).Select(i => "<IMedicationSelector><Name>medSel" + i
                    + "</Name><Size>300, 20</Size><Location>10, " + (40 * i) + "</Location><Border>true</Border></IMedicationSelector>"));
                form.LoadModelByString(Template.Replace("</IPart>", selectors + "</IPart>"));
                var first = form.FindByIdAndCast<Dorrezo.Fxr.Elements.MedicationSelector>("medSel1");
                first.Medication = new Dorrezo.Fxr.Elements.Medication { DisplayText = "Ibutest 400 mg", Type = MedicationType.Medicament };

                // The part's medication selectors' manager gives the one drug the span of all three
                // slots while printing and its own size back afterwards (045 PartMedicationSelectorManager).
                using (var page = new System.Drawing.Bitmap(800, 600))
                using (var gfx = System.Drawing.Graphics.FromImage(page))
                {
                    var settings = new PrintSettings(1, new System.Drawing.Printing.PageSettings(), new System.Drawing.Printing.PrinterSettings());
                    foreach (var printable in form.FindAndCast<Document>(Filters.Document).Managers.OfType<IPrintable>())
                    {
                        printable.Print(gfx, settings);
                    }
                }
                Assert.Equal(new System.Drawing.Size(300, 20), first.Size);
            }
        }

        [Fact]
        public void AnActionAfterEndRunsWhateverTheCondition()
        {
            using (var form = new Form<DocumentModelBuilder>())
            {
                form.LoadModelByString(Template);

                // "Agree" is enabled, so the Then branch runs and the Else branch does not; the
                // action after End belongs to neither branch.
                Dorrezo.Fxr.Dsl.IFormConfigurationBuilder builder = new Dorrezo.Fxr.Dsl.FormConfigurationBuilder();
                builder.When().ElementIsEnabled("Agree").Then().EnableElement("Note")
                    .Else().DisableElement("Note").End().DisableElement("Agree").Execute(form);

                Assert.True(form.FindByIdAndCast<Label>("Note").Enabled);
                Assert.False(form.FindByIdAndCast<CheckBox>("Agree").Enabled);
            }
        }

        [Fact]
        public void AnElementIsDisabledConditionHoldsForTheDisabledElement()
        {
            using (var form = new Form<DocumentModelBuilder>())
            {
                form.LoadModelByString(Template);

                Dorrezo.Fxr.Dsl.IFormConfigurationBuilder builder = new Dorrezo.Fxr.Dsl.FormConfigurationBuilder();
                builder.When().ElementIsDisabled("Note").Then().DisableElement("Agree").End().Execute(form);

                Assert.False(form.FindByIdAndCast<CheckBox>("Agree").Enabled);
            }
        }

        [Fact]
        public void AComboBoxWithAnEmptyItemListHasNoItems()
        {
            using (var form = new Form<DocumentModelBuilder>())
            {
                form.LoadModelByString(Template.Replace("</IPart>",
                    "<ICombobox><Name>Choice</Name><Size>150, 20</Size><Location>10, 70</Location><Items /></ICombobox></IPart>"));

                Assert.Equal(0, form.FindByIdAndCast<Dorrezo.Fxr.Elements.ComboBox>("Choice").Count);
            }
        }

        /// <summary>The template with a second page, hidden, and a third one.</summary>
        private static readonly string ThreePages = Template.Replace("</IPage>", "</IPage>"
            + "<IPage><IPart><Name>Part2</Name><Size>400, 200</Size><Visible>false</Visible><ICheckbox><Name>Hidden</Name>"
            + "<Size>150, 20</Size><Location>10, 10</Location><Text>Verborgen</Text></ICheckbox></IPart></IPage>"
            + "<IPage><IPart><Name>Part3</Name><Size>400, 200</Size><ICheckbox><Name>Third</Name>"
            + "<Size>150, 20</Size><Location>10, 10</Location><Text>Dritte Seite</Text></ICheckbox></IPart></IPage>");

        [Fact]
        public void PreviousPageStepsOverAHiddenPage()
        {
            using (var clientForm = WinFormsRuntime.CreateForm(new NoStore(), new ServiceContainer(), new object()))
            {
                clientForm.LoadModelByString(ThreePages);
                clientForm.PerformViewOperation(ViewOperation.DisplayPageByHumanNumber(2));
                clientForm.PerformViewOperation(ViewOperation.DisplayPreviousPage);

                Assert.NotEmpty(clientForm.ActiveView.Controls.Find("Agree", true));
            }
        }

        [Fact]
        public void NextPageStepsOverAHiddenPage()
        {
            using (var clientForm = WinFormsRuntime.CreateForm(new NoStore(), new ServiceContainer(), new object()))
            {
                clientForm.LoadModelByString(ThreePages);
                clientForm.PerformViewOperation(ViewOperation.DisplayFirstPage);
                clientForm.PerformViewOperation(ViewOperation.DisplayNextPage);

                Assert.NotEmpty(clientForm.ActiveView.Controls.Find("Third", true));
            }
        }

        [Fact]
        public void FocusingAControlBehindAHiddenPageCountsVisiblePages()
        {
            using (var clientForm = WinFormsRuntime.CreateForm(new NoStore(), new ServiceContainer(), new object()))
            {
                clientForm.LoadModelByString(ThreePages);
                clientForm.PerformViewOperation(ViewOperation.DisplayFirstPage);
                clientForm.PerformViewOperation(ViewOperation.FocusControl("Third"));

                Assert.Equal(2, clientForm.NumberOfDisplayedPage);
            }
        }

        [Fact]
        public void AnErrorMessageSetByAScriptIsShownAsItsMessage()
        {
            using (var form = new Form<DocumentModelBuilder>())
            {
                form.LoadModelByString(Template);
                new Dorrezo.Fxr.Extensibility.Scripting.LocalScriptFacade(form).SetErrorMessage("Agree", "Bitte zustimmen");

                Assert.Equal("Bitte zustimmen", form.FindByIdAndCast<CheckBox>("Agree").Errors.Single().Message);
            }
        }

        /// <summary>Entity service of a form that keeps the data of its last save.</summary>
        private sealed class CapturingStore : IFormEntityService<long>
        {
            public DataContext Saved;

            public long Persist(long identity, DataContext dataContext, OperationParameters parameters)
            {
                Saved = dataContext;
                return 1;
            }

            public void Delete(long identity, bool force)
            {
                throw new NotSupportedException();
            }

            public LoadByIdentityResponse LoadByIdentity(long identity)
            {
                throw new NotSupportedException();
            }
        }

        /// <summary>Entity service of a form that is never saved or loaded.</summary>
        private sealed class NoStore : IFormEntityService<long>
        {
            public long Persist(long identity, DataContext dataContext, OperationParameters parameters)
            {
                throw new NotSupportedException();
            }

            public void Delete(long identity, bool force)
            {
                throw new NotSupportedException();
            }

            public LoadByIdentityResponse LoadByIdentity(long identity)
            {
                throw new NotSupportedException();
            }
        }
    }

    /// <summary>
    /// Behind the login and the licence check, the client started on the program's module list: a
    /// stored form opens for the patient whose record is open from a text module of type
    /// Formularvorlage (049 PatientRecordService.OpenFormular, as "Neuer Eintrag" calls it).
    /// </summary>
    public class FormRecordTests : IClassFixture<HostFixture>, IDisposable
    {
        private readonly PropertyFileSnapshot _Properties = new PropertyFileSnapshot();

        public FormRecordTests(HostFixture host)
        {
            LoginTests.ConnectClientToHost(host);
        }

        /// <summary>
        /// The lookup of the form's own fields among 079's FormularDefinitions reads each entry's
        /// form key: an entry without one threw a NullReferenceException.
        /// </summary>
        [Fact]
        public void AFormOpensFromItsTextModuleForTheOpenPatient()
        {
            string name = "Vorlage" + Guid.NewGuid().ToString("N").Substring(0, 8);
            ServiceHost.RoundRobinServiceTests.Run("INSERT INTO DynFormDefinition (Name, ValidFrom, DisplayName, FormDef) VALUES ('" + name + "', '2020-01-01', '" + name + "', '"
                + FormEngineTests.Template.Replace("<Name>Consent</Name>", "<Name>" + name + "</Name>") + "')");
            System.Collections.Generic.List<string> errors = new System.Collections.Generic.List<string>();
            Timer closer = ScheinEntryTests.Start(errors);
            try
            {
                AppRuntime.MainWindow.Show();
                Application.DoEvents();
                // The start's own reports are ClientStartTests'.
                errors.Clear();
                Dorrezo.Evlerio.Client.Services.Gdt.GdtProcedureType procedure = null;
                CareProvider careProvider;
                string careProviderNumber = null, bsnr = null;
                long patient = Dorrezo.Common.Services.ServiceManager.GetService<IPatientManagementService>().FindPatients(
                    new Patient { Name = "Formular" + Guid.NewGuid().ToString("N").Substring(0, 8), FirstName = "Jana", BirthDate = "14.03.1985", Gender = GenderDef.Female },
                    null, null, FindPatientOptions.UseNameFilter | FindPatientOptions.CreateNew, ref procedure, Dorrezo.Evlerio.Beo.Gdt.GdtInstruction.None,
                    AppRuntime.MainWindow, out careProvider, ref careProviderNumber, ref bsnr).Single().PatientID;
                PatientDocument document = PatientDocument.ShowPatient(patient);
                Application.DoEvents();

                ServiceManager.GetService<IPatientRecordService>().OpenFormular(new TextData { Data = name + "#####20200101" + Environment.NewLine + "Agree#####True" });
                Application.DoEvents();

                Assert.True(errors.Count == 0, string.Join("\n", errors));
                Assert.IsType<Dorrezo.Evlerio.Services.FormRuntime.UI.Core.SubView.SubViewForm>(document.ChildWindow.ActiveSubView);
            }
            finally
            {
                AppRuntime.Shutdown();
                closer.Dispose();
                ServiceHost.RoundRobinServiceTests.Run("DELETE FROM DynFormDefinition WHERE Name = '" + name + "'");
            }
        }

        public void Dispose()
        {
            _Properties.Dispose();
        }
    }
}
