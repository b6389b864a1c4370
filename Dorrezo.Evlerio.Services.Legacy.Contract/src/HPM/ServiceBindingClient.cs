#pragma warning disable 1591

namespace Dorrezo.Evlerio.Services.Legacy.Contract.HPM {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ServiceBindingClient : System.ServiceModel.ClientBase<ServiceBinding>, ServiceBinding {
        
        public ServiceBindingClient() {
        }
        
        public ServiceBindingClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ServiceBindingClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ServiceBindingClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ServiceBindingClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public AbrechnungsResultat StarteAbrechnung(AbrechnungsContainer container) {
            return base.Channel.StarteAbrechnung(container);
        }
        
        public System.Threading.Tasks.Task<AbrechnungsResultat> StarteAbrechnungAsync(AbrechnungsContainer container) {
            return base.Channel.StarteAbrechnungAsync(container);
        }
        
        public TransferResultat SendeVorEinschreibeLeistung(SendeVorEinschreibeLeistungContainer container) {
            return base.Channel.SendeVorEinschreibeLeistung(container);
        }
        
        public System.Threading.Tasks.Task<TransferResultat> SendeVorEinschreibeLeistungAsync(SendeVorEinschreibeLeistungContainer container) {
            return base.Channel.SendeVorEinschreibeLeistungAsync(container);
        }
        
        public KrankheitsbildAuswertungResultat LiefereKrankheitsbildAuswertung(KrankheitsbildAuswertungContainer container) {
            return base.Channel.LiefereKrankheitsbildAuswertung(container);
        }
        
        public System.Threading.Tasks.Task<KrankheitsbildAuswertungResultat> LiefereKrankheitsbildAuswertungAsync(KrankheitsbildAuswertungContainer container) {
            return base.Channel.LiefereKrankheitsbildAuswertungAsync(container);
        }
        
        public VerordnungsdatenUebermittlungResultat StarteVerordnungsdatenUebermittlung(VerordnungsContainer container) {
            return base.Channel.StarteVerordnungsdatenUebermittlung(container);
        }
        
        public System.Threading.Tasks.Task<VerordnungsdatenUebermittlungResultat> StarteVerordnungsdatenUebermittlungAsync(VerordnungsContainer container) {
            return base.Channel.StarteVerordnungsdatenUebermittlungAsync(container);
        }
        
        public TeilnahmeListeResultat PruefeTeilnahmenListe(TeilnahmeListeContainer teilnahmeContainer) {
            return base.Channel.PruefeTeilnahmenListe(teilnahmeContainer);
        }
        
        public System.Threading.Tasks.Task<TeilnahmeListeResultat> PruefeTeilnahmenListeAsync(TeilnahmeListeContainer teilnahmeContainer) {
            return base.Channel.PruefeTeilnahmenListeAsync(teilnahmeContainer);
        }
        
        public TeilnahmeerklaerungResultat SendeTeilnahmeerklaerung(TeilnahmeerklaerungContainer teilnahmeerklaerungContainer) {
            return base.Channel.SendeTeilnahmeerklaerung(teilnahmeerklaerungContainer);
        }
        
        public System.Threading.Tasks.Task<TeilnahmeerklaerungResultat> SendeTeilnahmeerklaerungAsync(TeilnahmeerklaerungContainer teilnahmeerklaerungContainer) {
            return base.Channel.SendeTeilnahmeerklaerungAsync(teilnahmeerklaerungContainer);
        }
        
        public TransferResultat SendeEDMPDaten(EDMPContainer container) {
            return base.Channel.SendeEDMPDaten(container);
        }
        
        public System.Threading.Tasks.Task<TransferResultat> SendeEDMPDatenAsync(EDMPContainer container) {
            return base.Channel.SendeEDMPDatenAsync(container);
        }
        
        public TransferResultat SendePracManDaten(PracManContainer container) {
            return base.Channel.SendePracManDaten(container);
        }
        
