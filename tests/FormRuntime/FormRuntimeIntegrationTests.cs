using System;
using System.Reflection;
using System.Runtime.Serialization;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.CostCenter;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Record;
using Dorrezo.Fxr;
using Dorrezo.Fxr.Elements;
using Dorrezo.Fxr.Foundation;
using Xunit;
using CostCenter = Dorrezo.Evlerio.Security.CostCenter;
using CareProvider = Dorrezo.Evlerio.Security.CareProvider;
using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;

namespace Dorrezo.Evlerio.Tests.FormRuntime
{
    /// <summary>
    /// The record texts behind 004's integration service, which 050 builds at its start: each known
    /// form (079's FormularDefinitions, keys by name alone) has its provider, an unknown one none.
    /// And 004's bindings, which fill a form's fields from the patient, practice and physician.
    /// </summary>
    public class FormRuntimeIntegrationTests
    {
        [Fact]
        public void EachKnownFormHasItsRecordTextProviderAndAnUnknownOneNone()
        {
            PhrRecordInfoService service = new PhrRecordInfoService();

            Assert.True(service.HasProvider(FormularDefinitions.MusterAFK));
            Assert.True(service.HasProvider(new FormResolutionKey(FormularDefinitions.MusterAFK.UniqueName)));
            Assert.False(service.HasProvider(new FormResolutionKey("Kein_Formular")));
        }

        /// <summary>A form field that keeps what a binding applies to it.</summary>
        private sealed class Field : IBindable
        {
            public object Value;
            public string BindingKey => "Field";
            public bool HasBinding => true;
            public void Apply<T>(T value) => Value = value;
        }

        private static object Bind(BindingBase binding, params object[] data)
        {
            var context = new BindingContext();
            foreach (object item in data)
            {
                if (item is CostCenterBase costCenter) context.Add<CostCenterBase>(costCenter);
                else if (item is CareProvider careProvider) context.Add(careProvider);
                else context.Add((Patient)item);
            }
            var field = new Field();
            binding.Bind(field, context);
            return field.Value;
        }

        private static T WithData<T>(string field, object data)
        {
            T party = (T)FormatterServices.GetUninitializedObject(typeof(T));
            typeof(T).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(party, data);
            return party;
        }

        [Fact]
        public void PracticePhoneAndFaxNumbersAreBoundWithoutTheSeparator()
        {
            CostCenter practice = WithData<CostCenter>("_Data", new CostCenterData { Phone = "0221/12345", Fax = "0221-67890" });
            CostCenter practiceWithoutFax = WithData<CostCenter>("_Data", new CostCenterData { Phone = "0221 12345" });

            Assert.Equal("12345", Bind(new CostCenterTelephoneNumberBinding(), practice));
            Assert.Equal("67890", Bind(new CostCenterFaxNumberBinding(), practice));
            Assert.Equal("", Bind(new CostCenterFaxNumberBinding(), practiceWithoutFax));
            Assert.Equal("", Bind(new CostCenterFaxAreaCodeBinding(), practiceWithoutFax));
        }

        [Fact]
        public void AnExemptionValidUntilTodayStillFreesThePatient()
        {
            CostCenter practice = WithData<CostCenter>("_Data", new CostCenterData());
            var patient = new Patient();
            patient.ExemptionList.Add(new Exemption(practice.ID) { FreeOfChargeUntil = DateTime.Now.Date });

            Assert.True(((RadioButtonBindingInfo)Bind(new PatientFreeOfChargeBinding(), patient, practice)).Checked);
            Assert.False(((RadioButtonBindingInfo)Bind(new PatientNotFreeOfChargeBinding(), patient, practice)).Checked);
        }

        [Fact]
        public void GenderAndMembershipButtonsFollowThePatientAndPhysician()
        {
            var female = (RadioButtonBindingInfo)Bind(new PatientIsFemaleBinding(), new Patient { Gender = GenderDef.Female });
            var notMember = (RadioButtonBindingInfo)Bind(new MandatorNoHAEVParticipationBinding(),
                WithData<CareProvider>("_Data", new CareProviderData { HAEV_IstMitglied = false }));

            Assert.True(female.Checked);
            Assert.True(notMember.Checked);
            Assert.Equal("IsNotParticipating", notMember.Value);
            Assert.Null(Bind(new MandatorNoHAEVParticipationBinding(), WithData<CareProvider>("_Data", new CareProviderData { HAEV_IstMitglied = true })));
        }

        [Fact]
        public void TheSharedPhysicianStampOutlivesAClosedFormWithTwoStampFields()
        {
            var stamp = new MandatorStampBinding();

            stamp.Release(new Field());
            stamp.Release(new Field());
        }
    }
}
