using System.Drawing;

namespace Dorrezo.Fxr.Foundation
{
	/// <summary>
	/// Exposes a method to assist with printing information to a printer.
	/// </summary>
	public interface IPrintable
	{
		/// <summary>
		/// Draws onto the given Graphics surface using the supplied print settings.
		/// </summary>
		void Print(System.Drawing.Graphics gfx, PrintSettings settings);
	}
}
