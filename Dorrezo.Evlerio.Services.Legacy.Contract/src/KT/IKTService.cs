namespace Dorrezo.Evlerio.Services.Legacy.Contract.KT
{
    using System;
    using System.Xml.Serialization;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Web.Services.Description;
    using Dorrezo.Evlerio.Beo.Common;
    using Dorrezo.Evlerio.Beo.KT;

    [WebServiceBinding(Name="KTServiceBinding", Namespace="http://services.example/p4m", ConformsTo=WsiProfiles.None, EmitConformanceClaims=true)]
    public interface IKTService : System.IDisposable
    {
        [WebMethod]
        KTStammdatei[] KTGetCatalogues();

        [WebMethod]
        KTStammsaetzeWithEKK KTGetStammsaetzeByKassensuchname(string searchName, System.DateTime currentDate, string kvArztNr, SearchWindowFilter searchfilter);

        [WebMethod]
        KTStammsatz KTGetStammsatzByVknr(string vknr, System.DateTime currentDate);

        [WebMethod]
        KTStammsatz[] KTGetStammsaetzeByVknr(string searchName, System.DateTime currentDate, SearchWindowFilter searchfilter);

        [WebMethod]
        KTStammsatzByIk[] KTGetStammsaetzeByIk(string searchName, System.DateTime currentDate, SearchWindowFilter searchfilter);

        [WebMethod]
        KTStammsatzByOrtssuchname[] KTGetStammsaetzeByOrtssuchname(string searchName, System.DateTime currentDate, SearchWindowFilter searchfilter);

        [WebMethod(MessageName="KTGetStammsatzByStammsatzId")]
        KTStammsatz KTGetStammsatz(System.Guid stammsatzId);

        [WebMethod(MessageName="KTGetStammsatzByKTStammsatz")]
        KTStammsatz KTGetStammsatz(KTStammsatz stammsatz);

        [WebMethod]
        KTValidationResult KTStammsatzValidation(System.Guid stammsatzId, string kvAbrechnungsnummer, System.DateTime currentDate);

        [WebMethod]
        KTValidationResult KTIkValidation(string ik_Fk2003, string kvAbrechnungsnummer, System.DateTime currentDate);

        [WebMethod(MessageName="KTIkValidationByKtab")]
        KTValidationResult KTIkValidation(string ik_Fk2003, string kvAbrechnungsnummer, string ktab, System.DateTime currentDate);

        [WebMethod]
        string GetKassennameBedruckung(string vknr, string ktab, System.DateTime date);

        [WebMethod]
        void InsertTemporaryStammsatz(string Kassensuchname, string Ortssuchname, string KassenNameBedruckung, string IKfk2003, string VkNr, string KTAbrechnung, string Gebuehrenordnung, bool Temporar);

        [WebMethod]
        Kostentraeger KTGetKostentraegerByStammsatzID(System.Guid StammsatzID);

        [WebMethod]
        void UpdateTemporaryStammsatz(System.Guid StammsatzID, string Kassensuchname, string Ortssuchname, string KassenNameBedruckung, string IKfk2003, string VkNr, string KTAbrechnung, string Gebuehrenordnung, bool Temporar);

        [WebMethod]
        KTStammsatz KTGetStammsatzByIk(string ik, System.DateTime QuarterDate);

        [WebMethod]
        KTStammsatzPrivat[] KTGetPrivatStammsaetze(int searchType, string searchText);

        [WebMethod]
        System.Guid KTInsertPrivatStammsatz(KTStammsatzPrivat stammsatz);

        [WebMethod]
        void KTUpdatePrivatStammsatz(KTStammsatzPrivat stammsatz);

        [WebMethod]
        void KTDeletePrivatStammsatzByID(System.Guid id);

        [WebMethod]
        KTKeytab[] KTGetAllKeyTabsByQuarterDate(System.DateTime quarterDate);

        [WebMethod]
        KTStammsatz KTGetEKRegionalStammsatzByVKNR(string vknr, System.DateTime currentDate, string patient_wlc, string patient_plz, string praxis_plz);

        [WebMethod]
        KTIk[] KTGetIksFromStammsatzByVKNR(string vknr, System.DateTime currentDate, bool abrechnungsIksOnly);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void KTGetCataloguesCompletedEventHandler(object sender, KTGetCataloguesCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void KTGetStammsaetzeByKassensuchnameCompletedEventHandler(object sender, KTGetStammsaetzeByKassensuchnameCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void KTGetStammsatzByVknrCompletedEventHandler(object sender, KTGetStammsatzByVknrCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void KTGetStammsaetzeByVknrCompletedEventHandler(object sender, KTGetStammsaetzeByVknrCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void KTGetStammsaetzeByIkCompletedEventHandler(object sender, KTGetStammsaetzeByIkCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void KTGetStammsaetzeByOrtssuchnameCompletedEventHandler(object sender, KTGetStammsaetzeByOrtssuchnameCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void KTGetStammsatzCompletedEventHandler(object sender, KTGetStammsatzCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void KTGetStammsatz1CompletedEventHandler(object sender, KTGetStammsatz1CompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void KTStammsatzValidationCompletedEventHandler(object sender, KTStammsatzValidationCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void KTIkValidationCompletedEventHandler(object sender, KTIkValidationCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void KTIkValidation1CompletedEventHandler(object sender, KTIkValidation1CompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetKassennameBedruckungCompletedEventHandler(object sender, GetKassennameBedruckungCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void InsertTemporaryStammsatzCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void KTGetKostentraegerByStammsatzIDCompletedEventHandler(object sender, KTGetKostentraegerByStammsatzIDCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void UpdateTemporaryStammsatzCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void KTGetStammsatzByIkCompletedEventHandler(object sender, KTGetStammsatzByIkCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void KTGetPrivatStammsaetzeCompletedEventHandler(object sender, KTGetPrivatStammsaetzeCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void KTInsertPrivatStammsatzCompletedEventHandler(object sender, KTInsertPrivatStammsatzCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void KTUpdatePrivatStammsatzCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void KTDeletePrivatStammsatzByIDCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void KTGetAllKeyTabsByQuarterDateCompletedEventHandler(object sender, KTGetAllKeyTabsByQuarterDateCompletedEventArgs e);

    public delegate void KTGetEKRegionalStammsatzByVKNRCompletedEventHandler(object sender, KTGetEKRegionalStammsatzByVKNRCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void KTGetIksFromStammsatzByVKNRCompletedEventHandler(object sender, KTGetIksFromStammsatzByVKNRCompletedEventArgs e);
}
