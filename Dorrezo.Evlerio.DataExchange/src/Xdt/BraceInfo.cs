namespace Dorrezo.Evlerio.DataExchange.Xdt
{
	/// <summary>
	/// Verwaltet Informationen über geschweifte Paranthesen.
	/// </summary>
	internal class BraceInfo
	{
		/// <summary>Öffnende geschweifte Paranthese</summary>
		private string _OpenBrace;

		/// <summary>Schließende geschweifte Paranthese</summary>
		private string _CloseBrace;

		/// <summary>Klartextname des PluginTyps</summary>
		private string _DisplayName;

		#region ctor
		/// <summary>
		/// Generiert neue Instanz aus den Parametern
		/// </summary>
		/// <param name="open">öffnende Paranthese</param>
		/// <param name="close">schließende Paranthese</param>
		/// <param name="displayName">Bezeichnung des PluginTyps</param>
				internal BraceInfo(string open, string close, string displayName)
		{
			// Values are stored as given. Null is accepted and returned unchanged by the
			// properties.
			_OpenBrace = open;
			_CloseBrace = close;
			_DisplayName = displayName;
		}
		#endregion ctor


		#region Eigenschaften
		/// <summary>
		/// Liefert die Bezeichnung des PluginTyps
		/// </summary>
		internal string DisplayName
		{
			// Only getters are offered, so an instance is immutable after construction.
			get { return _DisplayName; }
		}

		/// <summary>
		/// Liefert die öffnende Paranthese
		/// </summary>
		internal string OpenBrace
		{
			get { return _OpenBrace; }
		}

		/// <summary>
		/// Liefert die schließende Paranthese
		/// </summary>
		internal string CloseBrace
		{
			get { return _CloseBrace; }
		}
		#endregion Eigenschaften
	}
}
