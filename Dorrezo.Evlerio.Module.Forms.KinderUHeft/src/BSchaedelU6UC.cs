using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Win;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    /// <summary>
    /// Summary description for BSchaedelU6UC.
    /// </summary>
    public partial class BSchaedelU6UC : Mutterpass.UI.ErrorProviderControl
    {
        #region common components

        /// <summary>
        /// Holds bindingSource1, which is created with this container so it is disposed with it.
        /// </summary>
        System.ComponentModel.IContainer components;

        #endregion

        #region constructors

        /// <summary>
        /// Both head findings are independent, so no enable state is set after InitializeComponent.
        /// </summary>
        public BSchaedelU6UC()
        {
            // This call is required by the Windows.Forms UserControl Designer.
            InitializeComponent();
        }

        #endregion

        #region UserControl overrrides

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // components is null only if InitializeComponent did not run or failed early.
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
