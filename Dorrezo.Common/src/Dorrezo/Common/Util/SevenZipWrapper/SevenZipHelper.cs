/*
 * Extracts a 7-Zip archive into a folder. Bad input returns false before any file is opened. The
 * archive library then unpacks with overwriting on and subfolders kept. A failed extraction is
 * logged and returns false, while a completed one returns true.
 */
using System;
using System.IO;
using Dorrezo.Common.Diagnostics;

namespace Dorrezo.Common.Util.SevenZipWrapper
{
  public class SevenZipHelper
	{
		public bool DecompressFile(string fileFullName, string targetDirectory, string password = null)
		{
			if (string.IsNullOrWhiteSpace(fileFullName))
			{
				return false;
			}

			if (File.Exists(fileFullName) == false)
			{
				return false;
			}

			// An empty target means the archive's own folder is used, so C:\in\a.7z extracts into
			// C:\in.
			if (string.IsNullOrWhiteSpace(targetDirectory))
			{
				targetDirectory = Path.GetDirectoryName(fileFullName);
			}

			// The target folder is never created here; it must already exist.
			if (Directory.Exists(targetDirectory) == false)
			{
				return false;
			}


			using (var fileStream = File.OpenRead(fileFullName))
			using (var sevenZipArchive = new SevenZip.Archive.SevenZipArchive(fileStream, FileAccess.Read))
			{
				using (var extractor = sevenZipArchive.Extractor())
				{
					extractor.OverwriteExistingFiles = true;
					extractor.Password = password;
					extractor.PreserveDirectoryStructure = true;
					extractor.SkipExistingFiles = false;

					// Only errors thrown while extracting are caught. Errors from opening the file
					// or archive reach the caller.
					try
					{
						extractor.ExtractArchive(targetDirectory);
					}
					catch (SevenZip.Archive.SevenZipPasswordRequiredException ex)
					{
						Log.Error("Passwort erforderlich beim Entpacken der Datei " + fileFullName + " nach " + targetDirectory, ex);
						return false;
					}
					catch (SevenZip.Archive.SevenZipFileAlreadyExistsException ex)
					{
						Log.Error("Fehler beim Entpacken der Datei " + fileFullName + " nach " + targetDirectory +
						          " (Datei existiert bereits)", ex);
						return false;
					}
					catch (Exception ex)
					{
						Log.Error("Fehler beim Entpacken der Datei " + fileFullName + " nach " + targetDirectory, ex);
						return false;
					}
				}
			}
			return true;
		}

  }
}
