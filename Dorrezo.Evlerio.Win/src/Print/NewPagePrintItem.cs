using System.Drawing;

namespace Dorrezo.Evlerio.Win.Print
{
	/// <summary>
	/// Diese Klasse bietet die Möglichkeit einen Seitenumbruch auszulösen. Die verhält sich anders wie die Basisklasse, da diese bei nicht vorhandenem
	/// Inhalt nicht umbrechen würde.
	/// </summary>
	public class NewPagePrintItem : AbstractPrintItem
	{
		/// <summary>
		/// Gibt an, ob die Aufrufmethode schon einmal aufgerufen wurde. Wenn ja wird er, wenn nochmal aufgerufen werden soll, die Position des nächsten Items zurückgesetzt.
		/// Dass heist ein Seitenumbruch eingefügt wird.
		/// </summary>
		private bool _HasBeenCalled;

		public NewPagePrintItem(Graphics gfx)
			: base(gfx)
		{
		}


		/// <summary>
		/// Falls noch nicht aufgerufen wurde und falsch zurückgegeben, wird die y position auf die des alten setzt und true zurückgegeben.
		/// Das hat den Effekt, das dieses PrintItem scheinbar nichts mehr auszudrucken hat, jedoch wird ein Umbruch durchgeführt.
		/// Gibt das Print eignetlich abwechselnd true falsch zurück, wird das erste mal ein Seitenumbruch durchgeführt, dann wird
		/// die Position auf den x stellen alter print position vermerkt und true zurrückgegeben, dann wird erneut falsch und xYposition vom vorherigem PrintItem
		/// zurückgegeben, so wird erneut eine neue Seite begonnen.
		/// Wenn die Position am Seitenende ist, triggert die Klasse problemlos ein Seitenumbruch.
		/// </summary>
		/// <param name="printRectangle">Die definierte Druckfläche.</param>
		/// <param name="positionAfterDrawing">
		/// Die Position, an der das nächste PrintItems beginnen kann, sprich, nachdem das Element, geprintet bzw. gezeichnet wurde.
		/// </param>
		/// <returns>Siehe obige Definition.</returns>
		public override bool Print(RectangleF printRectangle, out float positionAfterDrawing)
		{
			// Uses no space on the page.
			positionAfterDrawing = printRectangle.Y;

			// Alternates on every call. The first call returns true, so the document starts a new
			// page and later retries this item. The retry returns false and printing continues at
			// the top of that page. The state lives in the instance, so an even number of calls
			// brings it back to the start.
			_HasBeenCalled = !_HasBeenCalled;
			return _HasBeenCalled;
		}

	}

}
