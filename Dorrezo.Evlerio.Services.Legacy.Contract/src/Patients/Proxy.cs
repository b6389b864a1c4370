namespace Dorrezo.Evlerio.Services.Legacy.Contract.Patients {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void CreatePatientLinkCompletedEventHandler(object sender, CreatePatientLinkCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void CreateWaitingRoomCompletedEventHandler(object sender, CreateWaitingRoomCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void CreateWaitingRoomEntryCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void DeleteCaveCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void DeleteComfortSignatureConfigurationCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void DeleteComfortSignatureLogEntryCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void DeleteConnectorConfigurationCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void DeleteConnectorConfigurationProfileCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void DeleteConnectorContextCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void DeleteContactCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void DeleteContactWithPatientAssocCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void DeleteKIMAccountCardRelationCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void DeleteKVKCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void DeletePatientCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void DeletePatientHistoryCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void DeletePatientLinkCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void DeleteSignedDocumentCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void DeleteWaitingRoomCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void FillUpExternalPatientKeysCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void FindAlternativePatientDataCompletedEventHandler(object sender, FindAlternativePatientDataCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void FindContactPagingCompletedEventHandler(object sender, FindContactPagingCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void FindKvkCompletedEventHandler(object sender, FindKvkCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void FindPatientCompletedEventHandler(object sender, FindPatientCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void FindPatientDSCompletedEventHandler(object sender, FindPatientDSCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void FindPatientDSLongCompletedEventHandler(object sender, FindPatientDSLongCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void FindPatientPagingCompletedEventHandler(object sender, FindPatientPagingCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void FindSubVkNrIkCompletedEventHandler(object sender, FindSubVkNrIkCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void FindZipCodeCompletedEventHandler(object sender, FindZipCodeCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void GetAllComfortSignatureLogEntriesCompletedEventHandler(object sender, GetAllComfortSignatureLogEntriesCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void GetAllConnectorConfigurationProfilesCompletedEventHandler(object sender, GetAllConnectorConfigurationProfilesCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void GetAllConnectorConfigurationsCompletedEventHandler(object sender, GetAllConnectorConfigurationsCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void GetAllConnectorContextsCompletedEventHandler(object sender, GetAllConnectorContextsCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetAllKvkByPatientIDCompletedEventHandler(object sender, GetAllKvkByPatientIDCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void GetCaveCompletedEventHandler(object sender, GetCaveCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void GetComfortSignatureConfigurationForHBACompletedEventHandler(object sender, GetComfortSignatureConfigurationForHBACompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void GetComfortSignatureLogEntriesByFilterCompletedEventHandler(object sender, GetComfortSignatureLogEntriesByFilterCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void GetCompletePatientCompletedEventHandler(object sender, GetCompletePatientCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void GetConnectorConfigurationByIDCompletedEventHandler(object sender, GetConnectorConfigurationByIDCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void GetConnectorConfigurationProfileByIDCompletedEventHandler(object sender, GetConnectorConfigurationProfileByIDCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void GetConnectorContextByIDCompletedEventHandler(object sender, GetConnectorContextByIDCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetContactsCompletedEventHandler(object sender, GetContactsCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetEmergencyContactByPatientIDCompletedEventHandler(object sender, GetEmergencyContactByPatientIDCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void GetEmploymentStateOfPatientCompletedEventHandler(object sender, GetEmploymentStateOfPatientCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void GetEmploymentsCompletedEventHandler(object sender, GetEmploymentsCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void GetFullPatientByIDCompletedEventHandler(object sender, GetFullPatientByIDCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void GetGenderFromFirstNameCompletedEventHandler(object sender, GetGenderFromFirstNameCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetKvkByIDCompletedEventHandler(object sender, GetKvkByIDCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetKvkForQuarterCompletedEventHandler(object sender, GetKvkForQuarterCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetLastPatientHistoryEntryDatesCompletedEventHandler(object sender, GetLastPatientHistoryEntryDatesCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void GetPatientByIDCompletedEventHandler(object sender, GetPatientByIDCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void GetPatientCareProviderListCompletedEventHandler(object sender, GetPatientCareProviderListCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void GetPatientDetailInformationsCompletedEventHandler(object sender, GetPatientDetailInformationsCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void GetPatientExemptionsCompletedEventHandler(object sender, GetPatientExemptionsCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void GetPatientFormularEntryTypesCompletedEventHandler(object sender, GetPatientFormularEntryTypesCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void GetPatientFormularsCompletedEventHandler(object sender, GetPatientFormularsCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetPatientHistoryCompletedEventHandler(object sender, GetPatientHistoryCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void GetPatientIdListByCostCenterCompletedEventHandler(object sender, GetPatientIdListByCostCenterCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetPatientLinksCompletedEventHandler(object sender, GetPatientLinksCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void GetPatientListCompletedEventHandler(object sender, GetPatientListCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void GetPatientUsedColorsCompletedEventHandler(object sender, GetPatientUsedColorsCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void GetPatientWREntriesCountCompletedEventHandler(object sender, GetPatientWREntriesCountCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void GetPatientsByExternalKeyCompletedEventHandler(object sender, GetPatientsByExternalKeyCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void GetPruefungsnachweiseForInsuranceNumberCompletedEventHandler(object sender, GetPruefungsnachweiseForInsuranceNumberCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void GetRelationsCompletedEventHandler(object sender, GetRelationsCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void GetSignedDocumentsCompletedEventHandler(object sender, GetSignedDocumentsCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void GetTreatmentRelationsCompletedEventHandler(object sender, GetTreatmentRelationsCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void GetWaitingRoomChecksumCompletedEventHandler(object sender, GetWaitingRoomChecksumCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetWaitingRoomEntriesCountCompletedEventHandler(object sender, GetWaitingRoomEntriesCountCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetWaitingRoomEntryCompletedEventHandler(object sender, GetWaitingRoomEntryCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetWaitingRoomIsClearAfterCallCompletedEventHandler(object sender, GetWaitingRoomIsClearAfterCallCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetWaitingRoomsCompletedEventHandler(object sender, GetWaitingRoomsCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void Get_AllCardRelations_ForCardCompletedEventHandler(object sender, Get_AllCardRelations_ForCardCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void Get_AllCardRelations_ForKIMAccountCompletedEventHandler(object sender, Get_AllCardRelations_ForKIMAccountCompletedEventArgs e);
}
