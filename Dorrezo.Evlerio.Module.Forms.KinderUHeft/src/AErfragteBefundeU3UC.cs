/*
 * Shows five checkboxes for asked-about U3 findings. Each checkbox binds its CheckState to a U3BO
 * property through bindingSource1, and the control itself only builds the checkboxes and frees
 * them.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.Services;


namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
	/// <summary>
	/// Summary description for AErfragteBefundeU3UC.
	/// </summary>
	public partial class AErfragteBefundeU3UC : Mutterpass.UI.ErrorProviderControl
	{
        #region constructor & destructor
        public AErfragteBefundeU3UC()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();			

		}

        /// <summary>
        /// Disposing components also frees bindingSource1, because it was created with that
        /// container. The null check covers the field's initial null value.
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
