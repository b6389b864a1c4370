using System;
using System.Data;
using System.Linq;
using Dorrezo.Common;
using Dorrezo.Common.DataContainer;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Dal.PatientManagement;
using Dorrezo.Evlerio.Module.Communication.Telematics;
using Dorrezo.Evlerio.Tests.Security;
using Dorrezo.Evlerio.Tests.ServiceHost;
using Xunit;
using Comm = Dorrezo.Communication.Data;

namespace Dorrezo.Evlerio.Tests.PatientManagement
{
    /// <summary>
    /// ConnectorUtil's type initializer reads the network options from the property service, which
    /// an earlier test may have pointed at the host's database store: the host runs here.
    /// </summary>
    public class InsuranceCardTests : IClassFixture<HostFixture>
    {
        public InsuranceCardTests(HostFixture host)
        {
            SecurityServiceTests.AddTestUser();
            AppRuntime.SetContextData(SecurityServiceTests.Login, "geheim", 0);
        }

        private static Comm.ContractData CardData(Comm.InsuranceType insurance)
        {
            Comm.ContractData data = new Comm.ContractData();
            data.Patient.Surname = "Muster";
            data.Patient.Firstname = "Erika";
            data.Patient.Birthdate = new PartialDate(new DateTime(1985, 4, 2));
            data.Patient.Gender = Comm.Gender.Female;
            data.Patient.Address = new Comm.Address { Street = "Hauptstr.", HouseNumber = "12", City = "Berlin", PostalCode = "10115", Country = "D" };
            Comm.PatientInsurance card = data.Patient.PatientInsurance;
            card.InsuranceType = insurance;
            card.SetProperty(Comm.InsurancePropertyDE.Institutionskennzeichen, "109500969");
            card.SetProperty(Comm.InsurancePropertyDE.VKNR, "72101");
            card.SetProperty(Comm.InsurancePropertyDE.Versichertennummer, "A123456780");
            card.SetProperty(Comm.InsurancePropertyDE.Versichertenstatus, "1");
            card.SetProperty(Comm.InsurancePropertyDE.Personengruppe, "0");
            card.SetProperty(Comm.InsurancePropertyDE.Rechtskreis, "1");
            return data;
        }

        [Fact]
        public void ACardReadAtTheConnectorGetsItsInsuranceAndInsurantType()
        {
            KVK statutory = new KVK();
            ConnectorUtil.CreateKvkFromContractData(CardData(Comm.InsuranceType.GKV), statutory);
            Assert.Equal(InsuranceTypes.GKV, statutory.InsuranceType);
            Assert.Equal(InsurantTypes.Mitglied, statutory.InsurantType);

            KVK privateCard = new KVK();
            ConnectorUtil.CreateKvkFromContractData(CardData(Comm.InsuranceType.PKV), privateCard);
            Assert.Equal(InsuranceTypes.PKV, privateCard.InsuranceType);
            Assert.Equal(InsuranceTypes.PKV, new Patient(privateCard).GetInsuranceType());
        }

        [Fact]
        public void ACardStreetWithTheHouseNumberInItIsSplitIntoStreetAndNumber()
        {
            Comm.ContractData data = CardData(Comm.InsuranceType.GKV);
            data.Patient.Address = new Comm.Address { Street = "Hauptstr. 12", HouseNumber = "", City = "Berlin", PostalCode = "10115", Country = "D" };
            KVK card = new KVK();
            ConnectorUtil.CreateKvkFromContractData(data, card);
            Assert.Equal("Hauptstr.", card.StreetOhneHN);
            Assert.Equal("12", card.Hausnummer);
        }

        [Fact]
        public void ACardStreetKeepsNoCopyOfItsSeparateHouseNumber()
        {
            Comm.ContractData data = CardData(Comm.InsuranceType.GKV);
            data.Patient.Address = new Comm.Address { Street = "Hauptstr. 12", HouseNumber = "12", City = "Berlin", PostalCode = "10115", Country = "D" };
            KVK card = new KVK();
            ConnectorUtil.CreateKvkFromContractData(data, card);
            Assert.Equal("Hauptstr.", card.StreetOhneHN);
        }

        [Fact]
        public void ACardSavedStatutoryWithoutCostCarrierIsAGkvCard()
        {
            // The patient view saves it as G; the Schein dialog looks the quarter's GKV card up.
            Assert.Equal(InsuranceTypes.GKV, new KVK { InsuranceType = InsuranceTypes.G }.GetInsuranceType());
        }

        [Fact]
        public void ACardSavedPrivateIsFoundUnderThePrivateNameTheScheinModuleAsks()
        {
            // The patient view saves it as P; 025 asks the quarter's card as privateKrankenversicherung.
            Assert.Equal(InsuranceTypes.privateKrankenversicherung, new KVK { InsuranceType = InsuranceTypes.P }.GetInsuranceType());
        }

        [Fact]
        public void CardsAreReadBackFromTheColumnsTheirProcedureReturns()
        {
            DataTable rows = new DataTable();
            rows.Columns.Add("KVKID", typeof(long));
            rows.Columns.Add("PatientID", typeof(long));
            rows.Columns.Add("MembershipID", typeof(string));
            rows.Columns.Add("CardType", typeof(short));
            rows.Columns.Add("ValidUntil", typeof(DateTime));
            rows.Columns.Add("IsApproved", typeof(bool));
            rows.Rows.Add(7L, 3L, "A123456780", (short)KVKCardType.EGK, new DateTime(2030, 12, 31), true);
            rows.Rows.Add(8L, 3L, null, DBNull.Value, DBNull.Value, false);

            KVK[] cards = DataAccessKvk.ExtractKvks(rows.CreateDataReader());
            Assert.Equal(new[] { 7L, 8L }, cards.Select(c => c.KVKID));
            Assert.Equal("A123456780", cards[0].MembershipID);
            Assert.Equal(KVKCardType.EGK, cards[0].CardType);
            Assert.Equal(new DateTime(2030, 12, 31), cards[0].ValidUntil);
            Assert.True(cards[0].IsApproved && !cards[0].IsNew);
            Assert.Null(cards[1].MembershipID);
            Assert.Null(cards[1].ValidUntil);
        }

        [Fact]
        public void CardChecksNameExpiredCardsWrongNumbersAndUnreadCards()
        {
            DateTime day = new DateTime(2026, 5, 4);
            KVK card = new KVK { MembershipID = "A123456780", DateOfBirth = "02041985", VKNR = "72101", IK = "109500969", Versichertenstatus = "10000", LastRead = day, ValidUntil = new DateTime(2030, 12, 31) };
            Assert.True(KVK.IseGKMembershipIdValid(card.MembershipID));
            Assert.True(card.IsValidVersichertenstatus());
            Assert.Empty(card.Validate(false, day, true));

            card.ValidUntil = new DateTime(2026, 3, 31);
            card.VKNR = "7210";
            card.MembershipID = "A123456781";
            card.DateOfBirth = "31022000";
            card.LastRead = new DateTime(2026, 2, 1);
            ValidationResultSet result = card.Validate(false, day, true);
            Assert.False(result.IsValid);
            Assert.Equal(4, result.Count(r => r.Severity == SeverityCode.Error));
            Assert.Single(result, r => r.Severity == SeverityCode.Warning);
            Assert.Equal(3, card.Validate(true, day, false).Count);

            card.Versichertenstatus = "2000";
            Assert.False(card.IsValidVersichertenstatus());
        }
    }
}