        public System.Threading.Tasks.Task<TransferResultat> SendePracManDatenAsync(PracManContainer container) {
            return base.Channel.SendePracManDatenAsync(container);
        }
        
        public MigriereVertragspartnerResultat MigriereVertragspartner(MigriereVertragspartnerContainer container) {
            return base.Channel.MigriereVertragspartner(container);
        }
        
        public System.Threading.Tasks.Task<MigriereVertragspartnerResultat> MigriereVertragspartnerAsync(MigriereVertragspartnerContainer container) {
            return base.Channel.MigriereVertragspartnerAsync(container);
        }
        
        public LiefereArzneimittelInformationenResultat LiefereArzneimittelInformationen(ArzneimittelInformationenContainer container) {
            return base.Channel.LiefereArzneimittelInformationen(container);
        }
        
        public System.Threading.Tasks.Task<LiefereArzneimittelInformationenResultat> LiefereArzneimittelInformationenAsync(ArzneimittelInformationenContainer container) {
            return base.Channel.LiefereArzneimittelInformationenAsync(container);
        }
        
        public SubstitutionResultat LiefereSubstitutionen(SubstitutionContainer container) {
            return base.Channel.LiefereSubstitutionen(container);
        }
        
        public System.Threading.Tasks.Task<SubstitutionResultat> LiefereSubstitutionenAsync(SubstitutionContainer container) {
            return base.Channel.LiefereSubstitutionenAsync(container);
        }
        
        public LiefereArzneimittelListeResultat LiefereArzneimittelListe(ArzneimittelListeContainer container) {
            return base.Channel.LiefereArzneimittelListe(container);
        }
        
        public System.Threading.Tasks.Task<LiefereArzneimittelListeResultat> LiefereArzneimittelListeAsync(ArzneimittelListeContainer container) {
            return base.Channel.LiefereArzneimittelListeAsync(container);
        }
        
        public LiefereArzneimittelListeGZipResultat LiefereArzneimittelListeGZip(ArzneimittelListeContainer container) {
            return base.Channel.LiefereArzneimittelListeGZip(container);
        }
        
        public System.Threading.Tasks.Task<LiefereArzneimittelListeGZipResultat> LiefereArzneimittelListeGZipAsync(ArzneimittelListeContainer container) {
            return base.Channel.LiefereArzneimittelListeGZipAsync(container);
        }
        
        public LiefereIndikatorWirkstoffListeResultat LiefereIndikatorWirkstoffListe(IndikatorWirkstoffListeContainer container) {
            return base.Channel.LiefereIndikatorWirkstoffListe(container);
        }
        
        public System.Threading.Tasks.Task<LiefereIndikatorWirkstoffListeResultat> LiefereIndikatorWirkstoffListeAsync(IndikatorWirkstoffListeContainer container) {
            return base.Channel.LiefereIndikatorWirkstoffListeAsync(container);
        }
        
        public LieferePznAtcFuerHochverordnungListeResultat LieferePznAtcFuerHochverordnungListe(PznAtcFuerHochverordnungListeContainer container) {
            return base.Channel.LieferePznAtcFuerHochverordnungListe(container);
        }
        
        public System.Threading.Tasks.Task<LieferePznAtcFuerHochverordnungListeResultat> LieferePznAtcFuerHochverordnungListeAsync(PznAtcFuerHochverordnungListeContainer container) {
            return base.Channel.LieferePznAtcFuerHochverordnungListeAsync(container);
        }
        
        public HpmInformationResultat LiefereHpmInformation() {
            return base.Channel.LiefereHpmInformation();
        }
        
        public System.Threading.Tasks.Task<HpmInformationResultat> LiefereHpmInformationAsync() {
            return base.Channel.LiefereHpmInformationAsync();
        }
        
