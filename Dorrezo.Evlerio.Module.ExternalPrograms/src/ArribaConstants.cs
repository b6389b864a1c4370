/*
 * Property-store path and key names that the option presenter and ArribaService use to find the
 * stored file path and interval.
 */
namespace Dorrezo.Evlerio.Module.ExternalPrograms
{
 public static class ArribaConstants
 {
  internal static readonly string ArribaPropertyPath = "/System/Arriba/";
  internal static readonly string ArribaPropertyName = "ArribaFilePath";
  internal static readonly string ArribaPropertyInterval = "ArribaInterval";
 }
}
