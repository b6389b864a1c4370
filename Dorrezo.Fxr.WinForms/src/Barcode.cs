/*
 * Shows a barcode in a WinForms control bound to a model element. Initialize stores the model,
 * subscribes to its print event, applies shared setup, and then copies the model's type, codepage,
 * module width, data, resolution and quiet zones onto the control's Barcode object. The last step
 * of that copy passes the model's barcode type to a parser from BarcodeTypeParserFactory. That
 * PDF417 or DataMatrix parser sets type-specific options and may override values set earlier. When
 * the model asks for a print image, OnPrintBarcode renders a bitmap at the configured resolution
 * into the supplied graphics, and ReleaseResources detaches that handler and drops the model, so
 * it must follow Initialize.
 */
using Dorrezo.Common;
using Dorrezo.Fxr.Elements;
using Dorrezo.Fxr.Foundation;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TECIT.TBarCode;
using TECIT.TBarCode.Windows;

namespace Dorrezo.Fxr.WinForms
{
    [ToolboxItem(false)]
    public class Barcode : BarcodeControl, IWidget
    {
        /// <summary>
        /// Null before Initialize and after ReleaseResources; FillBarcodeControl, OnPrintBarcode
        /// and ReleaseResources dereference it without a check.
        /// </summary>
        private Dorrezo.Fxr.Elements.Barcode _Model;
        private INotificationProvider _NotificationProvider;

        public Control WidgetInstance => this;

        public void Initialize(INotificationProvider notificationProvider, global::Dorrezo.Fxr.Foundation.Component modelElement)
        {
            _Model                          = Shared.TryDownCast<Dorrezo.Fxr.Elements.Barcode>(modelElement);
            _NotificationProvider           = notificationProvider;
            // The model's event now references this control, which is why ReleaseResources has to
            // detach the handler before the model is dropped.
            _Model.CreateBarcodeImageForPrinting += OnPrintBarcode;

            Shared.Initialize(this, _Model);
            // Runs after Shared.Initialize, so the barcode settings are applied last and are not
            // reset by the shared setup.
            FillBarcodeControl();
        }

        public void ReleaseResources()
        {
            Shared.ReleaseResouces(this);
            // Uses _Model before it is cleared below, so this ordering matters; a second call
            // would find _Model null.
            _Model.CreateBarcodeImageForPrinting -= OnPrintBarcode;

            _Model                          = null;
            _NotificationProvider           = null;
        }

        public void ForceWriteOfPendingChanges(){}

        /// <summary>
        /// Returns false once the model has been released instead of throwing.
        /// </summary>
        public bool ValidateOnLeave => _Model != null && _Model.ValidateOnLeave;

        public void Validate(){}

        public void ForceShowTooltip(int Duration){}

        private void FillBarcodeControl()
        {
            SetLicense();

            // Fixing the size mode and quiet-zone unit first means the module width and the four
            // quiet-zone values below are taken as a custom module width and as mils.
            Barcode.SizeMode                = SizeMode.CustomModuleWidth;
            Barcode.QuietZoneUnit           = QuietZoneUnit.Mils;

            // Enum.Parse throws ArgumentException when the model's string is not a member name or
            // number of the enum.
            Barcode.BarcodeType             = (BarcodeType)Enum.Parse(typeof(BarcodeType), _Model.TypeOfBarcode);
            Barcode.Codepage                = (CodePage)Enum.Parse(typeof(CodePage), _Model.Codepage);
            Barcode.ModuleWidth             = MilsConverter.CovertMilsToMillimeters(_Model.ModuleWidth);
            Barcode.Data                    = _Model.GetData();
            Barcode.Dpi                     = (float)_Model.Resolution;
            Barcode.QuietZoneBottom         = _Model.QuietBottom;
            Barcode.QuietZoneTop            = _Model.QuietTop;
            Barcode.QuietZoneRight          = _Model.QuietRight;
            Barcode.QuietZoneLeft           = _Model.QuietLeft;
            // Called last so the type-specific parser can override what was set above; a type with
            // no registered parser throws NotSupportedException.
            BarcodeTypeParserFactory.GetParser(_Model.BarcodeType).ParseBarcode(this, _Model.BarcodeType);
        }

