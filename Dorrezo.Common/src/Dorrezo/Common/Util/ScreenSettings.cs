using System;
using System.Drawing;

namespace Dorrezo.Common.Util
{
	/// <summary>
	/// Die Klasse gibt einige wichtige Daten der global eingestellten Bildschirmmetric zurück.
	/// System-DPI ist ein definierter Wert im Windows für die Schriftgroesse.
	/// 96 DPI  entspricht 100%
	/// 120 DPI entspricht 125%
	/// 144 DPI entspricht 150%
	/// 
	///  http://support.microsoft.com/kb/96137
	///  http://msdn.microsoft.com/en-us/library/aa969580.aspx
	/// </summary>
	public class ScreenSettings
	{
		/// <summary>
		/// Gibt Auskunft zu dem höchstem eingestellten Skalierungsfaktor des Windows Systems.
        /// Dies ist nicht immer Identisch mit der Skalierung aller Ausgabegeräte.
		/// 96 DPI = 100%<br></br>
		/// bis zu 120 DPI = 125% <br></br>
		/// ab 144 DPI = 150% 
		/// </summary>
		/// <returns>Point.Y und Point.X sind immer Identisch. So sieht es in der Theorie aus,
		/// real kann der Monitor jedoch unteschiedliche Werte erfordern.</returns>
		/// <example>Die Methode sollte ausschließlich zum Abgleich von AusgabePixel mit Zeichenmaße genuzt werden.
		/// Screenmaße haben praktisch keine Aussagekraft, die Skalierung wird anders berechnet. Dazu werden andere Methoden benötigt.
		/// Zur Verwendung, am besten gleich nach dem Starten des Programm ein Mal aufrufen und die Daten halten<br></br>
		/// var systemDpi = ScreenSettings.GetSystemDpi();> damit können im ganzen Programm in PAinteletwas vergleiche angestellt werden.
		/// </example>
		public static Point GetSystemDpi()
		{
			Point res = new Point();

			// The screen's resolution through GDI+ (the same as the screen DC's pixels per inch), which
			// also answers where there is no user32 (Mono).
			using (Graphics screen = Graphics.FromHwnd(IntPtr.Zero))
			{
				res.X = (int)screen.DpiX;
				res.Y = (int)screen.DpiY;
			}

			return res;
		}

		/// <summary>
		/// Überstüft, ob die Auflösung (Fontgroeße/ Skalierung...) von 100% abweicht, dannn wird behauptet, es sei ein anderer Font eingestellt als 100% (=96DPI).
		/// </summary>
		/// <returns>true, wenn andere Skalierung (z.B. 120DPI) als 96DPI (100%) eingetragen ist.</returns>
		public static bool IsDifferentFont()
		{
			Point dsp = GetSystemDpi();
			// Any value other than 96 on either axis counts, including values below 96.
			return (dsp.X != 96 || dsp.Y != 96);
		}

		/// <summary>
		/// Liefert das Ergebnis, ob die aktuelle Windows Skalierung für Bildschirmausgabe größer 96DPI ist
		/// 400%er GDI Blur
		/// </summary>
		/// <returns>true, wenn deie Skaliierung größer als 100% ist, größer als 96DPI</returns>
		public static bool IsSystemDpiGreater96()
		{
			Point dsp = GetSystemDpi();
			return dsp.X > 96 || dsp.Y > 96;
		}

		/// <summary>
		/// Rechnet absoluten Twipswert in absoluten Pixelwert auf Basis der Bildschirmauflösung um.
		/// Horizontal oder  Senkrecht, unterschiedliche Rechenaufgabe.
		/// </summary>
		/// <param name="twips">Zu umrechnendener Wert</param>
		/// <param name="direction">Waagerecht oder Senkrecht</param>
		/// <example>Measure.ConvertTwipsToPixels(1000,MeasureDirection.Vertical)</example>
		/// <returns></returns>
		public static int ConvertTwipsToPixels(int twips, MeasureDirection direction)
		{
			int PPI = GetPPI(direction);
			double TPI = 1440.0;

			// 1440 twips make one inch. Example: at 96 DPI, 1000 twips gives 66
			// pixels. The result is truncated.
			return (int)(PPI * (twips / TPI));
		}

		/// <summary>
		/// Rechnet absoluten Millimeterwert in absoluten Pixelwert auf Basis der Bildschirmauflösung um.
		/// Horizontal oder  Senkrecht, unterschiedliche Rechenaufgabe.
		/// </summary>
		/// <param name="mm">Size in Millimetern</param>
		/// <param name="direction">Waagerecht oder Senkrecht</param>
		/// <returns>Pixelwert</returns>
		public static int ConvertMillimetersToPixels(int mm, MeasureDirection direction)
		{
			int PPI = GetPPI(direction);
			// Pixels per millimetre. Example: at 96 DPI, 10 mm gives 37.8, truncated to 37.
			double Inch2mm = (double)PPI / (double)(25.4);

			return (int) ((double)mm * Inch2mm);
		}

		public static int GetPPI(MeasureDirection direction)
		{
			// Any value other than Horizontal reads the vertical DPI.
			Point dpi = GetSystemDpi();
			return direction == MeasureDirection.Horizontal ? dpi.X : dpi.Y;
		}
	}
}
