using Dorrezo.Evlerio.Beo.Accounting.PracticeFeeManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client;

namespace Dorrezo.Evlerio.Module.Accounting.PracticeFee
{
    /// <summary>
    /// The presenter of the <see cref="IPracticeFeeView"/>.
    /// </summary>
    internal class PracticeFeePresenter : IPracticeFeePresenter
    {
        #region Fields

        IPracticeFeeView _View;

        /// <summary>
        /// True when the fee's Schein is of type IV. This selects the WELDELOR billing type in place
        /// of GKV.
        /// </summary>
        private bool _IsIvSchein;
        private object[] _AbrechnungsArten;

        #endregion

        /// <summary>
        /// Initializes a new instance of the PracticeFeePresenter class.
        /// </summary>
        /// <param name="view">A reference to the associated view.</param>
        public PracticeFeePresenter(IPracticeFeeView view)
        {
            _View = view;
        }

        /// <summary>
        /// Initalizes the view.
        /// </summary>
        /// <param name="practiceFee">The practice fee.</param>
        /// <param name="serviceFacade">The service facade.</param>
        public void Initialize(Dorrezo.Evlerio.Beo.Accounting.PracticeFeeManagement.PracticeFee practiceFee, IPracticeFeeServiceFacade serviceFacade)
        {
            Schein schein = null;
            // A fee without a Schein is treated the same as a non-IV Schein.
            if (practiceFee.ScheinId != null)
            {
                schein = serviceFacade.GetScheinById((long)practiceFee.ScheinId);
            }
            // Schein is IV-Schein
            if (schein != null && schein.ScheinType == ScheinType.IV)
                _IsIvSchein = true;
            else
                _IsIvSchein = false;

            // The item collection must be filled first, because SetAbrechnungsArtControl indexes
            // into _AbrechnungsArten.
            this.FillAbrechnungsArtCollection();
            this.SetAbrechnungsArtControl();

            _View.PracticeFeeEditControlIsEnabled = true;
        }

        /// <summary>
        /// Enables or disables the ZifferEditControl.
        /// </summary>
        public bool EnablePracticeFeeEditControl(bool enable)
        {
            return enable;
        }

        /// <summary>
        /// Handles the event when the event of the UltraComboBox controller is raised.
        /// Updates the view of the view controller
        /// </summary>
        /// <param name="index">The index of the selected item of the combo box.</param>
        public void HandleAbrechnungsArtChanged(int index)
        {
            // The indices match the item order set in FillAbrechnungsArtCollection: 0 is GKV and 1
            // is WELDELOR. Any other index leaves the view unchanged.
            switch (index)
            {
                case 0: _View.LoadAbrechnungsArt(SR.PracticeFeeEditControl_GKV);
                    break;
                case 1: _View.LoadAbrechnungsArt(SR.PracticeFeeEditControl_WELDELOR);
                    break;
            }
        }

        public void SetAbrechnungsArt()
        {
            if (_IsIvSchein)
                _View.LoadAbrechnungsArt(SR.PracticeFeeEditControl_WELDELOR);
            else
                _View.LoadAbrechnungsArt(SR.PracticeFeeEditControl_GKV);
        }
        #region Helpers

        /// <summary>
        /// Sets the control properties for the view.
        /// </summary>
        private void SetAbrechnungsArtControl()
        {
            // The billing type can be chosen only with the target-group licence function and
            // without the default one. In every other case the combo box stays visible but
            // disabled.
            if (!AppRuntime.FeatureProvider.hasFunction(Dorrezo.Common.AppClientLicenseFunction.DefaultHaVerstaerkungsPauschaleInPraxisgebuehr) && AppRuntime.FeatureProvider.hasFunction(Dorrezo.Common.AppClientLicenseFunction.HaVerstaerkungsPauschaleZielgruppenBezogenInPraxisgebuehr))
            {
                _View.AbrechnungsArtEnabled = true;
                _View.AbrechnungsArtVisible = true;
            }
            else
            {
                _View.AbrechnungsArtEnabled = false;
                _View.AbrechnungsArtVisible = true;
            }

            //Default value if no valid selection value can be found
            if (_IsIvSchein)
                _View.AbrechnungsArtSelectedItem = _AbrechnungsArten[1];
            else
                _View.AbrechnungsArtSelectedItem = _AbrechnungsArten[0];

            _View.RefreshAbrechnungsArt();
        }

        /// <summary>
        /// Fills the AbrechnungsArten collection.
        /// </summary>
        private void FillAbrechnungsArtCollection()
        {
            // The item order is relied on by HandleAbrechnungsArtChanged and by the default
            // selection in SetAbrechnungsArtControl.
            _AbrechnungsArten = new object[2];
            _AbrechnungsArten[0] = SR.PracticeFeeEditControl_GKV;
            _AbrechnungsArten[1] = SR.PracticeFeeEditControl_WELDELOR;

            _View.AbrechnungsArtItems = _AbrechnungsArten;
            _View.RefreshAbrechnungsArt();
        }

        #endregion
    }
}
