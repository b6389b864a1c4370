/*
 * Event data that carries one command-line string, fixed at construction and exposed read-only.
 */
using System;

namespace Dorrezo.Evlerio.Module.General
{
    public class CmdLineEventArgs : EventArgs
    {
        private string _CmdLine;

        public CmdLineEventArgs(string cmdLine)
        {
            _CmdLine = cmdLine;
        }

        public string CmdLine
        {
            get { return _CmdLine; }
        }
    }
}
