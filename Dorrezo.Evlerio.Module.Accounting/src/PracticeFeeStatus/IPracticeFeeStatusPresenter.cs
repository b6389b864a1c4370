namespace Dorrezo.Evlerio.Module.Accounting.PracticeFeeStatus
{
    /// <summary>
    /// Presenter of the practice fee status view; it joins the view's two panels through the
    /// service facade.
    /// </summary>
    interface IPracticeFeeStatusPresenter
    {
    }
}
