/*
 * Holds one text item of a page, meaning its bounding box, font size and text, and prints them to
 * the console for inspection.
 */
using System;

namespace Dorrezo.Evlerio.FormRecognition
{
    public class TextPageContent
    {
        #region TextPageContent Definition

        private BoundingBox _bb;
        private int _FontSize;
        private string _TextContent;

        /// <summary>
        /// Builds all three values from strings. bvals goes to BoundingBox, and fsz must be an
        /// integer string or Convert.ToInt32 throws (null gives 0). A null content throws at Clone.
        /// </summary>
        public TextPageContent(string bvals, string fsz, string content)
        {
            _bb = new BoundingBox(bvals);
            _FontSize = Convert.ToInt32(fsz);
            _TextContent = (String)content.Clone();
        }

        public BoundingBox Rectangle
        {
            get
            {
                return _bb;
            }
        }

        public String Text
        {
            get
            {
                return _TextContent;
            }
        }

        public void Dump()
        {
            Dump(-1);
        }

        /// <summary>
        /// A non-negative number is printed in the header. Dump() passes -1 to get the plain
        /// separator.
        /// </summary>
        public void Dump(int no)
        {
            if (no >= 0) Console.WriteLine("============ (" + no + ") ==============");
            else Console.WriteLine("================================");
            _bb.Dump();
            Console.WriteLine("Font size: " + _FontSize);
            Console.WriteLine(_TextContent);
            Console.WriteLine("================================");
        }

        #endregion
    }
}
