using System;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Security.Wrapper
{
	/// <summary>
	/// Represents a prevent level of morbi RSA.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("PreventLevel -> Code: {Code}, Name: {Name}, DayDateValidFrom: {DayDateValidFrom}, DayDateValidUntil: {DayDateValidUntil}, ReferenceValidFrom: {ReferenceValidFrom}, ReferenceValidUntil: {ReferenceValidUntil}, Selected: {Selected}")]
	public class PreventLevel : BaseInformation
	{
		#region public properties

		/// <summary>
		/// Gets the prevent level code.
		/// </summary>
		public string Code { get; set; }

		/// <summary>
		/// Gets the description.
		/// </summary>
		public string Description { get; set; }

		/// <summary>
		/// Gets a value indicating whether this prevent level is selected.
		/// </summary>
		public bool Selected { get; set; }
		
		#endregion

		#region public methods

		/// <summary>
		/// Copies the reference data to another prevent level.
		/// </summary>
		/// <param name="pl">The prevent level.</param>
		/// <returns>Returns the prevent level including the reference data.</returns>
		public override BaseInformation CopyReferenceDataTo(BaseInformation pl)
		{
			// The base copies the shared fields first. pl must be a PreventLevel or the cast
			// throws, and Selected on the target is left as it was.
			pl = base.CopyReferenceDataTo(pl);
			((PreventLevel)pl).Code = this.Code;
			((PreventLevel)pl).Description = this.Description;

			return pl;
		}

		/// <summary>
		/// Clones this instance.
		/// </summary>
		/// <returns>The clone of the prevent level.</returns>
		public PreventLevel Clone()
		{
			// Only reference data is copied, so the clone starts with Selected false.
			PreventLevel c = new PreventLevel();
			this.CopyReferenceDataTo(c);

			return c;
		}
		
		#endregion
	}
}
