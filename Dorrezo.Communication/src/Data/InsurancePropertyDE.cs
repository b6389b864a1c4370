namespace Dorrezo.Communication.Data
{
	/// <summary>
	/// No explicit numbers, so each value is its position, from 0 at BeginnVersicherungsschutz.
	/// Inserting a member shifts every later value. The region below continues the numbering after
	/// WOP, so new members belong at the end.
	/// </summary>
	public enum InsurancePropertyDE
	{
		BeginnVersicherungsschutz,
		BisDatumDerGueltigkeit,
		DMPKennzeichnung,
		eGKEinlesedatum,
		Gebuehrenpflichtig,
		GebuehrenpflichtigDisplay,
		Institutionskennzeichen,
		KostentraegerAbrechnungsbereich,
		Kostentraegerbezeichnung,
		KVBereich,
		Personengruppe,
		Rechtskreis,
		SKTZusatzangabe,
		Stichprobenzuordnung,
		Versichertennummer,
		Versichertenstatus,
		VersichertenstatusDisplay,
		VKNR,
		/// <summary>
		/// new for xPUMA (Web Country Course)
		/// </summary>
		Katasternummer,
		/// <summary>
		/// new for xPUMA (Web Country Course)
		/// </summary>
		Regulierungsstelle,
		/// <summary>
		/// new for xPUMA (Web Country Course)
		/// </summary>
		Aktenzeichen,
		/// <summary>
		/// new for xPUMA (Web Country Course)
		/// </summary>
		Barzahlung,
		/// <summary>
		/// new for xPUMA (Web Country Course)
		/// </summary>
		WOP

		#region Read Card Result 2016

		, AbrechnenderKostentraegerName,
		/// <summary>
		/// These values follow WOP in order, so do not move them above it.
		/// </summary>
		AbrechnenderKostentraegerKennung,
		Kostentraegerlaendercode,
		eGKReaderCertificationId,
		CardTerminalId

		#endregion
	}
}
