/*
 * Provides an OPS search child window that uses the diagnoses catalog input control and shows
 * results in the OPS catalog results control. A choice is reported through the static OpsChosen
 * event, which the results control raises through ThrowOpsChosen. Because the event is static, a
 * handler hears choices from every instance until it is removed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Dorrezo.Evlerio.Security.Wrapper;

namespace Dorrezo.Evlerio.Module.Patient.Diagnoses.Search
{
    [System.ComponentModel.ToolboxItem(false)]
    public class OpsSearchChildWindowCatalog : Dorrezo.Evlerio.Win.SearchChildWindow
    {
        #region OpsChosen event

        /// <summary>
        /// Static, so subscribers are held independently of any window instance and are not
        /// released when a window is disposed.
        /// </summary>
        public static event EventHandler<OpsChosenEventArgs> OpsChosen;

        #endregion

        #region Attributes

        private bool _IsDiagnosis = false;
        private List<OPSAssignment> _AllowedOPS = null;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Properties

        public bool IsDiagnosis
        {
            get { return _IsDiagnosis; }
            set { _IsDiagnosis = value; }
        }

        public List<OPSAssignment> AllowedOPS
        {
            get { return _AllowedOPS; }
            set { _AllowedOPS = value; }
        }

        #endregion

        #region Constructors

        public OpsSearchChildWindowCatalog()
            : base()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();

            // Input is entered through the shared diagnoses catalog control, while results come
            // from the OPS-specific control that raises OpsChosen.
            SearchInputControlType = typeof(DiagnosesSearchInputControlCatalog);
            SearchResultsControlType = typeof(OpsSearchResultsControlCatalog);
        }

        #endregion

        /// <summary>
        /// Raises OpsChosen with the caller's sender and arguments, and does nothing when no
        /// handler is attached.
        /// </summary>
        public static void ThrowOpsChosen(object sender, OpsChosenEventArgs e)
        {
            if (OpsChosen != null)
            {
                OpsChosen(sender, e);
            }
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
		#endregion
    }
}
