using System;
using System.Security;
using System.Windows.Forms;
using System.ComponentModel;
using Dorrezo.Evlerio.Client.Security;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Services.Legacy.Contract;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Win;
using Dorrezo.Evlerio.Services.Legacy.Patient.Contract;


namespace Dorrezo.Evlerio.Module.Patient.Diagnoses.Search
{
    /// <summary>
    /// Class for managing Diagnoses and OpsSearch
    /// </summary>
    [ToolboxItem(false)]
    public class DiagnosesOpsSearchChildWindowCatalog : SearchChildWindow
    {
        #region Members

        #endregion

        #region Constructors
        /// <summary>
        /// Public constructor
        /// </summary>
        public DiagnosesOpsSearchChildWindowCatalog()
            : base()
        {
            InitializeComponent();

            // Only the input and results control types are set here. The details control type is
            // chosen in OnLoad, once the hosting window is known.
            SearchInputControlType = typeof(DiagnosesSearchInputControlCatalog);
            SearchResultsControlType = typeof(DiagnosesOpsSearchResultsControlCatalog);
        }
        #endregion

        #region Events


        #endregion

        #region Events handling

        /// <summary>
        /// Called when [load].
        /// </summary>
        /// <param name="e">The <see cref="T:System.EventArgs" /> instance containing the event data.</param>
        protected override void OnLoad(EventArgs e)
        {
            // The details pane is added only when hosted in a DiagnosesSearchWindow where
            // ShowMorbi() or ShowPBAndLHM is true. The type is assigned before base.OnLoad is
            // called.
            DiagnosesSearchWindow window = SearchWindow as DiagnosesSearchWindow;
            if (window != null &&
                (window.ShowMorbi() || window.ShowPBAndLHM))
            {
                SearchResultDetailsControlType = typeof(DiagnosesSearchResultDetailsControlCatalog);
            }
            base.OnLoad(e);
        }

        /// <summary>
        /// Select UltraTree when child activated
        /// </summary>
        public override void OnActivated()
        {
            // After the base activation, focus moves to the results tree. Results controls of
            // another type are left as they are.
            base.OnActivated();
            DiagnosesOpsSearchResultsControlCatalog control = SearchResultsControl as DiagnosesOpsSearchResultsControlCatalog;
            if (control != null)
            {
                control.SelectUltraTree();
            }
        }
        #endregion

        #region Methods
        #endregion

        #region Properties

        #endregion


        #region Dispose

        /// <summary>
        ///   Clean up any resources being used.
        /// </summary>
        /// <param name = "disposing">
        ///   true if managed resources should be disposed;
        ///   otherwise, false.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        #endregion

    }
}
