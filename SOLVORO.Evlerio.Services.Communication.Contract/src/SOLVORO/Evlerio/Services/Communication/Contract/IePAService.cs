namespace SOLVORO.Evlerio.Services.Communication.Contract
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void PrepareOneClickMailCompletedEventHandler(object sender, PrepareOneClickMailCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void PrepareOneClickMailLegacyCompletedEventHandler(object sender, PrepareOneClickMailLegacyCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void RunAutoArchivierungslaufCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void SaveAccountInfoCompletedEventHandler(object sender, SaveAccountInfoCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void SaveePACompletedEventHandler(object sender, SaveePACompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void SearchLDAPCompletedEventHandler(object sender, SearchLDAPCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void Send_eMessageCompletedEventHandler(object sender, Send_eMessageCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void SetArchiveFlagCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void SetMailReadStatusCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void TestConnectivityCompletedEventHandler(object sender, TestConnectivityCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void TransMissionProtocolEntryFromDBCompletedEventHandler(object sender, TransMissionProtocolEntryFromDBCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void TransMissionProtocolEntryToDBCompletedEventHandler(object sender, TransMissionProtocolEntryToDBCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void TransMissionProtocol_GetCompletedEventHandler(object sender, TransMissionProtocol_GetCompletedEventArgs e);

    public interface IePAService : System.IDisposable
    {
        void TriggerReadCard(long costCenterId, string cardHandle, string memberShipId);

        SOLVORO.Evlerio.Services.Communication.Contract.ePA.ePAContainer GetePA(SOLVORO.Evlerio.Services.Communication.Contract.ePA.ePARequest req);

        SOLVORO.Evlerio.Services.Communication.Contract.ePA.ePAEntry GetePADocument(SOLVORO.Evlerio.Services.Communication.Contract.ePA.ePARequest req);

        SOLVORO.Evlerio.Services.Communication.Contract.ePA.ePAEntry GetePAMedication(SOLVORO.Evlerio.Services.Communication.Contract.ePA.ePARequest req);

        SOLVORO.Evlerio.Services.Communication.Contract.Telematik.SMCBState GetSMCBState(long costCenterId);

        SOLVORO.Evlerio.Services.Communication.Contract.ePA.easyTI.easyTIStateResult GetePAState(SOLVORO.Evlerio.Services.Communication.Contract.ePA.ePARequest req);

        SOLVORO.Evlerio.Services.Communication.Contract.ePA.ePAContainer HasePA(SOLVORO.Evlerio.Services.Communication.Contract.ePA.ePARequest req);

        SOLVORO.Evlerio.Services.Communication.Contract.ePA.ePAContainer SaveePA(SOLVORO.Evlerio.Services.Communication.Contract.ePA.ePAContainer cont);

        SOLVORO.Evlerio.Services.Communication.Contract.ePA.ePAContainer DeleteePADocument(SOLVORO.Evlerio.Services.Communication.Contract.ePA.ePAContainer cont);

        SOLVORO.Evlerio.Services.Communication.Contract.ePA.ePATransMissionProtocolContainer TransMissionProtocol_Get(SOLVORO.Evlerio.Services.Communication.Contract.ePA.ePATransMissionProtocolRequest request);

        SOLVORO.Evlerio.Services.Communication.Contract.ePA.ePATransMissionProtocolEntry TransMissionProtocolEntryToDB(SOLVORO.Evlerio.Services.Communication.Contract.ePA.ePATransMissionProtocolEntry tmpe);

        SOLVORO.Evlerio.Services.Communication.Contract.ePA.ePATransMissionProtocolEntry TransMissionProtocolEntryFromDB(long tmid);
    }
}
