using System.Drawing;

namespace Dorrezo.Evlerio.Module.Patient
{
    using Beo.PatientManagement;
    using Beo.ScheinManagement;

    /// <summary>
    /// The practice fee part of the selected patient detail control, as its presenter sets it.
    /// </summary>
    public interface ISelectedPatientDetailView
    {
        Color LabelPracticeFeeColor { set; }

        string LabelPracticeFeeText { get; set; }

        string LabelPracticeFeeToolTip { set; }

        void ShowPracticeFee(bool show);
    }

    /// <summary>
    /// Presenter of the selected patient detail control.
    /// </summary>
    internal interface ISelectedPatientDetailPresenter
    {
        void GetPracticeFeePaid(Schein schein, KVK kvk, PatientData patientData);
    }
}
