/***
 * Purpose: Handle normalized points in range [0.0 .. 1.0]
 */

using System;
using System.Xml.XPath;
using System.Diagnostics;

namespace Bellanix.URRMap
{
    /// <summary>
    /// A data point mapped into the unit square of a plotted area, using axis ranges and scales
    /// read as attributes of a form entry.
    /// </summary>
    public class NormalizedPoint
    {
        private float from_x, to_x;
        private float from_y, to_y;
        private float scale_x;
        private float scale_y;
        private float x;
        private float y;

        /// <summary>
        /// Range and scale bounds come straight from entry attributes, while x and y are read by
        /// resolving the entry's x and y attributes against the CDA document.
        /// </summary>
        public NormalizedPoint(XPathNavigator nav, FormEntry entry)
        {
            from_x = AsFloat(entry, "x-range-from");
            to_x = AsFloat(entry, "x-range-to");
            from_y = AsFloat(entry, "y-range-from");
            to_y = AsFloat(entry, "y-range-to");
            scale_x = AsFloat(entry, "x-scale");
            scale_y = AsFloat(entry, "y-scale");
            x = AsFloat(entry.Resolve(nav, entry.Attribute("x")).AsString);

            // A non-zero xprefer value replaces x; any failure while resolving or parsing it is
            // ignored and x is kept.
            try {
                float xprefer = AsFloat(entry.Resolve(nav, entry.Attribute("xprefer")).AsString);
                if (xprefer != 0)
                    x = xprefer;
            }
            catch {
            }

            // An empty y marks a point with no value: y is set to -1, which UImageMarker.Draw
            // treats as nothing to draw.
            if (entry.Resolve(nav, entry.Attribute("y")).AsString.Length == 0) {
                y = -1;
            } else {
                y = AsFloat(entry.Resolve(nav, entry.Attribute("y")).AsString);
            }
        }

        public float NormalizedX
        {
            get { 
                // Scales x, then maps it linearly so that from_x gives 0 and to_x gives 1: x 5,
                // scale 2 and range 0 to 20 yield (10 - 0) / 20 = 0.5. Equal bounds produce an
                // infinite or NaN result.
                float nx = ((x * scale_x) - from_x) / (to_x - from_x);
                return nx;
            }
        }

        public float NormalizedY
        {
            get { 
                float ny = ((y * scale_y) - from_y) / (to_y - from_y);
                return ny;
            }
        }

        public bool IsInRange
        {
            // Also false for NaN, since every comparison with NaN is false.
            get { return NormalizedX >= 0.0 && NormalizedX <= 1.0 && NormalizedY >= 0.0 && NormalizedY <= 1.0; }
        }

        public float Y
        {
            get { return y; }
        }

        public float X
        {
            get { return x; }
        }

        public float ScaleY
        {
            get { return scale_y; }
        }

        public float ScaleX
        {
            get { return scale_x; }
        }

        public float FromY
        {
            get { return from_y; }
        }

        public float FromX
        {
            get { return from_x; }
        }

        public float ToY
        {
            get { return to_y; }
        }

        public float ToX
        {
            get { return to_x; }
        }

        /// <summary>
        /// Any parse failure, including null input, is written to the trace and yields 0, so a
        /// missing bound or coordinate silently becomes 0.
        /// </summary>
        private float AsFloat(string value)
        {
            try
            {
                if (!System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator.Equals("."))
                {
                    // defect of xsltransformer, depends on current culture (e.g. de-DE)
                    return float.Parse(value.Replace(".", ","));
                }
                return float.Parse(value);
            }
            catch (Exception x)
            {
                Trace.WriteLine("NormalizedPoint.AsFloat(" + value + ") problem: " + x.Message);
                return 0.0f;
            }
        }

        private float AsFloat(FormEntry entry, string attribute)
        {
            return AsFloat(entry.Attribute(attribute));
        }
    }
}
