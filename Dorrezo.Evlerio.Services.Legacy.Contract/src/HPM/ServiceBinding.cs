namespace Dorrezo.Evlerio.Services.Legacy.Contract.HPM
{
    using System;
    using System.ServiceModel;
    using System.Threading.Tasks;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(Namespace="http://weldelor-rz.de/hpm", ConfigurationName="Dorrezo.Evlerio.Services.Legacy.Contract.HPM.ServiceBinding")]
    public interface ServiceBinding {
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/StarteAbrechnung", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(AbstractResultat))]
        [ServiceKnownTypeAttribute(typeof(ContainerBasis))]
        AbrechnungsResultat StarteAbrechnung(AbrechnungsContainer container);
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/StarteAbrechnung", ReplyAction="*")]
        Task<AbrechnungsResultat> StarteAbrechnungAsync(AbrechnungsContainer container);
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/SendeVorEinschreibeLeistung", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(AbstractResultat))]
        [ServiceKnownTypeAttribute(typeof(ContainerBasis))]
        TransferResultat SendeVorEinschreibeLeistung(SendeVorEinschreibeLeistungContainer container);
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/SendeVorEinschreibeLeistung", ReplyAction="*")]
        Task<TransferResultat> SendeVorEinschreibeLeistungAsync(SendeVorEinschreibeLeistungContainer container);
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/LiefereKrankheitsbildAuswertung", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(AbstractResultat))]
        [ServiceKnownTypeAttribute(typeof(ContainerBasis))]
        KrankheitsbildAuswertungResultat LiefereKrankheitsbildAuswertung(KrankheitsbildAuswertungContainer container);
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/LiefereKrankheitsbildAuswertung", ReplyAction="*")]
        Task<KrankheitsbildAuswertungResultat> LiefereKrankheitsbildAuswertungAsync(KrankheitsbildAuswertungContainer container);
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/StarteVerordnungsdatenUebermittlung", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(AbstractResultat))]
        [ServiceKnownTypeAttribute(typeof(ContainerBasis))]
        VerordnungsdatenUebermittlungResultat StarteVerordnungsdatenUebermittlung(VerordnungsContainer container);
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/StarteVerordnungsdatenUebermittlung", ReplyAction="*")]
        Task<VerordnungsdatenUebermittlungResultat> StarteVerordnungsdatenUebermittlungAsync(VerordnungsContainer container);
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/PruefeTeilnahmenListe", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(AbstractResultat))]
        [ServiceKnownTypeAttribute(typeof(ContainerBasis))]
        TeilnahmeListeResultat PruefeTeilnahmenListe(TeilnahmeListeContainer teilnahmeContainer);
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/PruefeTeilnahmenListe", ReplyAction="*")]
        Task<TeilnahmeListeResultat> PruefeTeilnahmenListeAsync(TeilnahmeListeContainer teilnahmeContainer);
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/SendeTeilnahmeerklaerung", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(AbstractResultat))]
        [ServiceKnownTypeAttribute(typeof(ContainerBasis))]
        TeilnahmeerklaerungResultat SendeTeilnahmeerklaerung(TeilnahmeerklaerungContainer teilnahmeerklaerungContainer);
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/SendeTeilnahmeerklaerung", ReplyAction="*")]
        Task<TeilnahmeerklaerungResultat> SendeTeilnahmeerklaerungAsync(TeilnahmeerklaerungContainer teilnahmeerklaerungContainer);
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/SendeEDMPDaten", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(AbstractResultat))]
        [ServiceKnownTypeAttribute(typeof(ContainerBasis))]
        TransferResultat SendeEDMPDaten(EDMPContainer container);
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/SendeEDMPDaten", ReplyAction="*")]
        Task<TransferResultat> SendeEDMPDatenAsync(EDMPContainer container);
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/SendePracManDaten", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(AbstractResultat))]
        [ServiceKnownTypeAttribute(typeof(ContainerBasis))]
        TransferResultat SendePracManDaten(PracManContainer container);
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/SendePracManDaten", ReplyAction="*")]
        Task<TransferResultat> SendePracManDatenAsync(PracManContainer container);
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/MigriereVertragspartner", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(AbstractResultat))]
        [ServiceKnownTypeAttribute(typeof(ContainerBasis))]
        MigriereVertragspartnerResultat MigriereVertragspartner(MigriereVertragspartnerContainer container);
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/MigriereVertragspartner", ReplyAction="*")]
        Task<MigriereVertragspartnerResultat> MigriereVertragspartnerAsync(MigriereVertragspartnerContainer container);
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/LiefereArzneimittelInformationen", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(AbstractResultat))]
        [ServiceKnownTypeAttribute(typeof(ContainerBasis))]
        LiefereArzneimittelInformationenResultat LiefereArzneimittelInformationen(ArzneimittelInformationenContainer container);
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/LiefereArzneimittelInformationen", ReplyAction="*")]
        Task<LiefereArzneimittelInformationenResultat> LiefereArzneimittelInformationenAsync(ArzneimittelInformationenContainer container);
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/LiefereSubstitutionen", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(AbstractResultat))]
        [ServiceKnownTypeAttribute(typeof(ContainerBasis))]
        SubstitutionResultat LiefereSubstitutionen(SubstitutionContainer container);
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/LiefereSubstitutionen", ReplyAction="*")]
        Task<SubstitutionResultat> LiefereSubstitutionenAsync(SubstitutionContainer container);
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/LiefereArzneimittelListe", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(AbstractResultat))]
        [ServiceKnownTypeAttribute(typeof(ContainerBasis))]
        LiefereArzneimittelListeResultat LiefereArzneimittelListe(ArzneimittelListeContainer container);
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/LiefereArzneimittelListe", ReplyAction="*")]
        Task<LiefereArzneimittelListeResultat> LiefereArzneimittelListeAsync(ArzneimittelListeContainer container);
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/LiefereArzneimittelListeGZip", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(AbstractResultat))]
        [ServiceKnownTypeAttribute(typeof(ContainerBasis))]
        LiefereArzneimittelListeGZipResultat LiefereArzneimittelListeGZip(ArzneimittelListeContainer container);
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/LiefereArzneimittelListeGZip", ReplyAction="*")]
        Task<LiefereArzneimittelListeGZipResultat> LiefereArzneimittelListeGZipAsync(ArzneimittelListeContainer container);
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/LiefereIndikatorWirkstoffListe", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(AbstractResultat))]
        [ServiceKnownTypeAttribute(typeof(ContainerBasis))]
        LiefereIndikatorWirkstoffListeResultat LiefereIndikatorWirkstoffListe(IndikatorWirkstoffListeContainer container);
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/LiefereIndikatorWirkstoffListe", ReplyAction="*")]
        Task<LiefereIndikatorWirkstoffListeResultat> LiefereIndikatorWirkstoffListeAsync(IndikatorWirkstoffListeContainer container);
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/LieferePznAtcFuerHochverordnungListe", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(AbstractResultat))]
        [ServiceKnownTypeAttribute(typeof(ContainerBasis))]
        LieferePznAtcFuerHochverordnungListeResultat LieferePznAtcFuerHochverordnungListe(PznAtcFuerHochverordnungListeContainer container);
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/LieferePznAtcFuerHochverordnungListe", ReplyAction="*")]
        Task<LieferePznAtcFuerHochverordnungListeResultat> LieferePznAtcFuerHochverordnungListeAsync(PznAtcFuerHochverordnungListeContainer container);
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/LiefereHpmInformation", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(AbstractResultat))]
        [ServiceKnownTypeAttribute(typeof(ContainerBasis))]
        HpmInformationResultat LiefereHpmInformation();
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/LiefereHpmInformation", ReplyAction="*")]
        Task<HpmInformationResultat> LiefereHpmInformationAsync();
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/PruefeKonnektivitaet", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(AbstractResultat))]
        [ServiceKnownTypeAttribute(typeof(ContainerBasis))]
        PruefeKonnektivitaetResultat PruefeKonnektivitaet(PruefeKonnektivitaetContainer container);
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/PruefeKonnektivitaet", ReplyAction="*")]
        Task<PruefeKonnektivitaetResultat> PruefeKonnektivitaetAsync(PruefeKonnektivitaetContainer container);
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/PruefeKonnektivitaetItv", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(AbstractResultat))]
        [ServiceKnownTypeAttribute(typeof(ContainerBasis))]
        PruefeKonnektivitaetItvResultat PruefeKonnektivitaetItv(PruefeKonnektivitaetItvContainer container);
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/PruefeKonnektivitaetItv", ReplyAction="*")]
        Task<PruefeKonnektivitaetItvResultat> PruefeKonnektivitaetItvAsync(PruefeKonnektivitaetItvContainer container);
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/Update", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(AbstractResultat))]
        [ServiceKnownTypeAttribute(typeof(ContainerBasis))]
        UpdateResultat Update();
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/Update", ReplyAction="*")]
        Task<UpdateResultat> UpdateAsync();
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/SetzeUebertragungsweg", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(AbstractResultat))]
        [ServiceKnownTypeAttribute(typeof(ContainerBasis))]
        SetzeUebertragungswegResultat SetzeUebertragungsweg(SetzeUebertragungswegContainer container);
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/SetzeUebertragungsweg", ReplyAction="*")]
        Task<SetzeUebertragungswegResultat> SetzeUebertragungswegAsync(SetzeUebertragungswegContainer container);
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/LiefereBereitgestellteTeilnehmerverzeichnisse", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(AbstractResultat))]
        [ServiceKnownTypeAttribute(typeof(ContainerBasis))]
        LiefereBereitgestellteTeilnehmerverzeichnisseResultat LiefereBereitgestellteTeilnehmerverzeichnisse(LiefereBereitgestellteTeilnehmerverzeichnisseAnfrageContainer container);
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/LiefereBereitgestellteTeilnehmerverzeichnisse", ReplyAction="*")]
        Task<LiefereBereitgestellteTeilnehmerverzeichnisseResultat> LiefereBereitgestellteTeilnehmerverzeichnisseAsync(LiefereBereitgestellteTeilnehmerverzeichnisseAnfrageContainer container);
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/LiefereTeilnehmerverzeichnis", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(AbstractResultat))]
        [ServiceKnownTypeAttribute(typeof(ContainerBasis))]
        LiefereTeilnehmerverzeichnisResultat LiefereTeilnehmerverzeichnis(LiefereTeilnehmerverzeichnisAnfrageContainer container);
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/LiefereTeilnehmerverzeichnis", ReplyAction="*")]
        Task<LiefereTeilnehmerverzeichnisResultat> LiefereTeilnehmerverzeichnisAsync(LiefereTeilnehmerverzeichnisAnfrageContainer container);
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/ValidiereAu", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(AbstractResultat))]
        [ServiceKnownTypeAttribute(typeof(ContainerBasis))]
        ValidiereAuResultat ValidiereAu(ValidiereAuContainer container);
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/ValidiereAu", ReplyAction="*")]
        Task<ValidiereAuResultat> ValidiereAuAsync(ValidiereAuContainer container);
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/ValidiereEinweisungsbrief", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(AbstractResultat))]
        [ServiceKnownTypeAttribute(typeof(ContainerBasis))]
        ValidiereEinweisungsbriefResultat ValidiereEinweisungsbrief(ValidiereEinweisungsbriefContainer container);
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/ValidiereEinweisungsbrief", ReplyAction="*")]
        Task<ValidiereEinweisungsbriefResultat> ValidiereEinweisungsbriefAsync(ValidiereEinweisungsbriefContainer container);
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/PruefeVersichertenteilnahmeVernetzung", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(AbstractResultat))]
        [ServiceKnownTypeAttribute(typeof(ContainerBasis))]
        PruefeVersichertenteilnahmeVernetzungResultat PruefeVersichertenteilnahmeVernetzung(PruefeVersichertenteilnahmeVernetzungContainer container);
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/PruefeVersichertenteilnahmeVernetzung", ReplyAction="*")]
        Task<PruefeVersichertenteilnahmeVernetzungResultat> PruefeVersichertenteilnahmeVernetzungAsync(PruefeVersichertenteilnahmeVernetzungContainer container);
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/SigniereCdaDokument", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(AbstractResultat))]
        [ServiceKnownTypeAttribute(typeof(ContainerBasis))]
        SigniereCdaDokumentResultat SigniereCdaDokument(SigniereCdaDokumentContainer container);
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/SigniereCdaDokument", ReplyAction="*")]
        Task<SigniereCdaDokumentResultat> SigniereCdaDokumentAsync(SigniereCdaDokumentContainer container);
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/PruefeSignaturCdaDokument", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(AbstractResultat))]
        [ServiceKnownTypeAttribute(typeof(ContainerBasis))]
        PruefeSignaturCdaDokumentResultat PruefeSignaturCdaDokument(PruefeSignaturCdaDokumentContainer container);
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/PruefeSignaturCdaDokument", ReplyAction="*")]
        Task<PruefeSignaturCdaDokumentResultat> PruefeSignaturCdaDokumentAsync(PruefeSignaturCdaDokumentContainer container);
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/ErzeugeZertifikatArzt", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(AbstractResultat))]
        [ServiceKnownTypeAttribute(typeof(ContainerBasis))]
        ErzeugeZertifikatArztResultat ErzeugeZertifikatArzt(ErzeugeZertifikatArztContainer container);
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/ErzeugeZertifikatArzt", ReplyAction="*")]
        Task<ErzeugeZertifikatArztResultat> ErzeugeZertifikatArztAsync(ErzeugeZertifikatArztContainer container);
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/ErzeugeZertifikatBetriebsstaette", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(AbstractResultat))]
        [ServiceKnownTypeAttribute(typeof(ContainerBasis))]
        ErzeugeZertifikatBetriebsstaetteResultat ErzeugeZertifikatBetriebsstaette(ErzeugeZertifikatBetriebsstaetteContainer container);
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/ErzeugeZertifikatBetriebsstaette", ReplyAction="*")]
        Task<ErzeugeZertifikatBetriebsstaetteResultat> ErzeugeZertifikatBetriebsstaetteAsync(ErzeugeZertifikatBetriebsstaetteContainer container);
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/LiefereEmpfaengergruppenVernetzung", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(AbstractResultat))]
        [ServiceKnownTypeAttribute(typeof(ContainerBasis))]
        LiefereEmpfaengergruppenVernetzungResultat LiefereEmpfaengergruppenVernetzung(LiefereEmpfaengergruppenVernetzungContainer container);
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/LiefereEmpfaengergruppenVernetzung", ReplyAction="*")]
        Task<LiefereEmpfaengergruppenVernetzungResultat> LiefereEmpfaengergruppenVernetzungAsync(LiefereEmpfaengergruppenVernetzungContainer container);
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/SucheEmpfaengerVernetzung", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(AbstractResultat))]
        [ServiceKnownTypeAttribute(typeof(ContainerBasis))]
        SucheEmpfaengerVernetzungResultat SucheEmpfaengerVernetzung(SucheEmpfaengerVernetzungContainer container);
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/SucheEmpfaengerVernetzung", ReplyAction="*")]
        Task<SucheEmpfaengerVernetzungResultat> SucheEmpfaengerVernetzungAsync(SucheEmpfaengerVernetzungContainer container);
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/SendeArztbrief", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(AbstractResultat))]
        [ServiceKnownTypeAttribute(typeof(ContainerBasis))]
        SendeArztbriefResultat SendeArztbrief(SendeArztbriefContainer container);
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/SendeArztbrief", ReplyAction="*")]
        Task<SendeArztbriefResultat> SendeArztbriefAsync(SendeArztbriefContainer container);
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/PruefeAufBereitgestellteArztbriefe", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(AbstractResultat))]
        [ServiceKnownTypeAttribute(typeof(ContainerBasis))]
        PruefeAufBereitgestellteArztbriefeResultat PruefeAufBereitgestellteArztbriefe(PruefeAufBereitgestellteArztbriefeContainer container);
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/PruefeAufBereitgestellteArztbriefe", ReplyAction="*")]
        Task<PruefeAufBereitgestellteArztbriefeResultat> PruefeAufBereitgestellteArztbriefeAsync(PruefeAufBereitgestellteArztbriefeContainer container);
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/LiefereArztbriefe", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(AbstractResultat))]
        [ServiceKnownTypeAttribute(typeof(ContainerBasis))]
        LiefereArztbriefeResultat LiefereArztbriefe(LiefereArztbriefeContainer container);
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/LiefereArztbriefe", ReplyAction="*")]
        Task<LiefereArztbriefeResultat> LiefereArztbriefeAsync(LiefereArztbriefeContainer container);
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/LiefereMedikationsinformation", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(AbstractResultat))]
        [ServiceKnownTypeAttribute(typeof(ContainerBasis))]
        LiefereMedikationsinformationResultat LiefereMedikationsinformation(LiefereMedikationsinformationContainer container);
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/LiefereMedikationsinformation", ReplyAction="*")]
        Task<LiefereMedikationsinformationResultat> LiefereMedikationsinformationAsync(LiefereMedikationsinformationContainer container);
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/SendeMedikationsinformation", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(AbstractResultat))]
        [ServiceKnownTypeAttribute(typeof(ContainerBasis))]
        SendeMedikationsinformationResultat SendeMedikationsinformation(SendeMedikationsinformationContainer container);
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/SendeMedikationsinformation", ReplyAction="*")]
        Task<SendeMedikationsinformationResultat> SendeMedikationsinformationAsync(SendeMedikationsinformationContainer container);
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/SendeMedikationsinformationPflegearzt", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(AbstractResultat))]
        [ServiceKnownTypeAttribute(typeof(ContainerBasis))]
        SendeMedikationsinformationPflegearztResultat SendeMedikationsinformationPflegearzt(SendeMedikationsinformationPflegearztContainer container);
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/SendeMedikationsinformationPflegearzt", ReplyAction="*")]
        Task<SendeMedikationsinformationPflegearztResultat> SendeMedikationsinformationPflegearztAsync(SendeMedikationsinformationPflegearztContainer container);
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/LiefereMedikationsinformationErgaenzungen", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(AbstractResultat))]
        [ServiceKnownTypeAttribute(typeof(ContainerBasis))]
        LiefereMedikationsinformationErgaenzungenResultat LiefereMedikationsinformationErgaenzungen(LiefereMedikationsinformationErgaenzungenContainer container);
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/LiefereMedikationsinformationErgaenzungen", ReplyAction="*")]
        Task<LiefereMedikationsinformationErgaenzungenResultat> LiefereMedikationsinformationErgaenzungenAsync(LiefereMedikationsinformationErgaenzungenContainer container);
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/SendeTelekonsil", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(AbstractResultat))]
        [ServiceKnownTypeAttribute(typeof(ContainerBasis))]
        SendeTelekonsilResultat SendeTelekonsil(SendeTelekonsilContainer container);
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/SendeTelekonsil", ReplyAction="*")]
        Task<SendeTelekonsilResultat> SendeTelekonsilAsync(SendeTelekonsilContainer container);
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/LiefereTelekonsilMetainformationen", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(AbstractResultat))]
        [ServiceKnownTypeAttribute(typeof(ContainerBasis))]
        LiefereTelekonsilMetainformationenResultat LiefereTelekonsilMetainformationen(LiefereTelekonsilMetainformationenContainer container);
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/LiefereTelekonsilMetainformationen", ReplyAction="*")]
        Task<LiefereTelekonsilMetainformationenResultat> LiefereTelekonsilMetainformationenAsync(LiefereTelekonsilMetainformationenContainer container);
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/LiefereTelekonsile", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(AbstractResultat))]
        [ServiceKnownTypeAttribute(typeof(ContainerBasis))]
        LiefereTelekonsileResultat LiefereTelekonsile(LiefereTelekonsileContainer container);
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/LiefereTelekonsile", ReplyAction="*")]
        Task<LiefereTelekonsileResultat> LiefereTelekonsileAsync(LiefereTelekonsileContainer container);
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/SendeDokumentenAbrufbestaetigung", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(AbstractResultat))]
        [ServiceKnownTypeAttribute(typeof(ContainerBasis))]
        SendeDokumentenAbrufbestaetigungResultat SendeDokumentenAbrufbestaetigung(SendeDokumentenAbrufbestaetigungContainer container);
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/SendeDokumentenAbrufbestaetigung", ReplyAction="*")]
        Task<SendeDokumentenAbrufbestaetigungResultat> SendeDokumentenAbrufbestaetigungAsync(SendeDokumentenAbrufbestaetigungContainer container);
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/LiefereBearbeitungsstatusTelekonsile", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(AbstractResultat))]
        [ServiceKnownTypeAttribute(typeof(ContainerBasis))]
        LiefereBearbeitungsstatusTelekonsileResultat LiefereBearbeitungsstatusTelekonsile(LiefereBearbeitungsstatusTelekonsileContainer container);
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/LiefereBearbeitungsstatusTelekonsile", ReplyAction="*")]
        Task<LiefereBearbeitungsstatusTelekonsileResultat> LiefereBearbeitungsstatusTelekonsileAsync(LiefereBearbeitungsstatusTelekonsileContainer container);
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/ErzeugePdfAusCdaDokument", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(AbstractResultat))]
        [ServiceKnownTypeAttribute(typeof(ContainerBasis))]
        ErzeugePdfAusCdaDokumentResultat ErzeugePdfAusCdaDokument(ErzeugePdfAusCdaDokumentContainer container);
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/ErzeugePdfAusCdaDokument", ReplyAction="*")]
        Task<ErzeugePdfAusCdaDokumentResultat> ErzeugePdfAusCdaDokumentAsync(ErzeugePdfAusCdaDokumentContainer container);
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/LiefereZertifikatinformationVernetzung", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(AbstractResultat))]
        [ServiceKnownTypeAttribute(typeof(ContainerBasis))]
        LiefereZertifikatinformationVernetzungResultat LiefereZertifikatinformationVernetzung(LiefereZertifikatinformationVernetzungContainer container);
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/LiefereZertifikatinformationVernetzung", ReplyAction="*")]
        Task<LiefereZertifikatinformationVernetzungResultat> LiefereZertifikatinformationVernetzungAsync(LiefereZertifikatinformationVernetzungContainer container);
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/LiefereDokumentenEmpfangsstatus", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(AbstractResultat))]
        [ServiceKnownTypeAttribute(typeof(ContainerBasis))]
        LiefereDokumentenEmpfangsstatusResultat LiefereDokumentenEmpfangsstatus(LiefereDokumentenEmpfangsstatusContainer container);
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/LiefereDokumentenEmpfangsstatus", ReplyAction="*")]
        Task<LiefereDokumentenEmpfangsstatusResultat> LiefereDokumentenEmpfangsstatusAsync(LiefereDokumentenEmpfangsstatusContainer container);
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/ExtrahiereZertifikatsinformationVernetzung", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(AbstractResultat))]
        [ServiceKnownTypeAttribute(typeof(ContainerBasis))]
        ExtrahiereZertifikatsinformationVernetzungResultat ExtrahiereZertifikatsinformationVernetzung(ExtrahiereZertifikatsinformationVernetzungContainer container);
        
        [OperationContractAttribute(Action="http://weldelor-rz.de/hpm/ExtrahiereZertifikatsinformationVernetzung", ReplyAction="*")]
        Task<ExtrahiereZertifikatsinformationVernetzungResultat> ExtrahiereZertifikatsinformationVernetzungAsync(ExtrahiereZertifikatsinformationVernetzungContainer container);
    }
}
