/*
 * Declares a view contract for command-line parameters: input path, output path and start as
 * strings, a path prompt, and CmdLineParameter load and save.
 */
using Dorrezo.Evlerio.CmdLTran.Message;

namespace Dorrezo.Evlerio.CmdLTran.UserInterface
{
    interface ICmdLineParameterView
    {
        string InputPath { get; set; }
        string OutputPath { get; set; }
        string Start { get; set; }

        string AskForCmdLineParameterPath( string initialDirectory, string title, string filter );

        void LoadCmdLineParameter( CmdLineParameter parameter );
        CmdLineParameter SaveCmdLineParameter();
    }
}
