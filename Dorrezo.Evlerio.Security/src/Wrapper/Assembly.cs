using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Dorrezo.Evlerio.Security.Wrapper
{
	/// <summary>
	/// Represents an assembly.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("Assembly -> Id: {Id}, DisplayName: {DisplayName}")]
    public class Assembly : BaseInformation
	{
		#region public properties

		/// <summary>
		/// Gets the Document Templates.
		/// </summary>
		public List<DocumentTemplate> DTs { get; set; }

		/// <summary>
		/// Gets the display name.
		/// </summary>
        public string DisplayName { get { return this.Name; } set { this.Name = value; } }

		/// <summary>
		/// Gets the document template id.
		/// </summary>
		public string DocumentTemplateId { get; set; }
		
		/// <summary>
		/// Gets a value indicating whether this instance is primary.
		/// </summary>
		public bool IsPrimary { get; set; }

		/// <summary>
		/// Gets a value indicating whether this instance has to be shown.
		/// </summary>
		public bool HasToBeShown { get; set; }

		/// <summary>
		/// Gets the type of the sign.
		/// </summary>
		public string SignType { get; set; }

		#endregion

		#region constructors

		/// <summary>
		/// Initializes a new instance of the Assembly class.
		/// </summary>
		public Assembly()
		{
			this.DTs = new List<DocumentTemplate>();
		}

		#endregion

		#region public methods

		/// <summary>
		/// Appends a document template to this instance.
		/// </summary>
		/// <param name="dt">The document template to append.</param>
		/// <returns>True, if appended, otherwise false.</returns>
		public bool Add(DocumentTemplate dt)
		{
			bool ok = false;

			// Null is refused with false. Unlike the other Add methods, duplicates are not checked
			// here.
			if (dt != null)
			{
				this.DTs.Add(dt);
				ok = true;
			}

			return ok;
		}

		#endregion
	}
}
