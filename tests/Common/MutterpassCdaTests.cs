using System;
using System.Linq;
using System.Xml;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Dal.Mutterpass;
using Xunit;

namespace Dorrezo.Evlerio.Tests.Common
{
    public class MutterpassCdaTests
    {
        [Fact]
        public void MaternityRecordComesBackFromItsCdaAndLocalXml()
        {
            var mp = new MutterpassDocument
            {
                P4MId = "1.2.276.0.76.3.1.999",
                AuthorID_Root = "1.2.276.0.76.3.1.999.4",
                AuthorID_Ext = "7",
                AuthorFirstName = "Eva",
                AuthorLastName = "Berg",
                OrgName = "Praxis Berg",
                CDAVersion = "v-1",
                ParentDocument = string.Empty,
                ExtPatientId = 4711,
                ExtDocId = 88,
                DocumentVersion = 3,
                DocumentationDate = new DateTime(2024, 3, 5, 10, 0, 0),
                HeaderGravida = 2,
                HeaderPara = 1,
                UebersichtNaechsterTermin = new DateTime(2024, 5, 14),
                UebersichtNaechsterTerminUhrzeit = "14:30",
                UebersichtWichtigeDatenAusGraviditaeten = "Zwillinge erwartet",
            };
            mp.AnamneseSozialInstance.SozialanamneseRauchen = true;
            mp.AnamneseSozialInstance.SozialanamneseRauchenMenge = "20+";
            mp.AnamneseBeratungInstance.BeratungHivTest = true;
            // A child whose head circumference was not measured, in a record without risk codes.
            mp.EpikriseAngabenZumKindList.Add(new EpikriseAngabenZumKind { Date = new DateTime(2024, 3, 5), AngabenZumKindName = "Berg", AngabenZumKindVorname = "Lia" });
            mp.ConsolidatedRiskCodes = string.Empty;

            // As SaveMutterpass stores them and LoadMutterpassBOById reads them back.
            new LocalWriter().WriteLocalXmlFile(mp);
            XmlDocument cda = new MutterpassWriter().CreateCDA(mp);
            var cdaText = new XmlDocument();
            cdaText.LoadXml(cda.OuterXml);
            var localText = new XmlDocument();
            localText.LoadXml(mp.LocalData.OuterXml);

            var reader = new MutterpassReader();
            MutterpassDocument back = reader.CreateMutterpass(cdaText, localText);
            reader.ReadDocumentVersion(back, cdaText);

            Assert.Equal(MutterpassReader.MUTTERPASS_Q1_2009, reader.GetMutterpassRevision());
            Assert.Equal("v-1", back.CDAVersion);
            Assert.Equal(3, back.DocumentVersion);
            Assert.Equal(2, back.HeaderGravida);
            Assert.Equal(1, back.HeaderPara);
            // The encounter time carries date and time together.
            Assert.Equal(new DateTime(2024, 5, 14, 14, 30, 0), back.UebersichtNaechsterTermin);
            Assert.Equal("14:30", back.UebersichtNaechsterTerminUhrzeit);
            Assert.Equal("Zwillinge erwartet", back.UebersichtWichtigeDatenAusGraviditaeten);
            Assert.True(back.AnamneseSozialInstance.SozialanamneseRauchen);
            Assert.Equal("20+", back.AnamneseSozialInstance.SozialanamneseRauchenMenge);
            Assert.True(back.AnamneseBeratungInstance.BeratungHivTest);
            Assert.Equal("Lia", back.EpikriseAngabenZumKindList.Single().AngabenZumKindVorname);
            Assert.Null(back.EpikriseAngabenZumKindList.Single().AngabenZumKindKopfumfang);
        }

        [Fact]
        public void AnteriorAndPosteriorOcciputPositionsAreExportedWithTheirOwnCodes()
        {
            var mp = new MutterpassDocument { CDAVersion = "v-1", DocumentationDate = new DateTime(2024, 3, 5, 10, 0, 0) };
            mp.GravidogrammList.Add(new Gravidogramm { Date = new DateTime(2024, 3, 5), GravidogrammKindslage = "vordere Hinterhauptslage" });
            mp.GravidogrammList.Add(new Gravidogramm { Date = new DateTime(2024, 4, 2), GravidogrammKindslage = "hintere Hinterhauptslage" });

            XmlDocument cda = new MutterpassWriter().CreateCDA(mp);

            // The Kindslage observations of the two visits, in their order.
            XmlNodeList lies = cda.SelectNodes("//*[local-name()='observation'][*[local-name()='code']/@code='CHDLIE']/*[local-name()='value']/@code");
            Assert.Equal(new[] { "ANTOC", "PSTOC" }, new[] { lies[0].Value, lies[1].Value });
        }

        [Fact]
        public void RecencyCheckReadsTheSavedDocumentationDateAndRefusesLocalXmlWithoutOne()
        {
            // MutterpassExists measures a record's age from the date the local XML was saved with.
            var mp = new MutterpassDocument { CDAVersion = "v-1", DocumentationDate = new DateTime(2024, 3, 5, 10, 15, 0) };
            new LocalWriter().WriteLocalXmlFile(mp);

            Assert.Equal(new DateTime(2024, 3, 5, 10, 15, 0), new MutterpassReader().ReadDocumentationsDate(mp.LocalData));

            var withoutDate = new XmlDocument();
            withoutDate.LoadXml("<Mutterpass><CDAVersion value=\"v-1\" /></Mutterpass>");
            Assert.Throws<MutterpassLoadException>(() => new MutterpassReader().ReadDocumentationsDate(withoutDate));
        }
    }
}
