/***
 * Purpose: Handles all labels/placements overdrawing some image - e.g. partus-Kurve
 * See:     master_partogramm/partogramm.xml
 */

using System;
using System.Xml.XPath;
using System.Diagnostics;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace Bellanix.URRMap
{
    /// <summary>
    /// Marks one data point by drawing a small image inside the field rectangle named by a form
    /// entry, at the entry's normalized position.
    /// </summary>
    public class UImageMarker
    {
        private UImage markerImage;
        private string paneFieldName;
        private NormalizedPoint normalizedPoint;

        public UImageMarker(XPathNavigator nav, string basepath, FormEntry entry)
        {
            // The marker attribute is appended to basepath as plain text, so basepath must end
            // with a path separator.
            string path = basepath + entry.Attribute("marker");

            markerImage = new UImage(path);
            paneFieldName = entry.Id;
            normalizedPoint = new NormalizedPoint(nav, entry);

            // An out-of-range point is only traced; it is still kept and drawn later, possibly
            // outside the pane.
            if (!normalizedPoint.IsInRange)
            {
                Trace.WriteLine(string.Format("      Marker-Point:'{0}' (SEQ:{1}) (x/y)=({2}/{3}) out of range [{4} - {5} / {6} - {7}] Scales ({8} / {9})!",
                   new object[] {
                        entry.Id,
                        entry.Sequence,
                        normalizedPoint.X * normalizedPoint.ScaleX,
                        normalizedPoint.Y * normalizedPoint.ScaleY,
                        normalizedPoint.FromX,
                        normalizedPoint.ToX,
                        normalizedPoint.FromY,
                        normalizedPoint.ToY,
                        normalizedPoint.ScaleX,
                        normalizedPoint.ScaleY }));
            }
        }

        public void Draw(PdfStamper context)
        {
            // draw a single marker
            if (normalizedPoint.Y < 0)
            {
                return; // nothing to do
            }
            UPane pane = new UPane(context, paneFieldName);
            // Subtracting half the marker size centres the marker on the point. In a 200 x 100
            // pane, a point at (0.5, 0.25) with a 10 x 10 marker gives the offset (95, 20),
            // measured from the pane's lower-left corner.
            float px = markerImage.Width / 2;
            float py = markerImage.Height / 2;
            UPoint pt = new UPoint(
                normalizedPoint.NormalizedX * pane.Width - px,
                normalizedPoint.NormalizedY * pane.Height - py);
            markerImage.Draw(context, pane, pt, false);
        }
    }
}