        private void SetLicense()
        {
            // Called before any barcode property is set.
            Barcode.License("LICENSEE_PLACEHOLDER", LicenseType.CombinedDevLicense , 1, "LICENSE_KEY_PLACEHOLDER", TBarCodeProduct.combinedUsage);
        }

        /// <summary>
        /// The target rectangle is in 96-per-inch units and is scaled to pixels at Dpi; for example
        /// a width of 192 at Dpi 300 gives 192 / 96 * 300 = 600 pixels.
        /// </summary>
        private void OnPrintBarcode(object sender, GraphicsEventArgs e)
        {
            Barcode.BoundingRectangle = new Rectangle(0, 0,
                (int) (e.GetTargetRectangle().Width  / 96f * Barcode.Dpi),
                (int) (e.GetTargetRectangle().Height / 96f * Barcode.Dpi));

            var barcodeImage = Barcode.DrawBitmap(
                (int) (e.GetTargetRectangle().Width  / 96f * Barcode.Dpi),
                (int) (e.GetTargetRectangle().Height / 96f * Barcode.Dpi));

            // With the resolution set to Dpi, DrawImageUnscaled draws the 600-pixel bitmap at its
            // physical size, two inches, which matches the 192-unit target at 96 per inch.
            barcodeImage.SetResolution(Barcode.Dpi, Barcode.Dpi);

            e.GetGraphics().DrawImageUnscaled(barcodeImage, (int) e.GetTargetRectangle().X, (int) e.GetTargetRectangle().Y);
            barcodeImage.Dispose();
        }

        /// <summary>
        /// Hides the base property, so BringToFront runs only when Visible is set through a
        /// reference typed as this class; showing the control raises it to the top of its parent's
        /// z-order.
        /// </summary>
        public new bool Visible
        {
            get { return base.Visible; }
            set
            {
                base.Visible = value;
                if (value)
                {
                    this.BringToFront();
                }
            }
        }
    }

    /// <summary>
    /// Maps the runtime type of an IBarcodeType to the one shared parser registered for it.
    /// </summary>
    internal static class BarcodeTypeParserFactory
    {
        private static void InitFactories()
        {
            // Add throws if two parsers report the same BarcodeType, so each type can have one
            // parser only.
            _BarcodeTypeParsers = new System.Collections.Generic.Dictionary<Type, IBarcodeTypeParser>();
            _BarcodeTypeParsers.Add(_BarcodeTypePdf417.BarcodeType,_BarcodeTypePdf417);
            _BarcodeTypeParsers.Add(_BarcodeTypeDataMatrix.BarcodeType, _BarcodeTypeDataMatrix);
        }

        /// <summary>
        /// Static field initializers run before this body, so both parser fields already hold
        /// instances when InitFactories reads them.
        /// </summary>
        static BarcodeTypeParserFactory()
        {
            InitFactories();
        }

        private static System.Collections.Generic.Dictionary<Type, IBarcodeTypeParser> _BarcodeTypeParsers;
        private static readonly IBarcodeTypeParser _BarcodeTypePdf417      = new BarcodeTypePdf417Parser();
        private static readonly IBarcodeTypeParser _BarcodeTypeDataMatrix  = new BarcodeTypeDataMatrixParser();

        public static IBarcodeTypeParser GetParser(IBarcodeType barcodeType)
        {
            Guard.ArgumentNotNull(barcodeType, nameof(barcodeType));

            IBarcodeTypeParser parser = null;
            // The lookup uses the exact runtime type, so a subclass of a registered type finds no
            // parser.
            if (!_BarcodeTypeParsers.TryGetValue(barcodeType.GetType(), out parser))
            {
                throw new NotSupportedException(SR.UnSupportedComponentType);
            }
            return parser;
        }
    }

    /// <summary>
    /// Sets DataMatrix options and picks a square symbol size from the length of the data already
    /// assigned to the control.
    /// </summary>
    internal class BarcodeTypeDataMatrixParser : IBarcodeTypeParser
    {
        public void ParseBarcode(Barcode barcode, IBarcodeType barcodeType)
        {
            Guard.ArgumentNotNull(barcode, nameof(barcode));
            Guard.ArgumentNotNull(barcodeType as BarcodeTypeDataMatrix, nameof(barcodeType));

            // These values override the BarcodeType and ModuleWidth set earlier by
            // FillBarcodeControl.
            barcode.Barcode.BarcodeType      = TECIT.TBarCode.BarcodeType.DataMatrix;
            barcode.Barcode.Format           = "Default";
            barcode.Barcode.ModuleWidth      = 0.8f;
            // Depends on Barcode.Data having been set before ParseBarcode runs.
            barcode.Barcode.DataMatrix.Size  = getMatrixSizeFromData(barcode.Barcode.Data);
        }

