/*
 * Holds the outcome of one cipher run (error level, text output, error output and duration) plus
 * one entry per run item, each with document contexts, encrypted files and a send-back file.
 * SortFiles groups every entry's files under an export key built from the entry's first
 * documentation context. It then splits them into numbered bulks whose byte totals are kept within
 * the chosen package size. The bulk counter and the running bulk totals are shared across all
 * entries and keys, so bulk numbers are global rather than restarting per key.
 */
namespace Dorrezo.Evlerio.Services.Dmp.Core.DMP.Export
{
    using System;
    using System.Collections.Generic;
    using Dorrezo.Evlerio.Services.Dmp.Contract.Dto;
    using Dorrezo.Evlerio.Services.Dmp.Contract.Export;
    using Dorrezo.Common;
    using Dorrezo.Common.Collections;

    /// <summary>
    /// Represents a 'XkmCipher' execution result.
    /// </summary>
    public class XkmCipherResult
    {
        private TimeSpan m_Duration;
        /// <summary>
        /// Stays NotSet unless the error-level constructor or the setter supplies a value.
        /// </summary>
        private XkmErrorLevel m_ErrorLevel = XkmErrorLevel.NotSet;
        private string m_ErrorOutput;
        private string m_Output;
        /// <summary>
        /// Starts empty, so SortFiles on a fresh instance returns a result with no keys.
        /// </summary>
        private List<XkmCipherResultEntry> m_ResultList = new List<XkmCipherResultEntry>();

