using System;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Xml;
using System.Reflection;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Beo.MutterKindPaket;


namespace Dorrezo.Evlerio.Module.Forms.Mutterpass
{
	internal class PdfPrintUtility
	{
		#region Constants

		private const string PDF = ".pdf";
		private const string XML = ".xml";
		private const string TEMP_ID = "eMP";
		private const string IMAGES = "images";
		private const string MAPPING_FILE = "bellanix-mp ";

		#endregion

		#region Attributes

		private FileSystemWatcher _pdfWatcher;

		#endregion

		#region Methods

		public string CreateMutterpassDocumentationPdf( MutterpassDocument pMutterpass, XmlDocument pCDA )
		{
			// create directory to store temp images in
			string dir = GetBellanixDirectory( );
			string DUmapFiles = dir + Path.DirectorySeparatorChar + IMAGES + Path.DirectorySeparatorChar;

			DirectoryInfo info = new DirectoryInfo( DUmapFiles );
			if ( !info.Exists )
				info.Create( );

			// delete previous images
			DeletePreviousImages( );

			// save images to file
			foreach ( ImageWrapper image in pMutterpass.CardiotokographieImages )
				image.Image.Save( DUmapFiles + image.Name );
			// Images with the same name overwrite each other, so the last list saved wins.
			foreach ( ImageWrapper image in pMutterpass.UltraschallImages )
				image.Image.Save( DUmapFiles + image.Name );
			foreach ( ImageWrapper image in pMutterpass.GravidogrammImages )
				image.Image.Save( DUmapFiles + image.Name );

			return CreateMutterpassDocumentationAsPdf( pCDA, pMutterpass.PatientFirstName, pMutterpass.PatientLastName );
		}

		/// <summary>
		/// Creates a PDF Mutterpass documentation and displays it.
		/// </summary>
		/// <param name="pCDA">CDA-Document to present.</param>
		public string CreateMutterpassDocumentationAsPdf( XmlDocument pCDA, string first, string last )
		{
			// xml-CDA file
			string dir = GetBellanixDirectory( );
			string cda = dir + TEMP_ID + XML;

			// patient name without quotes, so it cannot break the converter arguments
			string name = ( last + ", " + first ).Replace( "\"", string.Empty );

			// pdf file name with patients name to indentify leftover unreadable pdf files
			string pdfFile = dir + TEMP_ID + " - " + name + PDF;

			// create BELLANIX process starter
			ProcessStartInfo startInfo = CreatePDFProcess( pdfFile, cda );

			// save xml-CDA file
			pCDA.Save( cda );

			// create filewatcher to open pdf after it was successfully created
			FileInfo fi = new FileInfo( pdfFile );
			// The filter is the exact file name, including the patient name, so only this run's
			// PDF triggers the handler.
			_pdfWatcher = CreateFileSystemWatcher( fi.DirectoryName, TEMP_ID + " - " + name + PDF );

			// delete previously creatd pdf files
			DeletePreviousPdf( );

			// start process to transform CDA to PDF using BELLANIX
			try
			{
				// The process is started before the watcher has fired, so the PDF opens from the
				// watcher event, not from this method's return value.
				using ( Process p = Process.Start( startInfo ) )
				{
					// Waits at most 30 seconds; if the converter is still running then, reading
					// ExitCode throws and the catch reports it as a failure.
					p.WaitForExit( 30000 );
					if ( p.ExitCode != 0 )
						throw new Exception( "Bellanix Code: " + p.ExitCode );
				}
			}
			catch ( Exception e )
			{
				// Unhooks the handler so a PDF written late by a failed or timed-out run is not
				// opened.
				_pdfWatcher.Changed -= watcher_PdfWasCreated;
				_pdfWatcher.Dispose( );
				MessageDialog.ShowStop( string.Format( SR.Error_PdfPrint, e ) );
				// A null return tells the caller that no PDF was produced.
				pdfFile = null;
			}

			return pdfFile;
		}

		private void watcher_PdfWasCreated( object sender, FileSystemEventArgs e )
		{
			// The handler unhooks and disposes on the first event, so the PDF is opened at most
			// once even if more change events follow.
			_pdfWatcher.Changed -= watcher_PdfWasCreated;
			_pdfWatcher.Dispose( );

			ShowMutterpassDocumentationPdf( e.FullPath );
		}

