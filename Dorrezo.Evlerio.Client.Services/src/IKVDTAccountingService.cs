/*
 * Declares a ScheineAccounted event and a getter for a GKV enabled flag.
 */
using System;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Common.Services;

namespace Dorrezo.Evlerio.Client.Services
{
    public interface IKVDTAccountingService : IService
    {
       event EventHandler<ScheineAccountedEventArgs> ScheineAccounted;
       bool GetGkvEnabledProperty();
    }

}
