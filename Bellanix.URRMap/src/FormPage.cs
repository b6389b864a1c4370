/***
 * Purpose: Singular entry in the Page topology of the form definition
 */

using System;
using System.Xml.XPath;

namespace Bellanix.URRMap
{
    public class FormPage
    {
        private int id;
        private string name;
        private string filename;
	private string x;
	private string y;

        /// <summary>
        /// Name defaults to the id as text and the file to the id plus ".pdf", so page 3 uses
        /// "3.pdf"; X and Y stay null.
        /// </summary>
        public FormPage(int id)
        {
            this.id = id;
            this.name = id.ToString();
            this.filename = id.ToString() + ".pdf";
        }

        /// <summary>
        /// GetAttribute returns an empty string for a missing attribute. An absent name therefore
        /// falls back to the id, and an absent x or y stays empty, so MergePages uses its own
        /// offsets. An element without text gets the default file name.
        /// </summary>
        public FormPage(XPathNavigator nav)
        {
            id = Bellanix.Lib.Conversions.AsInteger(nav.GetAttribute("id", ""));
            name = nav.GetAttribute("name", "");
            x = nav.GetAttribute("x", "");
            y = nav.GetAttribute("y", "");
            if (name == String.Empty)
                name = id.ToString();
            filename = nav.Value;
            if (filename == String.Empty)
                filename = id.ToString() + ".pdf";
        }

        public int Id
        {
            get { return id; }
        }

        public string Name
        {
            get { return name; }
        }

        public string Filename
        {
            get { return filename; }
        }

	public string X
	{
	    get {return x; }
	}

	public string Y
	{
	    get {return y; }
	}
    }
}