		/// <summary>
		/// Creates the ProcessStartInfo for the exe mapping the cda to PDF.
		/// </summary>
		private ProcessStartInfo CreatePDFProcess( string pdfFile, string cda )
		{
			ProcessStartInfo processInfo = new ProcessStartInfo( );
			processInfo.FileName = GetBellanixDirectory( ) + "bellanix.exe";
			// Paths are quoted because the patient name can contain spaces; the mapping-file value
			// ends in a space and is passed unquoted.
			processInfo.Arguments = " -out=\"" + pdfFile + "\" -form=" + MAPPING_FILE + " -mode=NORMAL \"" + cda + "\"";
			processInfo.WorkingDirectory = GetBellanixDirectory( );
			processInfo.UseShellExecute = false;
			processInfo.WindowStyle = ProcessWindowStyle.Minimized;
			processInfo.CreateNoWindow = true;
			return processInfo;
		}

		/// <summary>
		/// Creates a filewatcher, that catches the creation of the pdf file.
		/// </summary>
		/// <param name="directory">Directory to watch.</param>
		/// <param name="file">File to watch for.</param>
		/// <returns>Filewatcher catching the creation of pdf-files.</returns>
		private FileSystemWatcher CreateFileSystemWatcher( string directory, string file )
		{
			// watch directory, where eMUT writes pdf-file to
			FileSystemWatcher watcher = new FileSystemWatcher( directory );

			// file creation catched through lastaccess or lastwrite
			watcher.NotifyFilter = NotifyFilters.LastAccess | NotifyFilters.LastWrite;

			// filter to only catch when pdf-file is created
			watcher.Filter = file;

			// add function that is called when event occurs
			watcher.Changed += watcher_PdfWasCreated;

			// start watching
			watcher.EnableRaisingEvents = true;

			return watcher;
		}

		/// <summary>
		/// Deletes previously created pdf-files.
		/// </summary>
		private void DeletePreviousPdf( )
		{
			foreach ( string file in Directory.GetFiles( GetBellanixDirectory( ) ) )
			{
				// Only files matching the prefix and extension used by
				// CreateMutterpassDocumentationAsPdf are removed; files that are locked, for
				// example still open in a viewer, are skipped.
				if ( file.EndsWith( PDF ) && file.StartsWith( GetBellanixDirectory( ) + TEMP_ID + " - " ) )
				{
					FileInfo info = new FileInfo( file );
					try
					{
						info.Delete( );
					}
					catch
					{
						continue;
					}
				}
			}
		}

		/// <summary>
		/// Deletes previously created image-files.
		/// </summary>
		private void DeletePreviousImages( )
		{
			// Runs after the images directory has been created, since GetFiles throws on a missing
			// directory.
			foreach ( string file in Directory.GetFiles( GetBellanixDirectory( ) + IMAGES ) )
			{
				if ( file.EndsWith( ".jpg" ) || file.EndsWith( ".tif" ) || file.EndsWith( ".tiff" ) || file.EndsWith( ".png" ) || file.EndsWith( ".bmp" ) )
				{
					FileInfo info = new FileInfo( file );
					try
					{
						info.Delete( );
					}
					catch
					{
						continue;
					}
				}
			}

		}

		/// <summary>
		/// Path to the eMUT directory.
		/// </summary>
		/// <returns>The path to the eMUT directory.</returns>
		private string GetBellanixDirectory( )
		{
			FileInfo info = new FileInfo( Assembly.GetExecutingAssembly( ).Location );
			// The converter, its mapping file and all temporary files live in a "bellanix" folder next
			// to this assembly.
			return info.DirectoryName + "\\bellanix\\";
		}

		/// <summary>
		/// Shows a PDF.
		/// </summary>
		/// <param name="pPdfFileName">The PDF file to show.</param>
		private void ShowMutterpassDocumentationPdf( string pPdfFileName )
		{
			try
			{
				ProcessStartInfo info = new ProcessStartInfo( );
				info.FileName = pPdfFileName;
				Process.Start( info );
			}
			catch ( Exception e )
			{
				MessageDialog.ShowStop( string.Format( SR.Error_PdfPrint, e ) );
			}
		}

		#endregion
	}
}
