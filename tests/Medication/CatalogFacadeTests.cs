using System.Collections.Generic;
using Newtonsoft.Json;
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
using SOLVORO.Evlerio.Services.Medication.Catalogs.Core;
using SOLVORO.Evlerio.Services.Medication.Catalogs.Core.GALRAVIO.PPS;
using Xunit;

namespace Dorrezo.Evlerio.Tests.Medication
{
    public class CatalogFacadeTests
    {
        // A getPackages answer as the catalogue's REST endpoint sends it (GALRAVIOService reads it
        // into a packageResponse with Json.NET).
        private const string PackageJson = @"{
            ""COUNT"": 1,
            ""PPACKAGE"": [{
                ""ID"": 815, ""PZN"": ""01234567"", ""NAME"": ""Ibu 400 20 St"", ""PRODUCTID"": 4711,
                ""SIZE_AMOUNT"": 20, ""SIZE_UNITCODE"": ""St"", ""SIZE_NORMSIZECODE"": ""2"",
                ""SALESSTATUSCODE"": ""A"", ""DISAGR_TYPECODE"": ""3"",
                ""PRICE_PHARMACYSALE"": 25.0, ""PRICE_FIXED"": 22.0,
                ""PRICEHISTORY_LIST"": [ { ""VALIDDATE"": ""2024-01-01T00:00:00"", ""VALUE"": 10.0 },
                                         { ""VALIDDATE"": ""2024-04-01T00:00:00"", ""VALUE"": 12.5 },
                                         { ""VALIDDATE"": ""2024-07-01T00:00:00"", ""VALUE"": 13.0 } ],
                ""CONTAINER_LIST"": [ { ""ITEM_LIST"": [ {
                    ""TAKINGHINT"": ""nach dem Essen"", ""DIVISIBLE_FLAG"": 1,
                    ""ATCCODE_LIST"": [ { ""CODE"": ""M01AE01"", ""NAME"": ""Ibuprofen"" } ],
                    ""COMPOSITIONELEMENTS_LIST"": [ { ""MOLECULENAME"": ""Ibuprofen"", ""MOLECULETYPECODE"": ""A"",
                                                      ""MASSFROM"": 400, ""MOLECULEUNITCODE"": ""mg"" } ] } ] } ]
            }]
        }";

        private static Dictionary<string, CatalogEntry> Table(string code, string name)
        {
            return new Dictionary<string, CatalogEntry> { { code, new CatalogEntry(code, name, null) } };
        }

        [Fact]
        public void RestPackageAnswerBecomesPackageData()
        {
            packageResponse response = JsonConvert.DeserializeObject<packageResponse>(PackageJson);
            PackageData pd = new PackageData();

            CatalogFacade.SetData(pd, response.PPACKAGE[0], null, Table("2", "N2"), Table("3", "Rabattvertrag"), Table("A", "im Vertrieb"));

            Assert.Equal("01234567", pd.PCN);
            Assert.Equal(815, pd.PackageId);
            Assert.Equal(4711, pd.ProductId);
            Assert.Equal(2000, pd.AmountNumeric);
            Assert.Equal(PackageNormsize.N2, pd.NormSize);
            Assert.Equal("N2", pd.Size);
            Assert.Equal("im Vertrieb", pd.SaleStatus);
            Assert.Equal(3, pd.Discount);
            Assert.Equal(2500, pd.Price);
            Assert.Equal(2200, pd.FixedPrice);
            Assert.Equal(300, pd.AdditionalPayment);
            Assert.Equal(1250, pd.OldPrice);
            Assert.Equal(3, pd.Prices.Count);
            Assert.Equal("nach dem Essen", pd.Advice);
            Assert.True(pd.Divisible);
            Assert.Equal("M01AE01", Assert.Single(pd.ATCs).Code);
            Assert.Equal(40000, Assert.Single(pd.CompositionEntries).Amount);
            // The amount is kept in hundredths; the Wirkstoffe tab shows it through ToString.
            Assert.Equal("400mg Ibuprofen", pd.CompositionEntries[0].ToString());
            // The package's agent amount (details print, eArztbrief) reads as the tab does; it read "40 mg".
            Assert.Equal("400 mg", pd.AgentAmountString);
            Assert.Equal("mg", pd.AgentAmountUnit);
        }

        [Fact]
        public void ExtendedDataCodesBecomeTheirMembers()
        {
            PACKAGE package = JsonConvert.DeserializeObject<PACKAGE>(@"{ ""PZN"": ""01234567"",
                ""PACKAGE_EXTENDED"": { ""A02ATMP"": 2, ""A02BIOTECH"": 2, ""A02AUSIMPF"": 1, ""A02INVITRO"": 3, ""A02EUNOVEL"": 3 } }");
            PackageData pd = new PackageData();

            CatalogFacade.SetData(pd, package, null, null, null, null);

            // The catalogue sends the codes as numbers; each one maps to the member of that value.
            Assert.Equal(ATMPKennzeichen.ja_Gentherapeutikum, pd.AdditionalRawData.ATMPMarker);
            Assert.Equal(BiotechAM.JaBiosimilar, pd.AdditionalRawData.BiotechnologischesArzneimittel);
            Assert.Equal(Impfstoffabschlag.Impfstoff_abschlagspflichtig, pd.AdditionalRawData.ImpfstoffabschlagAusnahme);
            Assert.Equal(InVitroDiagnostikaKlasse.Klasse_C, pd.AdditionalRawData.InVitroDiagKlasse);
            Assert.Equal(EUNovelFoodVO.ja, pd.AdditionalRawData.EU_NovelFoodVerordnung);
        }

        [Fact]
        public void MappingTwiceAddsNoDuplicateAtcOrComposition()
        {
            PACKAGE package = JsonConvert.DeserializeObject<packageResponse>(PackageJson).PPACKAGE[0];
            PackageData pd = new PackageData();

            CatalogFacade.SetData(pd, package, null, null, null, null);
            CatalogFacade.SetData(pd, package, null, null, null, null);

            Assert.Single(pd.ATCs);
            Assert.Single(pd.CompositionEntries);
            // Without the discount table the agreement code is not taken over.
            Assert.Equal(0, pd.Discount);
        }

        [Fact]
        public void ACopiedPackageKeepsTheAlternativePackagesOfItsArvEntries()
        {
            ARVEntry entry = new ARVEntry("01234567");
            entry.ARVAlternativePackageGroup.Packages.Add(new ARVPackage { PCN = "07654321" });
            PackageData pd = new PackageData();
            pd.ARVEntries.Entries.Add(entry);

            Assert.Equal(new[] { "07654321" }, pd.Clone().ARVEntries.AlternativePZNs);
        }
    }
}
