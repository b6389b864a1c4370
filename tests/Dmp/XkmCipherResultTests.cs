using System;
using System.Linq;
using Dorrezo.Common.Collections;
using Dorrezo.Evlerio.Services.Dmp.Contract;
using Dorrezo.Evlerio.Services.Dmp.Contract.Dto;
using Dorrezo.Evlerio.Services.Dmp.Contract.Export;
using Dorrezo.Evlerio.Services.Dmp.Core.DMP.Export;
using Xunit;

namespace Dorrezo.Evlerio.Tests.Dmp
{
    /// <summary>094's export packs the ciphered files onto data carriers of the chosen size.</summary>
    public class XkmCipherResultTests
    {
        private static readonly Guid Office = Guid.NewGuid();

        private static XkmCipherResultEntry Entry(string file, int size)
        {
            DmpDocumentationContext context = new DmpDocumentationContext
            {
                DmpDoc = new DmpDocumentationOsteoporose { KbvIdentifierDmp = (int)DmpKbvIdentifier.Osteoporose },
                Originator = "123456789",
                Recipient = "987654321",
                DatenannahmestellenId = Office,
            };
            XkmCipherResultEntry entry = new XkmCipherResultEntry(new[] { context });
            entry.Files.DictionaryList.Add(new XmlSerializableKeyValuePair<string, byte[]>(file, new byte[size]));
            entry.ConcomitandFile = new XmlSerializableKeyValuePair<string, string>(file + ".idx", "0123456789");
            return entry;
        }

        [Fact]
        public void AFileThatWouldOverfillTheCarrierStartsTheNextOneWithItsAccompanyingFile()
        {
            XkmCipherResult result = new XkmCipherResult(XkmErrorLevel.OK);
            result.ResultEntries.Add(Entry("a.xkm", 1000000));
            result.ResultEntries.Add(Entry("b.xkm", 300000));
            result.ResultEntries.Add(Entry("c.xkm", 200000));

            var carriers = result.SortFiles(PackageSize.Disc);

            var key = new DmpFilesExportKey("123456789", "987654321", Office, DmpKbvIdentifier.Osteoporose);
            var bundles = carriers.Dictionary[key].Dictionary;
            Assert.Equal(new[] { 1, 2 }, bundles.Keys.OrderBy(k => k));
            Assert.Equal(new[] { "a.xkm", "a.xkm.idx", "b.xkm", "b.xkm.idx" }, bundles[1].DictionaryList.Select(f => f.Key));
            Assert.Equal(new[] { "c.xkm", "c.xkm.idx" }, bundles[2].DictionaryList.Select(f => f.Key));
            Assert.Equal(10, bundles[2].Dictionary["c.xkm.idx"].Length);
        }

        [Fact]
        public void DocumentationsOfOneProgrammeOnBothSidesOfAVersionChangeArePackedIntoOneArchiveEach()
        {
            // The packer keeps its temporary files in TEMP, which Windows always sets.
            if (Environment.GetEnvironmentVariable("TEMP") == null)
                Environment.SetEnvironmentVariable("TEMP", System.IO.Path.GetTempPath());
            Func<DateTime, DmpValidationResultBase> khk = date => new DmpValidationResultXml(new DmpDocumentationContext
            {
                DmpDoc = new DmpDocumentationKhk { CreatedDate = date, SignatureDate = date },
                BSNR = "123456789",
                OrganizationIK = "987654321",
                SequenceNumber = 1,
                XmlDoc = "<x/>",
            });

            DmpZipPackage package = new XkmCompression().Zip(new[] { khk(new DateTime(2023, 3, 1)), khk(new DateTime(2023, 7, 1)) });

            Assert.Equal(new[] { "KHK_415.zip", "KHK_416.zip" }, package.ZipFiles.Select(f => f.ZipFileName.Substring(f.ZipFileName.LastIndexOf("KHK"))).OrderBy(n => n));
        }
    }
}
