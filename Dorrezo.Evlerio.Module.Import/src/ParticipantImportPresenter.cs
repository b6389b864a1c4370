/*
 * Drives the participant import. ImportParticipants opens a ParticipantImportProgressDialog, which
 * calls Import back on a worker thread; the returned ImportError list is then turned into the
 * view's report lines by GenerateResults. Import first checks the file against Teilnehmerdaten.xsd
 * in ValidateInput. Only if that passes does ExtractParticipants stream the file into a
 * ParticipantImportRequest, which is sent to the import service with the current user's cost
 * center IDs. ValidateInput and OnValidationEventHandler share the _HasValidationError flag, while
 * SplitPrintText and SplitText wrap one report line into pieces that fit a print width.
 */
using static Dorrezo.Evlerio.Client.AppRuntime;
using Dorrezo.Evlerio.Services.Import.Contract;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Xml;
using System.Xml.Schema;

namespace Dorrezo.Evlerio.Module.Import
{
    public class ParticipantImportPresenter
    {
        /// <summary>
        /// View that supplies the file name and parent control and receives the formatted report;
        /// set once in the constructor.
        /// </summary>
        private IParticipantImportView _View;

        /// <summary>
        /// Fetched from the common ServiceManager in the constructor; Import sends each extracted
        /// request to it.
        /// </summary>
        private Dorrezo.Evlerio.Services.Import.Contract.IImportService _ImportService;

        private Dorrezo.Evlerio.Client.Services.IUserManagementService _UserService;

        /// <summary>
        /// Set by ValidateInput's catch block and by OnValidationEventHandler, and reset at the
        /// start of each ValidateInput call, so it only reflects the latest validation.
        /// </summary>
        private bool _HasValidationError;

        public ParticipantImportPresenter(IParticipantImportView view)
        {
            this._View = view;
            this._ImportService = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Import.Contract.IImportService>();
            this._UserService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IUserManagementService>();
        }

        /// <summary>
        /// Blocks until the progress dialog closes. The dialog runs Import on its own thread and
        /// keeps the results and the three header values, which are read back here after ShowDialog
        /// returns and formatted into the view's Results. The dialog is disposed only after that
        /// read. Afterwards the first sub view of the active child window, if there is one, is
        /// activated.
        /// </summary>
        internal void ImportParticipants()
        {
            using (ParticipantImportProgressDialog participantImportProgressDialog = new ParticipantImportProgressDialog(this, this._View.FileName))
            {
                participantImportProgressDialog.ShowDialog(this._View.View);
                this._View.Results = this.GenerateResults(participantImportProgressDialog.Results, participantImportProgressDialog.Bsnr, participantImportProgressDialog.Lanr, participantImportProgressDialog.WeldelorId);
            }
            if (LayoutManager.ActiveChildWindow != null)
            {
                LayoutManager.ActiveChildWindow.ActivateSubView(0);
            }
        }

        /// <summary>
        /// Returns the ImportError list reported for the file. If schema validation fails, the
        /// service is not called and the list holds a single ErrorType 1 entry with the validation
        /// message, while the three out values stay null, so GenerateResults stops after the data
        /// structure section. Called from the progress dialog's worker thread.
        /// </summary>
        internal List<ImportError> Import(string fileName, out string bsnr, out string lanr, out string weldelorId)
        {
            List<ImportError> importErrors = new List<ImportError>();
            bsnr = null;
            lanr = null;
            weldelorId = null;
            // ValidateInput returns true when validation failed, not when it passed.
            if (this.ValidateInput(fileName))
            {
                importErrors.Add(new ImportError(SR.ParticipantImport_ValidationError, 1));
                return importErrors;
            }
            ParticipantImportRequest participantImportRequest = this.ExtractParticipants(fileName);
            bsnr = participantImportRequest.Bsnr;
            lanr = participantImportRequest.Lanr;
            weldelorId = participantImportRequest.WeldelorId;
            // Every cost center ID of the current user is added to the request before it is sent.
            foreach (Dorrezo.Evlerio.Security.CostCenter costCenter in Dorrezo.Evlerio.Security.World.Instance.CurrentUser.CostCenters)
            {
                participantImportRequest.CostCenterIds.Add(costCenter.ID);
            }
            // Only the Results list of the service response is passed on.
            return this._ImportService.ImportParticipantData(participantImportRequest).Results;
        }

