/*
 * Packs validated DMP documentation XML into in-memory ZIP archives, one archive per group of
 * documents. Zip sorts the results into a SortedList keyed by ZipPackageKey, then passes each
 * group to ZipPerIndication, which writes one entry per document and returns the archive bytes and
 * name. The static naming methods supply the archive name and the folder inside the archive for
 * each entry. Both naming methods throw NotImplementedException for documentation types they do
 * not handle. The results come back as DmpZipFile objects in one DmpZipPackage, in the key order
 * of the sorted list.
 */
#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;

using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Checksum;

using Dorrezo.Common;

using Dorrezo.Evlerio.Services.Dmp.Contract;
using Dorrezo.Evlerio.Services.Dmp.Contract.Export;

#endregion

namespace Dorrezo.Evlerio.Services.Dmp.Core.DMP.Export
{
    /// <summary>
    /// Summary description for XkmCompression.
    /// </summary>
    public class XkmCompression
    {
        // Directory for saving temporary files.
        private DirectoryInfo _TmpDir = new DirectoryInfo(Environment.GetEnvironmentVariable("TEMP"));

        /// <summary>
        /// Does no setup. The only instance state is the temp directory field, which its
        /// initializer fills from the TEMP environment variable when the object is built, so
        /// construction throws if TEMP is unset.
        /// </summary>
        public XkmCompression()
		{
			// we do nothing here
        }

        #region Naming Methods

        /// <summary>
        /// Creates the name for the generated ZIP-File depenidng on the type of DMP-Documentation.
        /// </summary>
        /// <param name="dmpDocContext">The DMP-Documentation context to zip.</param>
        /// <param name="sequenceNumber">The sequence number of the DMP-Documentation.</param>
        /// <returns>Generated ZIP-File name.</returns>
        public static string CreateZipFileName(DmpDocumentationContext dmpDocContext, int sequenceNumber, DateTime date)
        {
            Guard.ArgumentNotNull(dmpDocContext, "dmpDocContext");

            StringBuilder zipFileName = new StringBuilder();

            string originatorId;
            // BSNR wins over KrankenhausIK when both are set. An empty string counts as unset, so
            // at least one of them must be non-empty or the call throws.
            if (!String.IsNullOrEmpty(dmpDocContext.BSNR))
            {
                originatorId = dmpDocContext.BSNR;
            }
            else if (!String.IsNullOrEmpty(dmpDocContext.KrankenhausIK))
            {
                originatorId = dmpDocContext.KrankenhausIK;
            }
            else
            {
                throw new ArgumentException("Either Vertragsarztnummer or KrankenhausIK must be set.", "dmpDocContext");
            }

            // Parts are joined with underscores. Example: BSNR "123", DateTime.MinValue, sequence
            // 3 and a type 1 diabetes document past all quarter checks give
            // 123_00010101000000_3_DM1_507.zip.
            zipFileName.Append(originatorId);
            // The timestamp has one-second resolution, so two calls in the same second with equal
            // other inputs return the same name.
            zipFileName.AppendFormat("_{0}", date.ToString("yyyyMMddHHmmss"));
            zipFileName.AppendFormat("_{0}", sequenceNumber);
            // An unsupported documentation type throws here, so in Zip it fails during grouping,
            // before any archive is written.
            zipFileName.AppendFormat("_{0}", GetDmpDocumentationAbbreviation(dmpDocContext.DmpDoc));
            zipFileName.Append(".zip");

            return zipFileName.ToString();
        }

