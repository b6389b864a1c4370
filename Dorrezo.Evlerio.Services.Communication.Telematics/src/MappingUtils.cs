namespace Dorrezo.Evlerio.Services.Communication.Telematics {

  using System;
  using Evlerio.Beo.Communication;
  using Dorrezo.Communication.Data;
  using Dorrezo.Evlerio.Security;

  public class MappingUtils {

    /// <summary>
    /// Returns null if either the care provider or the cost center is unknown; callers then send no
    /// professional.
    /// </summary>
    static public MedicalProfessional ConvertCareProvider(EhrSystem system, long careProviderId, long costCenterId) {
      var careProvider = CareProvider.FindByID(careProviderId);
      if (careProvider == null) {
        return null;
      }
      var costCenter = CostCenter.FindByID(costCenterId);
      if (costCenter == null) {
        return null;
      }
      var medicalProfessional = new Dorrezo.Communication.Data.MedicalProfessional();
      medicalProfessional.Person = new Dorrezo.Communication.Data.Person();
      FillPersonWithCareProvider(system, careProvider, costCenter, medicalProfessional.Person);

      //We will only css support CostCenter Organization Files.
      //The emergency center uses an CpsUser for the handling of the ID. This leads the CCsService to identify the CpsUser not as organisation but as person. 
      if (system.MajorVersion == 7) {
        medicalProfessional.OrganisationName = costCenter.Name;
      }
      return medicalProfessional;
    }

    static private void FillPersonWithCareProvider(EhrSystem system, CareProvider cp, CostCenter cs, Dorrezo.Communication.Data.Person p) {
      if (cp == null) {
        throw new ArgumentNullException("cp");
      }
      if (cs == null) {
        throw new ArgumentNullException("cs");
      }
      if (p == null) {
        throw new ArgumentNullException("p");
      }
      p.Firstname = cp.Vorname;
      p.Surname = cp.Name;
      // Cleared first so the title list holds exactly the provider's single title.
      p.TitleAcademic.Clear();
      p.TitleAcademic.Add(cp.Titel);
      p.Address.City = cs.City;
      p.Address.PostalCode = cs.PostCode;
      p.Address.Street = cs.Street;
      p.Address.HouseNumber = cs.HouseNumber;
      //for Germany this seems to be fix
      p.Address.Country = "DE";

      //use the cost center for now
      Telecom phone = new Telecom();
      phone.Primary = true;
      phone.TelecomType = TelecomType.Phone;
      phone.Address = cs.Phone;
      p.Telecoms.Add(phone);
      //Only for CSS 2.0 Fax is allowed to be transmitted
      if (system.MajorVersion == 7) {
        Telecom fax = new Telecom();
        fax.Primary = false;
        fax.TelecomType = TelecomType.Fax;
        fax.Address = cs.Fax;
        p.Telecoms.Add(fax);
      }
      Telecom email = new Telecom();
      // Email is marked primary as well as phone.
      email.Primary = true;
      email.TelecomType = TelecomType.Email;
      email.Address = cs.Email;
      p.Telecoms.Add(email);
    }
  }
}
