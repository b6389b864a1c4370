namespace Dorrezo.Evlerio.Module.Patient.PatientManagement.Library
{
    /// <summary>
    /// The list a patient search fills: exact or similar patient search, inactive patients,
    /// waiting rooms, address and doctor lists, HzV contract patients, DMP case numbers.
    /// </summary>
    public enum PatientSearchMode
    {
        Exact,
        Similar,
        PatientSearchInactive,
        WaitingRoom,
        WaitingRoomAll,
        WaitingRoomCategory,
        AddressList,
        DoctorList,
        HpAll,
        DmpCaseNumber
    }

    /// <summary>
    /// What the entered search expression was recognised as.
    /// </summary>
    public enum PatientSearchExpressionType
    {
        Undefined,
        String,
        Name,
        BirthDate,
        Mixed,
        PatientID,
        KVKNumber,
        EGKNumber,
        PedvPatientNumber,
        DMPPatientNumber,
        SKTZusatzangaben
    }

    /// <summary>
    /// The history values the chart dialog draws.
    /// </summary>
    public enum ChartDisplayMode
    {
        Weight,
        Height,
        BloodPressure,
        SmokingData
    }

    /// <summary>
    /// How a patient is admitted: from the health card, manually, by the substitute procedure or
    /// from a scanned medication plan (BMP).
    /// </summary>
    public enum AdmissionMode
    {
        KVK,
        Manuell,
        Ersatzverfahren,
        BMP
    }

    /// <summary>
    /// The state the patient master data view shows.
    /// </summary>
    public enum PatientViewMode
    {
        Undefined,
        Startpage,
        View,
        New,
        KVK,
        ManuelleAufnahme,
        Ersatzverfahren,
        Disabled
    }
}

namespace Dorrezo.Evlerio.Module.Patient.PatientManagement
{
    /// <summary>
    /// Body mass index categories (see Tools.GetBMICategoryForBMIValue).
    /// </summary>
    public enum BMICategories
    {
        CriticalUnderweight,
        Underweight,
        NormalWeight,
        Overweight,
        AdiposityStage1,
        AdiposityStage2,
        AdiposityStage3
    }
}

namespace Dorrezo.Evlerio.Module.Patient.PatientManagement.Library
{
    /// <summary>
    /// The user's patient number option (user management's patient search flag): 0 shows and
    /// searches the external (PEDV) number, as every caller of the flag reads it; 1 the patient
    /// number only.
    /// </summary>
    public static class PatientSearchFlag
    {
        public const int PedvNummer = 0;
        public const int PatientNumber = 1;
    }
}
