using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Ebm;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Goae;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Beo.Phr;
using Category = Dorrezo.Evlerio.Beo.Diagnoses.Category;
using Dorrezo.Evlerio.Client;
using Dorrezo.Common.Collections;
using Dorrezo.Common.DataContainer;

namespace Dorrezo.Evlerio.Services.Legacy.Contract.Leistungsvergabe
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name = "LeistungServiceBinding", Namespace = "http://services.example/p4m")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorrezo.Evlerio.Beo.Phr.DataContainer))]
    [System.ComponentModel.ToolboxItemAttribute(false)]
    public class LeistungServiceProxy : WebServiceAccessBase, ILeistungService, ICustomEbmService, System.IDisposable, ILeistungCatalogueService, ILeistungGoaeService
    {
        public LeistungServiceProxy()
        {
            ServiceName = "LeistungService";
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GetLeistungById", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Leistung GetLeistungById(long leistungId)
        {
            object[] results = Invoke("GetLeistungById", new object[1] {leistungId});
            return (Leistung) results[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GetLeistungByScheinId", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Leistung[] GetLeistungByScheinId(long scheinId)
        {
            object[] results = Invoke("GetLeistungByScheinId", new object[1] {scheinId});
            return (Leistung[])results[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GetLeistungByPatientId", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Leistung[] GetLeistungByPatientId(long patientId)
        {
            object[] results = Invoke("GetLeistungByPatientId", new object[1] {patientId});
            return (Leistung[])results[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/DoTagTrennung", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DoTagTrennung(long leistungId)
        {
            Invoke("DoTagTrennung", new object[1] {leistungId});
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/UndoTagtrennung", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long UndoTagtrennung(long leistungId)
        {
            object[] results = Invoke("UndoTagtrennung", new object[1] {leistungId});
            return (long) results[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/IsFirstLeistungOfTTDay", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsFirstLeistungOfTTDay(long leistungId)
        {
            object[] results = Invoke("IsFirstLeistungOfTTDay", new object[1] {leistungId});
            return (bool) results[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GetSurgeryMostAssignedZiffern", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TopLeistung[] GetSurgeryMostAssignedZiffern(long costCenterId, int quarter, short resultCount)
        {
            object[] results = Invoke("GetSurgeryMostAssignedZiffern", new object[3] {costCenterId, quarter, resultCount});
            return (TopLeistung[])results[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GetTopLeistungByPatientId", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TopLeistung[] GetTopLeistungByPatientId(long patientId)
        {
            object[] results = Invoke("GetTopLeistungByPatientId", new object[1] {patientId});
            return (TopLeistung[])results[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/InsertLeistungAndPhrEntry", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PatientRecordEntry InsertLeistungAndPhrEntry(PatientRecordEntry entry)
        {
            object[] results = Invoke("InsertLeistungAndPhrEntry", new object[1] {entry});
            return (PatientRecordEntry) results[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/UpdateLeistungAndPhrEntry", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateLeistungAndPhrEntry(PatientRecordEntry entry)
        {
            Invoke("UpdateLeistungAndPhrEntry", new object[1] {entry});
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/DeleteLeistungAndPhrEntry", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteLeistungAndPhrEntry(long leistungId)
        {
            Invoke("DeleteLeistungAndPhrEntry", new object[1] {leistungId});
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/InsertLeistung", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void InsertLeistung(Leistung leistung)
        {
            Invoke("InsertLeistung", new object[1] {leistung});
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/DeleteLeistung", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteLeistung(long leistungId)
        {
            Invoke("DeleteLeistung", new object[1] {leistungId});
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GetScheinHasAccountableLeistungen", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetScheinHasAccountableLeistungen(long scheinId)
        {
            object[] results = Invoke("GetScheinHasAccountableLeistungen", new object[1] {scheinId});
            return (bool) results[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GetOmimVersion", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetOmimVersion()
        {
            object[] results = Invoke("GetOmimVersion", new object[0]);
            return (string) results[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GetOmimGAndPCodes", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OmimAngabe[] GetOmimGAndPCodes()
        {
            object[] results = Invoke("GetOmimGAndPCodes", new object[0]);
            return (OmimAngabe[]) results[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GetOMIMChainByID", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OMIMChain GetOMIMChainByID(long chainID)
        {
            object[] results = Invoke("GetOMIMChainByID", new object[1] {chainID});
            return (OMIMChain) results[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GetAllOMIMChains", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OMIMChain[] GetAllOMIMChains()
        {
            object[] results = Invoke("GetAllOMIMChains", new object[0]);
            return (OMIMChain[]) results[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/SaveOMIMChain", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long SaveOMIMChain(OMIMChain chain)
        {
            object[] results = Invoke("SaveOMIMChain", new object[1] {chain});
            return (long) results[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/DeleteOMIMChain", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteOMIMChain(long chainID)
        {
            object[] results = Invoke("DeleteOMIMChain", new object[1] {chainID});
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GetAllHGNCCodes", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public HGNCAngabe[] GetAllHGNCCodes()
        {
            object[] results = Invoke("GetAllHGNCCodes", new object[0]);
            return (HGNCAngabe[]) results[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GetHGNCChainByID", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public HGNCChain GetHGNCChainByID(long chainID)
        {
            object[] results = Invoke("GetHGNCChainByID", new object[1] {chainID});
            return (HGNCChain) results[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GetAllHGNCChains", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public HGNCChain[] GetAllHGNCChains()
        {
            object[] results = Invoke("GetAllHGNCChains", new object[0]);
            return (HGNCChain[]) results[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/SaveHGNCChain", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long SaveHGNCChain(HGNCChain chain)
        {
            object[] results = Invoke("SaveHGNCChain", new object[1] {chain});
            return (long) results[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/DeleteHGNCChain", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteHGNCChain(long chainID)
        {
            object[] results = Invoke("DeleteHGNCChain", new object[1] {chainID});
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/DeleteCategorizedGebuehrenziffer", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteCategorizedGebuehrenziffer(long categoryID, string gebuehrenziffer)
        {
            Invoke("DeleteCategorizedGebuehrenziffer", new object[2] {categoryID, gebuehrenziffer});
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/DeleteCategory", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteCategory(long categoryID)
        {
            Invoke("DeleteCategory", new object[1] {categoryID});
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GetCategories", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Category[] GetCategories(long costCenterID)
        {
            object[] results = Invoke("GetCategories", new object[1] {costCenterID});
            return (Category[]) results[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GetCategoriesWithGnrs", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Category[] GetCategoriesWithGnrs(long stammdateiID, GebuehrenOrdnung gebuehrenordnung, long costCenterID)
        {
            object[] results = Invoke("GetCategoriesWithGnrs", new object[3] {stammdateiID, gebuehrenordnung, costCenterID});
            return (Category[]) results[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GetGnrsByCategory", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Gebuehrennummer[] GetGnrsByCategory(long categoryID, long stammdateiID, GebuehrenOrdnung gebuehrenordnung, long costCenterID)
        {
            object[] results = Invoke("GetGnrsByCategory", new object[4] {categoryID, stammdateiID, gebuehrenordnung, costCenterID});
            return (Gebuehrennummer[])results[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/InsertCategorizedGebuehrenziffer", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long InsertCategorizedGebuehrenziffer(long categoryID, string gebuehrenziffer, GebuehrenOrdnung gebuehrenordnung)
        {
            object[] results = Invoke("InsertCategorizedGebuehrenziffer", new object[3] {categoryID, gebuehrenziffer, gebuehrenordnung});
            return (long) results[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/InsertCategory", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long InsertCategory(string name, long costCenterID, [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)] long? parentCategoryID)
        {
            object[] results = Invoke("InsertCategory", new object[3] {name, costCenterID, parentCategoryID});
            return (long) results[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/UpdateCategory", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateCategory(long categoryID, string name)
        {
            Invoke("UpdateCategory", new object[2] {categoryID, name});
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GetStammdateiIDByDate", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long GetStammdateiIDByDate(System.DateTime date, string kv)
        {
            object[] results = Invoke("GetStammdateiIDByDate", new object[2] {date, kv});
            return (long) results[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/CheckStammdatei", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string CheckStammdatei(System.DateTime date, string kv)
        {
            object[] results = Invoke("CheckStammdatei", new object[2] {date, kv});
            return (string) results[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GetCatalogue", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Kapitel[] GetCatalogue(long stammdateiID)
        {
            object[] results = Invoke("GetCatalogue", new object[1] {stammdateiID});
            return (Kapitel[])results[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GetGnrsByChapter", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public EbmCatalogueResult GetGnrsByChapter(string chapterNumber, long stammdateiID, GebuehrenOrdnung gebuehrenOrdnung, [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)] long? partyID)
        {
            object[] results = Invoke("GetGnrsByChapter", new object[4] {chapterNumber, stammdateiID, gebuehrenOrdnung, partyID});
            return (EbmCatalogueResult)results[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/SearchGnrs", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Gebuehrennummer[] SearchGnrs(long stammdateiID, string[] fachgruppenListe, GebuehrenOrdnung gebuehrenOrdnung, string searchterm, bool fuzzy, [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)] long? partyId)
        {
            object[] results = Invoke("SearchGnrs", new object[6] {stammdateiID, fachgruppenListe, gebuehrenOrdnung, searchterm, fuzzy, partyId});
            return (Gebuehrennummer[])results[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GetGnrsByNumber", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Gebuehrennummer[] GetGnrsByNumber(long stammdateiId, GebuehrenOrdnung go, string[] gnrList, [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)] long? partyId)
        {
            object[] results = Invoke("GetGnrsByNumber", new object[4] {stammdateiId, go, gnrList, partyId});
            return (Gebuehrennummer[])results[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GetSubstitutionCypher", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Gebuehrennummer GetSubstitutionCypher(long scheinId, string gnr, System.DateTime date)
        {
            object[] results = Invoke("GetSubstitutionCypher", new object[3] {scheinId, gnr, date});
            return (Gebuehrennummer)results[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GetPflichtZusatzForGnrs", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PflichtZusatzangabe[] GetPflichtZusatzForGnrs(long stammdateiId, string[] gnrList, [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)] long? partyId)
        {
            object[] results = Invoke("GetPflichtZusatzForGnrs", new object[3] {stammdateiId, gnrList, partyId});
            return (PflichtZusatzangabe[])results[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GetPflichtZusaetzePlusBegruendungen", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PflichtZusatzBegruendungContainer GetPflichtZusaetzePlusBegruendungen(long stammdateiId, string gnr, [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)] long? partyId)
        {
            object[] results = Invoke("GetPflichtZusaetzePlusBegruendungen", new object[3] {stammdateiId, gnr, partyId});
            return (PflichtZusatzBegruendungContainer)results[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/DoRuleCheckForLeistung", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ErrorMessage[] DoRuleCheckForLeistung(Leistung[] leistungen, RuleChecks rules, GebuehrenOrdnung go)
        {
            object[] results = Invoke("DoRuleCheckForLeistung", new object[3] {leistungen, rules, go});
            return (ErrorMessage[])results[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/DoRuleCheckForSchein", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ErrorMessage[] DoRuleCheckForSchein(long[] scheinIds, RuleChecks rules, GebuehrenOrdnung go)
        {
            object[] results = Invoke("DoRuleCheckForSchein", new object[3] {scheinIds, rules, go});
            return (ErrorMessage[])results[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GetPatientReceiptInfo", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PatientReceiptInfo[] GetPatientReceiptInfo(long stammdateiId, GebuehrenOrdnung gebuehrenOrdnung, string[] gnrList)
        {
            object[] results = Invoke("GetPatientReceiptInfo", new object[3] {stammdateiId, gebuehrenOrdnung, gnrList});
            return (PatientReceiptInfo[])results[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GetFachbereichsInfo", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DictionaryWrapper<string, string> GetFachbereichsInfo(long stammdateiID, FachgruppenOrderColumn fachgruppenOrderColumn)
        {
            object[] results = Invoke("GetFachbereichsInfo", new object[2] {stammdateiID, fachgruppenOrderColumn});
            return (DictionaryWrapper<string, string>) results[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GetFachbereichsInfoSelected", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DictionaryWrapper<string, string> GetFachbereichsInfoSelected(long stammdateiID, string[] fachbereichCode)
        {
            object[] results = Invoke("GetFachbereichsInfoSelected", new object[2] {stammdateiID, fachbereichCode});
            return (DictionaryWrapper<string, string>) results[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GetVersorgungsbereichInfo", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DictionaryWrapper<string, string> GetVersorgungsbereichInfo(long stammdateiID)
        {
            object[] results = Invoke("GetVersorgungsbereichInfo", new object[1] {stammdateiID});
            return (DictionaryWrapper<string, string>) results[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GetKeytabInformation", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DictionaryWrapper<string, KeytabEntry[]> GetKeytabInformation(long stammdateiId)
        {
            object[] results = Invoke("GetKeytabInformation", new object[1] {stammdateiId});
            return (DictionaryWrapper<string, KeytabEntry[]>) results[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GetSimpleZifferByNumber", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SimpleZiffer[] GetSimpleZifferByNumber(long stammdateiId, [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)] long? partyId, string[] gnrList)
        {
            object[] results = Invoke("GetSimpleZifferByNumber", new object[3] {stammdateiId, partyId, gnrList});
            return (SimpleZiffer[])results[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GetAnzahlBedingungForGnr", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AnzahlBedingung[] GetAnzahlBedingungForGnr(System.Guid gnrId)
        {
            object[] results = Invoke("GetAnzahlBedingungForGnr", new object[1] {gnrId});
            return (AnzahlBedingung[])results[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GetAusschlusslisteForGnr", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Regel[] GetAusschlusslisteForGnr(System.Guid gnrId, long stammdateiId, [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)] long? partyId)
        {
            object[] results = Invoke("GetAusschlusslisteForGnr", new object[3] {gnrId, stammdateiId, partyId});
            return (Regel[])results[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GetGrundleistunglisteForGnr", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Regel[] GetGrundleistunglisteForGnr(System.Guid gnrId, long stammdateiId, [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)] long? partyId)
        {
            object[] results = Invoke("GetGrundleistunglisteForGnr", new object[3] {gnrId, stammdateiId, partyId});
            return (Regel[])results[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GetZeitbedarfForGnr", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Zeitbedarf GetZeitbedarfForGnr(System.Guid gnrId)
        {
            object[] results = Invoke("GetZeitbedarfForGnr", new object[1] {gnrId});
            return (Zeitbedarf)results[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GetBewertungenForGnr", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Bewertung[] GetBewertungenForGnr(System.Guid gnrId)
        {
            object[] results = Invoke("GetBewertungenForGnr", new object[1] {gnrId});
            return (Bewertung[])results[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GetExistingKVBereiche", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] GetExistingKVBereiche()
        {
            object[] results = Invoke("GetExistingKVBereiche", new object[0]);
            return (string[]) results[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GetFachgruppenInfoByLanrFachgruppe", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DictionaryWrapper<string, KeytabEntry[]> GetFachgruppenInfoByLanrFachgruppe(long stammdateiID, string[] lanrFachgruppenCodes)
        {
            object[] results = Invoke("GetFachgruppenInfoByLanrFachgruppe", new object[2] {stammdateiID, lanrFachgruppenCodes});
            return (DictionaryWrapper<string, KeytabEntry[]>) results[0];
        }
        #region gebuehren bestaetigung

        #region praxisgebühren

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GetPraxisgebuehrZiffern", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Gebuehrennummer[] GetPraxisgebuehrZiffern(long stammdateiID, string[] fachgruppenCodes)
        {
            object[] results = Invoke("GetPraxisgebuehrZiffern", new object[2] {stammdateiID, fachgruppenCodes});
            return (Gebuehrennummer[])results[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GetPraxisgebuehrZiffernByKv", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Gebuehrennummer[] GetPraxisgebuehrZiffernByKv(string kvBereich, string[] fachgruppenCodes)
        {
            object[] results = Invoke("GetPraxisgebuehrZiffernByKv", new object[2] {kvBereich, fachgruppenCodes});
            return (Gebuehrennummer[])results[0];
        }


        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GetEigeneLeistungsziffernByStammdatei", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Gebuehrennummer[] GetEigeneLeistungsziffernByStammdatei(long stammdateiId, GebuehrenOrdnung gebuehrenordnung, [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)] long? partyId)
        {
            object[] results = Invoke("GetEigeneLeistungsziffernByStammdatei", new object[3] {stammdateiId, gebuehrenordnung, partyId});
            return (Gebuehrennummer[])results[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GetZALVINIAVorschlagsLeistung", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Gebuehrennummer[] GetZALVINIAVorschlagsLeistung(string FK5001, long stammdateiId)
        {
            object[] results = Invoke("GetZALVINIAVorschlagsLeistung", new object[2] {FK5001, stammdateiId});
            return (Gebuehrennummer[])results[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/SetCustomAnzahlBedingung", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetCustomAnzahlBedingung(AnzahlBedingung[] anzahlBed, Guid gebuehrennummerId)
        {
            Invoke("SetCustomAnzahlBedingung", new object[2] {anzahlBed, gebuehrennummerId});
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/SetCustomAusschlussRegeln", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetCustomAusschlussRegeln(Regel[] regelList, Guid gebuehrennummerId)
        {
            Invoke("SetCustomAusschlussRegeln", new object[2] {regelList, gebuehrennummerId});
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/SetCustomBewertung", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetCustomBewertung(Bewertung[] bewertungList, Guid gebuehrennummerId)
        {
            Invoke("SetCustomBewertung", new object[2] {bewertungList, gebuehrennummerId});
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/SetCustomGebuehrennummer", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Guid SetCustomGebuehrennummer([System.Xml.Serialization.XmlElementAttribute(Namespace="Dorrezo.Evlerio.Beo.Leistungsvergabe.Ebm", IsNullable=true)] Gebuehrennummer Gebuehrennummer, long stammdateiId, long partyId)
        {
            object[] results = Invoke("SetCustomGebuehrennummer", new object[3] {Gebuehrennummer, stammdateiId, partyId});
            return (Guid)(results[0]);
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/SetCustomGrundleistungRegeln", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetCustomGrundleistungRegeln(Regel[] regelList, Guid gebuehrennummerId)
        {
            Invoke("SetCustomGrundleistungRegeln", new object[2] {regelList, gebuehrennummerId});
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/SetCustomPflichtZusatzangaben", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetCustomPflichtZusatzangaben(PflichtZusatzangabe[] pflZusatzList, Guid gebuehrennummerId)
        {
            Invoke("SetCustomPflichtZusatzangaben", new object[2] {pflZusatzList, gebuehrennummerId});
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/SetCustomZeitbedarf", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetCustomZeitbedarf(Zeitbedarf zeitbedarf, Guid gebuehrennummerId)
        {
            Invoke("SetCustomZeitbedarf", new object[2] {zeitbedarf, gebuehrennummerId});
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/SetFullCustomZiffer", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetFullCustomZiffer(long stammdatei, long partyId, [System.Xml.Serialization.XmlElementAttribute(Namespace = "Dorrezo.Evlerio.Beo.Leistungsvergabe.Ebm", IsNullable = true)] Gebuehrennummer Gebuehrennummer, Bewertung[] bewertungList, AnzahlBedingung[] anzahlBed, Zeitbedarf zeitBed, PflichtZusatzangabe[] pflZusatzList, Regel[] ausschlussRegeln, Regel[] grundleistungRegeln)
        {
            Invoke("SetFullCustomZiffer", new object[9]
            {
                stammdatei, partyId, Gebuehrennummer, bewertungList, anzahlBed, zeitBed, pflZusatzList, ausschlussRegeln, grundleistungRegeln
            });
        }

        #region GOÄ
        #region Administration

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GoaeGetStammdateiIDByDate", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long GoaeGetStammdateiIDByDate(System.DateTime date)
        {
            var results = Invoke("GoaeGetStammdateiIDByDate", new object[] { date });
            return (long) results[0];
        }

        #endregion

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GoaeGetCypher", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GoaeCypher GoaeGetCypher(GOTyp got, System.DateTime date, string cypher, long cypherId, GoaeDataTo gdt)
        {
            var results = Invoke("GoaeGetCypher", new object[] { got, date, cypher, cypherId, gdt });
            return (GoaeCypher) results[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GoaeGetKeyTab", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public KeytabEntryGoae[] GoaeGetKeyTab(long stammdateiId)
        {
            var results = Invoke("GoaeGetKeyTab", new object[] { stammdateiId });
            return (KeytabEntryGoae[])results[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GoaeGetCatalogue", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Kapitel[] GoaeGetCatalogue(long stammdateiID)
        {
            var results = Invoke("GoaeGetCatalogue", new object[] { stammdateiID });
            return ((Kapitel[])(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GoaeGetCyphersByChapter", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GoaeCatalogueResult GoaeGetCyphersByChapter(GOTyp got, string chapter, long stammdateiID)
        {
            var results = Invoke("GoaeGetCyphersByChapter", new object[] { got, chapter, stammdateiID });
            return (GoaeCatalogueResult)results[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GoaeSearchCyphers", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GoaeCypher[] GoaeSearchCyphers(GOTyp got, long stammdateiID, string searchterm, bool fuzzy)
        {
            var results = Invoke("GoaeSearchCyphers", new object[] { got, stammdateiID, searchterm, fuzzy });
            return (GoaeCypher[])results[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GoaeGetCyphersByNumber", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GoaeCypher[] GoaeGetCyphersByNumber(GOTyp got, long stammdateiId, string[] gnrList)
        {
            var results = Invoke("GoaeGetCyphersByNumber", new object[] { got, stammdateiId, gnrList });
            return (GoaeCypher[])results[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GoaeGetSimpleCyphersByNumber", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GoaeCypherBase[] GoaeGetSimpleCyphersByNumber(GOTyp got, long stammdateiId, string[] gnrList)
        {
            var results = Invoke("GoaeGetSimpleCyphersByNumber", new object[] { got, stammdateiId, gnrList });
            return (GoaeCypherBase[])results[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GoaeSaveCypher", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long GoaeSaveCypher(GoaeCypher cypher)
        {
            var results = Invoke("GoaeSaveCypher", new object[] { cypher });
            return (long)results[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/p4m/GoaeDeleteCypher", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GoaeDeleteCypher(string cypher, long cypherId, GebuehrenOrdnung go)
        {
            var results = Invoke("GoaeDeleteCypher", new object[] { cypher, cypherId, go });
            return (int)results[0];
        }

        #endregion

        #endregion

        #endregion
    }
}
