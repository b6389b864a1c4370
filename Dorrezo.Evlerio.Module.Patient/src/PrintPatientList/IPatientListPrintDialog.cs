using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Patient.PrintPatientList
{
    /// <summary>
    /// What is printed from the patient search: the selected patient, the patients of the
    /// current list view, or all patients found.
    /// </summary>
    public enum PatientListPrintType
    {
        Undefined,
        Patient,
        PatientListView,
        PatientListAll
    }

    /// <summary>
    /// The print choice dialog as the presenter sees it.
    /// </summary>
    public interface IPatientListPrintDialog
    {
        PatientListPrintType PatientPrintType { get; }

        bool AllowPrintPatient { get; set; }

        DialogResult ShowDialog();
    }

    /// <summary>
    /// One printable block of a patient list print (patient data or a patient table) with the
    /// page size it needs.
    /// </summary>
    public interface IPrintPatientContent
    {
        iTextSharp.text.IElement Content { get; }

        iTextSharp.text.Rectangle PageSize { get; }
    }
}
