/*
 * Holds per-user print options for one form template and makes them XML-persistable. The GDI+ Font
 * is kept out of XML and carried instead by FontName, FontSize, FontWeight and FontStyle. Each of
 * those setters rebuilds the font from the current one, so the constructor must seed a font before
 * any of them runs. Printer settings live in a dictionary keyed by printer name, which is exposed
 * to XML as a flat array. Clone builds a copy by round-tripping the object through the
 * ContainerTools XML helpers, so only what survives that round trip is copied.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Xml.Serialization;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.FormDesigner.FormElements;
using FormElements = Dorrezo.FormDesigner.FormElements;


namespace Dorrezo.Evlerio.Beo.Forms
{
    /// <summary>
    /// Defines a set of user-specific forms settings.
    /// </summary>
    [Serializable]
    public class FormularPrintSettings : ICloneable
    {
        private bool _PrintBackground;
        private bool _PrintAsBlankoFormular;

        private Font _Font;
        private long _FormularTemplateID;
        private long? _FormularTemplatePrintSettingsID;

        private DiagnosisTextPrinting _DiagnosisTextKV;
        private DiagnosisTextPrinting _DiagnosisTextBG;
        private DiagnosisTextPrinting _DiagnosisTextPriv;
        private StandardOutputDevice _StandardOutputDevice;
        /// <summary>
        /// Keyed by printer name; stays null until PrinterSettings is read or
        /// SerializablePrinterSettings is assigned.
        /// </summary>
        private Dictionary<string, FormularPrinterSettings> _FormularTemplatePrinterSettings;
        private bool _PrintStamp;
        private bool _PrintDate;

        [XmlIgnore]
        [SuppressMessage("Microsoft.Performance", "CA1903:UseOnlyApiFromTargetedFramework")]
        public Font Font
        {
            get { return _Font; }
            set { _Font = value; }
        }

        [XmlElement("FontName")]
        [SuppressMessage("Microsoft.Performance", "CA1903:UseOnlyApiFromTargetedFramework")]
        public string FontName
        {
            get { return Font.Name; }
            // Keeps the size, style, unit and character set of the current font and swaps only the
            // family, so _Font must not be null here.
            set { _Font = new Font(value, _Font.Size, _Font.Style, _Font.Unit, _Font.GdiCharSet); }
        }

        [XmlElement("FontSize")]
        [SuppressMessage("Microsoft.Performance", "CA1903:UseOnlyApiFromTargetedFramework")]
        public double FontSize
        {
            get { return Font.Size; }
            // The double is narrowed to float because the Font constructor takes a float size.
            set { _Font = new Font(_Font.FontFamily, (float)value, _Font.Style, _Font.Unit, _Font.GdiCharSet); }
        }

        [XmlElement("FontWeight")]
        [SuppressMessage("Microsoft.Performance", "CA1903:UseOnlyApiFromTargetedFramework")]
        public string FontWeight
        {
            // Yields bool.ToString(), that is "True" or "False", which is the text the setter
            // compares against.
            get { return Font.Bold.ToString(); }

            set
            {
                // Replaces the whole style, not just the bold flag: an italic font given "True"
                // becomes Bold only, and given any other text it becomes Regular; a later
                // FontStyle assignment can restore the other flags.
                _Font = new Font(_Font, value == true.ToString()
                                            ? System.Drawing.FontStyle.Bold
                                            : System.Drawing.FontStyle.Regular);
            }
        }

        [XmlElement("FontStyle")]
        [SuppressMessage("Microsoft.Performance", "CA1903:UseOnlyApiFromTargetedFramework")]
        public string FontStyle
        {
            get
            {
                return Font.Style.ToString();
            }
            set
            {
                // Values that cannot be read as FontStyle names are ignored and the current style
                // is kept; combined names such as "Bold, Italic" are accepted.
                System.Drawing.FontStyle fontstyle;
                try
                {
                    // A null value makes Enum.Parse throw ArgumentNullException, which derives
                    // from ArgumentException, so it is caught as well and the style is kept.
                    fontstyle = (FontStyle) Enum.Parse(typeof (FontStyle), value);
                }
                catch (ArgumentException)
                {
                    return; // -> probably to old data
                }
                _Font = new Font(_Font, fontstyle);
            }
        }

        [XmlElement("PrintBackground")]
        public bool PrintBackground
        {
            get { return _PrintBackground; }
            set { _PrintBackground = value; }
        }

        [XmlElement("PrintAsBlankoFormular")]
        public bool PrintAsBlankoFormular
        {
            get { return _PrintAsBlankoFormular; }
            set { _PrintAsBlankoFormular = value; }
        }

        /// <summary>
        /// The <see cref="FormularTemplate"/> the settings refer to
        /// </summary>
        public long FormularTemplateID
        {
            get { return _FormularTemplateID; }
            set { _FormularTemplateID = value; }
        }

        public long? FormularTemplatePrintSettingsID
        {
            get { return _FormularTemplatePrintSettingsID; }
            set { _FormularTemplatePrintSettingsID = value; }
        }

        public DiagnosisTextPrinting DiagnosisTextBG
        {
            get { return _DiagnosisTextBG; }
            set { _DiagnosisTextBG = value; }
        }

        public DiagnosisTextPrinting DiagnosisTextKV
        {
            get { return _DiagnosisTextKV; }
            set { _DiagnosisTextKV = value; }
        }

        public DiagnosisTextPrinting DiagnosisTextPriv
        {
            get { return _DiagnosisTextPriv; }
            set { _DiagnosisTextPriv = value; }
        }

        public StandardOutputDevice StandardOutputDevice
        {
            get { return _StandardOutputDevice; }
            set { _StandardOutputDevice = value; }
        }
      
        [XmlElement("PrintStamp")]
        public bool PrintStamp
        {
            get { return _PrintStamp; }

            set { _PrintStamp = value; }
        }

        [XmlElement("PrintDate")]
        public bool PrintDate
        {
            get { return _PrintDate; }

            set { _PrintDate = value; }
        }

        [XmlIgnore]
        public Dictionary<string, FormularPrinterSettings> PrinterSettings
        {
            get
            {
                // Created lazily so callers can add entries without a null check; this getter
                // never returns null.
                if (_FormularTemplatePrinterSettings == null)
                {
                    _FormularTemplatePrinterSettings = new Dictionary<string, FormularPrinterSettings>();
                }
                return _FormularTemplatePrinterSettings;
            }

            set
            {
                _FormularTemplatePrinterSettings = value;
            }
        }

        [XmlArray("SerializablePrinterSettings")]
        public FormularPrinterSettings[] SerializablePrinterSettings
        {
            get
            {
                // A dictionary that was never created serializes as an empty array rather than
                // null.
                if (_FormularTemplatePrinterSettings == null)
                {
                    return new FormularPrinterSettings[0];
                }
                else
                {
                    List<FormularPrinterSettings> list = new List<FormularPrinterSettings>(_FormularTemplatePrinterSettings.Count);
                    foreach (var value in _FormularTemplatePrinterSettings.Values)
                    {
                        list.Add(value);
                    }
                    return list.ToArray();
                }
            }
            set
            {
                // A null array leaves the current dictionary unchanged.
                if (value == null)
                {
                    return;
                }
                else
                {
                    _FormularTemplatePrinterSettings = new Dictionary<string, FormularPrinterSettings>(value.Length);
                    foreach (var setting in value)
                    {
                        // On duplicate printer names the first entry wins and later ones are
                        // dropped silently; a null PrinterName makes Dictionary throw
                        // ArgumentNullException.
                        if (_FormularTemplatePrinterSettings.ContainsKey(setting.PrinterName)) continue;
                        _FormularTemplatePrinterSettings.Add(setting.PrinterName, setting);
                    }
                }
            }
        }

        /// <summary>
        /// Unlike Font and PrinterSettings, this property carries no XmlIgnore, so it is written
        /// out with the other settings and copied by Clone.
        /// </summary>
        public bool IsPrintPreview
        {
            get { return _IsPrintPreview; }
            set { _IsPrintPreview = value; }
        }

        public FormularPrintSettings()
        {
            // Seeds the font from the system menu font so the Font* setters, which all read _Font,
            // have a base to build on.
            _Font = System.Windows.Forms.SystemInformation.MenuFont;

            _DiagnosisTextBG = DiagnosisTextPrinting.IcdOnly;
            _DiagnosisTextKV = DiagnosisTextPrinting.IcdOnly;
            _DiagnosisTextPriv = DiagnosisTextPrinting.IcdOnly;
        }

        public object Clone()
        {
            // Members marked XmlIgnore reach the copy only through their surrogate properties. As
            // a result, the copy's font unit and character set come from the new instance's
            // default menu font, not from this one.
            return ContainerTools.DeserializeObjectFromXml(ContainerTools.SerializeObjectToXml(this), typeof(FormularPrintSettings));
        }

        private bool _IsPrintPreview;
    }
}
