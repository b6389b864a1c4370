namespace Dorrezo.Evlerio.DataExchange.Xdt.Gdt
{
	using System.Text;
	using Dorrezo.Evlerio.Beo.Gdt;

	/// <summary>
	/// The gdt file operation error type.
	/// </summary>
	public enum GdtFileOperationErrorType
	{
		/// <summary>
		/// Path is used by another process.
		/// </summary>
		FileInUse = 0,

		/// <summary>
		/// Path has invalid driveletter.
		/// </summary>
		DirectoryNotFound = 1,

		/// <summary>
		/// Access to the path is denied.
		/// </summary>
		UnauthorizedAccess = 2,

		/// <summary>
		/// Path is too long
		/// </summary>
		PathTooLong = 3,
	}

	/// <summary>
	/// defines the interface for xdt services
	/// </summary>
	public interface IGdtService
	{
		/// <summary>
		/// Starts the import with a gdt source file.
		/// </summary>
		/// <param name="sourceFile">The source file.</param>
		/// <returns>
		/// StructuredDataCollection - list of containing each gdt to value
		/// </returns>
		StructuredDataCollection ImportGdt(string sourceFile);

		/// <summary>
		/// Starts the import with a gdt source file.
		/// </summary>
		/// <param name="sourceFile">The source file.</param>
		/// <param name="enc">encoding to use to import the gdt record.</param>
		/// <returns>
		/// StructuredDataCollection - list of containing each gdt to value
		/// </returns>
		StructuredDataCollection ImportGdt(string sourceFile, Encoding enc);

		/// <summary>
		/// Exports the GDT6300.
		/// </summary>
		/// <param name="exportFile">The export file.</param>
		/// <param name="messages">messages to export</param>
		/// <param name="overwrite">if set to <c>true</c> [overwrite].</param>
		void ExportGdt6300(string exportFile, ExportMessage messages, bool overwrite);

		/// <summary>
		/// Exports the GDT6301.
		/// </summary>
		/// <param name="exportFile">The export file.</param>
		/// <param name="messages">messages to export</param>
		/// <param name="overwrite">if set to <c>true</c> [overwrite].</param>
		void ExportGdt6301(string exportFile, ExportMessage messages, bool overwrite);

		/// <summary>
		/// Exports the GDT6302.
		/// </summary>
		/// <param name="exportFile">The export file.</param>
		/// <param name="messages">messages to export</param>
		/// <param name="overwrite">if set to <c>true</c> [overwrite].</param>
		void ExportGdt6302(string exportFile, ExportMessage messages, bool overwrite);

		/// <summary>
		/// Exports the GDT6310.
		/// </summary>
		/// <param name="exportFile">The export file.</param>
		/// <param name="messages">messages to export</param>
		/// <param name="overwrite">if set to <c>true</c> [overwrite].</param>
		/// <param name="gdtClient">GDT client to fetch some GDT meta.</param>
		void ExportGdt6310(string exportFile, ExportMessage messages, bool overwrite, GdtClient gdtClient);

		/// <summary>
		/// Exports the GDT6311.
		/// </summary>
		/// <param name="exportFile">The export file.</param>
		/// <param name="messages">messages to export</param>
		/// <param name="overwrite">if set to <c>true</c> [overwrite].</param>
		void ExportGdt6311(string exportFile, ExportMessage messages, bool overwrite);
	}
}
