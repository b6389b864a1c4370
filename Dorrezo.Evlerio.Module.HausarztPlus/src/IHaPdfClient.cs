namespace Dorrezo.Evlerio.Module.HausarztPlus
{
    using Dorrezo.Evlerio.Client.Services;
    using Dorrezo.Evlerio.Services.Printing.UI.Contract;
    using Dorrezo.Common.Services;

    /// <summary>
    /// Interface für den PDFClient für diverse Drucke
    /// </summary>
    public interface IHaPdfClient : IService, IPrintClientService, ICommonService
    {
        /// <summary>
        /// AL47048p3 - Zeigt das PDF-Dokument
        /// </summary>
        /// <param name="pdfName">Name des PDF-Dokuments</param>
        /// <param name="viewerCaption">Titel der Viewers</param>
        void ShowPdf(string pdfName, string viewerCaption);

        /// <summary>
        /// AL47048p3 - Druckt das PDF-Dokument
        /// </summary>
        /// <param name="pdfName">Name des PDF-Dokuments</param>
        void PrintPdf(string pdfName);
    }
}
