using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Dorrezo.Evlerio.FormRecognition
{

    /// <summary>
    /// Defines a (medical) form page.
    /// Holds mainly all page objects to be analysed.
    /// </summary>
    public class Page
    {
        private List<TextPageContent> _PageContent;

        /// <summary>
        /// Null when the page was built without a resolution; added objects then keep their
        /// coordinates as given.
        /// </summary>
        private double[] _ContentDpi;

        /// <summary>
        /// The common resolution all content is scaled to, horizontal then vertical. Example:
        /// content at 300 dpi is multiplied by 10, so x = 120 becomes 1200.
        /// </summary>
        private double[] _dpi = { 3000.0, 3000.0 };

        public Page() 
        {
           _PageContent = new List<TextPageContent>();
        }

        public Page(double[] contentdpi)
        {
            _PageContent = new List<TextPageContent>();
            _ContentDpi = contentdpi;
        }

        /*
         * Methoden
         */

        public void AddContent(TextPageContent pc)
        {
            if (pc == null) 
            {
                return;
            }

            // The rectangle of the passed object is changed in place, so a caller still holding it
            // sees normalised coordinates afterwards.
            if (_ContentDpi != null)
            {
                double[] p1 = { pc.Rectangle.X1, pc.Rectangle.Y1 };
                double[] p2 = { pc.Rectangle.X2, pc.Rectangle.Y2 };
                double[] norm; 
                
                norm = CalcNormedCoordinate(p1, _ContentDpi);
                pc.Rectangle.X1 = norm[0];
                pc.Rectangle.Y1 = norm[1];

                norm = CalcNormedCoordinate(p2, _ContentDpi);
                pc.Rectangle.X2 = norm[0];
                pc.Rectangle.Y2 = norm[1];
            }

            _PageContent.Add(pc);
        }

        /// <summary>
        /// Prints all page objects to the console.
        /// </summary>
        public void Dump()
        {
            Console.WriteLine();

            Console.WriteLine("===== Page Dump =======");

            int i;
            for (i = 0; i < _PageContent.Count; i++) 
            {
                _PageContent[i].Dump(i+1);
            }

            int[] dates = GetDateObjects();

            if (dates != null) 
            {
                Console.WriteLine();
                Console.WriteLine("----- DATES ----");
                for (int j = 0; j < dates.Length; j++) 
                {
                    GetObject(dates[j]).Dump();
                }
                Console.WriteLine("-----------------------");
            }

            Console.WriteLine("==================");
        }

        /// <summary>
        /// Returns TextPageContent instance with specified object.
        /// </summary>
        /// <param name="no">Valid number of object.</param>
        /// <returns>Returns TextPageContent instance with specified object. Returns null if specified object is not available</returns>
        public TextPageContent GetObject(int no)
        {
            if (no >= _PageContent.Count || no < 0)
            {
                return null;
            }

            return _PageContent[no];
        }

        /// <summary>
        /// Returns number of available text page content objects.
        /// </summary>
        public int ContentCount
        {
            get 
            {
                return _PageContent.Count;
            }
        }

        /// <summary>
        /// Returns whether text page content is equal to char input.
        /// This will result in a match when text page content object equals a char, but this char showns up with whitespaces only too.
        /// </summary>
        /// <param name="pc">TextPageContent object.</param>
        /// <param name="c">Char to compare with.</param>
        public static bool EqualsChar(TextPageContent pc, char c)
        {
            if (pc == null)
            {
                return false;
            }

            // Surrounding whitespace is ignored, so " x " matches 'x' but "xx" does not. The text
            // must not be null.
            return pc.Text.Trim().CompareTo(c.ToString()) == 0;
        }

        /// <summary>
        /// Returns whether text page content is equal to specified string input.
        /// </summary>
        /// <param name="pc">TextPageContent object.</param>
        /// <param name="str">String to compare with.</param>
        public static bool EqualsString(TextPageContent pc, String str) 
        {
            if (pc == null)
            {
                return false;
            }

            // Both sides are trimmed before an ordinal culture-aware comparison; a null str
            // throws.
            return pc.Text.Trim().CompareTo(str.Trim()) == 0;
        }

        /// <summary>
        /// Returns whether content is equal to one or more mathing chars (regex "c+").
        /// </summary>
        public static bool EqualsOneOrMore(TextPageContent pc, char c) 
        {
            if (pc == null) 
            {
                return false;
            }

            // The character is escaped so it is matched literally, and the whole trimmed text
            // must consist of one or more of it.
            Regex r = new Regex("^(?:" + Regex.Escape(c.ToString()) + ")+$");

            return r.Match(pc.Text.Trim()).Success;
        }

        /// <summary>
        /// Searches page for an isolated char.
        /// </summary>
        /// <param name="c">Char to compare with.</param>
        /// <returns>Returns all matching indices as array. Null if no pattern matches on content.</returns>
        public int[] GetIsolatedChar(char c)
        {
            int cnt = 0;

            for (int i = 0; i < _PageContent.Count; i++) 
            {
                if (EqualsChar(_PageContent[i], c))
                {
                    cnt++;
                }
            }

            if (cnt == 0)
            {
                return null;
            }

            int[] retval = new int[cnt];
            cnt = 0;
            for (int i = 0; i < _PageContent.Count; i++)
            {
                if (EqualsChar(_PageContent[i], c))
                {
                    retval[cnt] = i;
                    cnt++;
                }
            }

            return retval;
        }

        /// <summary>
        /// Searches page for one or more characters c.
        /// </summary>
        /// <param name="c">Valid char input.</param>
        /// <returns>Returns all matching indices as array. Null if no pattern matches on content.</returns>
        public int[] GetOneOrMoreChar(char c) 
        {
            int cnt = 0;

            for (int i = 0; i < _PageContent.Count; i++)
            {
                if (EqualsOneOrMore(_PageContent[i], c))
                {
                    cnt++;
                }
            }

            if (cnt == 0) 
            {
                return null;
            }

            int[] retval = new int[cnt];
            cnt = 0;
            for (int i = 0; i < _PageContent.Count; i++)
            {
                if (EqualsOneOrMore(_PageContent[i], c))
                {
                    retval[cnt] = i;
                    cnt++;
                }
            }

            return retval;
        }

        /// <summary>
        /// Returns indices of all available formatted dates (dd.mm.yy).
        /// </summary>
        /// <returns>Returns all matching indices as array. Null if no pattern matches on content.</returns>
        public int[] GetDateObjects() 
        {
            List<int> retval = new List<int>(2);

            // Matches dd.mm.yy anywhere in the trimmed text, so "am 03.04.21 ab" counts. A
            // four-digit year such as 03.04.2021 has no word boundary after "20" and is not
            // matched.
            Regex r = new Regex("\\b\\d{2}\\.\\d{2}\\.\\d{2}\\b");

            for (int i = 0; i < _PageContent.Count; i++ ) 
            {
                String txt = _PageContent[i].Text.Trim();

                Match match = r.Match(txt);
                if (match.Success) 
                {
                    // The match is exactly eight characters of digits and dots, so splitting it
                    // always gives three two-digit parts that Convert.ToInt32 can parse.
                    String ds = txt.Substring(match.Index, match.Length);

                    String[] datestrs = ds.Split('.');
                    int[] date = DateToInt(datestrs);

                    // Checks only the ranges: day 1 to 31, month 1 to 12, year 0 to 99. Impossible
                    // dates such as 31.02.21 pass.
                    if (CheckDate(date)) 
                    {
                        retval.Add(i);
                    }
                }
            }

            if (retval.Count == 0) 
            {
                return null;
            }

            return retval.ToArray();
        }

        /// <summary>
        /// Returns array of page object numbers overlapping with specified bounding box.
        /// </summary>
        /// <param name="bb"></param>
        /// <returns>Returns all matching indices as array. Null if no pattern matches on content.</returns>
        public int[] GetOverlappingObjects(BoundingBox bb) 
        {
            if (bb == null) 
            {
                return null;
            }

            int cnt = 0;

            for (int i = 0; i < _PageContent.Count; i++) 
            {
                if (_PageContent[i].Rectangle.Overlap(bb)) 
                {
                    cnt++;
                }
            }

            if (cnt == 0) 
            {
                return null;
            }

            int[] retval = new int[cnt];
            cnt = 0;
            for (int i = 0; i < _PageContent.Count; i++) 
            {
                if (_PageContent[i].Rectangle.Overlap(bb)) 
                {
                    retval[cnt] = i;
                    cnt++;
                }
            }

            return retval;
        }

        /// <summary>
        /// Returns array of objects indices having specified x-position and being in given y-range.
        /// </summary>
        /// <param name="xpos">Horizontal/x position.</param>
        /// <param name="ylower">y-range lower bound.</param>
        /// <param name="yupper">y-range upper bound.</param>
        /// <returns>Array of object indices.</returns>
        public int[] GetObjectsWithX(double xpos, double ylower, double yupper)
        {
            int cnt = 0;

            for (int i = 0; i < _PageContent.Count; i++)
            {
                // Filters on the top edge Y1 only, using inclusive bounds; tall objects starting
                // above ylower are excluded even if they reach into the range.
                if (_PageContent[i].Rectangle.Y1 >= ylower && _PageContent[i].Rectangle.Y1 <= yupper)
                {
                    double dubTemp;
                    dubTemp = _PageContent[i].Rectangle.X1;
                    // Exact floating-point equality, so after normalisation an x that differs by
                    // rounding does not match.
                    if (dubTemp.Equals(xpos))
                    {
                        cnt++;
                    }
                }
            }

            if (cnt == 0)
            {
                return null;
            }

            int[] retval = new int[cnt];

            cnt = 0;
            for (int i = 0; i < _PageContent.Count; i++)
            {
                if (_PageContent[i].Rectangle.Y1 >= ylower && _PageContent[i].Rectangle.Y1 <= yupper)
                {
                    if (_PageContent[i].Rectangle.X1.Equals(xpos))
                    {
                        retval[cnt] = i;
                        cnt++;
                    }
                }
            }

            return retval;
        }

        /// <summary>
        /// Returns bounding box which arrays all specified objects in their own minximum bounding box.
        /// </summary>
        /// <param name="oi">Object indicies.</param>
        /// <returns>Bounding box with all bounding boxes the objects are located in.</returns>
        public BoundingBox GetObjectBB(int[] oi)
        {
            if (oi == null)
            {
                return null;
            }

            double x1 = double.MaxValue;
            double y1 = double.MaxValue;

            // Starting at 0 assumes non-negative coordinates. An empty array yields a box from
            // double.MaxValue to 0, and indices are not bounds-checked.
            double x2 = 0;
            double y2 = 0;

            for (int i = 0; i < oi.Length; i++)
            {
                if (_PageContent[oi[i]].Rectangle.X1 < x1)
                {
                    x1 = _PageContent[oi[i]].Rectangle.X1;
                }

                if (_PageContent[oi[i]].Rectangle.Y1 < y1)
                {
                    y1 = _PageContent[oi[i]].Rectangle.Y1;
                }

                if (_PageContent[oi[i]].Rectangle.X2 > x2)
                {
                    x2 = _PageContent[oi[i]].Rectangle.X2;
                }

                if (_PageContent[oi[i]].Rectangle.Y2 > y2)
                {
                    y2 = _PageContent[oi[i]].Rectangle.Y2;
                }
            }

            return new BoundingBox(x1, y1, x2, y2);
        }

        /*
         * Auxiliary methods (private)
         */

        private int[] DateToInt(String[] ds)
        {
            int[] date = new int[3];

            date[0] = Convert.ToInt32(ds[0]);
            date[1] = Convert.ToInt32(ds[1]);
            date[2] = Convert.ToInt32(ds[2]);

            return date;
        }

        private bool CheckDate(int[] date)
        {
            if (date == null)
            {
                return false;
            }

            if (date.Length != 3)
            {
                return false;
            }

            if (date[0] < 1 || date[1] < 1 || date[2] < 0)
            {
                return false;
            }

            if (date[0] > 31 || date[1] > 12 || date[2] > 99) 
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The scale factors come from the page resolution divided by the content resolution; a
        /// zero content dpi gives infinite coordinates.
        /// </summary>
        private double[] CalcNormedCoordinate(double[] co, double[] dpi)
        {
            double hfactor = _dpi[0] / dpi[0];
            double vfactor = _dpi[1] / dpi[1];

            double[] coor = new double[2];
            coor[0] = co[0] * hfactor;
            coor[1] = co[1] * vfactor;

            return coor;
        }

        /// <summary>
        /// Returns horizontal string along the textpos' left boundary.
        /// </summary>
        public String GetHorizontalString(double y) 
        {
            int cnt = 0;

            for (int i = 0; i < _PageContent.Count; i++) 
            {
                double dub = _PageContent[i].Rectangle.Y1;
                // A line is the set of objects whose top edge equals y exactly; objects offset
                // even slightly in Y1 are treated as a separate line.
                if (dub.Equals(y)) 
                {
                    cnt++;
                }
            }

            if (cnt == 0)
            {
                return null;
            }

            int[] ind = new int[cnt];

            cnt = 0;
            for (int i = 0; i < _PageContent.Count; i++) 
            {
                if (_PageContent[i].Rectangle.Y1.Equals(y)) 
                {
                    ind[cnt] = i;
                    cnt++;
                }
            }

            // Sorting by left edge joins the pieces in reading order; objects with equal X1 keep
            // no guaranteed order, because Array.Sort is unstable.
            Array.Sort(ind, CompareTextObjectByXPos);

            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < ind.Length; i++) 
            {
                sb.Append(_PageContent[ind[i]].Text);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Returns horizontal string along the textpos' left boundary.
        /// Horizontal text range is guiedby x1 and x2.
        /// </summary>
        public String GetHorizontalString(double y, double x1, double x2)
        {
            int cnt = 0;

            for (int i = 0; i < _PageContent.Count; i++)
            {
                double dub = _PageContent[i].Rectangle.Y1;
                // Only the left edge is tested against x1..x2, so an object that starts inside the
                // range but extends past x2 is still included.
                if (dub.Equals(y) && _PageContent[i].Rectangle.X1 >= x1 && _PageContent[i].Rectangle.X1 <= x2)
                {
                    cnt++;
                }
            }

            if (cnt == 0)
            {
                return null;
            }

            int[] ind = new int[cnt];

            cnt = 0;
            for (int i = 0; i < _PageContent.Count; i++)
            {
                if (_PageContent[i].Rectangle.Y1.Equals(y) && _PageContent[i].Rectangle.X1 >= x1 && _PageContent[i].Rectangle.X1 <= x2)
                {
                    ind[cnt] = i;
                    cnt++;
                }
            }

            Array.Sort(ind, CompareTextObjectByXPos);

            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < ind.Length; i++)
            {
                sb.Append(_PageContent[ind[i]].Text);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Returns horizontal string of all objects contained in BoundingBox.
        /// First object is selected to detect the y range of the horizontal string to return.
        /// </summary>
        /// <param name="bb">Valid bounding box instance.</param>
        public String GetHorizontalStringBB(BoundingBox bb)
        {
            int cnt = 0;

            for (int i = 0; i < _PageContent.Count; i++)
            {
                if (_PageContent[i].Rectangle.Overlap(bb))
                {
                    cnt++;
                }
            }

            if (cnt == 0)
            {
                return null;
            }

            int[] ind = new int[cnt];

            cnt = 0;
            for (int i = 0; i < _PageContent.Count; i++)
            {
                if (_PageContent[i].Rectangle.Overlap(bb))
                {
                    ind[cnt] = i;
                    cnt++;
                }
            }

            // Sorting before taking the first element means the leftmost overlapping object picks
            // the line, not the first one stored on the page.
            Array.Sort(ind, CompareTextObjectByXPos);

            // The line is rebuilt from every object with that exact Y1 whose left edge lies within
            // the box's x range, even if it does not overlap the box vertically.
            return GetHorizontalString(_PageContent[ind[0]].Rectangle.Y1, bb.X1, bb.X2);
        }

        private int CompareTextObjectByXPos(int to1, int to2)
        {
            if (_PageContent[to1].Rectangle.X1 == _PageContent[to2].Rectangle.X1)
            {
                return 0;
            }

            if (_PageContent[to1].Rectangle.X1 > _PageContent[to2].Rectangle.X1)
            {
                return 1;
            }

            return -1;
        }
    }
}
