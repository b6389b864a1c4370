/// <summary>
/// Keys for metadata entries on a mail, from headers such as Subject, From, To and message ids to
/// eAU errors, OneClick delivery data and status codes. They are numbered 0 to 21 without gaps.
/// </summary>
public enum CommonMailMetadataType : int
{
    
    Subject = 0,
    
    InReplyTo = 1,
    
    ContentType = 2,
    
    ReferencesOriginalDocumentId = 3,
    
    XKIMDienstKennung = 4,
    
    XKVCDienstKennung = 5,
    
    AttachmentCount = 6,
    
    From = 7,
    
    eAUErrorMsg = 8,
    
    eAUErrorCode = 9,
    
    OneClickBackupID = 10,
    
    To = 11,
    
    OneClickLieferungGUID = 12,
    
    OneClickLieferungVersionNumber = 13,
    
    OuterMessageId = 14,
    
    InnerMessageId = 15,
    
    KimMessageType = 16,
    
    PraxisName = 17,
    
    StatusCode = 18,
    
    StatusDescription = 19,
    
    OneClickFilename = 20,

    // The Original-Message-ID a receipt (MDN) names; the mailbox (099) files the receipt with it.
    OriginalMessageId = 21,
}
