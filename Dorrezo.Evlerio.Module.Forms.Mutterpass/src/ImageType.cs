namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    /// <summary>
    /// The kind of the images an ImageUC shows. The name is stored as the photo type of each image
    /// (ImageUC saves ToString()), so the names are the photo types the data access reads back.
    /// </summary>
    public enum ImageType
    {
        GRAVIDOGRAMM,
        CTG,
        ULTRASCHALL
    }
}
