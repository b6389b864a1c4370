namespace Dorrezo.Evlerio.Security.Wrapper
{
	/// <summary>
	/// Class for cypher participationcontext. Represents an enum 
	/// of possible cypher participationcontext in context interior wrapper
	/// of cypherbasedata of DORREZO.
	/// </summary>
	public class CypherParticipationContextText
	{
		#region Public methods
		/// <summary>
		/// Maps a context to its serialized name; Undefined and any other value give "Kein".
		/// </summary>
		public static string GetText(CypherParticipationContext t)
		{
			switch (t)
			{
				case CypherParticipationContext.NormalParticipation:				return "Betreuarzt";
				case CypherParticipationContext.ProxyParticipation:					return "Vertreterarzt";
			}
			return "Kein";
		}


		/// <summary>
		/// "Kein" parses to Undefined, so Undefined round-trips through GetText and back.
		/// </summary>
		public static CypherParticipationContext GetType(string t)
		{
			switch (t)
			{
				case "Betreuarzt":								return CypherParticipationContext.NormalParticipation;
				case "Vertreterarzt":							return CypherParticipationContext.ProxyParticipation;
				default:										return CypherParticipationContext.Undefined;
			}
		}
		#endregion
	}
}
