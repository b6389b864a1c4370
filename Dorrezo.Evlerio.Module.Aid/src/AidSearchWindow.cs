/*
 * Hosts the aid search child windows inside a search window. OnLoad always adds the catalog
 * search. It adds surgery and patient searches only when a current patient exists. RequestDate can
 * be set before load: the value is held and copied into the catalog child when it is created, and
 * later changes are forwarded to it.
 */
using System;
using System.ComponentModel;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Common.Services;
using Dorrezo.Evlerio.Module.Aid.View.Catalog;
using Dorrezo.Evlerio.Module.Aid.View.Patient;
using Dorrezo.Evlerio.Module.Aid.View.Surgery;
using Dorrezo.Evlerio.Win;

namespace Dorrezo.Evlerio.Module.Aid
{
    /// <summary>
    /// AID search window
    /// </summary>
    [ToolboxItem(false)]
    public class AidSearchWindow : SearchWindow
    {
        private AidPresenter _Presenter = new AidPresenter();
        private AidSearchChildWindow _SearchChildWindow;
        /// <summary>
        /// Held separately because the catalog child window does not exist until OnLoad.
        /// </summary>
        private DateTime _RequestDate;

        /// <summary>
        /// Default constructor
        /// </summary>
        public AidSearchWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Form.Load"/> event.
        /// </summary>
        /// <param name="e">A <see cref="T:System.EventArgs"/> that contains the event data.</param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            _SearchChildWindow = new AidSearchChildWindow();
            // Applies any date that was set before the window loaded.
            _SearchChildWindow.RequestDate = _RequestDate;
            AddSearchChildWindow("aidBasedSearch", View.Catalog.SR.SearchTitleMain, _SearchChildWindow);

            // A patient ID above zero counts as an active patient; at zero or below, only the
            // catalog tab is added.
            if (IsPatientActive())
            {
                AddSearchChildWindow("aidsurgery", View.Surgery.SR.SearchTitleMain, new AidSearchChildWindowSurgery());
                AddSearchChildWindow("aidpatient", View.Patient.SR.SearchTitleMain, new AidSearchChildWindowPatient());
            }
        }

        private bool IsPatientActive()
        {
            return Dorrezo.Common.Services.ServiceManager.GetService<IPatientRecordService>().GetCurrentPatientID() > 0;
        }

        /// <summary>
        /// Sets or gets the RequestDate property.
        /// </summary>
        public DateTime RequestDate
        {
            get { return _RequestDate; }
            set
            {
                _RequestDate = value;
                if (_SearchChildWindow != null)
                {
                    _SearchChildWindow.RequestDate = _RequestDate;
                }
            }
        }

        #region Dispose and InitializeComponent

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #endregion

        #endregion

    }
}
