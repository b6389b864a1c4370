/*
 * Delegate type for a completion event that passes the sender and plain EventArgs.
 */
using System;

namespace SOLVORO.DBAdmin.Controls
{
    public delegate void FinishedEventHandler
                         (object sender, EventArgs e);
}
