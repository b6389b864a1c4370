/*
 * Shows a set of messages modally and returns the Windows Forms dialog result.
 */
namespace Dorrezo.Evlerio.Module.Medication.Presenter
{
    internal interface IInvalidInputMessageView
    {
        System.Windows.Forms.DialogResult ShowModal(string[] messages);
    }
}
