/*
 * Returns the process status after a receipt confirmation, with the processing period's start and
 * end; unset dates stay DateTime.MinValue.
 */
using System;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest
{
	public class VorgangEmpfangsBestaetigungResult : TransferResult
	{
		public VorgangEmpfangsBestaetigungResult() { }

		public string vorgangsstatus { get; set; }

		public DateTime bearbeitungszeitraumVon { get; set; }

		public DateTime bearbeitungszeitraumBis { get; set; }

	}
}
