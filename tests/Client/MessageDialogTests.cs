using System.Windows.Forms;
using Dorrezo.Evlerio.Client.UI;
using Xunit;

namespace Dorrezo.Evlerio.Tests.Client
{
    /// <summary>
    /// 098's question box (MessageDialog.YesNo through DorrezoMessageBox): Return answers with the default button
    /// the caller asks for, as 049's waiting-room question 'Soll der Patient aus dem Wartezimmer entfernt werden?'
    /// asks with Nein (WaitingroomControl.AskAndDeletePatientFromWR).
    /// </summary>
    public class MessageDialogTests
    {
        [Fact]
        public void ReturnAnswersAQuestionWithItsDefaultButton()
        {
            DialogResult answer = DialogResult.None;
            int ticks = 0;
            using (Form owner = new Form())
            using (Timer timer = new Timer { Interval = 200 })
            {
                // Return on the shown box: the focused button takes it (as a button does with the focus).
                timer.Tick += delegate
                {
                    foreach (Form box in Application.OpenForms)
                    {
                        if (box != owner && (box.ActiveControl is IButtonControl || ++ticks > 25))
                        {
                            timer.Stop();
                            if (box.ActiveControl is IButtonControl)
                                ((IButtonControl)box.ActiveControl).PerformClick();
                            else
                                box.Close();
                            return;
                        }
                    }
                };
                owner.Shown += delegate
                {
                    timer.Start();
                    answer = MessageDialog.YesNo(owner, "Soll der Patient aus dem Wartezimmer entfernt werden?", MessageBoxDefaultButton.Button2);
                    owner.Close();
                };
                owner.ShowDialog();
            }

            Assert.Equal(DialogResult.No, answer);
        }
    }
}