        public PruefeKonnektivitaetResultat PruefeKonnektivitaet(PruefeKonnektivitaetContainer container) {
            return base.Channel.PruefeKonnektivitaet(container);
        }
        
        public System.Threading.Tasks.Task<PruefeKonnektivitaetResultat> PruefeKonnektivitaetAsync(PruefeKonnektivitaetContainer container) {
            return base.Channel.PruefeKonnektivitaetAsync(container);
        }
        
        public PruefeKonnektivitaetItvResultat PruefeKonnektivitaetItv(PruefeKonnektivitaetItvContainer container) {
            return base.Channel.PruefeKonnektivitaetItv(container);
        }
        
        public System.Threading.Tasks.Task<PruefeKonnektivitaetItvResultat> PruefeKonnektivitaetItvAsync(PruefeKonnektivitaetItvContainer container) {
            return base.Channel.PruefeKonnektivitaetItvAsync(container);
        }
        
        public UpdateResultat Update() {
            return base.Channel.Update();
        }
        
        public System.Threading.Tasks.Task<UpdateResultat> UpdateAsync() {
            return base.Channel.UpdateAsync();
        }
        
        public SetzeUebertragungswegResultat SetzeUebertragungsweg(SetzeUebertragungswegContainer container) {
            return base.Channel.SetzeUebertragungsweg(container);
        }
        
        public System.Threading.Tasks.Task<SetzeUebertragungswegResultat> SetzeUebertragungswegAsync(SetzeUebertragungswegContainer container) {
            return base.Channel.SetzeUebertragungswegAsync(container);
        }
        
        public LiefereBereitgestellteTeilnehmerverzeichnisseResultat LiefereBereitgestellteTeilnehmerverzeichnisse(LiefereBereitgestellteTeilnehmerverzeichnisseAnfrageContainer container) {
            return base.Channel.LiefereBereitgestellteTeilnehmerverzeichnisse(container);
        }
        
        public System.Threading.Tasks.Task<LiefereBereitgestellteTeilnehmerverzeichnisseResultat> LiefereBereitgestellteTeilnehmerverzeichnisseAsync(LiefereBereitgestellteTeilnehmerverzeichnisseAnfrageContainer container) {
            return base.Channel.LiefereBereitgestellteTeilnehmerverzeichnisseAsync(container);
        }
        
        public LiefereTeilnehmerverzeichnisResultat LiefereTeilnehmerverzeichnis(LiefereTeilnehmerverzeichnisAnfrageContainer container) {
            return base.Channel.LiefereTeilnehmerverzeichnis(container);
        }
        
        public System.Threading.Tasks.Task<LiefereTeilnehmerverzeichnisResultat> LiefereTeilnehmerverzeichnisAsync(LiefereTeilnehmerverzeichnisAnfrageContainer container) {
            return base.Channel.LiefereTeilnehmerverzeichnisAsync(container);
        }
        
        public ValidiereAuResultat ValidiereAu(ValidiereAuContainer container) {
            return base.Channel.ValidiereAu(container);
        }
        
        public System.Threading.Tasks.Task<ValidiereAuResultat> ValidiereAuAsync(ValidiereAuContainer container) {
            return base.Channel.ValidiereAuAsync(container);
        }
        
        public ValidiereEinweisungsbriefResultat ValidiereEinweisungsbrief(ValidiereEinweisungsbriefContainer container) {
            return base.Channel.ValidiereEinweisungsbrief(container);
        }
        
        public System.Threading.Tasks.Task<ValidiereEinweisungsbriefResultat> ValidiereEinweisungsbriefAsync(ValidiereEinweisungsbriefContainer container) {
            return base.Channel.ValidiereEinweisungsbriefAsync(container);
        }
        
        public PruefeVersichertenteilnahmeVernetzungResultat PruefeVersichertenteilnahmeVernetzung(PruefeVersichertenteilnahmeVernetzungContainer container) {
            return base.Channel.PruefeVersichertenteilnahmeVernetzung(container);
        }
        
