using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Text;

namespace Dorrezo.Evlerio.Module.Patient.PatientManagement.Telematik
{
    /// <summary>The previews of the documents the preview shows as generated pages: plain text, images, unknown content.</summary>
    public partial class SignDocumentPreview
    {
        /// <summary>Shows the document's text (UTF-8) as it stands, in a page of its own.</summary>
        private void GenerateHTMLViewForText(byte[] content)
        {
            string text = content == null ? string.Empty : Encoding.UTF8.GetString(content);
            mvwPreview.NavigateToHTMLString(WrapInPage("<pre>" + WebUtility.HtmlEncode(text) + "</pre>"));
        }

        /// <summary>
        /// Shows the document's image (a TIFF, which the preview cannot show itself) converted to
        /// PNG, each page below the other; an image that cannot be read gives the error page.
        /// </summary>
        private void GenerateHTMLViewForImage(byte[] content)
        {
            StringBuilder body = new StringBuilder();
            try
            {
                using (MemoryStream input = new MemoryStream(content ?? new byte[0]))
                using (Image image = Image.FromStream(input))
                {
                    int pages = image.GetFrameCount(FrameDimension.Page);
                    for (int i = 0; i < pages; i++)
                    {
                        image.SelectActiveFrame(FrameDimension.Page, i);
                        using (MemoryStream png = new MemoryStream())
                        {
                            image.Save(png, ImageFormat.Png);
                            body.AppendFormat("<p><img src=\"data:image/png;base64,{0}\"/></p>", Convert.ToBase64String(png.ToArray()));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GenerateAndShowGenericErrorPage(ex.Message);
                return;
            }
            mvwPreview.NavigateToHTMLString(WrapInPage(body.ToString()));
        }

        private void GenerateAndShowErrorPageForUnknownContent()
        {
            GenerateAndShowGenericErrorPage("Der Inhalt des Dokuments hat keine bekannte Art.");
        }

        private static string WrapInPage(string body)
        {
            return "<!DOCTYPE html><html><head><meta charset=\"utf-8\"/><title>Vorschau</title></head><body>" + body + "</body></html>";
        }
    }
}
