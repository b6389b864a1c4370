namespace Dorrezo.Evlerio.DataExchange.Xdt
{
	/// <summary>
	/// Tut nichts
	/// </summary>
	internal class EmptyModification : IModification
	{

		#region IModification Members

		/// <summary>
		/// Nimmt die Modifikation auf einem Feldnamen vor.
		/// </summary>
		/// <param name="field">Feldname</param>
		/// <returns>modifizierte Daten</returns>
		public string ModifyField(string field)
		{
			// Identity. This is used where no plugin rewrites names or values.
			return field;
		}

		/// <summary>
		/// Nimmt die Modifikation auf einem Feldwert vor.
		/// </summary>
		/// <param name="value">Wert eines Feldes</param>
		/// <returns>modifizierte Daten</returns>
		public string ModifyValue(string value)
		{
			return value;
		}

		#endregion
	}
}
