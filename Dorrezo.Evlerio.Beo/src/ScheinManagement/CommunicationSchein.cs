using System;

namespace Dorrezo.Evlerio.Beo.ScheinManagement
{
	/// <summary>
	/// Schein for communication services (letters, messages); it carries no type-specific fields.
	/// </summary>
	[Serializable]
	public class CommunicationSchein : Schein
	{
		public CommunicationSchein()
		{
			ScheinType = ScheinType.CommunicationSchein;
		}
	}

	/// <summary>
	/// Refund schein of a DMP patient (Kostenerstattung); it carries no type-specific fields.
	/// </summary>
	[Serializable]
	public class DmpKostenerstattung : Schein
	{
		public DmpKostenerstattung()
		{
			ScheinType = ScheinType.DmpKostenerstattung;
		}
	}
}
