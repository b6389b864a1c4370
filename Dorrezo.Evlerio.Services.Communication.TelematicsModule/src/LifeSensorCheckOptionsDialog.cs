/*
 * Offers a configuration question for a telematics container; the method returns false for any
 * container passed.
 */
using System.Diagnostics.CodeAnalysis;
using Dorrezo.Evlerio.Services.Communication.Telematics;

namespace Dorrezo.Evlerio.Services.Communication.TelematicsModule
{
   internal class LifeSensorCheckOptionsDialog
   {
      [SuppressMessage("Microsoft.Performance", "CA1800")]
      public static bool AskConfigurationDialog(TelematicsContainer Telematics)
      {
         return false;
      }
   }
}
