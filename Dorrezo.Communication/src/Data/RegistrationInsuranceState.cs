namespace Dorrezo.Communication.Data
{
	/// <summary>
	/// Unknown is 9, not 3. It is left apart from the others, so do not fill the gap with it.
	/// </summary>
	public enum RegistrationInsuranceState
	{
		/// <summary>
		/// Mitglied 
		/// </summary>
		Member = 0,
		/// <summary>
		/// Familienangehoeriger 
		/// </summary>
		Famdep = 1,
		/// <summary>
		/// Pensionaer 
		/// </summary>
		Pens = 2,
		/// <summary>
		/// unbekannt
		/// </summary>
		Unknown = 9
	}
}