        public System.Threading.Tasks.Task<PruefeVersichertenteilnahmeVernetzungResultat> PruefeVersichertenteilnahmeVernetzungAsync(PruefeVersichertenteilnahmeVernetzungContainer container) {
            return base.Channel.PruefeVersichertenteilnahmeVernetzungAsync(container);
        }
        
        public SigniereCdaDokumentResultat SigniereCdaDokument(SigniereCdaDokumentContainer container) {
            return base.Channel.SigniereCdaDokument(container);
        }
        
        public System.Threading.Tasks.Task<SigniereCdaDokumentResultat> SigniereCdaDokumentAsync(SigniereCdaDokumentContainer container) {
            return base.Channel.SigniereCdaDokumentAsync(container);
        }
        
        public PruefeSignaturCdaDokumentResultat PruefeSignaturCdaDokument(PruefeSignaturCdaDokumentContainer container) {
            return base.Channel.PruefeSignaturCdaDokument(container);
        }
        
        public System.Threading.Tasks.Task<PruefeSignaturCdaDokumentResultat> PruefeSignaturCdaDokumentAsync(PruefeSignaturCdaDokumentContainer container) {
            return base.Channel.PruefeSignaturCdaDokumentAsync(container);
        }
        
        public ErzeugeZertifikatArztResultat ErzeugeZertifikatArzt(ErzeugeZertifikatArztContainer container) {
            return base.Channel.ErzeugeZertifikatArzt(container);
        }
        
        public System.Threading.Tasks.Task<ErzeugeZertifikatArztResultat> ErzeugeZertifikatArztAsync(ErzeugeZertifikatArztContainer container) {
            return base.Channel.ErzeugeZertifikatArztAsync(container);
        }
        
        public ErzeugeZertifikatBetriebsstaetteResultat ErzeugeZertifikatBetriebsstaette(ErzeugeZertifikatBetriebsstaetteContainer container) {
            return base.Channel.ErzeugeZertifikatBetriebsstaette(container);
        }
        
        public System.Threading.Tasks.Task<ErzeugeZertifikatBetriebsstaetteResultat> ErzeugeZertifikatBetriebsstaetteAsync(ErzeugeZertifikatBetriebsstaetteContainer container) {
            return base.Channel.ErzeugeZertifikatBetriebsstaetteAsync(container);
        }
        
        public LiefereEmpfaengergruppenVernetzungResultat LiefereEmpfaengergruppenVernetzung(LiefereEmpfaengergruppenVernetzungContainer container) {
            return base.Channel.LiefereEmpfaengergruppenVernetzung(container);
        }
        
        public System.Threading.Tasks.Task<LiefereEmpfaengergruppenVernetzungResultat> LiefereEmpfaengergruppenVernetzungAsync(LiefereEmpfaengergruppenVernetzungContainer container) {
            return base.Channel.LiefereEmpfaengergruppenVernetzungAsync(container);
        }
        
        public SucheEmpfaengerVernetzungResultat SucheEmpfaengerVernetzung(SucheEmpfaengerVernetzungContainer container) {
            return base.Channel.SucheEmpfaengerVernetzung(container);
        }
        
        public System.Threading.Tasks.Task<SucheEmpfaengerVernetzungResultat> SucheEmpfaengerVernetzungAsync(SucheEmpfaengerVernetzungContainer container) {
            return base.Channel.SucheEmpfaengerVernetzungAsync(container);
        }
        
        public SendeArztbriefResultat SendeArztbrief(SendeArztbriefContainer container) {
            return base.Channel.SendeArztbrief(container);
        }
        
        public System.Threading.Tasks.Task<SendeArztbriefResultat> SendeArztbriefAsync(SendeArztbriefContainer container) {
            return base.Channel.SendeArztbriefAsync(container);
        }
        
