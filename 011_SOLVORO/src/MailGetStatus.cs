/// <summary>
/// Values 5 to 24 name two outcomes in order, so each pair appears twice, for example 5 and 6.
/// </summary>
public enum MailGetStatus : int
{
    
    AllMailsReceived = 0,
    
    OneMailReceived = 1,
    
    NoMails = 2,
    
    ErrorOnReceive = 3,
    
    UnknownStatus = 4,
    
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
    
    /// <summary>
    /// 25 comes after all combined values.
    /// </summary>
    ErrorOnSave = 25,
}
