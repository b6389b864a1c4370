/*
 * Shows three U3 chest checkboxes (Kopfnickermuskel change, Fehlhaltung, Deformierung), each
 * binding its CheckState to a U3BO property through bindingSource1. The control holds no other
 * logic.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using Dorrezo.Evlerio.Client.Services;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
	/// <summary>
	/// Summary description for BBrustkorbU3UC.
	/// </summary>
	public partial class BBrustkorbU3UC : Mutterpass.UI.ErrorProviderControl
	{
        #region constructor & dispose
        public BBrustkorbU3UC()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

        /// <summary>
        /// Disposing components also frees bindingSource1, which was created inside it.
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
