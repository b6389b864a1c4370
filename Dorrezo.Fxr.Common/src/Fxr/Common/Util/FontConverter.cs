using System.ComponentModel;
using System.Drawing;
using Dorrezo.Common;
using Dorrezo.Common.Validation;
using Dorrezo.Fxr.Common.Extensions;

namespace Dorrezo.Fxr.Common.Util
{
	public class FontConverter : System.Drawing.FontConverter
	{
		#region Object overloads

		/// <summary>
		/// Gets a value indicating whether this converter can convert an object in the given source type to an <see cref="T:System.Object"/>, using the specified context.
		/// </summary>
		/// <param name="context">An <see cref="T:System.ComponentModel.ITypeDescriptorContext"/> that provides a format context.</param>
		/// <returns>
		/// true if this object supports properties using the specified context; otherwise, false.
		/// </returns>
		public override bool GetPropertiesSupported(ITypeDescriptorContext context)
		{
			return false;
		}
		#endregion
	}

	public static class FontConverterExtensions
	{
		public static Font Convert(this System.Drawing.FontConverter converter, string value)
		{
			try
			{
				return converter.ConvertFromInvariantString(value) as Font;
			}
			catch (System.Exception)
			{
				return new Font("Courier New", 12, FontStyle.Regular);
			}
		}

		public static Font Convert(this System.Drawing.FontConverter converter, string value, Font defaultFont)
		{
			try
			{
				return converter.ConvertFromInvariantString(value) as Font;
			}
			catch (System.Exception)
			{
				return defaultFont;
			}
		}
		
	}
}
