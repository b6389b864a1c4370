namespace SOLVORO.Evlerio.Services.Communication.Contract
{

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void DeleteAccountInfoCompletedEventHandler(object sender, DeleteAccountInfoCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void Forward_eMessage_ToReceiverCompletedEventHandler(object sender, Forward_eMessage_ToReceiverCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void GetAccountInfosForCarePoviderCompletedEventHandler(object sender, GetAccountInfosForCarePoviderCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void GetAllAccountInfosForTransportMethodCompletedEventHandler(object sender, GetAllAccountInfosForTransportMethodCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void GetAllMessagesForCareproviderFromDBCompletedEventHandler(object sender, GetAllMessagesForCareproviderFromDBCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void GetAllMessagesForCostCenterFromDBCompletedEventHandler(object sender, GetAllMessagesForCostCenterFromDBCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void GetAllMessagesFromServiceBackendCompletedEventHandler(object sender, GetAllMessagesFromServiceBackendCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void GetFullMailByIdCompletedEventHandler(object sender, GetFullMailByIdCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void GetPraxisAccountInfosForCostCenterCompletedEventHandler(object sender, GetPraxisAccountInfosForCostCenterCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void GetSignedContentCompletedEventHandler(object sender, GetSignedContentCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void GetePACompletedEventHandler(object sender, GetePACompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void HasePACompletedEventHandler(object sender, HasePACompletedEventArgs e);

    public interface IKVConnectBackgroundService
    {
        void LoadConfiguration();

        bool SaveConfiguration(KVCBackgroundServiceConfig configuration);

        void StartPeriodicalCalls();

        void StopPeriodicalCalls();

        bool PeriodicServiceIsRunning();

        System.Collections.Generic.List<string> SendSingleKVCMailAndFetchResponse(string MimeMailContent, long CareProviderId, int MaxTimeoutForResponse, bool useTestSystem);

        BackgroundServiceStatus CurrentStatus();

        System.Collections.Generic.List<string> Last10ReceivedMessages();

        void StorePin(long CareproviderId, string PIN);

        void SetTestMode(bool UseTestMode);

        bool NeedsPin(long CareproviderId);
    }
}
