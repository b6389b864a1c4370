using System;
using System.Windows.Forms;
using Dorrezo.Evlerio.CmdLTran.UserInterface;

namespace Dorrezo.Evlerio.CmdLTran
{
    /// <summary>
    /// Startet das Kommunikationsprogramm mit den Kommandozeilenargumenten.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new CmdLTranDialog(args));
        }
    }
}
