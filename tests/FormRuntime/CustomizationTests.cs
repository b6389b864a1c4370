using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.Remedy;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Beo.TelematikInfrastruktur;
using Dorrezo.Evlerio.Client.Services.Medication;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Dialogs;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Helpers;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Plugins;
using Xunit;

namespace Dorrezo.Evlerio.Tests.FormRuntime
{
    /// <summary>
    /// The form runtime's plug-in sets (041): the prescription type a formular's unique name
    /// stands for, the cost carrier kind the eRezept and eAU coverage read from the card, and the
    /// connector assignment a signature uses and what an assignment must name.
    /// </summary>
    public class CustomizationTests
    {
        private sealed class PrescriptionFormulars : PrescriptionFormularsPluginSet
        {
            public PrescriptionFormularType TypeOf(string uniqueName) => GetPrescriptionFormularTypeFromUniqueName(uniqueName);
        }

        [Fact]
        public void PrescriptionFormularTypeFollowsTheFormularsUniqueName()
        {
            var pluginSet = new PrescriptionFormulars();

            Assert.Equal(PrescriptionFormularType.Kv, pluginSet.TypeOf("DORREZO_DE_RezeptKV"));
            Assert.Equal(PrescriptionFormularType.Private, pluginSet.TypeOf("CO_DE_RezeptPrivat"));
            Assert.Equal(PrescriptionFormularType.KvE, pluginSet.TypeOf("CO_DE_Muster16A_eRP"));
            Assert.Equal(PrescriptionFormularType.None, pluginSet.TypeOf("Muster_13_Neu"));
        }

        [Fact]
        public void CostCarrierKindOfACard()
        {
            var statutory = new KVK { VKNR = "38825", InsuranceType = InsuranceTypes.GKV };
            var privateCard = new KVK { VKNR = "38825", InsuranceType = InsuranceTypes.PKV };

            Assert.Equal(KostentraegerArt.GKV, statutory.GetKTArt((int)Ktab.Kein_K_Tab));
            Assert.Equal(KostentraegerArt.SKT, statutory.GetKTArt((int)Ktab.BVG));
            Assert.Equal(KostentraegerArt.GKV, statutory.GetKTArt((int)Ktab.EdmpKtab));
            Assert.Equal(KostentraegerArt.Privat, privateCard.GetKTArt((int)Ktab.BVG));
            Assert.Equal(KostentraegerArt.Unbekannt, new KVK().GetKTArt(0));
        }

        [Fact]
        public void MostSpecificFittingConnectorAssignmentIsChosen()
        {
            var anyWorkstation = new TIAssignment { CostCenterID = 7 };
            var thisWorkstation = new TIAssignment { WorkstationName = "PC1", CostCenterID = 7 };
            var otherUser = new TIAssignment { WorkstationName = "PC1", UserID = 99, CostCenterID = 7 };
            var assignments = new List<TIAssignment> { anyWorkstation, otherUser, thisWorkstation };

            Assert.Same(thisWorkstation, TIAssignmentUtil.GetBestSuitedAssignment("pc1", 5, -1, 7, assignments));
            Assert.Same(anyWorkstation, TIAssignmentUtil.GetBestSuitedAssignment("PC2", 5, -1, 7, assignments));
            Assert.Null(TIAssignmentUtil.GetBestSuitedAssignment("PC1", 5, -1, 8, assignments));
        }

        private const string Ptv11Template = @"<FormDocument>
  <Name>PTV11</Name>
  <DisplayName>Psychotherapie</DisplayName>
  <Description>Test form</Description>
  <ValidFrom>2020-01-01</ValidFrom>
  <ValidTo>2099-12-31</ValidTo>
  <IPage>
    <IPart>
      <Name>Part1</Name>
      <Size>400, 200</Size>
      <ICheckbox>
        <Name>cdAnalytischePT</Name>
        <Size>150, 20</Size>
        <Location>10, 10</Location>
      </ICheckbox>
      <ICheckbox>
        <Name>cbTiefenpsychologisch</Name>
        <Size>150, 20</Size>
        <Location>10, 40</Location>
      </ICheckbox>
    </IPart>
  </IPage>
</FormDocument>";

