using System.Globalization;
using System.Resources;

namespace Dorrezo.Evlerio.Services.PropertyService.Common
{
    /// <summary>
    /// The strings of the property service (SR.resx).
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
                    _ResourceManager = new ResourceManager("Dorrezo.Evlerio.Services.PropertyService.Common.SR", typeof(SR).Assembly);
                }
                return _ResourceManager;
            }
        }

        internal static CultureInfo Culture { get; set; }

        internal static string PropertyFisStoreWritingEx
        {
            get { return ResourceManager.GetString("PropertyFisStoreWritingEx", Culture); }
        }

        internal static string PropertyServicePathInvalidEx
        {
            get { return ResourceManager.GetString("PropertyServicePathInvalidEx", Culture); }
        }

        internal static string PropertyServiceWrongStoreIdEx
        {
            get { return ResourceManager.GetString("PropertyServiceWrongStoreIdEx", Culture); }
        }

        internal static string PropertySysStoreFileReadException
        {
            get { return ResourceManager.GetString("PropertySysStoreFileReadException", Culture); }
        }

        internal static string PropertySysStoreWriteTimeoutEx
        {
            get { return ResourceManager.GetString("PropertySysStoreWriteTimeoutEx", Culture); }
        }

        internal static string SettingsWrongFileContent
        {
            get { return ResourceManager.GetString("SettingsWrongFileContent", Culture); }
        }
    }
}