        /// <summary>
        /// Determines the DMP-Documentation abbreviation out of a DmpDocumentation class.
        /// </summary>
        /// <param name="doc">DMP-Documentation class for determination.</param>
        /// <returns>DMP-Documentation abbreriation.</returns>
        public static string GetDmpDocumentationAbbreviation(DmpDocumentation doc)
        {
            Guard.ArgumentNotNull(doc, "doc");

            // Stays empty on the eHKS branch, so that abbreviation carries no version suffix.
            string version = String.Empty;

            if (doc is HksDocumentation)
            {
                return "EHKS" + version;
            }
            else if (doc is DmpDocumentationDiabetes)
            {
                // A diabetes document whose type is neither Type2 nor Type1 skips both branches
                // and reaches the NotImplementedException at the end.
                if (((DmpDocumentationDiabetes)doc).DiabetesType == DmpDiabetesType.Type2)
                {
                    // The checks run in order and the first true one picks the suffix; a document
                    // for which all three are false gets _607. Example: IsDocumentationPreQ32021
                    // false and IsDocumentationPreQ22023 true gives DM2_605.
                    version = DmpUtilities.IsDocumentationPreQ32021(doc) ? "_604" :
                              DmpUtilities.IsDocumentationPreQ22023(doc) ? "_605" :
                              DmpUtilities.IsDocumentationPreQ42023(doc) ? "_606" : "_607";

                    return "DM2" + version;
                }
                else if (((DmpDocumentationDiabetes)doc).DiabetesType == DmpDiabetesType.Type1)
                {
                    version = DmpUtilities.IsDocumentationPreQ32021(doc) ? "_504" :
                              DmpUtilities.IsDocumentationPreQ22023(doc) ? "_505" :
                              DmpUtilities.IsDocumentationPreQ42023(doc) ? "_506" : "_507";

                    return "DM1" + version;
                }
            }
            else if (doc is DmpDocumentationKhk)
            {
                version = DmpUtilities.IsDocumentationPreQ22023(doc) ? "_415" : "_416";

                return "KHK" + version;
            }
            else if (doc is DmpDocumentationOsteoporose)
            {
                // Osteoporosis has a fixed suffix with no date check.
                return "OST_101";
            }
            else if (doc is DmpDocumentationAsthma)
            {
                version = DmpUtilities.IsDocumentationPreQ22023(doc) ? "_445" : "_446";

                return "AB" + version;
            }
            else if (doc is DmpDocumentationCopd)
            {
                // Same ordered pattern as for diabetes: _404 if the first check holds, otherwise
                // _405 if the second holds, otherwise _406.
                version = DmpUtilities.IsDocumentationPreQ22023(doc) ? "_404" :
                          DmpUtilities.IsDocumentationPreQ22024(doc) ? "_405" : "_406";
                    
                return "COPD" + version;
            }
            else if (doc is DmpDocumentationBrustkrebs)
            {
                version = DmpUtilities.IsDocumentationPreQ42024(doc) ? "_423" : "_425";

                return "BK" + version;
            }

			// Reached for any type not matched above, including diabetes documents with an
			// unhandled subtype.
			throw new NotImplementedException(
                String.Format("The DMP Documentation type: '{0}' isn't implemented yet.", doc.GetType().FullName)
                );
        }

        /// <summary>
        /// Determines the folder name in a ZIP-File depenidng on the type of DMP-Documentation.
        /// </summary>
        /// <param name="doc"></param>
        /// <returns>The folder in the ZIP-File for the type of DMP-Documentation.
        /// </returns>
        public static string GetFolderNameForDmpDocumentation(DmpDocumentation doc)
        {
            Guard.ArgumentNotNull(doc, "doc");

            // Each handled type maps to exactly one folder. The folder becomes the directory part
            // of every entry path that ZipPerIndication writes.
            if (doc is DmpDocumentationDiabetes)
            {
                if (((DmpDocumentationDiabetes)doc).DiabetesType == DmpDiabetesType.Type2)
                {
                    return "Diabetes_Mellitus_Typ_2/Dokumentation";
                }
                else if (((DmpDocumentationDiabetes)doc).DiabetesType == DmpDiabetesType.Type1)
                {
                    return "Diabetes_Mellitus_Typ_1/Dokumentation";
                }
            }
            else if (doc is DmpDocumentationKhk)
            {
                return "Koronare_Herzkrankheit/Dokumentation";
            }
            else if (doc is DmpDocumentationOsteoporose)
            {
                return "Osteoporose/Dokumentation";
            }
            else if (doc is DmpDocumentationAsthma)
            {
                return "Asthma_bronchiale/Dokumentation";
            }
            else if (doc is DmpDocumentationCopd)
            {
                return "COPD/Dokumentation";
            }
            else if (doc is DmpDocumentationBrustkrebs)
            {
                return "Brustkrebs/Dokumentation";
            }
			else if (doc is HksDocumentation)
			{
				return "eHKS/Dokumentation";
			}

			throw new NotImplementedException(
                String.Format("The DMP Documentation type: '{0}' isn't implemented yet.", doc.GetType().FullName)
                );
        }
        #endregion

