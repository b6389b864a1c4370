using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Security.Wrapper
{
	/// <summary>
	/// Represents an event template.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("EventTemplate: Description = {Description}")]
	public class EventTemplate : BaseInformation
	{
		#region public properties

		/// <summary>
		/// Gets the assemblies.
		/// </summary>
		public List<Assembly> Assemblies { get; set; }
		
		/// <summary>
		/// Gets the shipping methods.
		/// </summary>
		public List<BaseInformation> ShippingMethods { get; set; }

		/// <summary>
		/// Gets the description.
		/// </summary>
        public string Description { get { return this.Name; } set { this.Name = value; } }

		/// <summary>
		/// Gets the display name.
		/// </summary>
		public string DisplayName { get; set; }

		/// <summary>
		/// Gets a value indicating whether this instance has VersandArt Kasse.
		/// </summary>
		public bool VersandArtKasse { get; set; }

		/// <summary>
		/// Gets a value indicating whether this instance has automatic clearance.
		/// </summary>
		public bool WeiterverarbeitungAutomatischZugelassen { get; set; }

		/// <summary>
		/// Gets the level of minimum signature.
		/// </summary>
		public string MindestsignaturEbene { get; set; }

		/// <summary>
		/// Gets the version number.
		/// </summary>
		public string Versionsnummer { get; set; }

		/// <summary>
		/// Gets the type of the template.
		/// </summary>
		public string TemplateType { get; set; }

		/// <summary>
		/// Gets the count of assemblies.
		/// </summary>
		[XmlIgnore]
		public long Count { get { return this.Assemblies.Count; } }

		/// <summary>
		/// Gets or sets the valid from.
		/// </summary>
		/// <value>
		/// The valid from.
		/// </value>
		public DateTime ValidFrom { get { return this.ReferenceValidFrom; } set { this.ReferenceValidFrom = value; } }

		/// <summary>
		/// Gets or sets the valid until.
		/// </summary>
		/// <value>
		/// The valid until.
		/// </value>
		public DateTime ValidUntil { get { return this.ReferenceValidUntil; } set { this.ReferenceValidUntil = value; } }

		/// <summary>
		/// Gets or sets the acceptance from.
		/// </summary>
		/// <value>
		/// The acceptance from.
		/// </value>
		public DateTime AcceptanceFrom { get { return this.DayDateValidFrom; } set { this.DayDateValidFrom = value; } }

		/// <summary>
		/// Gets or sets the acceptance until.
		/// </summary>
		/// <value>
		/// The acceptance until.
		/// </value>
		public DateTime AcceptanceUntil { get { return this.DayDateValidUntil; } set { this.DayDateValidUntil = value; } }

		#endregion

		#region constructors

		/// <summary>
		/// Initializes a new instance of the EventTemplate class.
		/// </summary>
		public EventTemplate()
		{
			this.Assemblies = new List<Assembly>();
			this.ShippingMethods = new List<BaseInformation>();
		}

		#endregion

		#region public methods

		/// <summary>
		/// Adds the specified assembly.
		/// </summary>
		/// <param name="v">The assembly to add.</param>
		public void Add(Assembly v)
		{
			// A duplicate needs the same Id and all four date bounds, so the same Id with other
			// dates is added as a separate entry.
			if (!this.Exists(v))
				this.Assemblies.Add(v);
		}
		
		/// <summary>
		/// Determines whether the specified assembly is existing.
		/// </summary>
		/// <param name="v">The assembly to search for.</param>
		/// <returns>True, if it is existing, otherwise it returns false.</returns>
		public bool Exists(Assembly v)
		{
			return this.Assemblies.Exists(p => p.Id.Equals(v.Id) && p.DayDateValidFrom.Equals(v.DayDateValidFrom) && p.DayDateValidUntil.Equals(v.DayDateValidUntil) && p.ReferenceValidFrom.Equals(v.ReferenceValidFrom) && p.ReferenceValidUntil.Equals(v.ReferenceValidUntil));
		}

		/// <summary>
		/// Determines whether the specified id is exist.
		/// </summary>
		/// <param name="id">The id to find.</param>
		/// <returns>True, if it exists, otherwise it returns false.</returns>
		public bool Exists(long id)
		{
			// Matches on Id only, ignoring dates.
			return this.Assemblies.Exists(p => p.Id.Equals(id));
		}

		/// <summary>
		/// Adds the specified shipping method for an assembly.
		/// </summary>
		/// <param name="v">The shipping methods for an assembly.</param>
		public void Add(BaseInformation v)
		{
			// Overload choice is made at compile time, so an Assembly held in a BaseInformation
			// variable lands in ShippingMethods.
			if (!this.Exists(v))
				this.ShippingMethods.Add(v);
		}

		/// <summary>
		/// Determines whether the specified shipping method is existing.
		/// </summary>
		/// <param name="v">The shipping method to search for.</param>
		/// <returns>True, if it is existing, otherwise it returns false.</returns>
		public bool Exists(BaseInformation v)
		{
			// Same duplicate rule as for assemblies: Id plus all four date bounds.
			return this.ShippingMethods.Exists(p => p.Id.Equals(v.Id) && p.DayDateValidFrom.Equals(v.DayDateValidFrom) && p.DayDateValidUntil.Equals(v.DayDateValidUntil) && p.ReferenceValidFrom.Equals(v.ReferenceValidFrom) && p.ReferenceValidUntil.Equals(v.ReferenceValidUntil));
		}

		#endregion
	}
}