        /// <summary>
        /// Streams the file once without building a document tree. Nothing is collected until an
        /// element named teilnehmerdaten, in any case, is met; from there the inner loop reads to
        /// the end of the document, so vertragsarzt and patient elements anywhere after it are
        /// picked up. It checks no structure itself and relies on ValidateInput having accepted the
        /// file first.
        /// </summary>
        private ParticipantImportRequest ExtractParticipants(string fileName)
        {
            ParticipantImportRequest participantImportRequest = new ParticipantImportRequest();
            // The request carries the current user's ID alongside the parsed data.
            participantImportRequest.UserId = Dorrezo.Evlerio.Security.World.Instance.CurrentUser.ID;
            using (XmlReader xmlReader = XmlReader.Create(fileName))
            {
                while (xmlReader.Read())
                {
                    if (xmlReader.Name.Equals("teilnehmerdaten", StringComparison.InvariantCultureIgnoreCase))
                    {
                        while (xmlReader.Read())
                        {
                            if (xmlReader.NodeType == XmlNodeType.Element && xmlReader.Name.Equals("vertragsarzt", StringComparison.InvariantCultureIgnoreCase))
                            {
                                // GetAttribute returns null for a missing attribute. If several
                                // vertragsarzt elements occur, each one overwrites these three
                                // values, so the last one wins.
                                participantImportRequest.Bsnr = xmlReader.GetAttribute("bsnr7");
                                participantImportRequest.Lanr = xmlReader.GetAttribute("lanr7");
                                participantImportRequest.WeldelorId = xmlReader.GetAttribute("weldelorId");
                            }
                            if (xmlReader.NodeType == XmlNodeType.Element && xmlReader.Name.Equals("patient", StringComparison.InvariantCultureIgnoreCase))
                            {
                                // One Participant per patient element, added in document order;
                                // all five attributes, the birth date included, are copied as
                                // plain strings without parsing.
                                Dorrezo.Evlerio.Services.Import.Contract.Participant participant = new Dorrezo.Evlerio.Services.Import.Contract.Participant();
                                participant.Ik = xmlReader.GetAttribute("kassenIk");
                                participant.Versichertennummer = xmlReader.GetAttribute("versichertennr");
                                participant.Name = xmlReader.GetAttribute("name");
                                participant.FirstName = xmlReader.GetAttribute("vorname");
                                participant.BirthDate = xmlReader.GetAttribute("geburtsdatum");
                                participantImportRequest.Participants.Add(participant);
                            }
                        }
                    }
                }
            }
            return participantImportRequest;
        }

        /// <summary>
        /// Returns true when the file does not pass and false when it does. The schema is read from
        /// Resources\Teilnehmerdaten.xsd beside the entry assembly: Location is the executable's
        /// file path, so its DirectoryInfo Parent is the folder holding it. Any exception, such as
        /// a missing schema or file or malformed XML, also counts as a failure.
        /// </summary>
        private bool ValidateInput(string fileName)
        {
            this._HasValidationError = false;
            try
            {
                XmlReaderSettings xmlReaderSetting = new XmlReaderSettings();
                string fullName = (new System.IO.DirectoryInfo(Assembly.GetEntryAssembly().Location)).Parent.FullName;
                using (XmlReader xmlReader = XmlReader.Create(string.Concat(fullName, "\\Resources\\Teilnehmerdaten.xsd")))
                {
                    // Problems while reading the schema go to the same handler, so they set the
                    // flag as well.
                    xmlReaderSetting.Schemas.Add(XmlSchema.Read(xmlReader, new ValidationEventHandler(this.OnValidationEventHandler)));
                }
                // With a handler attached, schema violations are reported to it instead of being
                // thrown, so the whole file is read and any reported event marks the input
                // invalid.
                xmlReaderSetting.ValidationEventHandler += new ValidationEventHandler(this.OnValidationEventHandler);
                xmlReaderSetting.ValidationType = ValidationType.Schema;
                using (XmlReader xmlReader1 = XmlReader.Create(fileName, xmlReaderSetting))
                {
                    // Reading through to EOF is what drives validation; the content itself is
                    // discarded.
                    while (!xmlReader1.EOF)
                    {
                        xmlReader1.Read();
                    }
                }
            }
            catch
            {
                this._HasValidationError = true;
            }
            return this._HasValidationError;
        }

