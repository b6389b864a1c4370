namespace Dorrezo.Evlerio.Module.Patient.MedicalMessaging
{
	/// <summary>
	/// Holds the category and text of one error raised while signing.
	/// </summary>
	internal class SignErrorDTO
	{

		/// <summary>
		/// Gets or sets the Category.
		/// </summary>
		public ErrorCategory Category { get; set; }

		/// <summary>
		/// Gets or sets the Message.
		/// </summary>
		public string Message { get; set; }

	}
}
