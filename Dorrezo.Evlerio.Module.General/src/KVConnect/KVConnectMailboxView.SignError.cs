/*
 * Adds a shared white pen of width 2 to the mailbox view and defines a record that pairs an error
 * category with a message.
 */
namespace Dorrezo.Evlerio.Module.General.KVConnect
{
    using System.Drawing;
    using Dorrezo.Evlerio.Client.DocumentView;

    public partial class KVConnectMailboxView : SubView
    {
        /// <summary>
        /// The pen is static, so every view instance shares one pen.
        /// </summary>
        private static Pen _dashedPen = new Pen(Color.White, 2f);
    }
    
    internal class SignErrorDTO
    {
        public ErrorCategory Category { get; set; }

        public string Message { get; set; }
    }
}
