using System;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Security.Wrapper
{
	/// <summary>
	/// Represents a target value of morbi RSA.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("TargetValue -> Code: {Code}, Name: {Name}, DayDateValidFrom: {DayDateValidFrom}, DayDateValidUntil: {DayDateValidUntil}, ReferenceValidFrom: {ReferenceValidFrom}, ReferenceValidUntil: {ReferenceValidUntil}, NominalValue: {NominalValue}, RealValue: {RealValue}")]
	public class TargetValue : BaseInformation
	{
		#region public properties

		/// <summary>
		/// Gets the targetvalue code.
		/// </summary>
		public string Code { get; set; }

		/// <summary>
		/// Gets the description.
		/// </summary>
		public string Description { get; set; }

		/// <summary>
		/// Gets a value indicating whether this target value has decimal places.
		/// </summary>
		public bool HasDecimalPlaces { get; set; }

		/// <summary>
		/// Gets the minimum value.
		/// </summary>
		public double MinValue { get; set; }

		/// <summary>
		/// Gets the maximum value.
		/// </summary>
		public double MaxValue { get; set; }

		/// <summary>
		/// Gets the nominal value.
		/// </summary>
		public double? NominalValue { get; set; }

		/// <summary>
		/// Gets the real value.
		/// </summary>
		public double? RealValue { get; set; }

		/// <summary>
		/// Gets a value indicating whether the target values are valid.
		/// </summary>
		[XmlIgnore]
		public bool IsValid
		{
			get
			{
				// Both values must be present and inside the inclusive range MinValue..MaxValue.
				// For example, with min 0 and max 10, nominal 10 and real 0 are valid, but real
				// 10.5 is not.
				return this.NominalValue != null && this.NominalValue >= this.MinValue && this.NominalValue <= this.MaxValue && this.RealValue != null && this.RealValue >= this.MinValue && this.RealValue <= this.MaxValue;
			}
		}

		#endregion

		#region constructors

		/// <summary>
		/// Initializes a new instance of the TargetValue class.
		/// </summary>
		public TargetValue()
		{
		}

		#endregion

		#region public methods

		/// <summary>
		/// Copies the reference data to another target value.
		/// </summary>
		/// <param name="tv">The target value.</param>
		/// <returns>Returns the target value including the reference data.</returns>
		public override BaseInformation CopyReferenceDataTo(BaseInformation tv)
		{
			// Only definition data is copied. NominalValue and RealValue on the target stay as
			// they were, and the cast requires a TargetValue.
			tv = base.CopyReferenceDataTo(tv);
			((TargetValue)tv).Code = this.Code;
			((TargetValue)tv).Description = this.Description;
			((TargetValue)tv).HasDecimalPlaces = this.HasDecimalPlaces;
			((TargetValue)tv).MaxValue = this.MaxValue;
			((TargetValue)tv).MinValue = this.MinValue;

			return tv;
		}

		/// <summary>
		/// Clones this instance.
		/// </summary>
		/// <returns>
		/// The clone of the target value.
		/// </returns>
		public TargetValue Clone()
		{
			// The clone has null nominal and real values, so it is invalid until both are set.
			TargetValue c = new TargetValue();
			this.CopyReferenceDataTo(c);

			return c;
		}

		#endregion
	}
}
