using System;
using System.Drawing;
using System.Drawing.Text;
using System.Xml.Serialization;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Common;
using System.IO;
using System.Drawing.Printing;
using Dorrezo.Evlerio.Beo.Accounting.ReceiptManagement;
using System.Windows.Forms;
using Dorrezo.Evlerio.Services;

namespace Dorrezo.Evlerio.Module.Accounting.ReceiptManagement
{
  public partial class PatientReceiptPrintDocument : PrintDocument
  {
    #region Definition PatientReceiptPrintElement

    /// <summary>
    /// Ein zu druckendes Element für die Abrechnungsquittung
    /// </summary>
    public class PatientReceiptPrintElement
    {
      #region Member
      /// <summary>
      /// Der Text
      /// </summary>
      string _Text;
      /// <summary>
      /// Bounds in denen der Text geprintet wird
      /// </summary>
      Rectangle _TextBounds;
      /// <summary>
      /// Druckschrift des Textes
      /// </summary>
      Font _Font;
      /// <summary>
      /// Maximal zu benützende Breite
      /// </summary>
      int _MaxWidht;
      /// <summary>
      /// Ausrichtung des Textes
      /// </summary>
      StringAlignment _Allignment;
      /// <summary>
      /// Art des zu druckenden Elements
      /// </summary>
      PatientReceiptPrintElementType _Type;
      /// <summary>
      /// Zu druckende Grafik
      /// </summary>
      Image _Image;

      /// <summary>
      /// Angabe ob der Text ggf. zu einem anderen Text hinzugefügt werden kann oder
      /// die Zeile bereits ausgelastet ist
      /// </summary>
      bool _AllowTextFlow;
      #endregion

      #region Properties
      public string Text
      {
        get
        {
          return _Text;
        }
        set
        {
          _Text = value;
        }
      }

      public Rectangle TextBounds
      {
        get
        {
          return _TextBounds;
        }
        //Für PatientReceiptPrintDocument setzen
        set
        {
          _TextBounds = value;
        }
      }

      /// <summary>
      /// Fonts are not XML-serializable; SerialisableFont carries the family, the size in points
      /// and the style instead.
      /// </summary>
      [XmlIgnore]
      public Font Font
      {
        get
        {
          return _Font;
        }
      }

      public String[] SerialisableFont
      {
        get
        {
          if (_Font == null)
          {
            return null;
          }
          // The format is three strings: family name, size, and style as an integer.
          return new String[] { _Font.FontFamily.Name, _Font.SizeInPoints.ToString(), 
            ((int)_Font.Style).ToString("d")};
        }
        set
        {
          // Fewer than three values clear the font. An unparsable size or an undefined style
          // returns early and leaves the current font unchanged.
          if ((value == null) || (value.Length < 3))
          {
            _Font = null;
          }
          else
          {
            String fontFamilyName = value[0];

            float fontSize = default(float);
            if (!float.TryParse(value[1], out fontSize))
            {
              return;
            }

            FontStyle fontStyle = default(FontStyle);
            int intFontStyle = default(int);
            if (!int.TryParse(value[2], out intFontStyle) ||
              (intFontStyle & ~(int)(FontStyle.Bold | FontStyle.Italic | FontStyle.Underline | FontStyle.Strikeout)) != 0)
            {
              return;
            }

            fontStyle = (FontStyle)intFontStyle;
            _Font = new Font(fontFamilyName, fontSize, fontStyle);
          }
        }
      }

      public int MaxWidth
      {
        get
        {
          return _MaxWidht;
        }
        set
        {
          _MaxWidht = value;
        }
      }

      public StringAlignment Allignment
      {
        get
        {
          return _Allignment;
        }
        set
        {
          _Allignment = value;
        }
      }

      /// <summary>
      /// A new StringFormat is built on every read, carrying only the alignment.
      /// </summary>
      [XmlIgnore]
      public StringFormat StringFormat
      {
        get
        {
          StringFormat format = new StringFormat();
          format.Alignment = _Allignment;
          
          return format;
        }
      }

      public PatientReceiptPrintElementType PrintElementType
      {
        get
        {
          return _Type;
        }
        set
        {
          _Type = value;
        }
      }

      /// <summary>
      /// Images are stored through SerializableImage as PNG bytes.
      /// </summary>
      [XmlIgnore]
      public Image Image
      {
        get
        {
          return _Image;
        }
        set
        {
          _Image = value;
        }
      }

      /// <summary>
      /// Serialisierbares Image
      /// </summary>
      public Byte[] SerializableImage
      {
        get
        {
          if (_Image == null)
          {
            return null;
          }
          else
          {
            using (MemoryStream memoryStream = new MemoryStream())
            {
              _Image.Save(memoryStream, System.Drawing.Imaging.ImageFormat.Png);
              return memoryStream.ToArray();
            }
          }
        }
        set
        {
          if (value == null)
          {
            _Image = null;
          }
          else
          {
            // The stream must stay open for the lifetime of the image.
            MemoryStream memoryStream = new MemoryStream();
            {
              memoryStream.Write(value, 0, value.Length);
              memoryStream.Flush();
              memoryStream.Position = 0;
              _Image = Image.FromStream(memoryStream);
            }
          }
        }
      }
      #endregion

      #region Construction

      /// <summary>
      /// Standard-Konstruktor
      /// Muss als public deklariert werden, damit der XmlSerializer diese Klasse akzeptiert
      /// </summary>
      public PatientReceiptPrintElement()
      {
      }

      /// <summary>
      /// Defaults to left alignment (Near).
      /// </summary>
      internal PatientReceiptPrintElement(String text, Font font, int maxWidth) : this(text, font, maxWidth, StringAlignment.Near)
      {
      }

      internal PatientReceiptPrintElement(String text, Font font, int maxWidth, StringAlignment allignment)
      {
        if (font == null)
        {
          throw new ArgumentNullException("font");
        }

        // A null text is stored as empty, so Text is never null for elements built here.
        String cleanText = text ?? String.Empty;

        this._Text = cleanText;
        this._Font = font;
        this._MaxWidht = maxWidth;
        this._Allignment = allignment;
        this._Type = PatientReceiptPrintElementType.Text;
      }


      /// <summary>
      /// Image elements start as SurgeryStamp, so InitPrintingPositions treats their row as a stamp
      /// row.
      /// </summary>
      internal PatientReceiptPrintElement(Image image, bool allowTextFlow)
      {
        if (image == null)
        {
          throw new ArgumentNullException("image");
        }

        this._Image = image;
        this._AllowTextFlow = allowTextFlow;
        this._Type = PatientReceiptPrintElementType.SurgeryStamp;
      }

      /// <summary>
      /// Angabe ob der Text ggf. zu einem anderen Text hinzugefügt werden kann oder
      /// die Zeile bereits ausgelastet ist
      /// </summary>
      public bool AllowTextFlow
      {
        get
        {
          return _AllowTextFlow;
        }
        set
        {
          _AllowTextFlow = value;
        }
      }
      #endregion
    }

    #endregion
    #region Enumerationen

    /// <summary>
    /// Art eines zu druckenden Elements
    /// </summary>
    public enum PatientReceiptPrintElementType : int
    {
      /// <summary>
      /// Normaler Text
      /// </summary>
      Text = 0,

      /// <summary>
      /// Stempel des Leistungserbringers
      /// </summary>
      SurgeryStamp = 1,

      /// <summary>
      /// Leerzeile
      /// </summary>
      BlankLine = 2,
    }

    #endregion
  }
}
