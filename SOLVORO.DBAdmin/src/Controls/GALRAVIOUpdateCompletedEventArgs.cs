/*
 * Event arguments that carry one integer status, set in the constructor and exposed only through a
 * read-only property.
 */
using System;

namespace SOLVORO.DBAdmin.Controls
{
    public class GALRAVIOUpdateCompletedEventArgs : EventArgs
    {
        private int status;
        public GALRAVIOUpdateCompletedEventArgs(int Status)
        {
            this.status = Status;
        }

        public int Status
        {
            get { return this.status; }
        }
    }
}
