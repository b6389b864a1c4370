using System;
using Dorrezo.Evlerio.Client.Services.Medication;
using Dorrezo.Evlerio.Module.Medication.Facades;
using Dorrezo.Evlerio.Module.Medication.Model;
using Dorrezo.Evlerio.Module.Medication.Prescripting;
using Xunit;

namespace Dorrezo.Evlerio.Tests.Medication
{
    /// <summary>
    /// The medication module's prescription formular types: the form templates they open, the
    /// types the templates of open forms give back, and which package kinds share a formular.
    /// </summary>
    public class PrescriptionFormularTypeTests
    {
        [Fact]
        public void AFormularTypeOpensItsTemplateAndTheTemplateGivesTheTypeBack()
        {
            PrescriptionFormularService service = new PrescriptionFormularService();

            Assert.True(service.TryResolveFormularType(PrescriptionFormularType.Btm, out string template, out DateTime validFrom));
            Assert.Equal("DORREZO_DE_RezeptBTM", template);
            Assert.Equal(new DateTime(2020, 10, 01), validFrom);
            Assert.True(service.TryResolvePrescriptionFormularTypeFromMetaData(template, out PrescriptionFormularType type));
            Assert.Equal(PrescriptionFormularType.Btm, type);

            // The e-prescription template is a KV formular.
            Assert.True(service.TryResolvePrescriptionFormularTypeFromMetaData("CO_DE_Muster16A_eRP", out type));
            Assert.Equal(PrescriptionFormularType.Kv, type);
        }

        [Fact]
        public void AnUnknownTypeOrTemplateResolvesToNothing()
        {
            PrescriptionFormularService service = new PrescriptionFormularService();

            Assert.False(service.TryResolveFormularType(PrescriptionFormularType.None, out string template, out _));
            Assert.Null(template);
            Assert.False(service.TryResolvePrescriptionFormularTypeFromMetaData("dorrezo_de_rezeptbtm", out PrescriptionFormularType type));
            Assert.Equal(PrescriptionFormularType.None, type);
        }

        [Fact]
        public void ATakingPlanJoinsOtherPackagesOnlyAsTheSecondAndGreenPackagesJoinNone()
        {
            Assert.True(PrescriptionPackageType.BtmPackage.IsCombinable(PrescriptionPackageType.TakingPlan));
            Assert.False(PrescriptionPackageType.TakingPlan.IsCombinable(PrescriptionPackageType.BtmPackage));
            Assert.True(PrescriptionPackageType.CommonPackage.IsCombinable(PrescriptionPackageType.MedicalAid));
            Assert.False(PrescriptionPackageType.TRecipe.IsCombinable(PrescriptionPackageType.CommonPackage));
            Assert.False(PrescriptionPackageType.GreenPackage.IsCombinable(PrescriptionPackageType.GreenPackage));
            Assert.Throws<NotImplementedException>(() => PrescriptionPackageType.DiGA.IsCombinable(PrescriptionPackageType.TakingPlan));
        }

        /// <summary>
        /// The empty Kassenrezept that "Kasse" opens takes a found drug: its empty selectors
        /// keep the free-text type, which the medication module read as a Rezeptur's (PrivateFormular),
        /// so every "Auf Kassenrezept" opened a second form.
        /// </summary>
        [Fact]
        public void AnEmptyKassenrezeptTakesACommonPackage()
        {
            using (var form = new Dorrezo.Fxr.Elements.Form<Dorrezo.Fxr.Elements.ModelBuilder.DocumentModelBuilder>())
            {
                form.LoadModelByString(Tests.Forms.FormEngineTests.Template.Replace("</IPart>",
                    "<IMedicationSelector><Name>medSel1</Name><Size>300, 20</Size><Location>10, 70</Location><Border>true</Border></IMedicationSelector></IPart>"));
                // The form's type (041 RecipeFormInfo.Type) is its first selector's.
                var formType = form.FindByIdAndCast<Dorrezo.Fxr.Elements.MedicationSelector>("medSel1").SelectorType;
                object facade = System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(PrescriptionFormularServiceFacade));
                var packageType = (PrescriptionPackageType)typeof(PrescriptionFormularServiceFacade).GetMethod("ConvertMedicationType",
                    System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(facade, new object[] { formType });

                Assert.True(PrescriptionPackageType.CommonPackage.IsCombinable(packageType));
            }
        }

        /// <summary>
        /// Saving emergency medication drops the package kinds it does not keep, one by one: an aid
        /// by paragraph 36.5 is left out and the drug beside it is kept, rather than failing them all.
        /// </summary>
        [Fact]
        public void AnAidByParagraph36Point5IsLeftOutOfTheEmergencyMedicationAndTheDrugBesideItKept()
        {
            Package aid = new Package { Type = PrescriptionPackageType.AuxiliaryParagraph36Point5, Pcn = "01234567" };
            Package drug = new Package { Type = PrescriptionPackageType.MedicamentPackage, Pcn = "07654321" };

            var kept = (Package[])typeof(EmergencyMedicationServiceFacade).GetMethod("RemovePackagesWithInvalidType",
                System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(new EmergencyMedicationServiceFacade(), new object[] { new[] { aid, drug } });

            Assert.Null(kept[0]);
            Assert.Same(drug, kept[1]);
        }
    }
}