        public PruefeAufBereitgestellteArztbriefeResultat PruefeAufBereitgestellteArztbriefe(PruefeAufBereitgestellteArztbriefeContainer container) {
            return base.Channel.PruefeAufBereitgestellteArztbriefe(container);
        }
        
        public System.Threading.Tasks.Task<PruefeAufBereitgestellteArztbriefeResultat> PruefeAufBereitgestellteArztbriefeAsync(PruefeAufBereitgestellteArztbriefeContainer container) {
            return base.Channel.PruefeAufBereitgestellteArztbriefeAsync(container);
        }
        
        public LiefereArztbriefeResultat LiefereArztbriefe(LiefereArztbriefeContainer container) {
            return base.Channel.LiefereArztbriefe(container);
        }
        
        public System.Threading.Tasks.Task<LiefereArztbriefeResultat> LiefereArztbriefeAsync(LiefereArztbriefeContainer container) {
            return base.Channel.LiefereArztbriefeAsync(container);
        }
        
        public LiefereMedikationsinformationResultat LiefereMedikationsinformation(LiefereMedikationsinformationContainer container) {
            return base.Channel.LiefereMedikationsinformation(container);
        }
        
        public System.Threading.Tasks.Task<LiefereMedikationsinformationResultat> LiefereMedikationsinformationAsync(LiefereMedikationsinformationContainer container) {
            return base.Channel.LiefereMedikationsinformationAsync(container);
        }
        
        public SendeMedikationsinformationResultat SendeMedikationsinformation(SendeMedikationsinformationContainer container) {
            return base.Channel.SendeMedikationsinformation(container);
        }
        
        public System.Threading.Tasks.Task<SendeMedikationsinformationResultat> SendeMedikationsinformationAsync(SendeMedikationsinformationContainer container) {
            return base.Channel.SendeMedikationsinformationAsync(container);
        }
        
        public SendeMedikationsinformationPflegearztResultat SendeMedikationsinformationPflegearzt(SendeMedikationsinformationPflegearztContainer container) {
            return base.Channel.SendeMedikationsinformationPflegearzt(container);
        }
        
        public System.Threading.Tasks.Task<SendeMedikationsinformationPflegearztResultat> SendeMedikationsinformationPflegearztAsync(SendeMedikationsinformationPflegearztContainer container) {
            return base.Channel.SendeMedikationsinformationPflegearztAsync(container);
        }
        
        public LiefereMedikationsinformationErgaenzungenResultat LiefereMedikationsinformationErgaenzungen(LiefereMedikationsinformationErgaenzungenContainer container) {
            return base.Channel.LiefereMedikationsinformationErgaenzungen(container);
        }
        
        public System.Threading.Tasks.Task<LiefereMedikationsinformationErgaenzungenResultat> LiefereMedikationsinformationErgaenzungenAsync(LiefereMedikationsinformationErgaenzungenContainer container) {
            return base.Channel.LiefereMedikationsinformationErgaenzungenAsync(container);
        }
        
        public SendeTelekonsilResultat SendeTelekonsil(SendeTelekonsilContainer container) {
            return base.Channel.SendeTelekonsil(container);
        }
        
        public System.Threading.Tasks.Task<SendeTelekonsilResultat> SendeTelekonsilAsync(SendeTelekonsilContainer container) {
            return base.Channel.SendeTelekonsilAsync(container);
        }
        
        public LiefereTelekonsilMetainformationenResultat LiefereTelekonsilMetainformationen(LiefereTelekonsilMetainformationenContainer container) {
            return base.Channel.LiefereTelekonsilMetainformationen(container);
        }
        
        public System.Threading.Tasks.Task<LiefereTelekonsilMetainformationenResultat> LiefereTelekonsilMetainformationenAsync(LiefereTelekonsilMetainformationenContainer container) {
            return base.Channel.LiefereTelekonsilMetainformationenAsync(container);
        }
        
