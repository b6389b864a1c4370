using System;

namespace Dorrezo.Evlerio.Win.Print
{
	/// <summary>
	/// Mit diesen Enum wird bestimmt wie wie gedruckt werden soll. Ob als Voransicht oder normal.
	/// </summary>
	public enum PrintType
	{
		/// <summary>
		/// None is 0, the default. The values follow declaration order.
		/// </summary>
		None,
		Print,
		Preview,
		Settings,
		Central
	}
}
