/*
 * Shows one line of indication text followed by a status icon with a tooltip, laid out in a flow
 * panel set up by the designer part of the class. Callers set the text with SetIndicationInfo and
 * the icon with one of the two SetStatus overloads. Each status is turned into an icon and a
 * tooltip string from the SR resources. Both the text and the status can be changed at any time
 * after construction.
 */
namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations
{
    using System.ComponentModel;
    using System.Windows.Forms;

    using Dorrezo.Evlerio.Services.Dmp.Contract;

    [ToolboxItem(false)]
    public partial class DmpIndicationStatusInfoControl : UserControl
    {
        public DmpIndicationStatusInfoControl()
        {
            // Creates the label, picture box, flow panel and tooltip component; every setter below
            // uses these fields, so none of them may run before this call.
            InitializeComponent();
        }

        public void SetIndicationInfo(string infoText)
        {
            // The label and the control both auto-size with GrowAndShrink, so the control widens
            // or narrows to fit the new text.
            _lblIndicationInfo.Text = infoText;
        }

        /// <summary>
        /// Maps a program document status to an icon and tooltip: NotChecked shows "not checked",
        /// OK, Incorrect and Exported show their own. The
        /// HksDocumentStatus overload uses the same mapping, so change both together.
        /// </summary>
        public void SetStatus(DmpDocumentStatus? status)
        {
            // With no status, the icon and tooltip are cleared and the method returns before the switch.
            if (!status.HasValue)
            {
                _picDisplayedStatus.Image = null;
                // RemoveAll drops every tooltip this component holds, and the picture box is the
                // only control given one here, so this just clears its tooltip.
                _statusToolTip.RemoveAll();
                return;
            }

            switch (status.Value)
            {
                case DmpDocumentStatus.NotChecked:
                    _picDisplayedStatus.Image = SR.NotChecked_16;
                    _statusToolTip.SetToolTip(_picDisplayedStatus, SR.Status_NotChecked);
                    break;
                case DmpDocumentStatus.OK:
                    _picDisplayedStatus.Image = SR.OK_16;
                    _statusToolTip.SetToolTip(_picDisplayedStatus, SR.Status_OK);
                    break;
                case DmpDocumentStatus.Incorrect:
                    _picDisplayedStatus.Image = SR.Incorrect_16;
                    _statusToolTip.SetToolTip(_picDisplayedStatus, SR.Status_Incorrect);
                    break;
                case DmpDocumentStatus.Exported:
                    _picDisplayedStatus.Image = SR.Exported_16;
                    _statusToolTip.SetToolTip(_picDisplayedStatus, SR.Status_Exported);
                    break;
                default:
                    // Any value not named above, such as an integer cast to the enum, is treated
                    // like a missing status.
                    _picDisplayedStatus.Image = null;
                    _statusToolTip.RemoveAll();
                    break;
            }
        }

        /// <summary>
        /// Same null check and mapping as the DmpDocumentStatus overload, keyed on
        /// HksDocumentStatus members with the same names.
        /// </summary>
        public void SetStatus(HksDocumentStatus? status)
        {
            if (!status.HasValue)
            {
                _picDisplayedStatus.Image = null;
                _statusToolTip.RemoveAll();
                return;
            }

            switch (status.Value)
            {
                case HksDocumentStatus.NotChecked:
                    _picDisplayedStatus.Image = SR.NotChecked_16;
                    _statusToolTip.SetToolTip(_picDisplayedStatus, SR.Status_NotChecked);
                    break;
                case HksDocumentStatus.OK:
                    _picDisplayedStatus.Image = SR.OK_16;
                    _statusToolTip.SetToolTip(_picDisplayedStatus, SR.Status_OK);
                    break;
                case HksDocumentStatus.Incorrect:
                    _picDisplayedStatus.Image = SR.Incorrect_16;
                    _statusToolTip.SetToolTip(_picDisplayedStatus, SR.Status_Incorrect);
                    break;
                case HksDocumentStatus.Exported:
                    _picDisplayedStatus.Image = SR.Exported_16;
                    _statusToolTip.SetToolTip(_picDisplayedStatus, SR.Status_Exported);
                    break;
                default:
                    _picDisplayedStatus.Image = null;
                    _statusToolTip.RemoveAll();
                    break;
            }
        }
    }
}
