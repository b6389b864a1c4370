/*
 * Builds a Part from its XML node. The part's own properties are read first, each with a default
 * where one is given. The navigator then walks the child nodes, and each child is handed to the
 * first registered element parser that claims its node name; each parsed element is added to the
 * part. All element parsers are static instances shared by every parse, so neither this class nor
 * they may keep per-parse state.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Xml.XPath;
using Dorrezo.Fxr.Foundation.ModelBuilder;

namespace Dorrezo.Fxr.Elements.ModelBuilder
{
    /// <summary>
    /// Represents a parser which knows how to construct a Part instance from an IXPathNavigable.
    /// </summary>
    /// <remarks>
    /// Note that it is intended that this class is instantiated once within ComponentXmlParser.
    /// As such, it is stored in a static field and needs to be stateless.</remarks>
    public class PartXmlParser : ComponentXmlParser<Part>
    {
        #region Constants

        /// <summary>
        /// Part-specific property names read alongside those in StandardPropertyNames.
        /// </summary>
        private const string _PrintBackGroundPropertyName = "PrintBackground";
        private const string _LandscapePropertyName = "Landscape";
        private const string _BackgroundImagePropertyName = "BackgroundImage";
        private const string _BackgroundImagePrintPropertyName = "BackgroundImagePrint";
        private const string _PrintOffsetPropertyName = "PrintOffset";
        #endregion

        #region IFormElementXmlParser implementations

        /// <summary>
        /// The shown path always returns a successful result. Defaults applied when a property is
        /// absent are a white back colour, printed background, portrait, a 1x1 print size, visible,
        /// printed, and a print offset of 0,0.
        /// </summary>
        protected override ParserResult<Part> OnParseInternal(XPathNavigator navigator) {

            var name = StringParser.Parse(StandardPropertyNames.Name, navigator);
            var newPart = new Part(name);
            // Every property and child element is set between BeginInit and EndInit, so EndInit
            // runs only once the part is complete.
            newPart.BeginInit();

            newPart.Size = SizeParser.Parse(StandardPropertyNames.Size, navigator);
            newPart.BackColor = ColorParser.Parse(StandardPropertyNames.BackColor, navigator, Color.White);
            newPart.BackgroundImage = ImageParser.Parse(_BackgroundImagePropertyName, navigator, null);
            newPart.PrintBackground = BooleanParser.Parse(_PrintBackGroundPropertyName, navigator, true);
            newPart.PrintAsLandscape = BooleanParser.Parse(_LandscapePropertyName, navigator, false);
            newPart.CustomizedPrinting = BooleanParser.Parse(StandardPropertyNames.CustomizedPrinting, navigator, false);
            newPart.PrintSize = SizeParser.Parse(StandardPropertyNames.PrintSize, navigator, new Size(1, 1));
            newPart.Visible = BooleanParser.Parse(StandardPropertyNames.Visible, navigator, true);
            newPart.PrintIt = BooleanParser.Parse(StandardPropertyNames.Print, navigator, true);
            newPart.BackgroundImagePrint = ImageParser.Parse(_BackgroundImagePrintPropertyName, navigator, null);
            newPart.PrintOffset = PointParser.Parse(_PrintOffsetPropertyName, navigator, new Point(0,0));
            // Must stay after all property reads, because it moves the navigator down onto the
            // child nodes and does not move it back.
            ReadChildElements(navigator, newPart);
            newPart.EndInit();
            return new ParserResult<Part>(newPart);
        }

        #endregion

        /// <summary>
        /// Visits the first child, then each following sibling of element type, and leaves the
        /// navigator on the last node it visited.
        /// </summary>
        private static void ReadChildElements(XPathNavigator navigator, Part part) {
            navigator.MoveToFirstChild();

            do {
                // A node whose name no parser claims is skipped without error.
                var parser = FindParser(navigator.Name);

                if(parser != null) {
                    var element = parser.Parse(navigator);
                    part.Add(element);
                }

            } while(navigator.MoveToNext(XPathNodeType.Element));
        }

        /// <summary>
        /// Returns the first parser in WellKnownElementParsers order that claims the name, or null
        /// when none does; if two parsers claimed the same name, the one listed earlier would win.
        /// </summary>
        private static IFormElementXmlParser FindParser(string mappingName) {

            return WellKnownElementParsers.FirstOrDefault(candidate => candidate.CanHandle(mappingName));
        }

        /// <summary>
        /// Each parser field is static and readonly, shared by all parses and threads that use this
        /// class.
        /// </summary>
        private static readonly IFormElementXmlParser _BarcodeParser = new BarcodeXmlParser();

        private static readonly IFormElementXmlParser _TextBoxParser = new TextBoxXmlParser();
        /// <summary>
        /// The same parser class serves both plain and multiline text boxes; the flag picks the
        /// mapping name passed to the base ("ITextbox" or "IMultiLineTextbox") and sets
        /// IsMultiline.
        /// </summary>
        private static readonly IFormElementXmlParser _MultilineTextBoxParser = new TextBoxXmlParser(true);

        private static readonly IFormElementXmlParser _RadioButtonParser = new RadioButtonXmlParser();
        /// <summary>
        /// The flag switches the mapping name to "ITransparentRadiobutton" and makes each parsed
        /// button transparent.
        /// </summary>
        private static readonly IFormElementXmlParser _TransparentRadioButtonParser = new RadioButtonXmlParser(true);


        private static readonly IFormElementXmlParser _CheckBoxParser = new CheckBoxXmlParser();
        private static readonly IFormElementXmlParser _TransparentCheckBoxParser = new CheckBoxXmlParser(true);


        private static readonly IFormElementXmlParser _DateTimePickerParser = new DateTimePickerXmlParser();

        private static readonly IFormElementXmlParser _ImageBoxParser = new ImageBoxXmlParser();

        private static readonly IFormElementXmlParser _LabelParser = new LabelXmlParser();

        private static readonly IFormElementXmlParser _ListBoxParser = new ListBoxXmlParser();

        private static readonly IFormElementXmlParser _ComboBoxParser = new ComboBoxXmlParser();

        private static readonly IFormElementXmlParser _DiagnosesSelectorParser = new DiagnosesSelectorXmlParser();

        private static readonly IFormElementXmlParser _MedicationSelectorParser = new MedicationSelectorXmlParser();

        private static readonly IFormElementXmlParser _CodesystemTreeSelectorSelectorParser =
            new CodesystemTreeSelectorXmlParser();

        private static readonly IFormElementXmlParser _ButtonParser = new ButtonXmlParser();

        private static readonly IFormElementXmlParser _InfoProviderParser = new InfoProviderXmlParser();

        private static readonly IFormElementXmlParser _LinkParser = new LinkXmlParser();

        private static readonly IFormElementXmlParser _GridComboBoxParser = new GridComboBoxXmlParser();

        private static readonly IFormElementXmlParser _DataGridParser = new DataGridXmlParser();


        /// <summary>
        /// Yields the same 20 static parsers, in a fixed order, each time it is enumerated; a new
        /// element parser needs both a static field and a yield line here before FindParser can
        /// find it.
        /// </summary>
        private static IEnumerable<IFormElementXmlParser> WellKnownElementParsers {
            get {
                yield return _TextBoxParser;
                yield return _MultilineTextBoxParser;
                yield return _RadioButtonParser;
                yield return _TransparentRadioButtonParser;
                yield return _CheckBoxParser;
                yield return _TransparentCheckBoxParser;
                yield return _DateTimePickerParser;
                yield return _ImageBoxParser;
                yield return _LabelParser;
                yield return _ListBoxParser;
                yield return _ComboBoxParser;
                yield return _DiagnosesSelectorParser;
                yield return _MedicationSelectorParser;
                yield return _CodesystemTreeSelectorSelectorParser;
                yield return _ButtonParser;
                yield return _BarcodeParser;
                yield return _InfoProviderParser;
                yield return _LinkParser;
                yield return _GridComboBoxParser;
                yield return _DataGridParser;
            }
        }
    }
}
