/// <summary>
/// Results of fetching mails in two numbering schemes. Values 0 to 25 build on five basic outcomes
/// (all, one, none, error, unknown), and 26 onward use lower-case names with five outcomes of their
/// own.
/// </summary>
public enum MailGetStatus : int
{
    
    AllMailsReceived = 0,
    
    OneMailReceived = 1,
    
    NoMails = 2,
    
    ErrorOnReceive = 3,
    
    UnknownStatus = 4,
    
    /// <summary>
    /// Values 5 to 24 give one member to every ordered pair of two different basic outcomes 0 to 4,
    /// 5 × 4 = 20 in all; order matters, so AllOne (5) and OneAll (6) are distinct.
    /// </summary>
    CombinedGetAllOne = 5,
    
    CombinedGetOneAll = 6,
    
    CombinedGetAllNo = 7,
    
    CombinedGetNoAll = 8,
    
    CombinedGetAllError = 9,
    
    CombinedGetErrorAll = 10,
    
    CombinedGetAllUnknown = 11,
    
    CombinedGetUnknownAll = 12,
    
    CombinedGetOneNo = 13,
    
    CombinedGetNoOne = 14,
    
    CombinedGetOneError = 15,
    
    CombinedGetErrorOne = 16,
    
    CombinedGetOneUnknown = 17,
    
    CombinedGetUnknownOne = 18,
    
    CombinedGetNoError = 19,
    
    CombinedGetErrorNo = 20,
    
    CombinedGetNoUnknown = 21,
    
    CombinedGetUnknownNo = 22,
    
    CombinedGetErrorUnknown = 23,
    
    CombinedGetUnknownError = 24,
    
    ErrorOnSave = 25,
    
    /// <summary>
    /// From here on, members have no explicit value: Error is 26, NoAccount 27, Success 28, and
    /// failed_not_authorized 29 through unknown 33.
    /// </summary>
    Error,
    
    NoAccount,
    
    Success,
    
    failed_not_authorized,
    
    failed_technical,
    
    success_0_new_mails,
    
    success_N_new_mails,
    
    unknown,
    
    /// <summary>
    /// The twenty _plus_ members, 34 to 53, again cover every ordered pair of two different
    /// outcomes among 29 to 33; inserting any member above shifts them all.
    /// </summary>
    failed_not_authorized_plus_failed_technical,
    
    failed_not_authorized_plus_success_0_new_mails,
    
    failed_not_authorized_plus_success_N_new_mails,
    
    failed_not_authorized_plus_unknown,
    
    failed_technical_plus_failed_not_authorized,
    
    failed_technical_plus_succ_N_new_mails,
    
    failed_technical_plus_success_0_new_mails,
    
    failed_technical_plus_unknown,
    
    success_0_new_mails_plus_failed_not_authorized,
    
    success_0_new_mails_plus_failed_technical,
    
    success_0_new_mails_plus_success_N_new_mails,
    
    success_0_new_mails_plus_unknown,
    
    success_N_new_mails_plus_failed_not_authorized,
    
    success_N_new_mails_plus_failed_technical,
    
    success_N_new_mails_plus_succ_0_new_mails,
    
    success_N_new_mails_plus_unknown,
    
    unknown_plus_failed_not_authorized,
    
    unknown_plus_failed_technical,
    
    unknown_plus_success_0_new_mails,
    
    unknown_plus_success_N_new_mails,
}
