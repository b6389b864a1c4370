using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Text
{
    [Serializable]
    public partial class TextCategory
    {
        /// <summary>
        /// Adds a text chain of the category. A chain without a category gets one of this category's
        /// id, not the category itself (its chains would refer back to it, which the web services'
        /// XML cannot write); so does a text (AddTextData).
        /// </summary>
        public void AddTextChain(TextChain chain)
        {
            if (chain == null)
                return;
            if (TextChainEntries == null)
                TextChainEntries = new List<TextChain>();
            TextChainEntries.Add(chain);
            if (chain.TextCategory == null)
                chain.TextCategory = new TextCategory { TextCategoryId = TextCategoryId };
        }
        /// <summary>Adds a text of the category.</summary>
        public void AddTextData(TextData text)
        {
            if (text == null)
                return;
            if (TextDataEntries == null)
                TextDataEntries = new List<TextData>();
            TextDataEntries.Add(text);
            if (text.TextCategory == null)
                text.TextCategory = new TextCategory { TextCategoryId = TextCategoryId };
        }
        /// <summary>A deep copy of the category with its texts and chains.</summary>
        public TextCategory Clone() { return Dorrezo.Evlerio.Beo.Common.ContainerTools.CloneObjectBin<TextCategory>(this); }
        public long CostCenterId { get; set; }
        public string CostCenterName { get; set; }
        public System.DateTime Created { get; set; }
        public bool Deleted { get; set; }
        public string Description { get; set; }
        /// <summary>The category's text chains by their short name.</summary>
        [System.Xml.Serialization.XmlIgnore]
        public SortedList<string, TextChain> SortedTextChainEntries
        {
            get
            {
                SortedList<string, TextChain> sorted = new SortedList<string, TextChain>(StringComparer.CurrentCultureIgnoreCase);
                if (TextChainEntries != null)
                    for (int i = 0; i < TextChainEntries.Count; i++)
                        sorted.Add((TextChainEntries[i].Short ?? string.Empty) + "\u0001" + i.ToString("D6"), TextChainEntries[i]);
                return sorted;
            }
        }
        /// <summary>The category's texts by their short name.</summary>
        [System.Xml.Serialization.XmlIgnore]
        public SortedList<string, TextData> SortedTextDataEntries
        {
            get
            {
                SortedList<string, TextData> sorted = new SortedList<string, TextData>(StringComparer.CurrentCultureIgnoreCase);
                if (TextDataEntries != null)
                    for (int i = 0; i < TextDataEntries.Count; i++)
                        sorted.Add((TextDataEntries[i].Short ?? string.Empty) + "\u0001" + i.ToString("D6"), TextDataEntries[i]);
                return sorted;
            }
        }
        public long TextCategoryId { get; set; }
        public System.Collections.Generic.List<TextChain> TextChainEntries { get; set; }
        public List<TextData> TextDataEntries { get; set; }
        public Dorrezo.Evlerio.Beo.Text.TextType TextType { get; set; }
        public System.DateTime? Updated { get; set; }
        public bool Used { get; set; }
    }
}
