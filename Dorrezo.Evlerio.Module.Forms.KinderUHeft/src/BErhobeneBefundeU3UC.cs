/*
 * Shows four U3 findings checkboxes: Untergewicht, Übergewicht, Disproportion and
 * Gesichtsausdruck. Each binds its CheckState to a U3BO property through bindingSource1, and the
 * class only builds and frees them.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using Dorrezo.Evlerio.Client.Services;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
	/// <summary>
	/// Summary description for BErhobeneBefundeU3UC.
	/// </summary>
	public partial class BErhobeneBefundeU3UC : Mutterpass.UI.ErrorProviderControl
	{
        #region constructor & dispose
        public BErhobeneBefundeU3UC()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

        /// <summary>
        /// Freeing components also releases bindingSource1, since that source was created with this
        /// container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        } 
        #endregion
	}
}
