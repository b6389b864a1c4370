using System;
using System.IO;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Services.PropertyService.Common;

namespace Dorrezo.Evlerio.Module.ExternalPrograms.FENMETROPadok
{
    class PadokUtil
    {
        /// <summary>
        /// FENMETROProcess and the option page share this container, so both read the same stored
        /// values.
        /// </summary>
        internal static IPropertyContainer GetPropertyContainer()
        {
            return AppRuntime.PropertyService
                .GetPropertyContainer(0L, UncPathHelper.BuildDbsWorkstationUncPath(FENMETROConstants.FENMETROPropertyPath), false);
        }

        /// <summary>
        /// Used whenever no path is stored.
        /// </summary>
        internal static String GetFENMETRODefaultPath()
        {
            return Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86),
                @"FENMETRO PaDok\Padok.exe");
        }
    }
}
