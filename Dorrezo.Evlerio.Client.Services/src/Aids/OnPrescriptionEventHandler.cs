/*
 * Handler signature that takes a sender and plain EventArgs.
 */
using System;

namespace Dorrezo.Evlerio.Client.Services.Aids
{
    public delegate void OnPrescriptionEventHandler(object sender, EventArgs e);
}
