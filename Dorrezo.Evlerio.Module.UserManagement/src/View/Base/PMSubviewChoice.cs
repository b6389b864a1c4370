namespace Dorrezo.Evlerio.Module.UserManagement.View.Base
{
    /// <summary>
    /// Which view of a patient document is brought to front when the document is shown.
    /// </summary>
    public enum PMSubviewChoice
    {
        RootData,
        PatientView,
        ShowPersonalPanel,
        PatientHealthRecord,
        AdditionalPatientData,
        PatientContracts,
        SocialAnamnesis,
        NFDMDPE,
        PatientRecall
    }
}
