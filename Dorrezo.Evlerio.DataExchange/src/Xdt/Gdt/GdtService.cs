using System;
using System.IO;
using System.Text;
using Dorrezo.Evlerio.Beo.Gdt;

namespace Dorrezo.Evlerio.DataExchange.Xdt.Gdt
{
	// GdtFileOperationErrorType is declared once, in IGdtService.cs.

	/// <summary>
	/// Offers all neccessary methods to deal with gdt files.
	/// </summary>
	public class GdtService : IGdtService
	{
        /// <summary>
        /// For Import
        /// </summary>
        private GdtObserver _Observer;

		/// <summary>
		/// For Import
		/// </summary>
	    private ObservableImport _Import;

		/// <summary>
		/// Stored on each import but never read in this class.
		/// </summary>
		private Encoding _DefaultEncoding;

		/// <summary>
		/// This event is used to report errors while deleting an existing export file.
		/// </summary>
		public static event EventHandler<GdtFileOperationErrorEventArgs> GdtFileOperationError;

        /// <summary>
        /// This event is used to forward the ProcedureDontMatchException.
        /// </summary>
        public static event EventHandler ForwardGdtFinishedProcedureDontMatchException;

		/// <summary>
		/// Fires the ForwardProcedureDoesntMatchMessage event, used to display an error to the user.
		/// </summary>
		public static void ForwardProcedureDontMatchMessage()
		{
			// Raised with null sender and args; no handler means nothing happens.
			if (ForwardGdtFinishedProcedureDontMatchException != null)
			{
				ForwardGdtFinishedProcedureDontMatchException(null, null);
			}
		}

		/// <summary>
		/// Reads the gdt file and returns its contents.
		/// </summary>
		/// <param name="sourceFile">The file to read.</param>
		/// <returns>The data within the gdt.</returns>
		public StructuredDataCollection ImportGdt(string sourceFile)
		{
			return ImportGdt(sourceFile, null);
		}

		/// <summary>
		/// Reads the gdt file and returns its contents.
		/// </summary>
		/// <param name="sourceFile">The gdt file to import.</param>
		/// <param name="enc">The encoding ot use.</param>
		/// <returns>The data within the gdt.</returns>
		public StructuredDataCollection ImportGdt(string sourceFile, Encoding enc)
		{
			// The import and observer fields are replaced on every call, so concurrent calls on
			// one instance interfere with each other.
			_DefaultEncoding = enc;
			_Import = ObservableImport.XdtImport(sourceFile, InputType.Gdt, false, enc);
			_Observer = new GdtObserver();
			_Import.RegisterObserver(_Observer);
			_Import.Start();
			// Start appears to run to completion here, since the error is read and the result
			// returned right after.
			if (_Import.ExceptionOccurred != null)
			{
				throw _Import.ExceptionOccurred;
			}
			return _Observer.Message;
		}

		/// <summary>
		/// Exports a gdt with 6300.
		/// </summary>
		/// <param name="exportFile">Path to the gdt file to be exported</param>
		/// <param name="messages">Message to be exported.</param>
		/// <param name="overwrite">If true overwrites always without noticing</param>
		public void ExportGdt6300(string exportFile, ExportMessage messages, bool overwrite)
		{
			ExportGdt(exportFile, messages, Enums.PackageDataType.Package6300, overwrite);
		}

		/// <summary>
		/// Exports a gdt with 6301.
		/// </summary>
		/// <param name="exportFile">Path to the gdt file to be exported</param>
		/// <param name="messages">Message to be exported.</param>
		/// <param name="overwrite">If true overwrites always without noticing</param>
		public void ExportGdt6301(string exportFile, ExportMessage messages, bool overwrite)
		{
			ExportGdt(exportFile, messages, Enums.PackageDataType.Package6301, overwrite);
		}

		/// <summary>
		/// Exports a gdt with 6302.
		/// </summary>
		/// <param name="exportFile">Path to the gdt file to be exported</param>
		/// <param name="messages">Message to be exported.</param>
		/// <param name="overwrite">If true overwrites always without noticing</param>
		public void ExportGdt6302(string exportFile, ExportMessage messages, bool overwrite)
		{
			ExportGdt(exportFile, messages, Enums.PackageDataType.Package6302, overwrite);
		}
		/// <summary>
		/// Exports a gdt with 6310.
		/// </summary>
		/// <param name="exportFile">Path to the gdt file to be exported</param>
		/// <param name="messages">Message to be exported.</param>
		/// <param name="overwrite">If true overwrites always without noticing</param>
		/// <param name="gdtClient">The client used (used for features wich are different by clients).</param>
		public void ExportGdt6310(string exportFile, ExportMessage messages, bool overwrite, GdtClient gdtClient)
		{
			ExportGdt(exportFile, messages, Enums.PackageDataType.Package6310, overwrite, gdtClient);
		}

