namespace Dorrezo.Communication.Exchange
{
	/// <summary>
	/// The semaphore file is what stops the task. Values 0 to 2 are explicit.
	/// </summary>
	public enum SemaphoreMode
	{
		/// <summary>
		/// Task will run until the semaphore file exists
		/// </summary>
		UntilSemaphoreFileExists = 0,
		/// <summary>
		/// Task will run until the create date of the semaphore file is newer then
		/// the one of the temp import file
		/// </summary>
		UntilSemaphoreFileCreationDateNewer = 1,
		/// <summary>
		/// Task will run until the semaphore file exists
		/// </summary>
		UntilSemaphoreFileDoesNotExists = 2,
	}
}
