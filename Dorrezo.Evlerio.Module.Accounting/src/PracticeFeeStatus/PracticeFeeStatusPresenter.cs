namespace Dorrezo.Evlerio.Module.Accounting.PracticeFeeStatus
{
    /// <summary>
    /// Presenter of the practice fee status view. The filter panel and the result list each have
    /// their own presenter over the same facade (the view hands it to them); this one keeps the
    /// view and the facade the search runs on.
    /// </summary>
    class PracticeFeeStatusPresenter : IPracticeFeeStatusPresenter
    {
        private IPracticeFeeStatus _View;
        private PracticeFeeStatusServiceFacade _Facade;

        public PracticeFeeStatusPresenter(IPracticeFeeStatus view, PracticeFeeStatusServiceFacade facade)
        {
            _View = view;
            _Facade = facade;
        }
    }
}