        [Fact]
        public void Ptv11RequestCarriesTheTickedProcedure()
        {
            using (var form = new Dorrezo.Fxr.Elements.Form<Dorrezo.Fxr.Elements.ModelBuilder.DocumentModelBuilder>())
            {
                form.LoadModelByString(Ptv11Template);
                form.FindByIdAndCast<Dorrezo.Fxr.Elements.CheckBox>("cdAnalytischePT").Checked = true;
                var getProps = typeof(PTV11PluginSet).GetMethod("getAdditionalPTV11Props", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);

                var props = (SOLVORO.Evlerio.Services.Communication.Contract.PTV11AdditionalProperties)getProps.Invoke(new PTV11PluginSet(), new object[] { form });

                Assert.Equal(PTV11EmpfohleneVerfahren.AnalytischePsychotherapie, props.Verfahren);
            }
        }

        private const string TransportTemplate = @"<FormDocument>
  <Name>Muster04</Name>
  <DisplayName>Krankenbeförderung</DisplayName>
  <Description>Test form</Description>
  <ValidFrom>2020-01-01</ValidFrom>
  <ValidTo>2099-12-31</ValidTo>
  <IPage>
    <IPart>
      <Name>Part1</Name>
      <Size>400, 200</Size>
      <ILabel>
        <Name>Kassennummer</Name>
        <Size>150, 20</Size>
        <Location>10, 10</Location>
      </ILabel>
    </IPart>
  </IPage>
</FormDocument>";

        [Fact]
        public void WorkAccidentUntickedRestoresNoOtherPatientsInsurerNumber()
        {
            using (var first = new Dorrezo.Fxr.Elements.Form<Dorrezo.Fxr.Elements.ModelBuilder.DocumentModelBuilder>())
            using (var second = new Dorrezo.Fxr.Elements.Form<Dorrezo.Fxr.Elements.ModelBuilder.DocumentModelBuilder>())
            {
                first.LoadModelByString(TransportTemplate);
                second.LoadModelByString(TransportTemplate);
                var firstLabel = first.FindByIdAndCast<Dorrezo.Fxr.Elements.Label>("Kassennummer");
                var secondLabel = second.FindByIdAndCast<Dorrezo.Fxr.Elements.Label>("Kassennummer");
                firstLabel.Text = "108018007";
                secondLabel.Text = string.Empty;
                var pluginSet = new KrankenbefoerderungPluginSet();
                var toggle = typeof(KrankenbefoerderungPluginSet).GetMethod("ClearOrRestoreHealthInsuranceNumberTextboxValue", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);

                toggle.Invoke(pluginSet, new object[] { new Dorrezo.Fxr.Elements.ValueUpdateArgs<bool>(firstLabel, false, true) });
                toggle.Invoke(pluginSet, new object[] { new Dorrezo.Fxr.Elements.ValueUpdateArgs<bool>(secondLabel, false, true) });
                toggle.Invoke(pluginSet, new object[] { new Dorrezo.Fxr.Elements.ValueUpdateArgs<bool>(secondLabel, true, false) });
                toggle.Invoke(pluginSet, new object[] { new Dorrezo.Fxr.Elements.ValueUpdateArgs<bool>(firstLabel, true, false) });

                Assert.True(string.IsNullOrEmpty(secondLabel.Text));
                Assert.Equal("108018007", firstLabel.Text);
            }
        }

        [Fact]
        public void AnAssignmentNeedsOnlyWhatItsSubjectNames()
        {
            var context = new ConnectorContext { ContextName = "Praxis", MandantID = "M1", ClientSystemID = "CS1", WorkplaceID = "WP1" };
            new TIAssignment { Subject = TIAssignmentSubject.CareProvider, CareProviderID = 3, Context = context }.AssertMinimumInitialisation(true);

            var error = Assert.Throws<System.InvalidOperationException>(
                () => new TIAssignment { Subject = TIAssignmentSubject.Workstation, Context = context }.AssertMinimumInitialisation(true));
            Assert.Equal("Arbeitsplatz", error.Message);
        }

