using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Beo.ContractManagement;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Module.ContractManagement;
using Xunit;

namespace Dorrezo.Evlerio.Tests.Modules
{
    /// <summary>
    /// The contract management service: a patient's active enrolments of a cost center on a day,
    /// and the status of an enrolment by its dates.
    /// </summary>
    public class ContractManagementTests
    {
        private static PatientParticipation Enrolment(long costCenterId, DateTime? from, DateTime? until)
        {
            return new PatientParticipation { CostCenterId = costCenterId, ParticipationFrom = from, ParticipationUntil = until };
        }

        [Fact]
        public void CurrentParticipationsAreThoseOfTheCostCenterValidOnTheDay()
        {
            DateTime day = new DateTime(2024, 3, 15);
            PatientParticipation endsThatDay = Enrolment(1, day.AddYears(-1), day);
            PatientParticipation open = Enrolment(1, day, null);
            Patient patient = new Patient
            {
                HasParticipations = true,
                Participations = new List<PatientParticipation>
                {
                    endsThatDay,
                    open,
                    Enrolment(1, day.AddYears(-1), day.AddDays(-1)),
                    Enrolment(1, day.AddDays(1), null),
                    Enrolment(1, null, null),
                    Enrolment(2, day.AddYears(-1), null),
                },
            };

            List<PatientParticipation> active = new ContractManagementService().GetCurrentPatientParticipations(patient, 1, day);

            Assert.Equal(new[] { endsThatDay, open }, active);
        }

        [Fact]
        public void StatusByDates()
        {
            ContractManagementService service = new ContractManagementService();
            DateTime today = DateTime.Today;

            Assert.Equal(ParticipationStatus.Present, service.GetParticipationStatus(today.AddDays(-10), today, null, null));
            Assert.Equal(ParticipationStatus.Past, service.GetParticipationStatus(today.AddDays(-10), today.AddDays(-1), null, null));
            Assert.Equal(ParticipationStatus.Future, service.GetParticipationStatus(today.AddDays(1), null, null, null));
            Assert.Equal(ParticipationStatus.Declined, service.GetParticipationStatus(today.AddDays(-10), null, today, today));
            Assert.NotNull(service.GetParticipationStatusBitmap(today.AddDays(-10), null, null, null));
        }
    }
}