        /// <summary>
        /// Zips multiple DMP-Documentations depending upon zip grouping rules.
        /// </summary>
        /// <param name="dmpResults">An array of <see cref="DmpValidationResultBase"/>.</param>
        /// <returns>An object containing the generated ZIP-Files.</returns>
        public DmpZipPackage Zip(DmpValidationResultBase[] dmpResults)
        {
            Guard.ArgumentNotNull(dmpResults, "dmpResults");

            // SortedList finds keys through ZipPackageKey.CompareTo, because its default comparer
            // falls back to IComparable. Two keys therefore share a group when their compare
            // strings are equal; Equals and GetHashCode are not used for grouping.
            SortedList<ZipPackageKey, List<DmpValidationResultBase>> dmpValidationResults = new SortedList<ZipPackageKey, List<DmpValidationResultBase>>();

            //Zips multiple DMP documentations with same recipient and originator together.
            for (int i = 0; i < dmpResults.Length; ++i)
            {
                DmpValidationResultBase validationRes = dmpResults[i];

                // An originator (BSNR or KrankenhausIK) is required. It is only checked here; the
                // archive name in the grouping key below carries it. A single document without an
                // originator aborts the whole batch; no partial package is returned.
                if (String.IsNullOrEmpty(validationRes.DmpDocContext.BSNR) && String.IsNullOrEmpty(validationRes.DmpDocContext.KrankenhausIK))
                {
                    throw new ArgumentException("Originator must either be 'Vertragsarztnummer' or 'Krankenhaus-IK'.", "dmpResultArr");
                }

                string recipientId;
                // Only OrganizationIK is accepted as the recipient. If it is empty, the whole
                // batch aborts, just as it does for a missing originator.
                if (!String.IsNullOrEmpty(validationRes.DmpDocContext.OrganizationIK))
                {
                    recipientId = validationRes.DmpDocContext.OrganizationIK;
                }
                else
                {
                    throw new ArgumentException("Recipient must either be 'Datenannahmestelle-Id' or 'UKV-Nummer'.", "dmpResultArr");
                }

                // The runtime type is part of the key, and CompareTo uses only its Name. The key's
                // name is built with DateTime.MinValue so that the timestamp cannot split
                // documents that otherwise belong together.
                Type docType = validationRes.DmpDocContext.DmpDoc.GetType();
                // Documents are grouped by recipient, concrete documentation type and the archive
                // name parts (originator, sequence number and abbreviation with version).
                // Each group becomes exactly one archive.
                ZipPackageKey dmpPackageKey = new ZipPackageKey(recipientId, CreateZipFileName(validationRes.DmpDocContext, validationRes.DmpDocContext.SequenceNumber, DateTime.MinValue), docType);
                // Only diabetes documents set a subtype. For all other types it stays null and
                // adds nothing to the compare string.
                if (validationRes.DmpDocContext.DmpDoc is DmpDocumentationDiabetes)
                {
                    DmpDiabetesType diabetesType = ((DmpDocumentationDiabetes)validationRes.DmpDocContext.DmpDoc).DiabetesType;

					dmpPackageKey.DMPDiabetesSubType = diabetesType;
                }
                // The first document for a key opens a new list. Later documents with an equal key
                // are appended, so input order is kept inside each group.
                if (!dmpValidationResults.ContainsKey(dmpPackageKey))
                {
                    List<DmpValidationResultBase> valList = new List<DmpValidationResultBase>();
                    valList.Add(validationRes);
                    dmpValidationResults.Add(dmpPackageKey, valList);
                }
                else
                {
                    dmpValidationResults[dmpPackageKey].Add(validationRes);
                }
            }

            // return value.
            DmpZipPackage zipPackage = new DmpZipPackage();

            // Groups are enumerated in sorted key order, so archives appear in the package in
            // compare-string order, not in input order.
            foreach(KeyValuePair<ZipPackageKey, List<DmpValidationResultBase>> pair in dmpValidationResults)
            {
                DmpValidationResultBase[] validationResults = pair.Value.ToArray();
                string zipFileName;
                // Gets the real archive name, built with the current time. The MinValue name in
                // the key is used only for grouping.
                byte[] zipContent = ZipPerIndication(validationResults, out zipFileName);

                //Extract the "DmpDocContext"  object from all DmpValidationResultBase objects.
                DmpDocumentationContext[] dmpDocContexts = new DmpDocumentationContext[validationResults.Length];
                for (int i = 0; i < validationResults.Length; ++i)
                {
                    dmpDocContexts[i] = validationResults[i].DmpDocContext;
                }

                DmpZipFile zipFile = new DmpZipFile(zipFileName, zipContent, dmpDocContexts);
                zipPackage.ZipFiles.Add(zipFile);
            }

            return zipPackage;
        }

