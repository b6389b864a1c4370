/*
 * Base for parsers that build Component models. It gives subclasses ready-made value parsers for
 * strings, numbers, booleans, colors, fonts, sizes, points, dates, images, versions, image layouts
 * and content alignments. Each value parser is held in a static readonly field, so it is created
 * once per closed generic type and shared by every instance that parses the same T; the color and
 * image parsers keep their converters for that whole lifetime. Subclasses reach the parsers
 * through the protected properties while reading their own properties in OnParseInternal.
 */
#region Using Directives

using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Xml.XPath;
using Dorrezo.Fxr.Foundation;
using Dorrezo.Fxr.Foundation.ModelBuilder;

#endregion

namespace Dorrezo.Fxr.Elements.ModelBuilder
{
    public abstract class ComponentXmlParser<T> : AbstractXmlParser<T> where T : Component
    {
        #region Fields

        /// <summary>
        /// Static fields of a generic class exist separately for each closed type.
        /// ComponentXmlParser&lt;CheckBox&gt; and ComponentXmlParser&lt;Label&gt;, for example,
        /// each hold their own set of parser instances.
        /// </summary>
        private static readonly IXmlParser<string> _StringParser = new StringXmlParser();
        private static readonly IXmlParser<int> _IntParser = new IntXmlParser();
        private static readonly IXmlParser<bool> _BooleanParser = new BooleanXmlParser();
        private static readonly IXmlParser<Color> _ColorParser = new ColorXmlParser();
        private static readonly IXmlParser<Font> _FontParser = new FontXmlParser();
        private static readonly IXmlParser<Size> _SizeParser = new SizeXmlParser();
        private static readonly IXmlParser<Point> _PointParser = new PointXmlParser();
        private static readonly IXmlParser<DateTime> _DateParser = new XsiDateXmlParser();
        private static readonly IXmlParser<Image> _ImageParser = new ImageXmlParser();
        private static readonly IXmlParser<Version> _VersionParser = new VersionXmlParser();
        private static readonly IXmlParser<float> _FloatParser = new FloatXmlParser();
        private static readonly IXmlParser<double> _DoubleParser = new DoubleXmlParser();
        /// <summary>
        /// Declared with the concrete type, not the interface. The ImageLayoutParser property still
        /// returns it as IXmlParser&lt;ImageLayout&gt;, an interface it gets through EnumXmlParser.
        /// </summary>
        private static readonly ImageLayoutXmlParser _ImageLayoutParser = new ImageLayoutXmlParser();
        private static readonly IXmlParser<ContentAlignment> _ContentAlignmentParser = new ContentAlignmentXmlParser();

        #endregion

        #region Constructors

        /// <summary>
        /// Protected, so only subclasses construct it. The static parsers are already in place
        /// before the first instance exists.
        /// </summary>
        protected ComponentXmlParser() { }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Like every accessor below, this returns the same static instance on each call, so no
        /// value parser is created per parse.
        /// </summary>
        protected IXmlParser<Version> VersionParser
        {
            get { return _VersionParser; }
        }

        protected IXmlParser<string> StringParser
        {
            get { return _StringParser; }
        }

        protected IXmlParser<int> IntParser
        {
            get { return _IntParser; }
        }

        protected IXmlParser<bool> BooleanParser
        {
            get { return _BooleanParser; }
        }

        protected IXmlParser<Color> ColorParser
        {
            get { return _ColorParser; }
        }

        protected IXmlParser<Font> FontParser
        {
            get { return _FontParser; }
        }

        protected IXmlParser<Size> SizeParser
        {
            get { return _SizeParser; }
        }

        protected IXmlParser<Point> PointParser
        {
            get { return _PointParser; }
        }

        protected IXmlParser<DateTime> DateParser
        {
            get { return _DateParser; }
        }

        protected IXmlParser<Image> ImageParser
        {
            get { return _ImageParser; }
        }

        protected IXmlParser<ImageLayout> ImageLayoutParser
        {
            get { return _ImageLayoutParser; }
        }

        protected IXmlParser<ContentAlignment> ContentAlignmentParser
        {
            get { return _ContentAlignmentParser; }
        }

        protected IXmlParser<float> FloatParser
        {
            get { return _FloatParser; }
        }

        protected IXmlParser<double> DoubleParser
        {
            get { return _DoubleParser; }
        }

        #endregion
    }
}