        /// <summary>
        /// Ignores e.Severity, so warnings fail the validation just as errors do.
        /// </summary>
        private void OnValidationEventHandler(object sender, System.Xml.Schema.ValidationEventArgs e)
        {
            this._HasValidationError = true;
        }

        /// <summary>
        /// Builds the report as (key, text) pairs, where the key is a tag carried with each line
        /// and kept by SplitPrintText when it wraps. Sections follow a fixed order: date header,
        /// data structure check, header values, care provider check, activated patients, not
        /// activated patients. The report ends early at ErrorType 1 or ErrorType 2, showing only
        /// the first message of that type. Example: one type 6 and two type 3 entries give both
        /// checks as successful, then the type 6 message, then the two type 3 messages.
        /// </summary>
        private List<KeyValuePair<int, string>> GenerateResults(List<ImportError> results, string bsnr, string lanr, string weldelorId)
        {
            List<KeyValuePair<int, string>> keyValuePairs = new List<KeyValuePair<int, string>>();
            // Today's date, in the current culture's short date format, fills the header.
            keyValuePairs.Add(new KeyValuePair<int, string>(0, string.Format(SR.ParticipantImport_Header, DateTime.Today.ToShortDateString())));
            keyValuePairs.Add(new KeyValuePair<int, string>(2, Environment.NewLine));
            keyValuePairs.Add(new KeyValuePair<int, string>(1, SR.ParticipantImport_DataStructure));
            keyValuePairs.Add(new KeyValuePair<int, string>(2, Environment.NewLine));
            if (results.Exists((ImportError error) => error.ErrorType == 1))
            {
                ImportError structureError = results.Find((ImportError importError) => importError.ErrorType == 1);
                keyValuePairs.Add(new KeyValuePair<int, string>(2, structureError.ErrorMessage));
                return keyValuePairs;
            }
            keyValuePairs.Add(new KeyValuePair<int, string>(2, SR.ParticipantImport_Successfull));
            keyValuePairs.Add(new KeyValuePair<int, string>(2, Environment.NewLine));
            keyValuePairs.Add(new KeyValuePair<int, string>(2, Environment.NewLine));
            keyValuePairs.Add(new KeyValuePair<int, string>(4, SR.ParticipantImport_HeaderInfoContract));
            keyValuePairs.Add(new KeyValuePair<int, string>(4, SR.ParticipantImport_HeaderInfoQuarter));
            keyValuePairs.Add(new KeyValuePair<int, string>(4, string.Format(SR.ParticipantImport_HeaderInfoBsnr, bsnr)));
            keyValuePairs.Add(new KeyValuePair<int, string>(4, string.Format(SR.ParticipantImport_HeaderInfoLanr, lanr)));
            keyValuePairs.Add(new KeyValuePair<int, string>(4, string.Format(SR.ParticipantImport_HeaderInfoWeldelorId, weldelorId)));
            keyValuePairs.Add(new KeyValuePair<int, string>(2, Environment.NewLine));
            keyValuePairs.Add(new KeyValuePair<int, string>(2, Environment.NewLine));
            keyValuePairs.Add(new KeyValuePair<int, string>(1, SR.ParticipantImport_CareProviderCheck));
            keyValuePairs.Add(new KeyValuePair<int, string>(2, Environment.NewLine));
            if (results.Exists((ImportError error) => error.ErrorType == 2))
            {
                ImportError careProviderError = results.Find((ImportError importError) => importError.ErrorType == 2);
                keyValuePairs.Add(new KeyValuePair<int, string>(2, careProviderError.ErrorMessage));
                return keyValuePairs;
            }
            keyValuePairs.Add(new KeyValuePair<int, string>(2, SR.ParticipantImport_Successfull));
            // The activated patients heading and list appear only when at least one ErrorType 6
            // entry exists.
            if (results.Exists((ImportError error) => error.ErrorType == 6))
            {
                keyValuePairs.Add(new KeyValuePair<int, string>(2, Environment.NewLine));
                keyValuePairs.Add(new KeyValuePair<int, string>(2, Environment.NewLine));
                keyValuePairs.Add(new KeyValuePair<int, string>(1, SR.ParticipantImport_ActivatedPatients));
                keyValuePairs.Add(new KeyValuePair<int, string>(2, Environment.NewLine));
                foreach (ImportError activatedPatient in results.FindAll((ImportError error) => error.ErrorType == 6))
                {
                    keyValuePairs.Add(new KeyValuePair<int, string>(2, activatedPatient.ErrorMessage));
                }
            }
            // Without any ErrorType 3, 4 or 5 entry the report ends here, with no not-activated
            // heading.
            if (!results.Exists((ImportError error) => error.ErrorType == 3 || error.ErrorType == 4 || error.ErrorType == 5))
            {
                return keyValuePairs;
            }
            keyValuePairs.Add(new KeyValuePair<int, string>(2, Environment.NewLine));
            keyValuePairs.Add(new KeyValuePair<int, string>(2, Environment.NewLine));
            keyValuePairs.Add(new KeyValuePair<int, string>(1, SR.ParticipantImport_NotActivatedPatients));
            keyValuePairs.Add(new KeyValuePair<int, string>(2, Environment.NewLine));
            // Messages are grouped by type, 3 then 4 then 5, each group in list order, rather than
            // following the overall list order.
            if (results.Exists((ImportError error) => error.ErrorType == 3))
            {
                foreach (ImportError typeThreeError in results.FindAll((ImportError error) => error.ErrorType == 3))
                {
                    keyValuePairs.Add(new KeyValuePair<int, string>(2, typeThreeError.ErrorMessage));
                }
            }
            if (results.Exists((ImportError error) => error.ErrorType == 4))
            {
                foreach (ImportError typeFourError in results.FindAll((ImportError error) => error.ErrorType == 4))
                {
                    keyValuePairs.Add(new KeyValuePair<int, string>(2, typeFourError.ErrorMessage));
                }
            }
            if (results.Exists((ImportError error) => error.ErrorType == 5))
            {
                foreach (ImportError typeFiveError in results.FindAll((ImportError error) => error.ErrorType == 5))
                {
                    keyValuePairs.Add(new KeyValuePair<int, string>(2, typeFiveError.ErrorMessage));
                }
            }
            return keyValuePairs;
        }

