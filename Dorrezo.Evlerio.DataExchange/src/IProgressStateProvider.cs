namespace Dorrezo.Evlerio.DataExchange
{
	/// <summary>
	/// An import or export whose progress a dialog shows and which it can cancel.
	/// </summary>
	public interface IProgressStateProvider
	{
		/// <summary>
		/// Fraction done, from 0 to 1.
		/// </summary>
		double ProgressInfo { get; }

		/// <summary>
		/// The exception that stopped the work, or null.
		/// </summary>
		System.Exception ExceptionOccurred { get; }

		void Cancel();
	}
}