		/// <summary>
		/// Exports a gdt with 6311.
		/// </summary>
		/// <param name="exportFile">Path to the gdt file to be exported</param>
		/// <param name="messages">Message to be exported.</param>
		/// <param name="overwrite">If true overwrites always without noticing</param>
		public void ExportGdt6311(string exportFile, ExportMessage messages, bool overwrite)
		{
			ExportGdt(exportFile, messages, Enums.PackageDataType.Package6311, overwrite);
		}

		/// <summary>
		/// Export a ExportMessage to a gdt file.
		/// </summary>
		/// <param name="exportFile">Location to be exported to.</param>
		/// <param name="message">The message/data to be exported.</param>
		/// <param name="type">The package to be exported.</param>
		/// <param name="overwrite">Overwrite always without asking? (At the moment this is always false</param>
		/// <param name="gdtClient">The client to be used for export (needed for field 9218)</param>
		private static void ExportGdt(string exportFile, ExportMessage message, Enums.PackageDataType type, bool overwrite, GdtClient gdtClient)
		{
			var parser = new ExportMessageParser(message, type);
			parser.GdtClient = gdtClient; 

			// The existence check and the later delete are separate steps, so a file created
			// between them is still deleted.
			if (!overwrite)
			{
				if (File.Exists(exportFile))
				{
					throw new ArgumentException(Exceptions.ExceptionMessages.FileExists);
				}
			}

			try
			{
				// File.Delete does not throw when the file is missing, so a first export goes
				// through.
				File.Delete(exportFile);
			}
			catch (DirectoryNotFoundException)
			{
				// The error is swallowed only when a handler is subscribed. With no subscriber,
				// the catch falls through and the export is still attempted.
				if (GdtFileOperationError != null)
				{
					GdtFileOperationError(null, new GdtFileOperationErrorEventArgs(GdtFileOperationErrorType.DirectoryNotFound, exportFile));
					// There is possibly a catch-all-Exception-handling outside, therefore we stop here to report the error.
					return;
				}
			}
			catch (PathTooLongException)
			{
				if (GdtFileOperationError != null)
				{
					GdtFileOperationError(null, new GdtFileOperationErrorEventArgs(GdtFileOperationErrorType.PathTooLong, exportFile));
					// There is possibly a catch-all-Exception-handling outside, therefore we stop here to report the error.
					return;
				}
			}
			catch(IOException)
			{
				if (GdtFileOperationError != null)
				{
					GdtFileOperationError(null, new GdtFileOperationErrorEventArgs(GdtFileOperationErrorType.FileInUse, exportFile));
					// There is possibly a catch-all-Exception-handling outside, therefore we stop here to report the error.
					return;
				}
				
			}

			var export = new Export();
			// GDT files are written in code page 437 whatever encoding was used for import. On
			// .NET Framework this name resolves without registering a provider.
			export.ExportDataGdt(parser, exportFile, Encoding.GetEncoding("ibm437"));
		}

		/// <summary>
		/// Export a ExportMessage to a gdt file.
		/// </summary>
		/// <param name="exportFile">Location to be exported to.</param>
		/// <param name="message">The message/data to be exported.</param>
		/// <param name="type">The package to be exported.</param>
		/// <param name="overwrite">Overwrite always without asking? (At the moment this is always false</param>
		private static void ExportGdt(string exportFile, ExportMessage message, Enums.PackageDataType type, bool overwrite)
		{
			// No client is set, so Comment is always written and 9218 gets the non-Dent3 value.
			var parser = new ExportMessageParser(message, type);

			if (!overwrite)
			{
				if (File.Exists(exportFile))
				{
					throw new ArgumentException(Exceptions.ExceptionMessages.FileExists);
				}
			}
			// Unlike the client overload, delete errors are not reported through the event and
			// reach the caller.
			File.Delete(exportFile);

			var export = new Export();
			export.ExportDataGdt(parser, exportFile, Encoding.GetEncoding("ibm437"));
		}
	}
}
