using System;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Services.Legacy.Contract.Diagnoses
{
    // The VA master data (coding guideline) in the xsd style of the other catalogue schemas: the
    // diagnosis service reads it from the SDVA record and hands it out, and the diagnosis hints
    // dialog shows it as a tree of main branches, main chapters, chapters and subchapters, each
    // keyed by V and labelled "nr titel", with its description as formatted text.

    /// <summary>Root of the VA master data: the list of main branches.</summary>
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "urn:ehd/va/001")]
    [XmlRoot(Namespace = "urn:ehd/va/001", IsNullable = false)]
    public partial class va_stammdaten
    {
        [XmlArrayItem("haupt_zweig", IsNullable = false)]
        public va_stammdatenHaupt_zweig[] haupt_zweig_liste { get; set; }
    }

    /// <summary>A main branch with its main chapters.</summary>
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "urn:ehd/va/001")]
    public partial class va_stammdatenHaupt_zweig
    {
        public nr nr { get; set; }

        public titel titel { get; set; }

        [XmlArrayItem("hauptkapitel", IsNullable = false)]
        public va_stammdatenHaupt_zweigHauptkapitel[] hauptkapitel_liste { get; set; }

        [XmlAttribute]
        public string V { get; set; }
    }

    /// <summary>A main chapter: description and chapters.</summary>
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "urn:ehd/va/001")]
    public partial class va_stammdatenHaupt_zweigHauptkapitel
    {
        public nr nr { get; set; }

        public titel titel { get; set; }

        public va_text_absatz beschreibung { get; set; }

        [XmlArrayItem("kapitel", IsNullable = false)]
        public va_stammdatenHaupt_zweigHauptkapitelKapitel[] kapitel_liste { get; set; }

        [XmlAttribute]
        public string V { get; set; }
    }

    /// <summary>A chapter: description and subchapters.</summary>
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "urn:ehd/va/001")]
    public partial class va_stammdatenHaupt_zweigHauptkapitelKapitel
    {
        public nr nr { get; set; }

        public titel titel { get; set; }

        public va_text_absatz beschreibung { get; set; }

        [XmlArrayItem("unterkapitel", IsNullable = false)]
        public va_stammdatenHaupt_zweigHauptkapitelKapitelUnterkapitel[] unterkapitel_liste { get; set; }

        [XmlAttribute]
        public string V { get; set; }
    }

    /// <summary>A subchapter: its description.</summary>
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "urn:ehd/va/001")]
    public partial class va_stammdatenHaupt_zweigHauptkapitelKapitelUnterkapitel
    {
        public nr nr { get; set; }

        public titel titel { get; set; }

        public va_text_absatz beschreibung { get; set; }

        [XmlAttribute]
        public string V { get; set; }
    }

    /// <summary>The number of an entry ("1.3").</summary>
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "urn:ehd/va/001")]
    public partial class nr
    {
        [XmlAttribute]
        public string V { get; set; }
    }

    /// <summary>The title of an entry.</summary>
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "urn:ehd/va/001")]
    public partial class titel
    {
        [XmlAttribute]
        public string V { get; set; }
    }

    /// <summary>A description: plain paragraph text, then div blocks.</summary>
    [Serializable]
    [XmlType(Namespace = "urn:ehd/va/001")]
    public partial class va_text_absatz
    {
        [XmlElement("div")]
        public va_text[] div { get; set; }

        [XmlText]
        public string[] Text { get; set; }
    }

    /// <summary>A text block: text mixed with formatted text, tables and bullet lists.</summary>
    [Serializable]
    [XmlType(Namespace = "urn:ehd/va/001")]
    public partial class va_text
    {
        [XmlElement("b", typeof(vatextformattedtype))]
        [XmlElement("i", typeof(vatextformattedtype))]
        [XmlElement("u", typeof(vatextformattedtype))]
        [XmlElement("table", typeof(table))]
        [XmlElement("ul", typeof(bullet))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items { get; set; }

        /// <summary>The element name of each item (b, i and u share one type).</summary>
        [XmlElement("ItemsElementName")]
        [XmlIgnore]
        public va_textItemsChoiceType[] ItemsElementName { get; set; }

        [XmlText]
        public string[] Text { get; set; }
    }

    /// <summary>Formatted text.</summary>
    [Serializable]
    [XmlType(TypeName = "va_text_formatted_type", Namespace = "urn:ehd/va/001")]
    [XmlInclude(typeof(th))]
    [XmlInclude(typeof(td))]
    public partial class vatextformattedtype
    {
        [XmlText]
        public string[] Text { get; set; }
    }

    /// <summary>A table of rows.</summary>
    [Serializable]
    [XmlType(Namespace = "urn:ehd/va/001")]
    public partial class table
    {
        [XmlElement("tr")]
        public tr[] tr { get; set; }
    }

    /// <summary>A table row of header or data cells.</summary>
    [Serializable]
    [XmlType(Namespace = "urn:ehd/va/001")]
    public partial class tr
    {
        [XmlElement("th", typeof(th))]
        [XmlElement("td", typeof(td))]
        public object[] Items { get; set; }
    }

    /// <summary>A header cell.</summary>
    [Serializable]
    [XmlType(Namespace = "urn:ehd/va/001")]
    public partial class th : vatextformattedtype
    {
    }

    /// <summary>A data cell.</summary>
    [Serializable]
    [XmlType(Namespace = "urn:ehd/va/001")]
    public partial class td : vatextformattedtype
    {
    }

    /// <summary>A bullet list.</summary>
    [Serializable]
    [XmlType(Namespace = "urn:ehd/va/001")]
    public partial class bullet
    {
        [XmlElement("li")]
        public listindex[] li { get; set; }
    }

    /// <summary>A list entry: text and formatted text.</summary>
    [Serializable]
    [XmlType(Namespace = "urn:ehd/va/001")]
    public partial class listindex
    {
        [XmlElement("b", typeof(vatextformattedtype))]
        [XmlElement("i", typeof(vatextformattedtype))]
        [XmlElement("u", typeof(vatextformattedtype))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items { get; set; }

        /// <summary>The element name of each item.</summary>
        [XmlElement("ItemsElementName")]
        [XmlIgnore]
        public listindexItemsChoiceType[] ItemsElementName { get; set; }

        [XmlText]
        public string[] Text { get; set; }
    }

    /// <summary>The element names of a text block's items.</summary>
    [Serializable]
    [XmlType(Namespace = "urn:ehd/va/001", IncludeInSchema = false)]
    public enum va_textItemsChoiceType
    {
        b,
        i,
        table,
        u,
        ul,
    }

    /// <summary>The element names of a list entry's items.</summary>
    [Serializable]
    [XmlType(Namespace = "urn:ehd/va/001", IncludeInSchema = false)]
    public enum listindexItemsChoiceType
    {
        b,
        i,
        u,
    }
}
