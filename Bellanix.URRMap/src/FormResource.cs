/*
 * Loads a form-mapping XML file and, in a single constructor pass, builds lookup tables for
 * entries, split ids, books, page templates, parameters and macros. Entries are grouped by id into
 * FormEntryList objects, and enumerator entries are expanded into one resolved clone per
 * iteration. Split ids point back to the id of the entry that declares them. Scalar settings such
 * as the form name and book layout go into a string parameter table, along with page filenames
 * under keys like "page3". The other members are queries over these tables, plus BasePath, which
 * prefixes the results of PageFilename.
 */
using System;
using System.Text;
using System.Xml.XPath;
using System.Collections.Generic;
using Bellanix.Lib;

namespace Bellanix.URRMap
{
    public class FormResource
    { 
        private string basePath;
        private int pageCount = 0;
        private int bookCount = 0;
        private bool showMappings = false;
        /// <summary>
        /// Keyed by entry id; each list holds every entry and iteration clone sharing that id.
        /// </summary>
        private Dictionary<string, FormEntryList> entries;
        private Dictionary<string, string> parameters;
        /// <summary>
        /// Maps each split id to the id of the non-enumerator entry that declares it.
        /// </summary>
        private Dictionary<string, string> splitIdEntries;
        private Dictionary<int, FormBook> books;
        private Dictionary<int, FormPage> pages;
        private string version;

        public FormResource(string formName)
        {
            this.entries = new Dictionary<string, FormEntryList>();
            this.parameters = new Dictionary<string, string>();
            this.splitIdEntries = new Dictionary<string, string>();
            this.books = new Dictionary<int, FormBook>();
            this.pages = new Dictionary<int, FormPage>();
            
            // Must run before the DefineMacro calls further down, since it creates the shared
            // static registry. A repeat call keeps macros that are already defined.
            MacroRepository.Init();

            // Lese FormResource-Formular xml ein
            XPathDocument document = new XPathDocument(formName);
            XPathNavigator nav = document.CreateNavigator();

            string xpath = "//context/entry";
            XPathExpression expr = XPathExpression.Compile(xpath);
            XPathNodeIterator iterator = nav.Select(expr);
            while (iterator.MoveNext())
            {
                FormEntry entry = new FormEntry(iterator.Current);
                // An enumerator entry is never stored itself. Instead, IterationCount clones are
                // stored, each resolved with its index and IterationStart and filed under the
                // clone's Id. A count of zero stores nothing.
                if (entry.IsEnumerator)
                {
                    for (int i = 0; i < entry.IterationCount; i++)
                    {
                        FormEntry tempEntry = (FormEntry)entry.Clone();
                        tempEntry.ResolveIteration(i, entry.IterationStart);
            
                        if (showMappings)
                        {
                            Console.WriteLine("Adding: {2}({0}/{1}) : {3}-> {4}",
                                          i + 1, tempEntry.IterationCount, tempEntry.Id, tempEntry.Decoder, tempEntry.AbsoluteXPath);
                        }
                        if (this.entries.ContainsKey(tempEntry.Id))
                        {
                            this.entries[tempEntry.Id].Add(tempEntry);
                        } else {
                            this.entries.Add(tempEntry.Id, new FormEntryList(tempEntry));
                        }

                    }
                } else {
                    // Only non-enumerator entries register split ids here, and Dictionary.Add
                    // throws ArgumentException if two entries declare the same split id.
                    if (entry.IsSplitted)
                    {
                        foreach (string splitId in entry.SplitIds)
                        {
                            this.splitIdEntries.Add(splitId, entry.Id);
                        }
                    }
                    if (showMappings)
                    {
                        Console.WriteLine("Adding: {0} : {1}-> {2}", entry.Id, entry.Decoder, entry.AbsoluteXPath);
                    }
                    // An entry whose id was seen before joins the existing list, which gives it a
                    // sequence if it has none and resorts the list.
                    if (this.entries.ContainsKey(entry.Id))
                    {
                        this.entries[entry.Id].Add(entry);
                    }
                    else
                    {
                        this.entries.Add(entry.Id, new FormEntryList(entry));
                    }
                }
            }

            // AddToParameters ignores empty values, so a missing name element leaves no formname
            // key and FormName returns "".
            AddToParameters("formname", GetNodeValue(nav, "/utermap/name"));
            // The culture text goes to DecoderTools.SetCulture even when it is "" because the
            // element is absent.
            DecoderTools.SetCulture(GetNodeValue(nav, "/utermap/culture"));
            // Only the first matching size or orientation attribute under the layout element is
            // used. Absent ones leave BookLayout on its A4 and LANDSCAPE defaults.
            AddToParameters("booklayout_size", GetNodeValue(nav, "//books/layout//@size"));
            AddToParameters("booklayout_orientation", GetNodeValue(nav, "//books/layout//@orientation"));

            xpath = "//books/book";
            expr = XPathExpression.Compile(xpath);
            iterator = nav.Select(expr);
            {
                while (iterator.MoveNext())
                {
                    // Books are keyed by their id attribute, so two books with the same id make
                    // Add throw and abort construction.
                    this.books.Add(Conversions.AsInteger(iterator.Current.GetAttribute("id", "")), new FormBook(iterator.Current));
                    this.bookCount++;
                }
            }

            xpath = "//templates/page";
            expr = XPathExpression.Compile(xpath);
            iterator = nav.Select(expr);
            {
                while (iterator.MoveNext())
                {
                    FormPage page = new FormPage(iterator.Current);
                    // Page ids must be unique, because both the pages table and the filename
                    // parameter use Add.
                    this.pages.Add(page.Id, page);
                    this.parameters.Add("page" + page.Id.ToString(), page.Filename);
                    pageCount++;
                }
            }

            // Lese Makros
            
            xpath = "//macros/macro";
            expr = XPathExpression.Compile(xpath);
            iterator = nav.Select(expr);
            {
                while (iterator.MoveNext())
                {
                    string name = iterator.Current.GetAttribute("name", "");
                    string code = iterator.Current.GetAttribute("code", "");
                    // Defining a name that already exists, including a built-in such as c,
                    // replaces its code.
                    MacroRepository.DefineMacro(name, code);
                }
            }

            version = "";
            xpath = "//utermap/version";
            expr = XPathExpression.Compile(xpath);
            iterator = nav.Select(expr);
            // If several version elements exist, the text of the last one wins; with none, Version
            // stays "".
            while (iterator.MoveNext())
            {
                version = iterator.Current.ToString();
            }
        }

