namespace Dorrezo.Evlerio.Beo.Lab
{
	public enum FindingType
	{
		/// <summary>
		/// Values are fixed explicitly, so stored finding types keep their meaning even if members
		/// are reordered.
		/// </summary>
		OhneBefund			= 0,
		Teilbefund			= 1,
		VorlaeufigerBefund	= 2,
		Endbefund			= 3,
		Archivbefund		= 4,
		Nachforderung		= 5,
		/// <summary>
		/// The kinds of report the lab import tells apart: lab findings, microbiology, other
		/// findings, notifications and status results.
		/// </summary>
		LaborFindings,
		Mikrobiologie,
		Misc,
		Notification,
		LaborStatusResult
	}
}
