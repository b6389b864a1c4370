using Dorrezo.Evlerio.Beo.Forms;

namespace Dorrezo.Evlerio.Beo.HausarztPlus
{
  /// <summary>
  /// Mediatype gemäß IHE.iti.XCA Spezifikation
  /// </summary>
  public enum ITVEHL7MediaType
  {
    /// <summary>
    /// Text Plain
    /// </summary>
    [DisplayText("text/plain")] textplain,

    /// <summary>
    /// Text Html
    /// </summary>
    [DisplayText("text/html")] texthtml,

    /// <summary>
    /// Text Xml
    /// </summary>
    [DisplayText("text/xml")] textxml,

    /// <summary>
    /// PDF DokumentenDownload
    /// </summary>
    [DisplayText("application/pdf")] applicationpdf,

    /// <summary>
    /// PNG Grafiken
    /// </summary>
    [DisplayText("image/png")] imagepng,

    /// <summary>
    /// Grafiken mit JPEG Kompression
    /// </summary>
    [DisplayText("image/jpeg")] imagejpeg,

    /// <summary>
    /// GIF Grafiken
    /// </summary>
    [DisplayText("image/gif")] imagegif,

    /// <summary>
    /// MPEG VideoDateien
    /// </summary>
    [DisplayText("video/mpeg")] videompeg,

    /// <summary>
    /// MPEG AudioDateien
    /// </summary>
    [DisplayText("audio/mpeg")] audiompeg
  }
}
