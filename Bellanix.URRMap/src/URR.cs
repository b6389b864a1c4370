using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Xml.XPath;

namespace Bellanix.URRMap
{
    #region enumerations
    /// <summary>
    /// Other code uses the numeric values as array indexes, so reordering or inserting members
    /// changes behaviour.
    /// </summary>
    public enum MappingMode { // mapping modes, the integer values are used internally in arrays!
        STRICT, // do not replace by FIELDS (otherwise shortcuts don't work !)
        MAPPINGS,
        NORMAL,
        FIELDS
    }
    // PhysicalPageSize and PhysicalPageOrientation: declared once, in BookLayout.cs.
    #endregion
    #region UPane
    public class UPane {
        Rectangle area;
        int page;

        public UPane(PdfStamper context, string fldname) {
            InitPane(context.AcroFields.GetFieldPositions(fldname)); 
        }
        public UPane(float[] fieldRect) {
            InitPane(fieldRect);
        }
        public float Left { get { return area.Left; } }
        public float Bottom { get { return area.Bottom; } }
        public float Width { get { return area.Width; } }
        public float Height { get { return area.Height; } }
        public int Page { get { return page; } }

        /// <summary>
        /// GetFieldPositions returns groups of five floats: the page, then left, bottom, right and
        /// top. Only the first group is read, so a field placed several times is positioned by its
        /// first widget. An unknown field name makes the array lookup fail.
        /// </summary>
        void InitPane(float[] fieldRect) {
            // Rectangle takes lower-left and upper-right corners, so Width and Height come from
            // these corners and are in PDF points.
            area = new Rectangle(fieldRect[1],fieldRect[2],fieldRect[3],fieldRect[4]);
            page = (int) fieldRect[0];
        }
    }
    #endregion
}
