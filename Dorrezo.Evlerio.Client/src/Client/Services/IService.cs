using Dorrezo.Common.Services;

namespace Dorrezo.Evlerio.Client.Services
{
    /// <summary>
    /// A client service: a common service that the client's ServiceManager registers, starts and
    /// stops. Its members are those of ICommonService.
    /// </summary>
    public interface IService : ICommonService
    {
    }
}
