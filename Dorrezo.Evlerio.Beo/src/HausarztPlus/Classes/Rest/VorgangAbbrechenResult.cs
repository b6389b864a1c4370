/*
 * Returns the process status after cancellation and the processing period as start and end times.
 */
using System;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest
{
	public class VorgangAbbrechenResult : TransferResult
	{
		public VorgangAbbrechenResult() { }

		public string vorgangsstatus { get; set; }

		public DateTime bearbeitungszeitraumVon { get; set; }

		public DateTime bearbeitungszeitraumBis { get; set; }
	}
}