        private sealed class PolicyRecord : Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.IFormFactoryServicePolicy
        {
            public readonly List<Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.IFormPolicy> Added = new List<Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.IFormPolicy>();
            public void Add(Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.IFormPolicy policy) => Added.Add(policy);
            public bool Contains(Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.IFormPolicy policy) => Added.Contains(policy);
            public bool IsIntervening(Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.IFormExpression expression) => false;
            public void Intervene(Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.IFormExpression expression) { }
        }

        [Fact]
        public void TheMuster99aRegistrationAddsThe99aPolicy()
        {
            var policies = new PolicyRecord();
            var factory = new Dorrezo.Evlerio.Services.FormRuntime.UI.Core.FormFactoryService(new Dorrezo.Evlerio.Services.FormRuntime.UI.Core.InstanceTracker(), policies);
            typeof(Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.ModuleInitialization)
                .GetMethod("RegisterMuster99aPolicySet", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { factory });

            Assert.Equal(typeof(Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Policies.Muster99aFormPolicySet), policies.Added.Single().GetType().DeclaringType);
        }

        [Fact]
        public void AFormTheDiagnosisWindowIsNotForLeavesThePagesOpeningFree()
        {
            var plugins = new DiagnosesSearchWindowPluginSet();
            typeof(DiagnosesSearchWindowPluginSet).GetMethod("OpenDiagnosisSearchWindow", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(plugins, new object[] { null });

            Assert.False((bool)typeof(DiagnosesSearchWindowPluginSet).GetField("_Lock", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(plugins));
        }

        [Fact]
        public void AnEditedAssignmentBackOnThePlaceholdersLosesItsLinks()
        {
            using (var page = new Dorrezo.Evlerio.Module.Patient.PatientManagement.Dialogs.TIAssignmentsPage())
            {
                var edited = new TIAssignment { CareProviderID = 3, CostCenterID = 7, UserID = 9 };
                var details = (System.Windows.Forms.Control)typeof(Dorrezo.Evlerio.Module.Patient.PatientManagement.Dialogs.TIAssignmentsPage)
                    .GetField("gbDetails", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page);
                details.Tag = edited;
                typeof(Dorrezo.Evlerio.Module.Patient.PatientManagement.Dialogs.TIAssignmentsPage)
                    .GetMethod("AssembleAssignment", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, null);

                Assert.Equal(new long[] { 0, 0, 0 }, new[] { edited.CareProviderID, edited.CostCenterID, edited.UserID });
            }
        }

        [Fact]
        public void RepeatPrescriptionDialogReadsBackThePeriodsItWrote()
        {
            var culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            try
            {
                using (var dialog = new MehrfachVODialog(new DateTime(2025, 3, 5), "1:05.03.2025-04.06.2025\r\n2:05.06.2025-04.09.2025\r\n"))
                {
                    typeof(MehrfachVODialog).GetMethod("MehrfachVODialog_Load", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(dialog, new object[] { dialog, EventArgs.Empty });

                    Assert.Equal(new[] { "1:05.03.2025-04.06.2025", "2:05.06.2025-04.09.2025" },
                        dialog.GetMehrfachVOData().Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries));
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void OnlyCombinationRemediesCountTowardsTheCombinationQuantity()
        {
            var remedies = new List<RemedyBaseInfo>
            {
                new RemedyBaseInfo { Priority = true, IsPartOfStandardizedRemedyCombination = true, Quantity = 6 },
                new RemedyBaseInfo { Additional = true, Quantity = 6 }
            };

            var count = typeof(HMVHelper).GetMethod("GetHeilmittelVOCountFromSHMK", BindingFlags.Static | BindingFlags.NonPublic)
                .Invoke(null, new object[] { remedies, 0 });

            Assert.Equal(6, count);
        }
    }
}