        /// <summary>
        /// Initializes a new instance of the <see cref="XkmCipherResult" /> class.
        /// </summary>
        /// <param name="errorLevel">The error level.</param>
        public XkmCipherResult(XkmErrorLevel errorLevel)
        {
            this.m_ErrorLevel = errorLevel;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="XkmCipherResult" /> class.
        /// </summary>
        public XkmCipherResult()
        {
        }

        /// <summary>
        /// Gets or sets the duration.
        /// </summary>
        /// <value>The duration.</value>
        public TimeSpan Duration
        {
            get
            {
                return this.m_Duration;
            }

            set
            {
                this.m_Duration = value;
            }
        }

        /// <summary>
        /// Gets or sets the level of the error.
        /// </summary>
        /// <value>The level of the error.</value>
        public XkmErrorLevel ErrorLevel
        {
            get
            {
                return this.m_ErrorLevel;
            }

            set
            {
                this.m_ErrorLevel = value;
            }
        }

        /// <summary>
        /// Gets or sets the error output.
        /// </summary>
        /// <value>The error output.</value>
        public string ErrorOutput
        {
            get
            {
                return this.m_ErrorOutput;
            }

            set
            {
                this.m_ErrorOutput = value;
            }
        }

        /// <summary>
        /// Gets or sets the output.
        /// </summary>
        /// <value>The output.</value>
        public string Output
        {
            get
            {
                return this.m_Output;
            }

            set
            {
                this.m_Output = value;
            }
        }

        /// <summary>
        /// Gets or sets the result entries.
        /// </summary>
        /// <value>The result entries.</value>
        public List<XkmCipherResultEntry> ResultEntries
        {
            get
            {
                return this.m_ResultList;
            }

            set
            {
                this.m_ResultList = value;
            }
        }

        /// <summary>
        /// Sorts the files by packet size.
        /// </summary>
        /// <param name="packetSize">Size of the packet.</param>
        /// <returns>A <see cref="DictionaryWrapper{DmpFilesExportKey, DictionaryWrapper{int, DictionaryWrapper{string, byte[]}}}"/></returns>
        public DictionaryWrapper<DmpFilesExportKey, DictionaryWrapper<int, DictionaryWrapper<string, byte[]>>> SortFiles(PackageSize packetSize)
        {
            // Nesting is export key, then bulk number, then file path, then file bytes.
            DictionaryWrapper<DmpFilesExportKey, DictionaryWrapper<int, DictionaryWrapper<string, byte[]>>> result = 
                new DictionaryWrapper<DmpFilesExportKey, DictionaryWrapper<int, DictionaryWrapper<string, byte[]>>>();

            result.DictionaryList = new List<XmlSerializableKeyValuePair<DmpFilesExportKey, DictionaryWrapper<int, DictionaryWrapper<string, byte[]>>>>();

            // Numbering starts at 1 and only ever increases, so a later key's files continue in
            // the current bulk rather than starting again at 1.
            int actualExportBulk = 1;

            // The enum's numeric value is used as the byte limit that each bulk total is compared
            // against.
            int maxPackageSize = (int)packetSize;

            // Maps bulk number to the bytes already assigned to it, across all keys.
            SortedList<int, int> bulkAmounts = new SortedList<int, int>();
            foreach (var cipherResultEntry in this.m_ResultList)
            {
                // Only the first context decides the key, so each entry needs at least one
                // context.
                DmpDocumentationContext documentationContext = cipherResultEntry.DmpDocContexts[0];
                DmpFilesExportKey exportKey = new DmpFilesExportKey(
                                                                      documentationContext.Originator,
                                                                      documentationContext.Recipient,
                                                                      documentationContext.DatenannahmestellenId,
                                                                      (DmpKbvIdentifier)documentationContext.DmpDoc.KbvIdentifierDmp.Value);

                // Adds an empty bulk map for a key seen for the first time; the lookups below read
                // it back through Dictionary.
                if (!result.Dictionary.ContainsKey(exportKey))
                {
                    result.DictionaryList.Add(new XmlSerializableKeyValuePair<DmpFilesExportKey, DictionaryWrapper<int, DictionaryWrapper<string, byte[]>>>(exportKey, new DictionaryWrapper<int, DictionaryWrapper<string, byte[]>>()));
                }

                // The send-back file travels with the first file of each entry only.
                bool sendBackFileWritten = false;
                foreach (string filePath in cipherResultEntry.Files.Dictionary.Keys)
                {
                    if (!bulkAmounts.ContainsKey(actualExportBulk))
                    {
                        bulkAmounts.Add(actualExportBulk, 0);
                    }

                    int packageSize = cipherResultEntry.Files.Dictionary[filePath].Length;

                    // The 'SendBack'-File has to be in the same bulk package as the DMP files.
                    byte[] sendBackTemp = null;
                    if (!sendBackFileWritten)
                    {
                        // The send-back text is encoded with Encoding.Default, and its length
                        // counts toward the first file's size so both fit in one bulk.
                        sendBackTemp = System.Text.Encoding.Default.GetBytes(cipherResultEntry.ConcomitandFile.Value);
                        packageSize += sendBackTemp.Length;
                    }

                    // Example: with a limit of 1000 and 700 bytes already in bulk 1, a 250-byte
                    // file plus a 100-byte send-back totals 1050, so bulk 2 is opened and receives
                    // all 350 bytes.
                    if (bulkAmounts[actualExportBulk] + packageSize > maxPackageSize)
                    {
                        actualExportBulk++;
                        // Add cannot collide, because the new number is one past the highest
                        // number used so far.
                        bulkAmounts.Add(actualExportBulk, 0);
                    }

                    bulkAmounts[actualExportBulk] += packageSize;

                    // Creates this key's slot for the current bulk on first use. A newly created
                    // wrapper may have a null DictionaryList, so the list is created before the
                    // slot is added.
                    if (!result.Dictionary[exportKey].Dictionary.ContainsKey(actualExportBulk))
                    {
                        if (result.Dictionary[exportKey].DictionaryList == null)
                        {
                            result.Dictionary[exportKey].DictionaryList = new List<XmlSerializableKeyValuePair<int, DictionaryWrapper<string, byte[]>>>();
                        }

                        result.Dictionary[exportKey].DictionaryList.Add(new XmlSerializableKeyValuePair<int, DictionaryWrapper<string, byte[]>>(actualExportBulk, new DictionaryWrapper<string, byte[]>()));
                    }

                    // The file map of a new bulk slot likewise starts without a list.
                    if (result.Dictionary[exportKey].Dictionary[actualExportBulk].DictionaryList == null)
                    {
                        result.Dictionary[exportKey].Dictionary[actualExportBulk].DictionaryList = new List<XmlSerializableKeyValuePair<string, byte[]>>();
                    }

                    result.Dictionary[exportKey].Dictionary[actualExportBulk].DictionaryList.Add(new XmlSerializableKeyValuePair<string, byte[]>(filePath, cipherResultEntry.Files.Dictionary[filePath]));

                    if (!sendBackFileWritten)
                    {
                        // The send-back file is stored under the concomitant file's name in the
                        // same bulk as the entry's first file, matching the size counted above.
                        result.Dictionary[exportKey].Dictionary[actualExportBulk].DictionaryList.Add(new XmlSerializableKeyValuePair<string, byte[]>(cipherResultEntry.ConcomitandFile.Key, sendBackTemp));
                        sendBackFileWritten = true;
                    }
                }
            }

            return result;
        }
    }
}
