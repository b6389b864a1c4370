using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Services.Dmp.Contract;

namespace Dorrezo.Evlerio.Module.Dmp.ContractManagement
{
    /// <summary>
    /// Datenanzeige für die Verträge
    /// </summary>
    [ToolboxItem(false)]
    public partial class ContractInformation : UserControl
    {
        #region Methods

        /// <summary>
        /// Constructor - Öffentlicher Standardkonstruktor
        /// </summary>
        public ContractInformation()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Setzen des Vertrages
        /// </summary>
        public DmpContract Contract
        {
            // Write-only; the shown contract cannot be read back from this control.
            set
            {

                // The bound text boxes follow the binding source's current item; assigning null
                // leaves the fields without a contract to show.
                this._bsDmpContract.DataSource = value;
            }
        }

        #endregion
    }
}
