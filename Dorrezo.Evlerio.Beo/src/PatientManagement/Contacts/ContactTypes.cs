using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.PatientManagement.Contacts
{
    [Serializable]
    public enum ContactTypes
    {
        BehandelnderArzt,
        BG,
        BusinessAssociation,
        CareProvider,
        Doctor,
        DoctorOpeningHours,
        DoktorExtern,
        EmergencyDoctor,
        Employer,
        External_Doctor,
        ExternalDoctor,
        FunctionalArea,
        GeneralPractitioner,
        GKV,
        GmbPraxis,
        GroupClinic,
        GroupPraxis,
        Helpdesk,
        Hospital,
        Insurance,
        Insurer_BG,
        InvoiceAdress,
        InvoiceRecipient,
        None,
        Organization,
        Other,
        OtherContact,
        PatientPersonnel,
        PharmacyOpeningHours,
        PKV,
        PrescribenceGiver,
        ReferringAndAccompanyingDoctor,
        RelatedPerson,
        Relative,
        RelativeWithNationalRegistrationNumber,
        Secondary_Residence,
        SecondaryResidence,
        SecondResidentialAdress,
        Self,
        Socialworker,
        Unspecified,
        VU,
        EXTERNAL_DOCTOR,
    }
}
