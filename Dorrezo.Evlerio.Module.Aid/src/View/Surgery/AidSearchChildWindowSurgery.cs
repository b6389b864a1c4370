/*
 * Surgery variant of the aid search window. It creates its own presenter, with itself as the view,
 * and its own input control once, then returns those same instances from the overrides.
 */
using System.ComponentModel;
using Dorrezo.Evlerio.Module.Aid.Presenter;
using Dorrezo.Evlerio.Module.Aid.Presenter.Surgery;
using Dorrezo.Evlerio.Win;

namespace Dorrezo.Evlerio.Module.Aid.View.Surgery
{
    [ToolboxItem(false)]
    internal class AidSearchChildWindowSurgery : AidSearchChildWindow, IAidSearchViewSurgery
    {
        private readonly SearchInputControl _SearchInputControl;
        private readonly AidSearchPresenterSurgery _Presenter;

        public AidSearchChildWindowSurgery()
        {
            _Presenter = new AidSearchPresenterSurgery(this);
            _SearchInputControl = new AidSearchInputControlSurgery();
        }

        public override SearchInputControl SearchInputControl => _SearchInputControl;

        /// <summary>
        /// Exposed as the base AidPresenter type; GetPresenter&lt;AidSearchPresenterSurgery&gt;
        /// casts it back.
        /// </summary>
        public override AidPresenter Presenter => _Presenter;
    }
}
