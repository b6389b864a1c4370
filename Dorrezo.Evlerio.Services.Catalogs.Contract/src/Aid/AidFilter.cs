using System;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Text;

namespace Dorrezo.Evlerio.Services.Catalogs.Contract.Aid
{
	/// <summary>
	/// Class containing all the criteria that the Aid Service can
	/// use to find a result set.
	/// </summary>
    [Serializable]
    [XmlRoot("getaiddatabyfilterrequest")]
	public class AidFilter
	{

        /// <summary>
        /// Each section starts non-null, so SearchTerm can read Items without a null check on the
        /// section itself.
        /// </summary>
        public AidFilter()
        {
            // Defaults to the current local date with no time part.
            RequestDate = DateTime.Today;
            UseThesaurus = false;
            Manufacturers = new AidFilterSection(false);
            Products = new AidFilterSection(false);
            Locations = new AidFilterSection(false);
            Groups = new AidFilterSection(false);
            SubGroups = new AidFilterSection(false);
            ProductNumbers = new AidFilterSection(false);
            Types = new AidFilterSection(false);
        }

        /// <summary>
        /// Date for which the hilfsmitteldatenbank version is applicable.
        /// </summary>
        [XmlIgnore]
        public DateTime RequestDate { get; set; }

        /// <summary>
        /// Serializes the request date as a string.
        /// </summary>
        [XmlElement("RequestDate")]
        public string SerializableRequestDate
        {
            get
            {
                // Fixed pattern, e.g. 5 March 2024 becomes "2024-03-05"; any time of day is
                // dropped on the wire.
                return RequestDate.ToString("yyyy-MM-dd");
            }
            set
            {
                // A null or empty element leaves the default date in place instead of failing.
                if (!string.IsNullOrEmpty(value))
                {
                    // Uses the current culture, so a value written in another date format may be
                    // read differently or throw FormatException.
                    RequestDate = Convert.ToDateTime(value);
                }
            }
        }

        /// <summary>
        /// This filter is to be used with the thesaurus
        /// </summary>
        public bool UseThesaurus { get; set; }

        /// <summary>
        /// Manufacturer restriction field.
        /// </summary>
		[XmlElement("manufacturers")]
        public AidFilterSection Manufacturers { get; set; }


        /// <summary>
        /// Product restriction field.
        /// </summary>
        [XmlElement("products")]
        public AidFilterSection Products { get; set; }

        /// <summary>
        /// Location restriction field.
        /// </summary>
        [XmlElement("locations")]
        public AidFilterSection Locations { get; set; }

        /// <summary>
        /// Group restriction field.
        /// </summary>
        [XmlElement("groups")]
        public AidFilterSection Groups { get; set; }

        /// <summary>
        /// SubGroup restriction field.
        /// </summary>
        [XmlElement("subgroups")]
        public AidFilterSection SubGroups { get; set; }

        /// <summary>
        /// Product number restriction field.
        /// </summary>
        [XmlElement("productnumbers")]
        public AidFilterSection ProductNumbers { get; set; }

        /// <summary>
        /// Product type restriction field.
        /// </summary>
        [XmlElement("types")]
        public AidFilterSection Types { get; set; }

        /// <summary>
        /// The search term is the first criteria item that isn't null/empty
        /// </summary>
        public string SearchTerm
        {
            // Only the first item of each section is checked, in the order Groups, Locations,
            // SubGroups, Products, Types, Manufacturers. ProductNumbers is never used. A section
            // set to null by the caller throws NullReferenceException here.
            get
            {
                // Work out priority of search value
                if (Groups.Items != null && Groups.Items.Length != 0 && !string.IsNullOrEmpty(Groups.Items[0].Value)) { return Groups.Items[0].Value; }
                if (Locations.Items != null && Locations.Items.Length != 0 && !string.IsNullOrEmpty(Locations.Items[0].Value)) { return Locations.Items[0].Value; }
                if (SubGroups.Items != null && SubGroups.Items.Length != 0 && !string.IsNullOrEmpty(SubGroups.Items[0].Value)) { return SubGroups.Items[0].Value; }
                if (Products.Items != null && Products.Items.Length != 0 && !string.IsNullOrEmpty(Products.Items[0].Value)) { return Products.Items[0].Value; }
                if (Types.Items != null && Types.Items.Length != 0 && !string.IsNullOrEmpty(Types.Items[0].Value)) { return Types.Items[0].Value; }
                if (Manufacturers.Items != null && Manufacturers.Items.Length != 0 && !string.IsNullOrEmpty(Manufacturers.Items[0].Value)) { return Manufacturers.Items[0].Value; }

                // No search term, return null
                return null;
            }
        }

