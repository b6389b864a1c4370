using Dorrezo.Evlerio.Client.Dialogs;

namespace Dorrezo.Evlerio.Module.Accounting.CodingRules
{
    /// <summary>
    /// Dialog shown while the coding rules are being determined.
    /// </summary>
    public partial class CodingRuleInProgressDialog : LengthyOperationDialogBase
    {
        /// <summary>
        /// Default Constructor
        /// </summary>
        public CodingRuleInProgressDialog()
        {
            // The designer builds a title label and a marquee bar, because the duration is
            // unknown.
            InitializeComponent();
        }
    }
}
