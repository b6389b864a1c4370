using System.Drawing.Imaging;
using System.IO;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace Dorrezo.Common.Print
{
    /// <summary>
    /// Page events of a <see cref="ListDocument"/>: draws the logo, when one is set, in the top
    /// right corner of every page.
    /// </summary>
    public class ListDocumentPageEventHelper : PdfPageEventHelper
    {
        private System.Drawing.Image _Logo;
        private Image _PdfLogo;

        /// <summary>The logo; null draws none.</summary>
        public System.Drawing.Image Logo
        {
            get { return _Logo; }
            set
            {
                _Logo = value;
                _PdfLogo = null;
            }
        }

        /// <summary>Scale of the logo in percent of its pixel size.</summary>
        public float LogoZoomPercentage { get; set; } = 100f;

        /// <summary>Distance in points from the top edge of the page.</summary>
        public float LogoDistanceTop { get; set; }

        /// <summary>Distance in points from the right edge of the page.</summary>
        public float LogoDistanceRight { get; set; }

        public override void OnEndPage(PdfWriter writer, Document document)
        {
            if (_Logo == null)
                return;

            if (_PdfLogo == null)
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    _Logo.Save(stream, ImageFormat.Png);
                    _PdfLogo = Image.GetInstance(stream.ToArray());
                }
                _PdfLogo.ScalePercent(LogoZoomPercentage);
            }

            Rectangle page = document.PageSize;
            _PdfLogo.SetAbsolutePosition(
                page.Width - LogoDistanceRight - _PdfLogo.ScaledWidth,
                page.Height - LogoDistanceTop - _PdfLogo.ScaledHeight);
            writer.DirectContent.AddImage(_PdfLogo);
        }
    }
}