        /// <summary>
        /// Serializes itself as a well-formed xml formatted string.
        /// </summary>
        /// <returns>An xml formatted string.</returns>
        public string SerializeAsXml()
        {
            // Round trip through XmlDocument so the result is a single well-formed string;
            // OuterXml drops the XML declaration.
            XmlDocument ret = new XmlDocument();
            using (MemoryStream ms = new MemoryStream())
            {
                XmlSerializer xs = new XmlSerializer(typeof(AidFilter));
                // Serializes with the root element "getaiddatabyfilterrequest" from XmlRoot;
                // RequestDate itself is ignored and only its string form is written.
                xs.Serialize(ms, this);
                // Assumes XmlSerializer wrote UTF-8 to the stream, which is its default for a
                // Stream.
                ret.LoadXml(Encoding.UTF8.GetString(ms.ToArray()));
            }
            return ret.OuterXml;
        }
	}

    /// <summary>
    /// Contains all of the possible filter search arguments.
    /// </summary>
    [XmlRoot("item")]
    public class AidFilterItem
    {
        /// <summary>
        /// Default Ctor
        /// </summary>
        public AidFilterItem()
        { }
        
        /// <summary>
        /// Parameter Ctor
        /// </summary>
        /// <param name="val">A search term string to be used as a filter</param>
        public AidFilterItem(string val)
        {
            Value = val;
        }

        /// <summary>
        /// The search value
        /// </summary>
        [XmlAttribute("value")]
        public string Value { get; set; }

        /// <summary>
        /// The search item's for said value's Id.
        /// </summary>
        [XmlIgnore]
        public Guid? Id { get; set; }

        /// <summary>
        /// Serializes the Id as a string.
        /// </summary>
        [XmlAttribute("id")]
        public string SerializableId
        {
            get
            {
                // An id of null leaves out the "id" attribute, since XmlSerializer skips null
                // attribute values.
                if (Id == null) return null;
                return Id.ToString();
            }
            set
            {
                // An empty attribute leaves Id as null; a value that is not a valid Guid makes the
                // Guid constructor throw FormatException.
                if (!string.IsNullOrEmpty(value))
                {
                    Id = new Guid(value);
                }
            }
        }

        public override string ToString()
        {
            return String.Format("Value: '{0}', Id: '{1}'", Value, Id);
        }
    }

    public class AidFilterSection
    {
        /// <summary>
        /// Default Ctor
        /// </summary>
        public AidFilterSection()
        {}

        /// <summary>
        /// Parameter ctor with initial value for [Items]
        /// </summary>
        /// <param name="value">A search term string to be used as a filter</param>
        public AidFilterSection(string value)
        {
            // Wraps a single value as a one-item array; Requested keeps its default of false.
            Items = new AidFilterItem[] { new AidFilterItem(value) };
        }

        /// <summary>
        /// Parameter Ctor
        /// </summary>
        /// <param name="requested">Tells how to treat the data specific to this filter section.</param>
        public AidFilterSection(bool requested)
        {
            // Items stays null, which SearchTerm treats the same as an empty list.
            Requested = requested;
        }

        /// <summary>
        /// Combined Parameter Ctor
        /// </summary>
        /// <param name="value">A search term string to be used as a filter</param>
        /// <param name="requested">Tells how to treat the data specific to this filter section.</param>
        public AidFilterSection(string value, bool requested)
            : this (value)
        {
            Requested = requested;
        }

        /// <summary>
        /// When set to true, this tells the Aid Server to return all products
        /// for the criteria in Items, otherwise it returns only the products as
        /// dictated by the parent group, subgroup, or producttype.
        /// </summary>
        [XmlAttribute("requested")]
        public bool Requested { get; set; }

        /// <summary>
        /// The arguments for the filter.
        /// </summary>
        [XmlArray("items"), XmlArrayItem("item")]
        public AidFilterItem[] Items { get; set; }

        public override string ToString()
        {
            // A null Items list is reported as 0 items.
            return String.Format("Requested: '{0}'; Items: '{1}'", Requested, Items != null ? Items.Length : 0);
        }
	}
}