        /// <summary>
        /// Zips all DMP documentations depending on their indication.
        /// </summary>
        /// <param name="dmpResults">An array of <see cref="DmpValidationResultBase"/>.</param>
        /// <param name="zipFileName">The name of the generated ZIP-File.</param>
        /// <returns>An array of bytes representing the ZIP-File content.</returns>
        private byte[] ZipPerIndication(DmpValidationResultBase[] dmpResults, out string zipFileName)
        {
            Guard.ArgumentNotNull(dmpResults, "dmpResults");

            zipFileName = String.Empty;
            // The clock is read once per archive so every document in the group produces the same
            // name. Reading it per document could cross a second boundary and trip the uniformity
            // check below.
            DateTime horodating = DateTime.Now;

            MemoryStream memStream = new MemoryStream();
            ZipOutputStream zout = new ZipOutputStream(memStream);
            // Sets the strongest compression level SharpZipLib offers.
            zout.SetLevel(9);

            Crc32 crc = new Crc32();

            foreach (DmpValidationResultBase dmpResult in dmpResults)
            {
                // The archive name is built from each document and must be identical for all of
                // them. Zip already groups by this name (built there with a placeholder date), so
                // the check only fails if that grouping and this name ever disagree.
                string currentZipFileName = CreateZipFileName(dmpResult.DmpDocContext, dmpResult.DmpDocContext.SequenceNumber, horodating);
                // The first document fixes the name. An empty array would leave the name empty and
                // give an archive with no entries, but Zip never passes one, since every group
                // holds at least one document.
                if (String.IsNullOrEmpty(zipFileName))
                {
                    zipFileName = currentZipFileName;
                }
                else if (currentZipFileName != zipFileName)
                {
                    throw new InvalidOperationException("Invalid DMP documentation combination. The documentations must be uniform by originator, indication and sequence number.");
                }

                // CreatedDate is nullable and is read with .Value, so a document without a
                // creation date throws InvalidOperationException here.
                string unzippedFileName = XpmProcess.CreateFileName(dmpResult.DmpDocContext, dmpResult.DmpDocContext.DmpDoc.CreatedDate.Value);
                // Entry paths take the form folder/file, for example COPD/Dokumentation followed
                // by the file name from XpmProcess.
                ZipEntry entry = new ZipEntry(String.Format("{0}/{1}", GetFolderNameForDmpDocumentation(dmpResult.DmpDocContext.DmpDoc), unzippedFileName));
                entry.DateTime = DateTime.Now;

                // Encoding.Default makes the stored bytes depend on the runtime's default
                // encoding. Size and Crc below are computed from exactly these bytes.
                byte[] data = Encoding.Default.GetBytes(dmpResult.DmpDocContext.XmlDoc);
                entry.Size = data.Length;

                // One Crc32 instance is shared by all entries, so it is reset for each one. Size
                // and CRC are set on the entry before PutNextEntry writes its header.
                crc.Reset();
                crc.Update(data);
                entry.Crc = crc.Value;

                zout.PutNextEntry(entry);
                zout.Write(data, 0, data.Length);
            }

            // Finish writes the central directory but leaves the underlying MemoryStream open, so
            // it can still be read below.
            zout.Finish();

            // Copies the whole stream into an array of exactly its length. Without rewinding
            // Position first, the read would start at the end and copy nothing.
            byte[] buffer = new byte[memStream.Length];

            memStream.Position = 0;
            memStream.Read(buffer, 0, buffer.Length);

            return buffer;
        }

        #region Helper nested classes

        /// <summary>
        /// This is the grouping key for archives. OriginatorId holds the archive name built with a
        /// placeholder date (originator, sequence number and abbreviation with version). Equality and
        /// ordering both cover recipient, that name, document type, HzV flag and diabetes subtype.
        /// </summary>
        private class ZipPackageKey : IComparable
        {
            #region fields

