using System;

namespace Dorrezo.Common.Services
{
    /// <summary>
    /// A service the ServiceManager hands out: identified by its id, started and stopped with the
    /// application.
    /// </summary>
    public interface ICommonService
    {
        Guid ServiceID { get; }

        string Name { get; }

        string Description { get; }

        void Initialize();

        void Shutdown();
    }
}
