/*
 * Parses a size string in invariant culture through a SizeConverter, returning the given default,
 * or Size.Empty, whenever conversion throws.
 */
using System;
using System.Drawing;

namespace Dorrezo.Fxr.Common.Extensions
{
  public static class SizeConverterExtensions
  {
    public static Size Convert(this SizeConverter converter, string value)
    {
      return Convert(converter, value, Size.Empty);
    }

    public static Size Convert(this SizeConverter converter, string value, Size defaultSize)
    {
      try
      {
        return (Size) converter.ConvertFromInvariantString(value);
      }
      catch (Exception)
      {
        return defaultSize;
      }
    }
  }
}
