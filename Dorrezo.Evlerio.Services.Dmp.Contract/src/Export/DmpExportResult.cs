/*
 * Holds the outcome of a DMP export and writes it to disk. DmpExportResult stores validation
 * results, per-key media files, conduct notes, shipment files and an EvlVersandlisteFile, and its
 * read-only properties filter ValidationResults by ErrorLevel or runtime type on every read.
 * WriteDmpExport walks these collections in a fixed order and builds each output path from several
 * folders: a Datenannahmestelle folder, an indication folder from GetDmpExportIndicationDirectory,
 * an optional originator folder and, for media files, a MediaNNN folder. DmpFilesExportKey and
 * DmpShippingListExportKey group files by value through Equals and GetHashCode. The validation
 * result classes keep parameterless constructors so XmlSerializer can rebuild them.
 * KBVKTAbrechnungsbereich maps names to fixed code strings.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Dorrezo.Evlerio.Security;
using Dorrezo.Common.Services;
using Dorrezo.Evlerio.Services.Dmp.Contract.Dto;
using Dorrezo.Common.Collections;
using Dorrezo.Common.Util;

namespace Dorrezo.Evlerio.Services.Dmp.Contract.Export
{
    /// <summary>
    /// Stores the result of an DMP export.
    /// </summary>
    public class DmpExportResult
    {
        /// <summary>
        /// Gets the erroneous validation results.
        /// </summary>
        public List<DmpValidationResultBase> ErronousValidationResults
        {
            // Builds a fresh list on every read, keeping only results whose ErrorLevel equals
            // Error. Results with a null level or any other level are left out. Adding to the
            // returned list does not change ValidationResults.
            get
            {
                List<DmpValidationResultBase> erronousResults = new List<DmpValidationResultBase>();             

                foreach (DmpValidationResultBase validationResult in _ValidationResultList)
                {
                    if (validationResult.ErrorLevel == XpmErrorLevel.Error)
                    {
                        erronousResults.Add(validationResult);
                    }
                }

                return erronousResults;
            }
        }

        /// <summary>
        /// Gets the ID's of all faultless documentations.
        /// </summary>
        /// <value>The faultless documentation ids.</value>
        public Int64[] FaultlessDocumentationIds
        {
            // Collects the documentation id of each result rated OK or Warning; a null ErrorLevel
            // fails both comparisons and is skipped. Each kept result needs a non-null
            // DmpDocContext and DmpDoc, or the read throws NullReferenceException. Ids are not
            // de-duplicated, so two results for one documentation give its id twice.
            get
            {
                List<Int64> documentationFaultless = new List<Int64>();

                foreach (DmpValidationResultBase validationResult in _ValidationResultList)
                {
                    if (validationResult.ErrorLevel != XpmErrorLevel.OK
                          && validationResult.ErrorLevel != XpmErrorLevel.Warning)
                    {
                        continue;
                    }

                    documentationFaultless.Add(validationResult.DmpDocContext.DmpDoc.DmpDocumentationId);
                }

                return documentationFaultless.ToArray();
            }
        }

        /// <summary>
        /// Gets the faultless validation results.
        /// </summary>
        public List<DmpValidationResultBase> FaultlessValidationResults
        {
            // Uses the same OK-or-Warning filter as FaultlessDocumentationIds but returns the
            // results themselves in a new list. A result with a null ErrorLevel lands in neither
            // this list nor ErronousValidationResults.
            get
            {
                List<DmpValidationResultBase> faultlessResults = new List<DmpValidationResultBase>();

                foreach (DmpValidationResultBase validationResult in _ValidationResultList)
                {
                    if (validationResult.ErrorLevel != XpmErrorLevel.OK
                          && validationResult.ErrorLevel != XpmErrorLevel.Warning)
                    {
                        continue;
                    }

                    faultlessResults.Add(validationResult);
                }

                return faultlessResults;
            }
        }

        /// <summary>
        /// Gets or sets the file list.
        /// </summary>
        public DictionaryWrapper<DmpFilesExportKey, DictionaryWrapper<int, DictionaryWrapper<string, byte[]>>> Files
        {
            // The outer key groups files by export key. The middle int is the media number that
            // WriteDmpExport turns into a MediaNNN folder. The inner string is the file name, and
            // its byte array is written as the file content.
            get { return _FileList; }
            set { _FileList = value; }
        }

        /// <summary>
        /// Determines whether [is everything erronous].
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if [is everything erronous]; otherwise, <c>false</c>.
        /// </returns>
        public Boolean IsEverythingErronous
        {
            // Compares counts only. An empty ValidationResults gives 0 == 0 and so reports true,
            // while a single result with a null or non-Error level makes it false.
            get { return ErronousValidationResults.Count == ValidationResults.Count; }
        }

        /// <summary>
        /// Gets or sets the shipment file list.
        /// </summary>
        public List<XmlSerializableKeyValuePair<DmpShippingListExportKey, XmlSerializableKeyValuePair<int, byte[]>>> ShipmentFiles
        {
            // Each entry pairs a DmpShippingListExportKey, whose FileName becomes the written file
            // name, with an int and the file bytes. WriteDmpExport writes only the byte array and
            // does not read the int.
            get { return _ShipmentFileList; }
            set { _ShipmentFileList = value; }
        }

        /// <summary>
        /// Gets the validation error level.
        /// </summary>
        /// <value>The validation error level.</value>
        public XpmErrorLevel? ValidationErrorLevel
        {
            // Returns the ErrorLevel with the largest underlying integer value among results whose
            // level is set, or null when the list is empty or every level is null. The first
            // non-null level is taken as is, and each later one replaces it only if its value is
            // strictly greater. Example: values 1, null, 3, 2 give take 1, skip, take 3, keep 3,
            // so the level with value 3 is returned.
            get
            {
                if (_ValidationResultList.Count > 0)
                {
                    XpmErrorLevel? level = null;
                    foreach (DmpValidationResultBase validationResultBase in _ValidationResultList)
                    {
                        if (validationResultBase.ErrorLevel == null)
                        {
                            continue;
                        }
                        if (level != null)
                        {
                            if (level == null || (int)validationResultBase.ErrorLevel <= (int)level)
                            {
                                continue;
                            }
                        }

                        level = validationResultBase.ErrorLevel;
                    }
                    return level;
                }
                return null;
            }
        }

        /// <summary>
        /// Gets the validation result PDFs.
        /// </summary>
        public DmpValidationResultPdf[] ValidationResultPdfs
        {
            // Filters by runtime type rather than ErrorLevel, so every DmpValidationResultPdf is
            // returned in list order, whatever its level.
            get
            {
                List<DmpValidationResultPdf> validationResultPdfs = new List<DmpValidationResultPdf>();

                foreach (DmpValidationResultBase validationResult in _ValidationResultList)
                {
                    if (!(validationResult is DmpValidationResultPdf))
                    {
                        continue;
                    }

                    validationResultPdfs.Add((DmpValidationResultPdf) validationResult);
                }

                return validationResultPdfs.ToArray();
            }
        }

        /// <summary>
        /// Gets or sets the validation results list.
        /// </summary>
        /// <value>The validation result list.</value>
        public List<DmpValidationResultBase> ValidationResults
        {
            // The setter replaces the backing list that every derived property above reads.
            // Setting null makes those getters throw on their next read.
            get { return _ValidationResultList; }
            set { _ValidationResultList = value; }
        }

        /// <summary>
        /// Gets or sets the EvlVersandlisteFile.
        /// </summary>
        /// <value>The EvlVersandlisteFile.</value>
        public XmlSerializableKeyValuePair<string, byte[]> EvlVersandlisteFile
        {
            // WriteDmpExport writes this pair only when Value is non-null and holds at least one
            // byte, and it uses Key as the file name.
            get { return _EvlVersandlisteFile; }
            set { _EvlVersandlisteFile = value; }
        }

        /// <summary>
        /// Gets or sets the XkmErrorLevel.
        /// </summary>
        /// <value>The XkmErrorLevel.</value>
        public XkmErrorLevel XkmErrorLevel
        {
            get { return _XkmErrorLevel; }
            set { _XkmErrorLevel = value; }
        }

        /// <summary>
        /// Gets or sets the conduct notes.
        /// </summary>
        /// <value>The conduct note list.</value>
        public DictionaryWrapper<DmpFilesExportKey, XmlSerializableKeyValuePair<string, XmlSerializableKeyValuePair<int, byte[]>>> ConductNotes
        {
            // Keyed with the same DmpFilesExportKey values as Files; a non-client WriteDmpExport
            // throws if any key of Files has no entry here. The outer Key is the file name and the
            // inner Value the bytes written, while the inner int is not read by WriteDmpExport.
            get { return _ConductNoteList; }
            set { _ConductNoteList = value; }
        }

        /// <summary>
        /// Gets or sets the errorOutput.
        /// </summary>
        /// <value>The errorOutput.</value>
        public string ErrorOutput
        {
            get { return _ErrorOutput; }
            set { _ErrorOutput = value; }
        }

        /// <summary>
        /// Gets or sets the Datentraegerbeschriftungen.
        /// </summary>
        /// <value>The Datentraegerbeschriftungen.</value>
        public List<XmlSerializableKeyValuePair<string, string>> Datentraegerbeschriftungen
        {
            get { return _datentraegerbeschriftungen; }
            set { _datentraegerbeschriftungen = value; }
        }

        /// <summary>
        /// Writes the DMP export to a directory.
        /// </summary>
        /// <param name="targetDirectory">The target directory.</param>
        /// <param name="exportResult">The export result.</param>
        public static string WriteDmpExport(string targetDirectory, DmpExportResult exportResult) 
        {
            // Delegates with ClientExport false, so PDFs, conduct notes, the EvlVersandlisteFile
            // and shipment files are all written.
            return WriteDmpExport(targetDirectory,exportResult,false);
        }

        /// <summary>
        /// Writes the export under targetDirectory and returns its full path. Each file goes below
        /// a folder named after the Datenannahmestelle looked up by the GUID in its key or context,
        /// or straight under the target when the lookup gives null. The order is: optional client
        /// cleanup, then PDFs, then for each Files key its media files, conduct note and
        /// EvlVersandlisteFile, then shipment files. With ClientExport true only media files are
        /// written, and without indication or Media folders.
        /// </summary>
        public static string WriteDmpExport(string targetDirectory, DmpExportResult exportResult, Boolean ClientExport)
        {
            // Only used to resolve FullName; folders are created per file further down.
            DirectoryInfo targetDirInfo = new DirectoryInfo(targetDirectory);

            if (ClientExport)
            {
                // Runs before any write, so the files it archives and deletes are those already in
                // the folder, not the ones this call produces.
                CleanClientExportFolder(targetDirInfo);
            }

            // Caches Datenannahmestelle lookups across all three write phases so each one is
            // fetched from IDmpService once. Entries are keyed by the GUID the returned object
            // carries. A lookup that returns null is not cached and is repeated for the next item.
            SortedList<Guid, DmpDatenannahmestelle> dataReceiverList = new SortedList<Guid, DmpDatenannahmestelle>();

            if (!ClientExport)
            {
                //PDF export
                foreach (DmpValidationResultBase validationResult in exportResult.ValidationResults)
                {
                        if (!(validationResult is DmpValidationResultPdf))
                            continue;

                        Guid datenannahmestellenId = validationResult.DmpDocContext.DatenannahmestellenId;
                        DmpDatenannahmestelle datenannahmestelle = null;
                        // On a cache miss the lookup passes the documentation's CreatedDate when a
                        // DmpDoc is present, and null otherwise. An entry cached here is reused
                        // later by media files, whose own lookups would pass null.
                        if (!dataReceiverList.ContainsKey(datenannahmestellenId))
                        {
                            IDmpService service = ServiceManager.GetService<IDmpService>();
                            DateTime? createdDate = null;
                            if (validationResult.DmpDocContext.DmpDoc != null)
                                createdDate = validationResult.DmpDocContext.DmpDoc.CreatedDate;
                            datenannahmestelle = service.GetDatenannahmestelleById(datenannahmestellenId, createdDate);
                            if (datenannahmestelle != null)
                                dataReceiverList.Add(datenannahmestelle.DatenannahmestellenGUID, datenannahmestelle);
                        }
                        else
                        {
                            datenannahmestelle = dataReceiverList[datenannahmestellenId];
                        }

                        DmpValidationResultPdf validationResultXml = (DmpValidationResultPdf)validationResult;
                        // PDF layout: target/Datenannahmestelle name/indication
                        // folder/Originator/PdfFile.Key. The name, indication and originator parts
                        // each drop out when their condition fails.
                        string targetPath = (datenannahmestelle != null ? Path.Combine(targetDirInfo.FullName, datenannahmestelle.Name) : targetDirInfo.FullName);
                        // The indication folder needs both a DmpDoc and a set KbvIdentifierDmp;
                        // without them the PDF sits directly under the Datenannahmestelle folder.
                        if (validationResultXml.DmpDocContext.DmpDoc != null && validationResultXml.DmpDocContext.DmpDoc.KbvIdentifierDmp != null)
                        {
                            string dir = GetDmpExportIndicationDirectory((DmpKbvIdentifier)validationResultXml.DmpDocContext.DmpDoc.KbvIdentifierDmp);

                            targetPath = Path.Combine(targetPath, dir);
                        }
                        // The originator subfolder is added only when the current user has at
                        // least one cost center and the organisation of the first one has more
                        // than one cost center. The same test is repeated for every kind of file
                        // below, so all outputs share one layout.
                        if (Dorrezo.Evlerio.Security.World.Instance.CurrentUser.CostCenters.Length != 0 && Dorrezo.Evlerio.Security.World.Instance.CurrentUser.CostCenters[0].Organisation.CostCenters.Length > 1)
                            targetPath = Path.Combine(targetPath, validationResultXml.DmpDocContext.Originator);

                        // A PDF result with no PdfFile writes nothing, though its lookup above has
                        // still filled the cache.
                        if (validationResultXml.PdfFile != null)
                        {
                            targetPath = Path.Combine(targetPath, validationResultXml.PdfFile.Key);

                            FileInfo pdfFileInfo = new FileInfo(targetPath);
                            // Create on a DirectoryInfo also makes missing parent folders, so the
                            // whole chain built above exists before the write.
                            if (!pdfFileInfo.Directory.Exists)
                                pdfFileInfo.Directory.Create();

                            File.WriteAllBytes(targetPath, ((DmpValidationResultPdf)validationResult).PdfFile.Value);
                        }
                }
            }
            //Idx/Media/Fremddaten
            foreach (DmpFilesExportKey exportKey1 in exportResult.Files.Dictionary.Keys)
            {
                foreach (Int32 exportKey2 in exportResult.Files.Dictionary[exportKey1].Dictionary.Keys)
                {
                    foreach (String fileKey in exportResult.Files.Dictionary[exportKey1].Dictionary[exportKey2].Dictionary.Keys)
                    {
                        // The "000" format pads to at least three digits, so media number 1 gives
                        // Media001, 12 gives Media012 and 1234 gives Media1234.
                        String path = String.Format("Media{0}", exportKey2.ToString("000"));
                        DmpDatenannahmestelle datenannahmestelle = null;
                        if (!dataReceiverList.ContainsKey(exportKey1.DatenannahmestellenId))
                        {
                            datenannahmestelle = ServiceManager.GetService<IDmpService>().GetDatenannahmestelleById(
                                exportKey1.DatenannahmestellenId,null);
                            if (datenannahmestelle != null)
                                dataReceiverList.Add(datenannahmestelle.DatenannahmestellenGUID, datenannahmestelle);
                        }
                        else
                        {
                            datenannahmestelle = dataReceiverList[exportKey1.DatenannahmestellenId];
                        }

                            // Example, non-client: Datenannahmestelle named R, identifier KHK, one
                            // cost center, media 1 and file a.idx give
                            // target/R/Khk/Media001/a.idx. A client export drops Khk and Media001
                            // and gives target/R/a.idx.
                            string targetPath = (datenannahmestelle != null ? Path.Combine(targetDirInfo.FullName, datenannahmestelle.Name) : targetDirInfo.FullName);
                            if (!ClientExport)
                                targetPath = Path.Combine(targetPath, GetDmpExportIndicationDirectory(exportKey1.KbvIdentifier));
                        if (Dorrezo.Evlerio.Security.World.Instance.CurrentUser.CostCenters.Length != 0 && Dorrezo.Evlerio.Security.World.Instance.CurrentUser.CostCenters[0].Organisation.CostCenters.Length > 1)
                            targetPath = Path.Combine(targetPath, exportKey1.Originator);

                        if (!ClientExport)
                            targetPath = Path.Combine(targetPath, path);

                        targetPath = Path.Combine(targetPath, fileKey);

                        FileInfo fileInfo = new FileInfo(targetPath);
                        if (!fileInfo.Directory.Exists)
                            fileInfo.Directory.Create();

                        // WriteAllBytes replaces an existing file, so two entries resolving to the
                        // same path leave only the later one.
                        File.WriteAllBytes(targetPath, exportResult.Files.Dictionary[exportKey1].Dictionary[exportKey2].Dictionary[fileKey]);
                    }
                }

                // Conduct notes are written once per Files key, after all of that key's media
                // files. A Files key without a conduct note ends the export with
                // InvalidOperationException; files already written stay on disk, and later keys
                // and all shipment files are skipped.
                if (!ClientExport)
                {
                    if (exportResult.ConductNotes.Dictionary.ContainsKey(exportKey1))
                    {
                        DmpDatenannahmestelle datenannahmestelle = null;
                        if (!dataReceiverList.ContainsKey(exportKey1.DatenannahmestellenId))
                        {
                            datenannahmestelle = ServiceManager.GetService<IDmpService>().GetDatenannahmestelleById(
                                exportKey1.DatenannahmestellenId,null);
                            if (datenannahmestelle != null)
                                dataReceiverList.Add(datenannahmestelle.DatenannahmestellenGUID, datenannahmestelle);
                        }
                        else
                        {
                            datenannahmestelle = dataReceiverList[exportKey1.DatenannahmestellenId];
                        }

                        // Same layout as media files but without the Media folder, so the conduct
                        // note sits beside the MediaNNN folders.
                        string targetPath = (datenannahmestelle != null ? Path.Combine(targetDirInfo.FullName, datenannahmestelle.Name) : targetDirInfo.FullName);
                        targetPath = Path.Combine(targetPath, GetDmpExportIndicationDirectory(exportKey1.KbvIdentifier));
                        if (Dorrezo.Evlerio.Security.World.Instance.CurrentUser.CostCenters.Length != 0 && Dorrezo.Evlerio.Security.World.Instance.CurrentUser.CostCenters[0].Organisation.CostCenters.Length > 1)
                            targetPath = Path.Combine(targetPath, exportKey1.Originator);

                        targetPath = Path.Combine(targetPath, exportResult.ConductNotes.Dictionary[exportKey1].Key);

                        FileInfo fileInfo = new FileInfo(targetPath);
                        if (!fileInfo.Directory.Exists)
                            fileInfo.Directory.Create();

                        File.WriteAllBytes(targetPath, exportResult.ConductNotes.Dictionary[exportKey1].Value.Value);
                    }
                    else
                    {
                        throw new InvalidOperationException(String.Format("Unable to find conduct note for export key: '{0}'.", exportKey1));
                    }
                }

                //agreedevldata für client und update wird noch nicht geschrieben.
                if (!ClientExport)
                {
                    // This runs inside the loop over Files keys, so the EvlVersandlisteFile is
                    // written once per key, to a path built from that key's indication folder and
                    // originator. Keys sharing both rewrite the same path, and with an empty Files
                    // it is never written. Unlike the other files, its path has no
                    // Datenannahmestelle folder.
                    if (exportResult.EvlVersandlisteFile != null && exportResult.EvlVersandlisteFile.Value != null && exportResult.EvlVersandlisteFile.Value.Length > 0)
                    {
                        string evlpath = targetDirInfo.FullName;
                        evlpath = Path.Combine(evlpath, GetDmpExportIndicationDirectory(exportKey1.KbvIdentifier));
                        if (Dorrezo.Evlerio.Security.World.Instance.CurrentUser.CostCenters.Length != 0 && Dorrezo.Evlerio.Security.World.Instance.CurrentUser.CostCenters[0].Organisation.CostCenters.Length > 1)
                            evlpath = Path.Combine(evlpath, exportKey1.Originator);

                        evlpath = Path.Combine(evlpath, exportResult.EvlVersandlisteFile.Key);

                        FileInfo fileInfo = new FileInfo(evlpath);

                        if (!fileInfo.Directory.Exists)
                            fileInfo.Directory.Create();

                        File.WriteAllBytes(evlpath, exportResult.EvlVersandlisteFile.Value);
                    }
                }
            }

            //Versandlisten
            if (!ClientExport)
            {
                // Shipment files are written only in non-client exports, after every Files key,
                // and each one takes its file name from the key's FileName.
                foreach (XmlSerializableKeyValuePair<DmpShippingListExportKey, XmlSerializableKeyValuePair<int, byte[]>> shipmentFile in exportResult.ShipmentFiles)
                {
                    DmpDatenannahmestelle datenannahmestelle = null;
                    if (!dataReceiverList.ContainsKey(shipmentFile.Key.DatenannahmestellenId))
                    {
                        datenannahmestelle = ServiceManager.GetService<IDmpService>().GetDatenannahmestelleById(
                            shipmentFile.Key.DatenannahmestellenId, null);
                        if (datenannahmestelle != null)
                            dataReceiverList.Add(datenannahmestelle.DatenannahmestellenGUID, datenannahmestelle);
                    }
                    else
                    {
                        datenannahmestelle = dataReceiverList[shipmentFile.Key.DatenannahmestellenId];
                    }

                        string targetPath = (datenannahmestelle != null ? Path.Combine(targetDirInfo.FullName, datenannahmestelle.Name) : targetDirInfo.FullName);
                        targetPath = Path.Combine(targetPath, GetDmpExportIndicationDirectory(shipmentFile.Key.KbvIdentifier));
                    if (Dorrezo.Evlerio.Security.World.Instance.CurrentUser.CostCenters.Length != 0 && Dorrezo.Evlerio.Security.World.Instance.CurrentUser.CostCenters[0].Organisation.CostCenters.Length > 1)
                        targetPath = Path.Combine(targetPath, shipmentFile.Key.Originator);

                    targetPath = Path.Combine(targetPath, shipmentFile.Key.FileName);

                    File.WriteAllBytes(targetPath, shipmentFile.Value.Value);
                }
            }
            // Returns the target's full path whether or not anything was written.
            return targetDirInfo.FullName;
        }

        /// <summary>
        /// Cleans the client export folder.
        /// </summary>
        /// <param name="appDataDir">The application data directory.</param>
        private static void CleanClientExportFolder(DirectoryInfo appDataDir) 
        {
            // Looks for a subfolder named exactly Exportarchiv directly below appDataDir. With
            // none, it creates one and returns silently if that fails; with exactly one, it uses
            // it. With more than one, archivePath stays null and nothing below runs.
            DirectoryInfo[] allExportArchive = appDataDir.GetDirectories("Exportarchiv");
            DirectoryInfo archivePath = null;
            if (allExportArchive.Length == 0)
            {
                try
                {
                    Directory.CreateDirectory(Path.Combine(appDataDir.FullName, "Exportarchiv"));
                    archivePath = new DirectoryInfo(Path.Combine(appDataDir.FullName, "Exportarchiv"));
                }
                catch
                {
                    return;
                }
            }
            else if (allExportArchive.Length == 1)
            {
                archivePath = allExportArchive[0];
            }

            if (archivePath != null)
            {
                // Lists subfolders after the archive may have been created, so the archive itself
                // is in allDir and must be passed over by the name test below.
                DirectoryInfo[] allDir = appDataDir.GetDirectories();

                //Ordner
                foreach (DirectoryInfo subDir in allDir)
                {
                    // Case-insensitive through ToLower, so a folder spelled EXPORTARCHIV is left
                    // alone as well.
                    if (subDir.Name.ToLower().CompareTo("exportarchiv") != 0)
                    {
                        // Each export subfolder gets a flat archive folder of the same name. If
                        // that folder cannot be created, the subfolder and its files are left
                        // untouched.
                        string archiveDirPath = Path.Combine(archivePath.FullName, subDir.Name);
                        if (!Directory.Exists(archiveDirPath))
                        {
                            try
                            {
                                Directory.CreateDirectory(archiveDirPath);
                            }
                            catch
                            {
                                continue;
                            }

                        }

                        // The *.idx files are moved first, then the *.xkm files; a file of the
                        // same name already in the archive folder is replaced.
                        foreach (string pattern in new[] { "*.idx", "*.xkm" })
                        {
                            foreach (FileInfo file in subDir.GetFiles(pattern, SearchOption.AllDirectories))
                            {
                                // Files from nested folders are flattened into one archive folder,
                                // so when two nested files share a name only the one moved last
                                // survives.
                                string archivedFile = Path.Combine(archiveDirPath, file.Name);
                                if (File.Exists(archivedFile))
                                    File.Delete(archivedFile);
                                file.MoveTo(archivedFile);
                            }
                        }

                        // After archiving, every remaining file in the subfolder tree is deleted,
                        // then each direct child folder recursively, leaving the subfolder empty
                        // but in place.
                        foreach (FileInfo exportFiles in subDir.GetFiles("*.*", SearchOption.AllDirectories))
                        {
                            exportFiles.Delete();   
                        }

                        foreach (DirectoryInfo fileDir in subDir.GetDirectories("*", SearchOption.TopDirectoryOnly))
                        {
                            fileDir.Delete(true);   
                        }
                    }
                }

                //Files
                FileInfo[] dirFiles = appDataDir.GetFiles("*.idx", SearchOption.TopDirectoryOnly);
                // Top-level .idx files go to the archive root, and any archived file of the same
                // name is deleted first. If such a delete fails, that file is skipped and stays in
                // appDataDir.
                foreach (FileInfo fileInfo in dirFiles)
                {
                    FileInfo[] archFile;
                    archFile = archivePath.GetFiles(fileInfo.Name);
                    if (!archFile.IsNullOrEmpty())
                    {
                        try
                        {
                            foreach (FileInfo deletefile in archFile)
                            {
                                deletefile.Delete();

                            }
                        }
                        catch
                        {
                            continue;
                        }

                    }
                    fileInfo.MoveTo(Path.Combine(archivePath.FullName, fileInfo.Name));
                }

                // Same pass as for .idx files, now for top-level .xkm files.
                dirFiles = appDataDir.GetFiles("*.xkm", SearchOption.TopDirectoryOnly);
                foreach (FileInfo fileInfo in dirFiles)
                {
                    FileInfo[] archFile;
                    archFile = archivePath.GetFiles(fileInfo.Name);
                    if (!archFile.IsNullOrEmpty())
                    {
                        try
                        {
                            foreach (FileInfo deletefile in archFile)
                            {
                                deletefile.Delete();
                            }
                        }
                        catch
                        {
                            continue;
                        }

                    }
                    fileInfo.MoveTo(Path.Combine(archivePath.FullName, fileInfo.Name));
                }
            }
        }

        /// <summary>
        /// Gets the DMP export indication directory.
        /// </summary>
        /// <returns></returns>
        private static String GetDmpExportIndicationDirectory(DmpKbvIdentifier identifier)
        {
            // Maps each listed identifier to its folder name, for example KHK gives Khk and
            // Osteoporose gives Ost. An identifier without a case falls back to its enum name
            // through ToString, so a new enum member still gets a folder.
            switch (identifier)
            {
                case DmpKbvIdentifier.DM2:
                    return "DM2";
                case DmpKbvIdentifier.BRK:
                    return "Brk";
                case DmpKbvIdentifier.KHK:
                    return "Khk";
                case DmpKbvIdentifier.Osteoporose:
                    return "Ost";
                case DmpKbvIdentifier.DM1:
                    return "DM1";
                case DmpKbvIdentifier.Asthma:
                    return "Asthma";
                case DmpKbvIdentifier.COPD:
                    return "Copd";
                case DmpKbvIdentifier.HKSD:
                    return "HKSD";
                case DmpKbvIdentifier.HKSND:
                    return "HKSND";
                default:
                    return identifier.ToString();
            }
        }

        #region property members

        /// <summary>
        /// The collections start empty, so the derived getters and WriteDmpExport can enumerate a
        /// new instance without null checks; a setter can still replace them with null.
        /// </summary>
        private DictionaryWrapper<DmpFilesExportKey, DictionaryWrapper<int, DictionaryWrapper<string, byte[]>>> _FileList = new DictionaryWrapper<DmpFilesExportKey, DictionaryWrapper<int, DictionaryWrapper<string, byte[]>>>();
        private List<XmlSerializableKeyValuePair<DmpShippingListExportKey, XmlSerializableKeyValuePair<int, byte[]>>> _ShipmentFileList = new List<XmlSerializableKeyValuePair<DmpShippingListExportKey, XmlSerializableKeyValuePair<int, byte[]>>>();
        private List<DmpValidationResultBase> _ValidationResultList = new List<DmpValidationResultBase>();
        private XmlSerializableKeyValuePair<string, byte[]> _EvlVersandlisteFile = new XmlSerializableKeyValuePair<string, byte[]>();
        private DictionaryWrapper<DmpFilesExportKey, XmlSerializableKeyValuePair<string, XmlSerializableKeyValuePair<int, byte[]>>> _ConductNoteList = new DictionaryWrapper<DmpFilesExportKey, XmlSerializableKeyValuePair<string, XmlSerializableKeyValuePair<int, byte[]>>>();

        /// <summary>
        /// Stays NotSet until a caller assigns a level; nothing in this class changes it.
        /// </summary>
        private XkmErrorLevel _XkmErrorLevel = XkmErrorLevel.NotSet;
        private string _ErrorOutput;
        /// <summary>
        /// Unlike the collections above, this list starts null, so readers of
        /// Datentraegerbeschriftungen must handle null until it is set.
        /// </summary>
        private List<XmlSerializableKeyValuePair<string, string>> _datentraegerbeschriftungen;
        #endregion
    }

    /// <summary>
    /// Holds a single flag; WriteDmpExport does not read it.
    /// </summary>
    public class eMDExportProperties
    {
        private bool _VersandlisteNeeded;

        public bool VersandlisteNeeded
        {
            get { return _VersandlisteNeeded; }
            set { _VersandlisteNeeded = value; }
        }
    }

    /// <summary>
    /// Defines a key used to group the DMP export files.
    /// </summary>
    public class DmpFilesExportKey
    {
        #region class members

        /// <summary>
        /// All four fields take part in Equals and GetHashCode, so two keys group the same files
        /// only when originator, recipient, Datenannahmestelle GUID and identifier all match.
        /// </summary>
        private String _Originator;
        private String _Recipient;
        private Guid _DatenannahmestellenId;
        private DmpKbvIdentifier _KbvIdentifier;

        #endregion

        #region constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="DmpFilesExportKey" /> class.
        /// For xml serialisation.
        /// </summary>
        public DmpFilesExportKey()
        {

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DmpFilesExportKey"/> class.
        /// </summary>
        /// <param name="originator">The originator.</param>
        /// <param name="recipient">The recipient.</param>
        /// <param name="kbvIdentifier">The KBV identifier.</param>
        public DmpFilesExportKey(String originator, String recipient, Guid datenannahmestellenId, DmpKbvIdentifier kbvIdentifier)
        {
            _Originator = originator;
            _Recipient = recipient;
            _DatenannahmestellenId = datenannahmestellenId;
            _KbvIdentifier = kbvIdentifier;
        }

        #endregion

        #region properties

        /// <summary>
        /// Gets or sets the DatenannahmestellenId.
        /// </summary>
        /// <value>The DatenannahmestellenId.</value>
        public Guid DatenannahmestellenId
        {
            get { return _DatenannahmestellenId; }
            set { _DatenannahmestellenId = value; }
        }

        /// <summary>
        /// Gets or sets the originator.
        /// </summary>
        /// <value>The originator.</value>
        public String Originator
        {
            // WriteDmpExport uses this as a subfolder name when the cost-center test passes.
            get { return _Originator; }
            set { _Originator = value; }
        }

        /// <summary>
        /// Gets or sets the recipient.
        /// </summary>
        /// <value>The recipient.</value>
        public String Recipient
        {
            get { return _Recipient; }
            set { _Recipient = value; }
        }

        /// <summary>
        /// Gets or sets the KBV identifier.
        /// </summary>
        public DmpKbvIdentifier KbvIdentifier
        {
            get { return _KbvIdentifier; }
            set { _KbvIdentifier = value; }
        }

        #endregion

        #region methods

        /// <summary>
        /// Compares to.
        /// </summary>
        /// <param name="obj">The obj.</param>
        /// <returns></returns>
        public Int32 CompareTo(object obj)
        {
            // Reports equality only: 0 when all four fields match, -1 for null or another type,
            // and 1 for any other key, whichever side would be larger.
            if (!(obj is DmpFilesExportKey))
                return -1;

            DmpFilesExportKey exportKey = (DmpFilesExportKey)obj;
            if (exportKey._Originator == this._Originator && exportKey.Recipient == this._Recipient && exportKey._DatenannahmestellenId == this._DatenannahmestellenId 
                && exportKey._KbvIdentifier == this._KbvIdentifier)
                return 0;

            return 1;
        }

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <param name="obj">The <see cref="T:System.Object"/> to compare with the current object.</param>
        /// <returns>true if the specified object is equal to the current object; otherwise, false.</returns>
        public override bool Equals(object obj)
        {
            // Matches on all four fields with ordinal string equality; null or an object of
            // another type gives false.
            if (!(obj is DmpFilesExportKey))
                return false;

            DmpFilesExportKey exportKey = (DmpFilesExportKey)obj;
            return exportKey.Originator == this._Originator && exportKey.Recipient == this._Recipient && exportKey._DatenannahmestellenId == this._DatenannahmestellenId 
                && exportKey._KbvIdentifier == this._KbvIdentifier;
        }

        /// <summary>
        /// Serves as a hash function for a particular type. 
        /// </summary>
        /// <returns>
        /// A hash code for the current <see cref="T:System.Object"/>.
        /// </returns>
        public override int GetHashCode()
        {
            // Sums the four hash codes, so equal keys always give equal sums, as Equals requires.
            // Originator and Recipient must be non-null before the key is hashed, for example as a
            // hash-based dictionary key, or this throws NullReferenceException.
            return this._Originator.GetHashCode() + this._Recipient.GetHashCode() + _DatenannahmestellenId.GetHashCode() + _KbvIdentifier.GetHashCode();
        }

        #endregion
    }

    /// <summary>
    /// Defines a key used to group the DMP export files.
    /// </summary>
    public class DmpShippingListExportKey : IComparable
    {
        #region class members

        /// <summary>
        /// Same grouping fields as DmpFilesExportKey plus FileName, which WriteDmpExport uses as
        /// the written file's name; all five take part in Equals and GetHashCode.
        /// </summary>
        private String _Originator;
        private String _Recipient;
        private String _FileName;
        private Guid _DatenannahmestellenId;
        private DmpKbvIdentifier _KbvIdentifier;

        #endregion

        #region constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="DmpShippingListExportKey"/> class.
        /// </summary>
        /// <param name="originator">The originator.</param>
        /// <param name="recipient">The recipient.</param>
        /// <param name="kbvIdentifier">The KBV identifier.</param>
        public DmpShippingListExportKey(String originator, String recipient, String fileName, Guid datenannahmestellenId, DmpKbvIdentifier kbvIdentifier)
        {
            _Originator = originator;
            _Recipient = recipient;
            _FileName = fileName;
            _DatenannahmestellenId = datenannahmestellenId;
            _KbvIdentifier = kbvIdentifier;
        }

        #endregion
        //
        // For xml serialisation.
        //
        /// <summary>
        /// Initializes a new instance of the <see cref="DmpShippingListExportKey" /> class.
        /// </summary>
        public DmpShippingListExportKey()
        {

        }

        /// <summary>
        /// Gets or sets the DatenannahmestellenId.
        /// </summary>
        public Guid DatenannahmestellenId
        {
            get { return _DatenannahmestellenId; }
            set { _DatenannahmestellenId = value; }
        }

        #region properties

        /// <summary>
        /// Gets or sets the originator.
        /// </summary>
        /// <value>The originator.</value>
        public String Originator
        {
            get { return _Originator; }
            set { _Originator = value; }
        }

        /// <summary>
        /// Gets or sets the recipient.
        /// </summary>
        /// <value>The recipient.</value>
        public String Recipient
        {
            get { return _Recipient; }
            set { _Recipient = value; }
        }

        /// <summary>
        /// Gets or sets the name of the file.
        /// </summary>
        /// <value>The name of the file.</value>
        public String FileName
        {
            get { return _FileName; }
            set { _FileName = value; }
        }

        /// <summary>
        /// Gets or sets the KBV identifier.
        /// </summary>
        public DmpKbvIdentifier KbvIdentifier
        {
            get { return _KbvIdentifier; }
            set { _KbvIdentifier = value; }
        }

        #endregion

        #region methods

        /// <summary>
        /// Compares to.
        /// </summary>
        /// <param name="obj">The obj.</param>
        /// <returns></returns>
        public Int32 CompareTo(object obj)
        {
            // Like DmpFilesExportKey.CompareTo, this signals only equality: 0 for a full
            // five-field match, -1 for another type, 1 otherwise.
            if (!(obj is DmpShippingListExportKey))
                return -1;

            DmpShippingListExportKey exportKey = (DmpShippingListExportKey)obj;
            if (exportKey._Originator == this._Originator
                && exportKey.Recipient == this._Recipient
                && exportKey._FileName == this._FileName
                && exportKey._DatenannahmestellenId == this._DatenannahmestellenId
                && exportKey._KbvIdentifier == this._KbvIdentifier)
                return 0;

            return 1;
        }

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <param name="obj">The <see cref="T:System.Object"/> to compare with the current object.</param>
        /// <returns>true if the specified object is equal to the current object; otherwise, false.</returns>
        public override bool Equals(object obj)
        {
            if (!(obj is DmpShippingListExportKey))
                return false;

            DmpShippingListExportKey exportKey = (DmpShippingListExportKey)obj;
            return exportKey.Originator == this._Originator
                && exportKey.Recipient == this._Recipient
                && exportKey.FileName == this._FileName
                && exportKey._DatenannahmestellenId == this._DatenannahmestellenId
                && exportKey._KbvIdentifier == this._KbvIdentifier;
        }

        /// <summary>
        /// Serves as a hash function for a particular type. 
        /// </summary>
        /// <returns>
        /// A hash code for the current <see cref="T:System.Object"/>.
        /// </returns>
        public override int GetHashCode()
        {
            // FileName joins Originator and Recipient as a string that must be non-null before
            // hashing.
            return this._Originator.GetHashCode() + this._Recipient.GetHashCode() + this._FileName.GetHashCode() + _DatenannahmestellenId.GetHashCode() + _KbvIdentifier.GetHashCode();
        }

        #endregion
    }

    /// <summary>
    /// Defines a generic validation result for DMP validation results.
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(DmpValidationResultXml))]
    [System.Xml.Serialization.XmlInclude(typeof(DmpValidationResultPdf))]
    public abstract class DmpValidationResultBase
    {
        /// <summary>
        /// The XmlInclude attributes on the class let XmlSerializer write and read the Pdf and Xml
        /// subclasses through a base-typed member such as DmpExportResult.ValidationResults.
        /// </summary>
        private DmpDocumentationContext _DmpDocContext;
        /// <summary>
        /// Nullable: a null level means not rated. DmpExportResult's filters then leave the result
        /// out of both the faultless and erroneous sets, and ValidationErrorLevel ignores it.
        /// </summary>
        private XpmErrorLevel? _ErrorLevel;
        private string _ErrorOutput;

        /// <summary>
        /// Initializes a new instance of the <see cref="DmpValidationResultBase"/> class.
        /// </summary>
        /// <param name="dmpDocContext">The DMP doc context.</param>
        public DmpValidationResultBase(DmpDocumentationContext dmpDocContext)
        {
            _DmpDocContext = dmpDocContext;
        }

        /// <summary>
        /// Parameterless constructor for XmlSerializer. DmpDocContext stays null until set, yet
        /// WriteDmpExport and FaultlessDocumentationIds dereference it.
        /// </summary>
        public DmpValidationResultBase()
        {

        }

        /// <summary>
        /// Gets or sets the DMP doc context.
        /// </summary>
        /// <value>The DMP doc context.</value>
        public DmpDocumentationContext DmpDocContext
        {
            get { return _DmpDocContext; }
            set { _DmpDocContext = value; }
        }

        /// <summary>
        /// Gets or sets the error level.
        /// </summary>
        public XpmErrorLevel? ErrorLevel
        {
            get { return _ErrorLevel; }
            set { _ErrorLevel = value; }
        }

        /// <summary>
        /// Gets or sets the errorOutput.
        /// </summary>
        /// <value>The errorOutput.</value>
        public string ErrorOutput
        {
            get { return _ErrorOutput; }
            set { _ErrorOutput = value; }
        }
    }

    /// <summary>
    /// Defines a sucessful XPM validation result.
    /// </summary>
    public class DmpValidationResultPdf : DmpValidationResultBase
    {
        #region class members

        /// <summary>
        /// Key is the file name and Value the bytes that WriteDmpExport writes for this result.
        /// </summary>
        private XmlSerializableKeyValuePair<string, byte[]> _PdfFile;

        #endregion

        #region constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="DmpValidationResultPdf"/> class.
        /// </summary>
        /// <param name="dmpDocContext">The DMP document context.</param>
        public DmpValidationResultPdf(DmpDocumentationContext dmpDocContext)
            : base(dmpDocContext)
        {

        }

        /// <summary>
        /// For XmlSerializer; PdfFile stays null until set, and WriteDmpExport writes no file for
        /// such a result.
        /// </summary>
        public DmpValidationResultPdf()
        {

        }

        #endregion

        #region properties

        /// <summary>
        /// Gets or sets the pdf file.
        /// </summary>
        public XmlSerializableKeyValuePair<string, byte[]> PdfFile 
        {
            get { return _PdfFile; }
            set { _PdfFile = value; }
        }

        #endregion
    }

    /// <summary>
    /// Defines a erronous XPM validation result.
    /// </summary>
    public class DmpValidationResultXml : DmpValidationResultBase
    {
        #region class members

        /// <summary>
        /// Starts empty so messages can be appended without a null check; the setter may replace
        /// the list.
        /// </summary>
        private List<DmpValidationMessage> _MessageList = new List<DmpValidationMessage>();

        #endregion

        #region constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="DmpValidationResultXml" /> class.
        /// </summary>
        /// <param name="dmpDocContext">The DMP document context.</param>
        public DmpValidationResultXml(DmpDocumentationContext dmpDocContext)
            : base(dmpDocContext)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DmpValidationResultXml" /> class.
        /// </summary>
        public DmpValidationResultXml()
        {

        }

        #endregion

        #region properties

        /// <summary>
        /// Gets the messages.
        /// </summary>
        /// <value>The messages.</value>
        public List<DmpValidationMessage> Messages
        {
            get { return _MessageList; }
            set { _MessageList = value; }
        }

        #endregion

    }

    /// <summary>
    /// Message type of an DMP validation.
    /// </summary>
    public class DmpValidationMessage
    {
        private String _Group;
        private String _Id;
        private String _Message;

        /// <summary>
        /// Initializes a new instance of the <see cref="DmpValidationMessage"/> class.
        /// </summary>
        public DmpValidationMessage()
        {

        }
        /// <summary>
        /// Leaves Group null; the three-argument constructor chains here and then sets it.
        /// </summary>
        public DmpValidationMessage(String id, String message)
        {
            _Id = id;
            _Message = message;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DmpValidationMessage"/> class.
        /// </summary>
        /// <param name="group">The group.</param>
        /// <param name="id">The id.</param>
        /// <param name="message">The message.</param>
        public DmpValidationMessage(String group, String id, String message) : this(id, message)
        {
            _Group = group;
        }

        /// <summary>
        /// Gets or sets the group.
        /// </summary>
        /// <value>The group.</value>
        public String Group
        {
            get { return _Group; }
            set { _Group = value; }
        }

        /// <summary>
        /// Gets or sets the id.
        /// </summary>
        /// <value>The id.</value>
        public String Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        /// <summary>
        /// Gets or sets the message.
        /// </summary>
        /// <value>The message.</value>
        public String Message
        {
            get { return _Message; }
            set { _Message = value; }
        }
    }

    public class KBVKTAbrechnungsbereich
    {
        /// <summary>
        /// These are static fields rather than constants, so they can be reassigned at run time,
        /// and FindKeyByKTab returns whatever they hold at the time.
        /// </summary>
        public static string Primaerabrechnung = "00";
        public static String Sozialversicherungsabkommen = "01";
        public static String Bundesversorgungsgesetz = "02";
        public static String Bundesentschaedigungsgesetz = "03";
        public static String Grenzgaenger = "04";
        public static String Rheinschiffer = "05";
        public static String Sozialhilfetraeger = "06";
        public static String Bundesvertriebenengesetz = "07";
        public static String Asylstelle = "08";
        public static String Schwangerschaftsabbruch = "09";
        public static String Wohnauslaender = "11";

        /// <summary>
        /// Maps a name to its code string by exact, case-sensitive match. The names Asylstellen and
        /// Schwangerschaftsabbrueche differ from the field names they return. Privat, any unknown
        /// name and null all give String.Empty.
        /// </summary>
        public static string FindKeyByKTab(string ktab)
        {
            switch (ktab)
            {
                case "Primaerabrechnung":
                    return Primaerabrechnung;
                case "Sozialversicherungsabkommen":
                    return Sozialversicherungsabkommen;
                case "Bundesversorgungsgesetz":
                    return Bundesversorgungsgesetz;
                case "Bundesentschaedigungsgesetz":
                    return Bundesentschaedigungsgesetz;
                case "Grenzgaenger":
                    return Grenzgaenger;
                case "Rheinschiffer":
                    return Rheinschiffer;
                case "Sozialhilfetraeger":
                    return Sozialhilfetraeger;
                case "Bundesvertriebenengesetz":
                    return Bundesvertriebenengesetz;
                case "Asylstellen":
                    return Asylstelle;
                case "Schwangerschaftsabbrueche":
                    return Schwangerschaftsabbruch;
                case "Privat":
                    return String.Empty;
                case "Wohnauslaender":
                    return Wohnauslaender;
                default:
                    return String.Empty;
            }
        }
    }

    /// <summary>
    /// Plain holder for software name, version and type strings, all null until set.
    /// </summary>
    public class VerificationModuleInfo
    {
        private string _XSDSoftwareName;
        private string _XSDSoftwareVersion;
        private string _XSDSoftwareType;
        private string _XPMSoftwareVersion;
        private string _XPMSoftwareType;

        /// <summary>
        /// Initializes a new instance of the <see cref="VerificationModuleInfo"/> class.
        /// </summary>
        public VerificationModuleInfo()
        {

        }

        /// <summary>
        /// Gets or sets the name of the XSD software.
        /// </summary>
        /// <value>The name of the XSD software.</value>
        public String XSDSoftwareName
        {
            get { return _XSDSoftwareName; }
            set { _XSDSoftwareName = value; }
        }

        /// <summary>
        /// Gets or sets the XSD software version.
        /// </summary>
        /// <value>The XSD software version.</value>
        public String XSDSoftwareVersion
        {
            get { return _XSDSoftwareVersion; }
            set { _XSDSoftwareVersion = value; }
        }

        /// <summary>
        /// Gets or sets the type of the XSD software.
        /// </summary>
        /// <value>The type of the XSD software.</value>
        public String XSDSoftwareType
        {
            get { return _XSDSoftwareType; }
            set { _XSDSoftwareType = value; }
        }

        /// <summary>
        /// Gets or sets the type of the XPM software.
        /// </summary>
        /// <value>The type of the XPM software.</value>
        public String XPMSoftwareType
        {
            get { return _XPMSoftwareType; }
            set { _XPMSoftwareType = value; }
        }

        /// <summary>
        /// Gets or sets the XPM software version.
        /// </summary>
        /// <value>The XPM software version.</value>
        public String XPMSoftwareVersion
        {
            get { return _XPMSoftwareVersion; }
            set { _XPMSoftwareVersion = value; }
        }
    }
}