        public LiefereTelekonsileResultat LiefereTelekonsile(LiefereTelekonsileContainer container) {
            return base.Channel.LiefereTelekonsile(container);
        }
        
        public System.Threading.Tasks.Task<LiefereTelekonsileResultat> LiefereTelekonsileAsync(LiefereTelekonsileContainer container) {
            return base.Channel.LiefereTelekonsileAsync(container);
        }
        
        public SendeDokumentenAbrufbestaetigungResultat SendeDokumentenAbrufbestaetigung(SendeDokumentenAbrufbestaetigungContainer container) {
            return base.Channel.SendeDokumentenAbrufbestaetigung(container);
        }
        
        public System.Threading.Tasks.Task<SendeDokumentenAbrufbestaetigungResultat> SendeDokumentenAbrufbestaetigungAsync(SendeDokumentenAbrufbestaetigungContainer container) {
            return base.Channel.SendeDokumentenAbrufbestaetigungAsync(container);
        }
        
        public LiefereBearbeitungsstatusTelekonsileResultat LiefereBearbeitungsstatusTelekonsile(LiefereBearbeitungsstatusTelekonsileContainer container) {
            return base.Channel.LiefereBearbeitungsstatusTelekonsile(container);
        }
        
        public System.Threading.Tasks.Task<LiefereBearbeitungsstatusTelekonsileResultat> LiefereBearbeitungsstatusTelekonsileAsync(LiefereBearbeitungsstatusTelekonsileContainer container) {
            return base.Channel.LiefereBearbeitungsstatusTelekonsileAsync(container);
        }
        
        public ErzeugePdfAusCdaDokumentResultat ErzeugePdfAusCdaDokument(ErzeugePdfAusCdaDokumentContainer container) {
            return base.Channel.ErzeugePdfAusCdaDokument(container);
        }
        
        public System.Threading.Tasks.Task<ErzeugePdfAusCdaDokumentResultat> ErzeugePdfAusCdaDokumentAsync(ErzeugePdfAusCdaDokumentContainer container) {
            return base.Channel.ErzeugePdfAusCdaDokumentAsync(container);
        }
        
        public LiefereZertifikatinformationVernetzungResultat LiefereZertifikatinformationVernetzung(LiefereZertifikatinformationVernetzungContainer container) {
            return base.Channel.LiefereZertifikatinformationVernetzung(container);
        }
        
        public System.Threading.Tasks.Task<LiefereZertifikatinformationVernetzungResultat> LiefereZertifikatinformationVernetzungAsync(LiefereZertifikatinformationVernetzungContainer container) {
            return base.Channel.LiefereZertifikatinformationVernetzungAsync(container);
        }
        
        public LiefereDokumentenEmpfangsstatusResultat LiefereDokumentenEmpfangsstatus(LiefereDokumentenEmpfangsstatusContainer container) {
            return base.Channel.LiefereDokumentenEmpfangsstatus(container);
        }
        
        public System.Threading.Tasks.Task<LiefereDokumentenEmpfangsstatusResultat> LiefereDokumentenEmpfangsstatusAsync(LiefereDokumentenEmpfangsstatusContainer container) {
            return base.Channel.LiefereDokumentenEmpfangsstatusAsync(container);
        }
        
        public ExtrahiereZertifikatsinformationVernetzungResultat ExtrahiereZertifikatsinformationVernetzung(ExtrahiereZertifikatsinformationVernetzungContainer container) {
            return base.Channel.ExtrahiereZertifikatsinformationVernetzung(container);
        }
        
        public System.Threading.Tasks.Task<ExtrahiereZertifikatsinformationVernetzungResultat> ExtrahiereZertifikatsinformationVernetzungAsync(ExtrahiereZertifikatsinformationVernetzungContainer container) {
            return base.Channel.ExtrahiereZertifikatsinformationVernetzungAsync(container);
        }
    }
}
#pragma warning restore 1591
