/*
 * Builds a named book of form pages from one book element of the mapping XML. It reads the book's
 * id and name attributes, then every page element found under a book with that id. Pages keep
 * document order and can be looked up by id or by name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.XPath;


namespace Bellanix.URRMap
{
    public class FormBook
    {
        private List<FormPage> pages;
        private int id;
        private string name;

        public FormBook(XPathNavigator nav)
        {
            pages = new List<FormPage>();

            this.id = Bellanix.Lib.Conversions.AsInteger(nav.GetAttribute("id", ""));
            name = nav.GetAttribute("name", "");
            // A missing or empty name attribute falls back to the id text, so id 7 gives the name
            // "7".
            if (name == "") name = id.ToString();
            Console.Write("Book[" + id + "]: ");
            // The path starts at the document root, so it matches page elements under any book
            // element carrying this id, not only the one the navigator points at.
            string pageExpr = "//books/book[@id='" + id + "']/page";
            XPathExpression expr = XPathExpression.Compile(pageExpr);
            XPathNavigator mynav = nav.Clone();
            XPathNodeIterator iterator = mynav.Select(expr);
            while (iterator.MoveNext())
            {
                FormPage page = new FormPage(iterator.Current);
                Console.Write(page.Id + " ");
                pages.Add(page);
            }
            Console.WriteLine();
        }

        public int Id
        {
            get { return id; }
        }

        public string Name
        {
            get { return name; }
        }

        public bool Contains(int pageId)
        {
            return pages.Exists(delegate(FormPage page) { return pageId == page.Id; });
        }

        public bool Contains(string pageName)
        {
            return pages.Exists(delegate(FormPage page) { return pageName == page.Name; });
        }

        public int PageCount
        {
            get
            {
                return this.pages.Count;
            }
        }

        public FormPage[] Pages
        {
            get
            {
                // Returns a new array on each call, so changing the array leaves the book's page
                // list untouched.
                return this.pages.ToArray();
            }
        }
    }
}