        public Type BarcodeType => typeof(BarcodeTypeDataMatrix);

        /// <summary>
        /// Compares the string length against ascending limits and returns the first size whose
        /// limit exceeds it; for example, length 10 gives 16x16, length 11 gives 18x18, and length
        /// 1556 gives 144x144. Null or length 0–1 gives 10x10, and 1557 or more throws.
        /// </summary>
        private DataMatrixSize getMatrixSizeFromData(string data)
        {
            if (string.IsNullOrEmpty(data) || data.Length < 2)
            {
                return DataMatrixSize.Matrix10x10;
            }
            if (data.Length < 4)
            {
                return DataMatrixSize.Matrix12x12;
            }
            if (data.Length < 7)
            {
                return DataMatrixSize.Matrix14x14;
            }
            if (data.Length < 11)
            {
                return DataMatrixSize.Matrix16x16;
            }
            if (data.Length < 17)
            {
                return DataMatrixSize.Matrix18x18;
            }
            if (data.Length < 21)
            {
                return DataMatrixSize.Matrix20x20;
            }
            if (data.Length < 29)
            {
                return DataMatrixSize.Matrix22x22;
            }
            if (data.Length < 35)
            {
                return DataMatrixSize.Matrix24x24;
            }
            if (data.Length < 61)
            {
                return DataMatrixSize.Matrix32x32;
            }
            if (data.Length < 85)
            {
                return DataMatrixSize.Matrix36x36;
            }
            if (data.Length < 113)
            {
                return DataMatrixSize.Matrix40x40;
            }
            if (data.Length < 143)
            {
                return DataMatrixSize.Matrix44x44;
            }
            if (data.Length < 173)
            {
                return DataMatrixSize.Matrix48x48;
            }
            if (data.Length < 203)
            {
                return DataMatrixSize.Matrix52x52;
            }
            if (data.Length < 279)
            {
                return DataMatrixSize.Matrix64x64;
            }
            if (data.Length < 367)
            {
                return DataMatrixSize.Matrix72x72;
            }
            if (data.Length < 455)
            {
                return DataMatrixSize.Matrix80x80;
            }
            if (data.Length < 575)
            {
                return DataMatrixSize.Matrix88x88;
            }
            if (data.Length < 695)
            {
                return DataMatrixSize.Matrix96x96;
            }
            if (data.Length < 815)
            {
                return DataMatrixSize.Matrix104x104;
            }
            if (data.Length < 1049)
            {
                return DataMatrixSize.Matrix120x120;
            }
            if (data.Length < 1303)
            {
                return DataMatrixSize.Matrix132x132;
            }
            if (data.Length < 1557)
            {
                return DataMatrixSize.Matrix144x144;
            }
            throw new Exception("Data too large: max size is 1556 bytes");
        }
    }

    /// <summary>
    /// Sets PDF417 options from the model: error correction level, number of columns, and a row
    /// height converted from the model's ModuleHeight.
    /// </summary>
    internal class BarcodeTypePdf417Parser : IBarcodeTypeParser
    {
        public void ParseBarcode(Barcode barcode, IBarcodeType barcodeType)
        {
            Guard.ArgumentNotNull(barcode, nameof(barcode));

            // A barcodeType that is not BarcodeTypePdf417 becomes null here and is rejected by the
            // guard.
            var     pdf417 = barcodeType as BarcodeTypePdf417;
            Guard.ArgumentNotNull(pdf417, nameof(barcodeType));

            barcode.Barcode.BarcodeType                 = TECIT.TBarCode.BarcodeType.PDF417;
            barcode.Barcode.Pdf417.ErrorCorrectionLevel = pdf417.ErrorLevel;
            barcode.Barcode.Pdf417.NumberOfColumns      = pdf417.Columns;
            barcode.Barcode.Pdf417.RowHeight            = MilsConverter.CovertMilsToMillimeters(pdf417.ModuleHeight);
        }

        public Type BarcodeType => typeof(BarcodeTypePdf417);
    }
}
