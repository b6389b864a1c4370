/// <summary>
/// Zero is the default for an unset or unrecognised attachment type; other values are persisted
/// ints.
/// </summary>
public enum CommonAttachmentFileTypes : int
{
    
    Unknown = 0,
    
    Begleitdatei = 1,
    
    Abrechnungsdatei = 2,
    
    PDFDokument = 3,
    
    ImageFile = 4,
    
    WordFile = 5,
    
    Audiofile = 6,
    
    Videofile = 7,
    
    HTMLFile = 8,
    
    ZipFile = 9,
    
    /// <summary>
    /// Enveloping signature files are kept apart from ordinary attachment types.
    /// </summary>
    EnvelopingPKCS7Signature = 10,

    // XML attachments (the mailbox (099) reads the eArztbrief's XML and skips its stylesheets).
    XML = 11,
}