            private string _RecipientId;
            private string _OriginatorId;
            private Type _DmpDocType;
            /// <summary>
            /// This flag is set only through its property, which Zip never calls, so it stays false
            /// on every key built in this class.
            /// </summary>
            private bool _HasHzvContext;
            private DmpDiabetesType? _dmpDiabetesSubType;

            #endregion
				
			#region ctor/dtor

			/// <summary>
			/// Only recipientId and originatorId are null-checked. The HzV flag and diabetes
			/// subtype start as false and null and are set later through properties.
			/// </summary>
			public ZipPackageKey(string recipientId, string originatorId, Type docType)
			{
                Guard.ArgumentNotNull(recipientId, "recipientId");
                Guard.ArgumentNotNull(originatorId, "originatorId");

                this._RecipientId = recipientId;
                this._OriginatorId = originatorId;
				this._DmpDocType = docType;
			}

			#endregion

            /// <summary>
            /// Compares the same five values that CompareTo concatenates, but one by one; the
            /// document type is compared as a Type, not by its name.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is ZipPackageKey)
                {
                    ZipPackageKey targetKey = (ZipPackageKey)obj;
                    return targetKey.RecipientId == this._RecipientId &&
                           targetKey.OriginatorId == this._OriginatorId &&
                           targetKey.DmpDocType == this._DmpDocType &&
                           targetKey.HasHzvContext == this._HasHzvContext &&
						   targetKey.DMPDiabetesSubType == this._dmpDiabetesSubType;
                }
                else
                {
                    return false;
                }
            }

            /// <summary>
            /// The SortedList in Zip does not use this method; it relies on CompareTo alone.
            /// </summary>
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }

            #region Properties

            public string RecipientId
            {
                get { return this._RecipientId; }
                set { this._RecipientId = value; }
            }

            public string OriginatorId
            {
                get { return this._OriginatorId; }
                set { this._OriginatorId = value; }
            }

            public Type DmpDocType
            {
                get { return this._DmpDocType; }
                set { this._DmpDocType = value; }
            }

            public bool HasHzvContext
            {
                get { return this._HasHzvContext; }
                set { this._HasHzvContext = value; }
            }

            public DmpDiabetesType? DMPDiabetesSubType
            {
                get { return this._dmpDiabetesSubType; }
                set { this._dmpDiabetesSubType = value; }
            }

			#endregion

            #region IComparable Member

            /// <summary>
            /// Builds one string per key from recipient, type name, archive name, HzV flag and
            /// subtype name, in that order. Example: recipient "R1", DmpDocumentationKhk, name N
            /// and no subtype give "R1DmpDocumentationKhkNFalse".
            /// </summary>
            public int CompareTo(object obj)
            {
                if (obj is ZipPackageKey)
                {
                    ZipPackageKey targetKey = (ZipPackageKey)obj;

                    StringBuilder sb1 = new StringBuilder(this._RecipientId);
                    sb1.Append(this._DmpDocType.Name);
                    sb1.Append(this._OriginatorId);
                    sb1.Append(this._HasHzvContext);
                    if (this._dmpDiabetesSubType.HasValue)
                    {
                        sb1.Append(this._dmpDiabetesSubType.Value);
                    }

                    StringBuilder sb2 = new StringBuilder(targetKey.RecipientId);
                    sb2.Append(targetKey.DmpDocType.Name);
                    sb2.Append(targetKey.OriginatorId);
                    sb2.Append(targetKey.HasHzvContext);
                    if (targetKey.DMPDiabetesSubType.HasValue)
                    {
                        sb2.Append(targetKey.DMPDiabetesSubType.Value);
                    }

					// A result of zero places both keys in the same SortedList group. The sign
					// decides the order of the archives in the package.
					return String.Compare(sb1.ToString(), sb2.ToString(), StringComparison.InvariantCulture);
                }

                // Any argument that is not a ZipPackageKey, including null, throws.
                throw new ArgumentException();
            }

            #endregion
        }

        #endregion

        #region Helper functions

        /// <summary>
        /// A public nested enum with long as its underlying type; its members are plain named
        /// constants.
        /// </summary>
        public enum DiscSize : long
        {
            ThreeAndHalfInchHD = 1440,
            CompactDisc640 = 698351,
        }

        #endregion
    }
}
