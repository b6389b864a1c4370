/*
 * Participant entry listed in ParticipantImportRequest; all fields, BirthDate included, are
 * strings.
 */
namespace Dorrezo.Evlerio.Services.Import.Contract
{
	public class Participant
	{
		public string Ik { get; set; }

		public string Versichertennummer { get; set; }

		public string Name { get; set; }

		public string FirstName { get; set; }

		public string BirthDate { get; set; }
	}
}