        public bool HasEntries(string id)
        {
            return this.entries.ContainsKey(id);
        }

        public bool IsSplitId(string id) 
        {
            return this.splitIdEntries.ContainsKey(id);
        }

        /// <summary>
        /// Liefert die Id eines URRMapEntries, welches den uebergebenen splittedId-Wert enthaelt.
        /// </summary>
        /// <param name="id">splittedId-Wert</param>
        /// <returns>Id des URRMapEntries oder "", wenn kein URRMapEntries gefunden wurde</returns>
        public string IdOfSplitId(string id)
        {
            if (this.splitIdEntries.ContainsKey(id))
            {
                return this.splitIdEntries[id];
            }
            return "";
        }

        public FormEntryList Entries(string id) 
        {
            if (HasEntries(id))
            {
                return entries[id];
            }
            else
            {
                // Throws instead of returning null, so callers can check HasEntries first.
                throw new ArgumentException("FormEntry-Id '" + id + "' not found");
            }
        }

        public string BasePath
        {
            get { return basePath; }
            set { this.basePath = value; }
        }

        public string FormName
        {
            get
            {
                if (this.parameters.ContainsKey("formname"))
                {
                    return this.parameters["formname"];
                }
                return "";
            }
        }

        public string Version
        {
            get
            {
                return this.version;
            }
        }

        public BookLayout BookLayout
        {
            get
            {
                // Defaults apply to each value on its own, so a file that gives only a size still
                // gets LANDSCAPE.
                string paperSize = this.parameters.ContainsKey("booklayout_size") ? this.parameters["booklayout_size"] : "A4";
                string orientation = this.parameters.ContainsKey("booklayout_orientation") ? this.parameters["booklayout_orientation"] : "LANDSCAPE";
                return new BookLayout(paperSize, orientation);
            }
        }

        public int PageCount
        {
            get { return this.pageCount; }
        }

        public int BookCount
        {
            get { return this.bookCount; }
        }

        public Dictionary<int, FormBook> Books
        {
            get { return this.books; }
        }

        public string PageFilename(FormPage page)
        {
            string key = "page" + page.Id.ToString();
            if (this.parameters.ContainsKey(key))
            {
                // basePath is joined as is, so it needs its own trailing separator; while it is
                // unset it is null and adds nothing. With base "forms/" and page 3 having no
                // filename parameter, the result is "forms/3.pdf".
                return this.basePath + this.parameters[key];
            }
            else
            {
                return this.basePath + page.Id.ToString() + ".pdf";
            }
        }

        public bool FindPages(string name, out List<FormPage> foundPages)
        {
            foundPages = new List<FormPage>();
            foreach (FormPage page in pages.Values)
            {
                // Matching is a case-sensitive substring test, so "Cover" finds both "Cover" and
                // "BackCover". With no match the out list is empty, never null.
                if (page.Name.Contains(name))
                {
                    foundPages.Add(page);
                }
            }
            return foundPages.Count > 0;
        }

        public bool FindPage(int id, out FormPage foundPage)
        {
            // Scans the values instead of using the id key, and searches only pages read from
            // templates, not pages listed under books.
            foreach (FormPage page in pages.Values)
            {
                if (page.Id == id)
                {
                    foundPage = page;
                    return true;
                }
            }
            foundPage = null;
            return false;
        }

        public bool FindBook(string name, out FormBook foundBook)
        {
            // Returns the first book with an exactly matching name that the dictionary enumeration
            // reaches, since names need not be unique. A book without a name attribute can be
            // found by its id text.
            foreach (FormBook book in books.Values)
            {
                if (book.Name == name)
                {
                    foundBook = book;
                    return true;
                }
            }
            foundBook = null;
            return false;
        }

        public bool FindBook(int id, out FormBook foundBook)
        {
            foreach (FormBook book in books.Values)
            {
                if (book.Id == id)
                {
                    foundBook = book;
                    return true;
                }
            }
            foundBook = null;
            return false;
        }

        private void AddToParameters(string key, string value)
        {
            // Empty values are not stored, so properties reading the table fall back to their
            // defaults.
            if (value.Length > 0) parameters.Add(key, value);
        }

        private string GetNodeValue(XPathNavigator nav, string xpath)
        {
            XPathExpression expr = XPathExpression.Compile(xpath);
            XPathNodeIterator iterator = nav.Select(expr);
            while (iterator.MoveNext())
            {
                // Returns the value of the first node in document order and ignores later matches;
                // no match gives "".
                return iterator.Current.Value;
            }
            return "";
        }
    }
}
