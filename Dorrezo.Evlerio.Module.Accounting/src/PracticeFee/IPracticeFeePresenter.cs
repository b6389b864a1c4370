namespace Dorrezo.Evlerio.Module.Accounting.PracticeFee
{
    /// <summary>
    /// Presenter side of the practice fee view (<see cref="IPracticeFeeView"/>): it loads one
    /// practice fee and switches the edit control with the chosen accounting kind.
    /// </summary>
    internal interface IPracticeFeePresenter
    {
        void Initialize(Dorrezo.Evlerio.Beo.Accounting.PracticeFeeManagement.PracticeFee practiceFee, IPracticeFeeServiceFacade serviceFacade);

        bool EnablePracticeFeeEditControl(bool enable);

        void HandleAbrechnungsArtChanged(int index);

        void SetAbrechnungsArt();
    }
}
