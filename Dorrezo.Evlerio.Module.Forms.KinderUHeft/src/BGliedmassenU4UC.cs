using System.Windows.Forms;


namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
	public partial class BGliedmassenU4UC : Mutterpass.UI.ErrorProviderControl
	{
        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public BGliedmassenU4UC() : base()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
        }

	    #endregion

	}
}
