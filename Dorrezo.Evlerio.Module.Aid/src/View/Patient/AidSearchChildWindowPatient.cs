/*
 * Patient-context aid search window. It creates the patient presenter, passing itself as the view,
 * and the patient search input control. It exposes the catalog control as the historic
 * prescription lookup that the presenter reads and fills.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Dorrezo.Evlerio.Module.Aid.Presenter;
using Dorrezo.Evlerio.Module.Aid.Presenter.Patient;
using Dorrezo.Evlerio.Win;

namespace Dorrezo.Evlerio.Module.Aid.View.Patient
{
    [ToolboxItem(false)]
    internal class AidSearchChildWindowPatient : AidSearchChildWindow, IAidSearchViewPatient
    {
        #region Constructor

        public AidSearchChildWindowPatient()
        {
            // The presenter keeps this window as its view, and its view calls reach the search
            // input control created on the next line.
            _Presenter = new AidSearchPresenterPatient(this);
            _SearchInputControl = new AidSearchInputControlPatient();            
        }

        #endregion Constructor

        #region Protected Properties

        public override SearchInputControl SearchInputControl
        {
            get { return _SearchInputControl; }
        }

        public override AidPresenter Presenter
        {
            get { return _Presenter; }
        }

        #endregion Protected Properties
        #region IAidSearchViewPatient Member

        IPatientHistoricAidPrescriptionsLookup IAidSearchViewPatient.HistoricAidPrescriptionsLookup
        {
            // The cast yields null while another search input is current. The presenter checks for
            // null before loading prescriptions through it.
            get { return _SearchInputControl.GetCurrentSearchInputControl() as AidSearchCatalogInputControlPatient; }
        }

        #endregion IAidSearchViewPatient Member
        #region Fields

        readonly SearchInputControl _SearchInputControl;
        readonly AidSearchPresenterPatient _Presenter;
        #endregion Fields
    }
}
