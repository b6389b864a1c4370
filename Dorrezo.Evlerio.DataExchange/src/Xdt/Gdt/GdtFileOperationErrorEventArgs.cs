using System;

namespace Dorrezo.Evlerio.DataExchange.Xdt.Gdt
{
	/// <summary>
	/// Args for the GdtFileOperationError event.
	/// </summary>
	public class GdtFileOperationErrorEventArgs : EventArgs
	{
		private string _FileName;
		private GdtFileOperationErrorType _OperationError;

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="operationError"></param>
		/// <param name="fileName"></param>
		public GdtFileOperationErrorEventArgs(GdtFileOperationErrorType operationError, string fileName)
		{
			_FileName = fileName;
			_OperationError = operationError;
		}

		/// <summary>
		/// The error which occured. 
		/// </summary>
		public GdtFileOperationErrorType OperationError
		{
			get { return _OperationError; }
			set { _OperationError = value; }
		}

		/// <summary>
		/// The filename which could not be deleted befor exporting.
		/// </summary>
		public string FileName
		{
			get { return _FileName; }
			set { _FileName = value; }
		}
	}
}
