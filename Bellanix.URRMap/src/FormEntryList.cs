/*
 * Groups all form entries that share one id, keeps them ordered by FormEntryComparer after each
 * addition, and collects their split ids. Decode asks each entry to decode itself against an XML
 * navigator and joins the results into one space-separated Value. XsiType, DecoderType, XPath,
 * AbsoluteXPath and Description come from the first entry in sorted order, with fixed defaults
 * when the list is empty. Both constructors go through Init, which creates the lists that Add
 * needs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.XPath;
using System.Text;

namespace Bellanix.URRMap
{
    public class FormEntryList : IEnumerable<FormEntry>
    {
        /// <summary>
        /// The public field and the SplitIds property return the same list. Split ids from added
        /// entries are appended in the order they arrive, duplicates included.
        /// </summary>
        public List<string> splitIds;

        private List<FormEntry> entries;
        private string id;
        private string value;

        public FormEntryList(string id)
        {
            Init(id);
        }

        public FormEntryList(FormEntry entry)
        {
            Init(entry.Id);
            Add(entry);
        }

        public void Decode(XPathNavigator nav)
        {
            StringBuilder valueBuilder = new StringBuilder();
            // Counts the entries processed so far, and a space is appended only while more entries
            // follow: the values "A", "B" and "C" give "A B C" with no trailing space.
            int additionalLength = 0;
            foreach (FormEntry entry in entries)
            {
                entry.Decode(nav);
                valueBuilder.Append(entry.Value);
                additionalLength++;
                if (additionalLength < entries.Count)
                {
                    valueBuilder.Append(" ");
                }
            }
            // An empty list yields an empty Value.
            value = valueBuilder.ToString();
        }

        public string Value
        {
            get { return value; }
        }

        public XSI_TYPE XsiType
        {
            get {
                // Only the first entry is consulted, so later entries with another type do not
                // change the result.
                if (entries.Count > 0)
                {
                    return entries[0].XsiType;
                } 
                else 
                {
                    return XSI_TYPE.BELLANIX_STRING;
                }
            }
        }

        public DecoderType DecoderType
        {
            get
            {
                if (entries.Count > 0)
                {
                    return entries[0].DecoderType;
                }
                else
                {
                    return DecoderType.xsitype;
                }
            }
        }

        public string XPath
        {
            get {
                if (entries.Count > 0)
                {
                    return entries[0].XPath;
                }
                else 
                {
                    return "";
                }
            }
        }

        public string AbsoluteXPath
        {
            get
            {
                if (entries.Count > 0)
                {
                    return entries[0].AbsoluteXPath;
                }
                else
                {
                    return "";
                }
            }
        }

        public string Description
        {
            get {
                if (entries.Count > 0)
                {
                    return entries[0].Description;
                } 
                else 
                {
                    return "";
                }
            }
        }

        public void Add(FormEntry entry)
        {
            // An entry without a sequence is numbered after the current count, so the third entry
            // added to a list of two gets 3. An entry that already has a sequence keeps it.
            if (entry.Sequence == 0)
            {
                entry.Sequence = entries.Count + 1;
            }
            entries.Add(entry);
            foreach (string splitid in entry.SplitIds)
            {
                splitIds.Add(splitid);
            }
            // Sorting after every addition keeps entries[0], which the delegating properties read,
            // first in the comparer's order.
            if (entries.Count > 1)
                entries.Sort(new FormEntryComparer());
        }

        public void Clear() 
        {
            // Only the entries are emptied; the collected split ids and the last decoded Value
            // remain.
            entries.Clear();
        }

        public FormEntry this[int index]
        {
            get { return entries[index]; }
            // Setting through the indexer skips the numbering, split-id merge and sorting that Add
            // performs.
            set { entries[index] = value; }
        }

        #region IEnumerable<FormEntry> Members

        IEnumerator<FormEntry> IEnumerable<FormEntry>.GetEnumerator()
        {
            // Iterates by index over the live list, so it does not throw if the list changes
            // between steps, unlike List's own enumerator.
            for (int i = 0; i < entries.Count; i++)
            {
                yield return entries[i];
            }
        }

        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return ((IEnumerable<FormEntry>)this).GetEnumerator();
        }

        #endregion


        public int Count
        {
            get { return entries.Count; }
        }

        private void Init(string id)
        {
            this.id = id;
            this.splitIds = new List<string>();
            this.entries = new List<FormEntry>();
            this.value = "";
        }

        public string Id
        {
            get
            {
                return id;
            }
        }

        public bool IsSplitted
        {
            get
            {
                return splitIds.Count > 0;
            }
        }

        public List<string> SplitIds
        {
            get
            {
                return this.splitIds;
            }
        }
    }
}
