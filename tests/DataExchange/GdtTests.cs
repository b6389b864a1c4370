using System;
using System.Collections.Generic;
using System.IO;
using Dorrezo.Common;
using Dorrezo.Evlerio.Beo.Gdt;
using Dorrezo.Evlerio.Client.Services.Gdt;
using Dorrezo.Evlerio.DataExchange;
using Dorrezo.Evlerio.DataExchange.Xdt.Enums;
using Dorrezo.Evlerio.DataExchange.Xdt.Gdt;
using Dorrezo.Evlerio.Module.GDT.Reader;
using Xunit;

namespace Dorrezo.Evlerio.Tests.DataExchange
{
    public class GdtTests
    {
        [Fact]
        public void ResultWrittenAs6310IsReadBackByTheImport()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".gdt");
            try
            {
                GdtService service = new GdtService();
                service.ExportGdt6310(file, new ExportMessage("4711", "EKG", null,
                    new DateTime(2026, 3, 5, 9, 30, 0), null, "Sinusrhythmus", (string)null, null, "EVL", "EKG01", null, null), true, GdtClient.Albis);

                long length = new FileInfo(file).Length;
                StructuredDataCollection package = service.ImportGdt(file).GetFirstChild("Package6310");
                // Field 8100 carries the record's length in bytes, the file being one record.
                Assert.Equal(length, long.Parse(package.GetFirstChild("FK8100").Value));
                Assert.Equal("4711", package.GetFirstChild("FK3000").Value);
                Assert.Equal("093000", package.GetFirstChild("FK6201").Value);
                Assert.Equal("Sinusrhythmus", package.GetFirstChild("FK6220").Value);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void GdtModuleReadsAnImported6310AsAnExaminationResult()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".gdt");
            try
            {
                GdtService service = new GdtService();
                service.ExportGdt6310(file, new ExportMessage("4711", "EKG", null,
                    new DateTime(2026, 3, 5, 9, 30, 0), null, "Sinusrhythmus", (string)null, null, "EVL", "EKG01", null, null), true, GdtClient.Albis);

                // The GDT module dispatches a device's file by its record: 6310 is the result it
                // stores, 6300 a master data request it answers.
                GdtDataReader reader = new GdtDataReader(service.ImportGdt(file));
                Assert.Equal(PackageDataType.ExaminationResultWithoutReport, reader.PackageType);
                Assert.NotEqual(PackageDataType.MasterDataRequest, reader.PackageType);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void AProcedureStoredAsStaticIsReadBackAsStatic()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
            try
            {
                SerializeGdtProcedureType.WriteXml(file, new List<GdtProcedureType> { new GdtProcedureType
                {
                    IdentName = "ALLG71", DisplayName = "EKG", ValidFrom = new DateTime(2026, 1, 1), Type = "ALLG71",
                    Load = GdtProcedureType.LoadAttribute.isStatic,
                } });

                Assert.Equal(GdtProcedureType.LoadAttribute.isStatic, SerializeGdtProcedureType.GetGdtProcedureType("ALLG71", file).Load);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void ImportCommandLineKeepsAWindowsPathAsTheInputFile()
        {
            // The command line a device hands to the GDT import (GdtObjectFactory): a value with a
            // drive colon stays the value of the switch before it.
            CommandlineArguments args = new CommandlineArguments(@"/InputFile C:\GDT\in.gdt /Action ALLG00");

            Assert.Equal(@"C:\GDT\in.gdt", args["InputFile"]);
            Assert.Equal("ALLG00", args["Action"]);
        }
    }
}
