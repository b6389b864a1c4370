using System.Collections.Generic;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Beo.TelematikInfrastruktur;
using Dorrezo.Evlerio.Client.Services.Medication;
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

        [Fact]
        public void AnAssignmentNeedsOnlyWhatItsSubjectNames()
        {
            var context = new ConnectorContext { ContextName = "Praxis", MandantID = "M1", ClientSystemID = "CS1", WorkplaceID = "WP1" };
            new TIAssignment { Subject = TIAssignmentSubject.CareProvider, CareProviderID = 3, Context = context }.AssertMinimumInitialisation(true);

            var error = Assert.Throws<System.InvalidOperationException>(
                () => new TIAssignment { Subject = TIAssignmentSubject.Workstation, Context = context }.AssertMinimumInitialisation(true));
            Assert.Equal("Arbeitsplatz", error.Message);
        }
    }
}