        /// <summary>
        /// Wraps one line into pieces no wider than width as measured by TextRenderer with font,
        /// each piece keeping the line's key. A line that fits is returned alone; otherwise the
        /// last word is split off, then SplitText runs repeatedly until every piece fits or is a
        /// single word. Example with two words fitting per line: 'a b c d' gives 'a b c ' and 'd',
        /// then 'a b ', 'c', 'd', where the merge step joins 'c' and 'd', ending with 'a b ' and 'c
        /// d'.
        /// </summary>
        internal List<KeyValuePair<int, string>> SplitPrintText(KeyValuePair<int, string> line, float width, System.Drawing.Font font)
        {
            string[] words;
            List<KeyValuePair<int, string>> keyValuePairs = new List<KeyValuePair<int, string>>();
            if (System.Windows.Forms.TextRenderer.MeasureText(line.Value, font).Width <= width)
            {
                keyValuePairs.Add(line);
                return keyValuePairs;
            }
            words = line.Value.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            string firstPart = string.Empty;
            int index = 0;
            // Collects every word except the last, each followed by a space, so firstPart keeps a
            // trailing space.
            while (index < words.Length - 1)
            {
                firstPart = string.Concat(firstPart, words[index]);
                firstPart = string.Concat(firstPart, " ");
                index++;
            }
            keyValuePairs.Add(new KeyValuePair<int, string>(line.Key, firstPart));
            keyValuePairs.Add(new KeyValuePair<int, string>(line.Key, words[words.Length - 1]));
            bool allFit = true;
            foreach (KeyValuePair<int, string> part in keyValuePairs)
            {
                if (System.Windows.Forms.TextRenderer.MeasureText(part.Value, font).Width <= width)
                {
                    continue;
                }
                allFit = false;
                break;
            }
            List<KeyValuePair<int, string>> previousLines = new List<KeyValuePair<int, string>>();
            previousLines.AddRange(keyValuePairs);
            // Each pass re-splits whatever is still too wide. The check below also accepts a piece
            // with no inner space, because a single word cannot be split any further.
            while (!allFit)
            {
                previousLines.Clear();
                previousLines.AddRange(keyValuePairs);
                keyValuePairs.Clear();
                keyValuePairs = this.SplitText(previousLines, width, font);
                allFit = true;
                foreach (KeyValuePair<int, string> part in keyValuePairs)
                {
                    if (System.Windows.Forms.TextRenderer.MeasureText(part.Value, font).Width <= width || part.Value.Trim().IndexOf(' ') < 0)
                    {
                        continue;
                    }
                    allFit = false;
                    break;
                }
            }
            return keyValuePairs;
        }

