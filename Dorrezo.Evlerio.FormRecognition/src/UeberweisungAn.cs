namespace Dorrezo.Evlerio.FormRecognition
{
	/// <summary>
	/// Information for the "Überweisung an" field.
	/// </summary>
	public class UeberweisungAn
	{
		/// <summary>
		/// Holds no data yet.
		/// </summary>
		public UeberweisungAn ()
		{
		}
	}
}
