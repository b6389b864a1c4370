using System.Resources;

namespace Dorrezo.Evlerio.Services.Common.Logging.Core
{
    /// <summary>
    /// The resources of the logging core (SR.resx): the certificate log messages are encrypted
    /// with.
    /// </summary>
    internal static class SR
    {
        private static ResourceManager _ResourceManager;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (_ResourceManager == null)
                {
                    _ResourceManager = new ResourceManager("Dorrezo.Evlerio.Services.Common.Logging.Core.SR", typeof(SR).Assembly);
                }
                return _ResourceManager;
            }
        }

        internal static byte[] DORREZOLog
        {
            get { return (byte[])ResourceManager.GetObject("DORREZOLog"); }
        }
    }
}
