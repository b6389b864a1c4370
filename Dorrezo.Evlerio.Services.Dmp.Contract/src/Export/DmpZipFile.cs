namespace Dorrezo.Evlerio.Services.Dmp.Contract.Export
{
    /// <summary>
    /// One ZIP file of an export and the documentations it holds.
    /// </summary>
    public class DmpZipFile
    {
        public DmpZipFile(string zipFileName, byte[] zipContent, DmpDocumentationContext[] dmpDocContexts)
        {
            ZipFileName = zipFileName;
            ZipContent = zipContent;
            DmpDocContexts = dmpDocContexts;
        }

        public string ZipFileName { get; private set; }

        public byte[] ZipContent { get; private set; }

        public DmpDocumentationContext[] DmpDocContexts { get; private set; }
    }
}