        /// <summary>
        /// One wrapping pass. First, each line wider than width loses its last word to a new line
        /// placed right after it. Then neighbouring lines are merged where they fit together; the
        /// test measures the two texts joined without a space, but the merged text gets one space
        /// between them. A line whose text equals one already absorbed is not used as the left side
        /// of a merge, which also stops an absorbed line from absorbing the next one.
        /// </summary>
        private List<KeyValuePair<int, string>> SplitText(List<KeyValuePair<int, string>> lines, float width, System.Drawing.Font font)
        {
            List<KeyValuePair<int, string>> keyValuePairs = new List<KeyValuePair<int, string>>();
            foreach (KeyValuePair<int, string> line in lines)
            {
                if (System.Windows.Forms.TextRenderer.MeasureText(line.Value, font).Width <= width)
                {
                    keyValuePairs.Add(line);
                }
                else
                {
                    string[] words = line.Value.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    string firstPart = string.Empty;
                    for (int wordIndex = 0; wordIndex < words.Length - 1; wordIndex++)
                    {
                        firstPart = string.Concat(firstPart, words[wordIndex]);
                        firstPart = string.Concat(firstPart, " ");
                    }
                    keyValuePairs.Add(new KeyValuePair<int, string>(line.Key, firstPart));
                    keyValuePairs.Add(new KeyValuePair<int, string>(line.Key, words[words.Length - 1]));
                }
            }
            List<KeyValuePair<int, string>> mergedLines = new List<KeyValuePair<int, string>>();
            List<int> mergedIndexes = new List<int>();

            int i = 0;
            while (i < keyValuePairs.Count)
            {
                if (i < keyValuePairs.Count - 1 && !mergedLines.Exists((KeyValuePair<int, string> remove) => remove.Value.Equals(keyValuePairs[i].Value)))
                {
                    if (System.Windows.Forms.TextRenderer.MeasureText(string.Concat(keyValuePairs[i].Value, keyValuePairs[i + 1].Value), font).Width < width)
                    {
                        string mergedText = string.Concat(keyValuePairs[i].Value, " ", keyValuePairs[i + 1].Value);
                        // The merged text replaces line i in place and keeps line i's key. Line
                        // i+1 is only recorded here, so the indexes do not shift while i advances.
                        keyValuePairs[i] = new KeyValuePair<int, string>(keyValuePairs[i].Key, mergedText);
                        mergedLines.Add(keyValuePairs[i + 1]);
                        mergedIndexes.Add(i + 1);
                    }
                }
                i++;
            }

            // Absorbed lines are removed afterwards, back to front so the indexes stay valid.
            // Removal matches by position, so only the absorbed lines themselves are dropped.
            for (int j = keyValuePairs.Count - 1; j >= 0; j--)
            {
                if (mergedIndexes.Contains(j))
                {
                    keyValuePairs.RemoveAt(j);
                }
            }
            return keyValuePairs;
        }
    }
}
