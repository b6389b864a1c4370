/*
 * Shows the two U3 eye checkboxes, Motilitätsstörung and Anomalie, each bound by CheckState to a
 * U3BO property through bindingSource1. Code in the same assembly can reach that field because it
 * is internal.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using Dorrezo.Evlerio.Client.Services;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
	/// <summary>
	/// Summary description for BAugenU3UC.
	/// </summary>
	public partial class BAugenU3UC : Mutterpass.UI.ErrorProviderControl
	{
        #region constructor & dispose
        public BAugenU3UC()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();			

		}

        /// <summary>
        /// Freeing components also releases bindingSource1, which it contains.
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
