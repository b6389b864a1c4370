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
		LaborStatusResult,
		/// <summary>
		/// The lab module's kinds: radiology, pathology and biology reports (its manual order search),
		/// the self-payer and sub-contracted findings whose fee numbers are imported, and an
		/// order-related emergency finding (its lab slip prefers it).
		/// </summary>
		Roentgen,
		Pathologie,
		Biologie,
		Selbstzahler,
		Unterauftrag,
		OrderRelatedEmergency
	}
}
