using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Xml;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Security.Wrapper
{
	/// <summary>
	/// Contains the data of a patient cluster.
	/// </summary>
	[Serializable]
	[XmlRoot(ElementName = "PatientClusterContainer", Namespace = "Dorrezo.Evlerio.Security.Wrapper")]
	[DebuggerDisplay(
		"PatientClusterContainer -> Date: {Date}, TargetValues: {TargetValues.Count}, DeseaseLevels: {DeseaseLevels.Count}, PreventLevels: {PreventLevels.Count}")]
	public class PatientClusterContainer
	{
		#region public properties

		/// <summary>
		/// Gets the date of morbi RSA data.
		/// </summary>
		public DateTime Date { get; set; }

		/// <summary>
		/// Gets the flag if morbi RSA target values are reached.
		/// </summary>
		public bool? TargetValuesReached { get; set; }

		/// <summary>
		/// Gets the morbi RSA target values.
		/// </summary>
		public TargetValueContainer TargetValues { get; set; }

		/// <summary>
		/// Gets the morbi RSA desease levels.
		/// </summary>
		public DeseaseLevelContainer DeseaseLevels { get; set; }

		/// <summary>
		/// Gets the morbi RSA prevent levels.
		/// </summary>
		public PreventLevelContainer PreventLevels { get; set; }

		/// <summary>
		/// Gets a value indicating whether this instance has data.
		/// </summary>
		[XmlIgnore]
		public bool HasData
		{
			get
			{
				// HasData needs all three lists non-empty. Prevent levels count here but not in
				// HasDocumentatedData.
				return
					this.TargetValues != null && this.TargetValues.Count > 0 &&
					this.DeseaseLevels != null && this.DeseaseLevels.Count > 0 &&
					this.PreventLevels != null && this.PreventLevels.Count > 0;
			}
		}

		/// <summary>
		/// Gets a value indicating whether this instance has documentated data.
		/// </summary>
		[XmlIgnore]
		public bool HasDocumentatedData
		{
			get
			{
				// Documented means a date was set (MinValue is what Clear and a failed date parse
				// leave), at least one target value carries a nominal or real value, there is at
				// least one disease level, and the reached flag was answered yes or no.
				return
					this.Date > DateTime.MinValue &&
					this.TargetValues != null && this.TargetValues.Count > 0 && this.TargetValues.TargetValues.Exists(p => p.NominalValue != null || p.RealValue != null) &&
					this.DeseaseLevels != null && this.DeseaseLevels.Count > 0 &&
					this.TargetValuesReached != null;
			}
		}

		/// <summary>
		/// Gets a value indicating whether this instance is completely documentated.
		/// </summary>
		[XmlIgnore]
		public bool IsCompletelyDocumentated
		{
			get
			{
				// ok starts false, so an empty target value list means this is never completely
				// documented.
				bool ok = false;

				if (this.TargetValues.TargetValues != null && this.TargetValues.Count > 0)
				{
					// Stops at the first invalid value, so ok ends true only if every target value
					// is valid.
					foreach (TargetValue tv in this.TargetValues.TargetValues)
					{
						ok = tv.IsValid;

						if (!ok)
							break;
					}
				}

				// If targets were not reached, at least one prevent level must be selected. If
				// they were reached, prevent levels do not matter.
				return ok && this.Date > DateTime.MinValue && this.DeseaseLevels != null && this.DeseaseLevels.Count > 0 && this.TargetValuesReached != null && (!this.TargetValuesReached.Value && this.PreventLevels.PreventLevels.Exists(p => p.Selected) || this.TargetValuesReached.Value);
			}
		}

		/// <summary>
		/// Determines whether this instance is incomplete for the specified date.
		/// </summary>
		/// <param name="date">The date to check.</param>
		/// <returns>True, if this instance is incomplete for the specified date, otherwise false.</returns>
		public bool IsIncompleteAndOutOfDate(DateTime date)
		{
			bool ok = false;

			// Completeness is checked only once the cycle is over, so an incomplete instance that
			// is still current returns false.
			if (this.IsOutOfDate(date))
				ok = this.IsIncomplete;

			return ok;
		}
		
		/// <summary>
		/// Gets a value indicating whether this instance is incomplete.
		/// </summary>
		[XmlIgnore]
		public bool IsIncomplete
		{
			get
			{
				return !this.IsCompletelyDocumentated;
			}
		}

		/// <summary>
		/// Gets a value indicating whether to show that the patient is eligible for a new documentation.
		/// </summary>
		[XmlIgnore]
		public bool DocumentationCycleEnded
		{
			get
			{
				bool ok = false;

				// Only a complete documentation can end its cycle, and the check is always against
				// today.
				if (this.IsCompletelyDocumentated)
					ok = this.IsOutOfDate(DateTime.Today);

				return ok;
			}
		}

		#endregion

		#region constructors

		/// <summary>
		/// Initializes a new instance of the PatientClusterContainer class.
		/// </summary>
		public PatientClusterContainer()
		{
			// The containers exist from the start so that Add, Find and the status properties can
			// be used right after construction.
			this.TargetValues = new TargetValueContainer();
			this.DeseaseLevels = new DeseaseLevelContainer();
			this.PreventLevels = new PreventLevelContainer();
		}

		#endregion

		#region public methods

		/// <summary>
		/// Adds the specified desease level.
		/// </summary>
		/// <param name="v">The desease level.</param>
		public void Add(DeseaseLevel v)
		{
			this.DeseaseLevels.Add(v);
		}

		/// <summary>
		/// Adds the specified prevent level.
		/// </summary>
		/// <param name="v">The prevent level.</param>
		public void Add(PreventLevel v)
		{
			this.PreventLevels.Add(v);
		}

		/// <summary>
		/// Adds the specified target value.
		/// </summary>
		/// <param name="v">The target value.</param>
		public void Add(TargetValue v)
		{
			this.TargetValues.Add(v);
		}
		
		/// <summary>
		/// Clears this instance.
		/// </summary>
		public void Clear()
		{
			// MinValue stands for no documentation date, which the status properties test for.
			this.Date = DateTime.MinValue;
			this.DeseaseLevels = new DeseaseLevelContainer();
			this.PreventLevels = new PreventLevelContainer();
			this.TargetValues = new TargetValueContainer();
			this.TargetValuesReached = null;
		}
		
		/// <summary>
		/// Clones this instance.
		/// </summary>
		/// <returns>The clone of the patient cluster container.</returns>
		public PatientClusterContainer Clone()
		{
			// Items are copied through CopyReferenceDataTo, so Date, TargetValuesReached,
			// Selected, NominalValue and RealValue are not carried into the clone.
			PatientClusterContainer c = new PatientClusterContainer();

			foreach (DeseaseLevel d in this.DeseaseLevels.DeseaseLevels)
				c.DeseaseLevels.Add(d.Clone());

			foreach (PreventLevel d in this.PreventLevels.PreventLevels)
				c.PreventLevels.Add(d.Clone());

			// The cycle settings are copied so IsOutOfDate reads the same unit and length on the
			// clone.
			c.TargetValues.CycleCheck = this.TargetValues.CycleCheck;
			c.TargetValues.TimeRange = this.TargetValues.TimeRange;

			foreach (TargetValue d in this.TargetValues.TargetValues)
				c.TargetValues.Add(d.Clone());

			return c;
		}

		/// <summary>
		/// Finds the desease level by the specified code.
		/// </summary>
		/// <param name="code">The code.</param>
		/// <returns>The desease level. If null, no desease level was found.</returns>
		public DeseaseLevel FindDeseaseLevelBy(string code)
		{
			return this.DeseaseLevels.FindBy(code);
		}

		/// <summary>
		/// Finds the prevent level by the specified code.
		/// </summary>
		/// <param name="code">The code.</param>
		/// <returns>The prevent level. If null, no prevent level was found.</returns>
		public PreventLevel FindPreventLevelBy(string code)
		{
			return this.PreventLevels.FindBy(code);
		}

		/// <summary>
		/// Finds the target value by the specified code.
		/// </summary>
		/// <param name="code">The code.</param>
		/// <returns>The target value. If null, no target value was found.</returns>
		public TargetValue FindTargetValueBy(string code)
		{
			return this.TargetValues.FindBy(code);
		}

		/// <summary>
		/// Gets the desease levels.
		/// </summary>
		/// <returns>The desease level list.</returns>
		public List<DeseaseLevel> GetDeseaseLevels()
		{
			// Returns the live list, so callers' changes affect this instance and bypass the
			// duplicate check in Add.
			return this.DeseaseLevels.DeseaseLevels;
		}

		/// <summary>
		/// Gets the prevent levels.
		/// </summary>
		/// <returns>The prevent levels list.</returns>
		public List<PreventLevel> GetPreventLevels()
		{
			return this.PreventLevels.PreventLevels;
		}

		/// <summary>
		/// Gets the target values.
		/// </summary>
		/// <returns>The target values list.</returns>
		public List<TargetValue> GetTargetValues()
		{
			return this.TargetValues.TargetValues;
		}

		/// <summary>
		/// Determines whether this is out of data.
		/// </summary>
		/// <param name="date">The date.</param>
		/// <returns>
		/// True, if this instance is out of date, otherwise false.
		/// </returns>
		public bool IsOutOfDate(DateTime date)
		{
			bool ok = false;

			// The unit is matched in lower case against the German unit names. Any other value
			// means never out of date, and TimeRange must not be null.
			switch (this.TargetValues.TimeRange.ToLower())
			{
				case "tag":
					// Out of date strictly after Date plus the cycle. For example, Date Jan 1 with
					// CycleCheck 10 gives Jan 11: Jan 11 itself is still current and Jan 12 is
					// out.
					ok = date > Date.AddDays(Convert.ToDouble(this.TargetValues.CycleCheck));
					break;

				case "woche":
					// Weeks become days, so CycleCheck 2 means 14 days.
					ok = date > Date.AddDays(Convert.ToDouble(this.TargetValues.CycleCheck * 7));
					break;

				case "monat":
					ok = date > Date.AddMonths(Convert.ToInt32(this.TargetValues.CycleCheck));
					break;

				case "quartal":
					// With CycleCheck 0 or 1 the quarter of Date itself is used. Larger values
					// shift by CycleCheck * 3 months; for example, February with CycleCheck 2
					// becomes August.
					DateTime dt = this.TargetValues.CycleCheck <= 1 ? this.Date : this.Date.AddMonths(Convert.ToInt32(this.TargetValues.CycleCheck * 3));

					// Month to quarter: months 1-3 give 1, and month 8 gives (7 / 3) + 1 = 3. Both
					// the year and the quarter number are compared.
					int dtQuarter = ((dt.Month - 1) / 3) + 1;
					int dateQuarter = ((date.Month - 1) / 3) + 1;

					ok = date.Year != dt.Year || dateQuarter != dtQuarter;
					break;

				case "jahr":
					// Out of date strictly after Date plus CycleCheck whole years.
					ok = date > Date.AddYears(Convert.ToInt32(this.TargetValues.CycleCheck));
					break;
			}

			return ok;
		}

		/// <summary>
		/// Copies the reference data to.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <returns>The target value including the reference data.</returns>
		public BaseInformation CopyReferenceDataTo(BaseInformation value)
		{
			// Looks up the stored item of the same kind and code and copies its reference data
			// onto value. Returns null when no item matches or the type is none of the three.
			BaseInformation ret = null;

			if (value is TargetValue)
				ret = this.FindTargetValueBy(((TargetValue)value).Code);
			else if (value is DeseaseLevel)
				ret = this.FindDeseaseLevelBy(((DeseaseLevel)value).Code);
			else if (value is PreventLevel)
				ret = this.FindPreventLevelBy(((PreventLevel)value).Code);

			if (ret != null)
				ret = ret.CopyReferenceDataTo(value);

			return ret;
		}

		/// <summary>
		/// Parses the XML string.
		/// </summary>
		/// <param name="xml">The XML string.</param>
		public bool ParseXml(string xml)
		{
			bool ok = false;
			// Cleared first, so a null or empty string leaves an empty instance with a MinValue
			// date.
			this.Clear();

			if (!string.IsNullOrEmpty(xml))
			{
				XmlDocument doc = new XmlDocument();
				// With no resolver, external DTDs and entities are not fetched.
				doc.XmlResolver = null;
				doc.LoadXml(xml);

				// Only direct children of the root are read, by element name, and unknown names
				// are skipped. Only element children are selected, so text and comment children
				// are skipped as well.
				foreach (XmlElement ele in doc.DocumentElement.SelectNodes("*"))
				{
					switch (ele.Name)
					{
						case "DeseaseLevel":
							DeseaseLevel dl = new DeseaseLevel();
							// The code comes from attribute V. A repeated code is dropped by the
							// container, so the first one stays.
							dl.Code = this.GetStringFromElement(ele, "V");
							if (dl != null)
								this.Add(dl);

							break;
						case "DocumentationDate":
							this.Date = this.GetDateTimeFromElement(ele, "V");
							break;
						case "CycleCheck":
							// An unparsable or missing value leaves CycleCheck at 0.
							this.TargetValues.CycleCheck = this.GetLongFromElement(ele, "V");
							break;
						case "TimeRange":
							this.TargetValues.TimeRange = this.GetStringFromElement(ele, "V");
							break;
						case "PreventLevel":
							PreventLevel pl = new PreventLevel();
							// The code comes from Name and the selection from V. A missing or
							// non-boolean V reads as false.
							pl.Code = this.GetStringFromElement(ele, "Name");
							pl.Selected = this.GetBoolFromElement(ele, "V");

							if (ele.HasAttribute("codename"))
								pl.Name = this.GetStringFromElement(ele, "codename");

							if (ele.HasAttribute("daydatevalidfrom"))
								pl.DayDateValidFrom = this.GetDateTimeFromElement(ele, "daydatevalidfrom");

							if (ele.HasAttribute("daydatevaliduntil"))
								pl.DayDateValidUntil = this.GetDateTimeFromElement(ele, "daydatevaliduntil");

							if (ele.HasAttribute("description"))
								pl.Description = this.GetStringFromElement(ele, "description");

							this.Add(pl);
							break;
						// Each of the three reached elements applies only when V is true. If
						// several apply, the last one in document order wins.
						case "TargetValueReachedNo":
							if (ele.HasAttribute("V"))
								if (this.GetBoolFromElement(ele, "V"))
									this.TargetValuesReached = false;

							break;
						case "TargetValueReachedYes":
							if (ele.HasAttribute("V"))
								if (this.GetBoolFromElement(ele, "V"))
									this.TargetValuesReached = true;

							break;
						case "TargetValueReachedUndefined":
							if (ele.HasAttribute("V"))
								if (this.GetBoolFromElement(ele, "V"))
									this.TargetValuesReached = null;

							break;
						case "TargetValue":
							TargetValue tv = new TargetValue();
							tv.Code = this.GetStringFromElement(ele, "Name");

							// Optional attributes overwrite defaults only when present. MinValue
							// and MaxValue default to 0, so without them IsValid accepts only 0.
							if (ele.HasAttribute("nominalvalue"))
								tv.NominalValue = this.GetDoubleFromElement(ele, "nominalvalue");

							if (ele.HasAttribute("realvalue"))
								tv.RealValue = this.GetDoubleFromElement(ele, "realvalue");

							if (ele.HasAttribute("codename"))
								tv.Name = this.GetStringFromElement(ele, "codename");

							if (ele.HasAttribute("daydatevalidfrom"))
								tv.DayDateValidFrom = this.GetDateTimeFromElement(ele, "daydatevalidfrom");

							if (ele.HasAttribute("daydatevaliduntil"))
								tv.DayDateValidUntil = this.GetDateTimeFromElement(ele, "daydatevaliduntil");

							if (ele.HasAttribute("description"))
								tv.Description = this.GetStringFromElement(ele, "description");

							if (ele.HasAttribute("hasdecimalplaces"))
								tv.HasDecimalPlaces = this.GetBoolFromElement(ele, "hasdecimalplaces");

							if (ele.HasAttribute("maxvalue"))
								tv.MaxValue = this.GetDoubleFromElement(ele, "maxvalue");

							if (ele.HasAttribute("minvalue"))
								tv.MinValue = this.GetDoubleFromElement(ele, "minvalue");

							this.Add(tv);
							break;
					}
				}

				ok = true;
			}

			return ok;
		}

        #endregion

        #region private methods

        /// <summary>
        /// Gets the boolean value from the specified element.
        /// </summary>
        /// <param name="ele">The element.</param>
        /// <param name="attr">The attribute.</param>
        /// <returns>The boolean value of the specified attribute in the element. The default return value is false.</returns>
        private bool GetBoolFromElement(XmlElement ele, string attr)
        {
            bool ret = false;

            // Accepts true or false in any letter case. Anything else, including a missing
            // attribute, gives false.
            bool.TryParse(ele.GetAttribute(attr), out ret);

            return ret;
        }

        /// <summary>
        /// Gets the DateTime value from the specified element.
        /// </summary>
        /// <param name="ele">The element.</param>
        /// <param name="attr">The attribute.</param>
        /// <returns>The DateTime value of the specified attribute in the element. The default return value is DateTime.MinValue.</returns>
        private DateTime GetDateTimeFromElement(XmlElement ele, string attr)
        {
            DateTime ret = DateTime.MinValue;

            // Parsed with the current culture. A failed parse gives MinValue.
            DateTime.TryParse(ele.GetAttribute(attr), out ret);

            return ret;
        }

        /// <summary>
        /// Gets the double value from the specified element.
        /// </summary>
        /// <param name="ele">The element.</param>
        /// <param name="attr">The attribute.</param>
        /// <returns>The double value of the specified attribute in the element. The default return value is 0.</returns>
        private double GetDoubleFromElement(XmlElement ele, string attr)
        {
            double ret = 0;

            // Commas become dots before parsing with the invariant culture, so "3,5" and "3.5"
            // are both read as 3.5 in every culture.
            double.TryParse(ele.GetAttribute(attr).Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out ret);

            return ret;
        }

        /// <summary>
        /// Gets the long value from the specified element.
        /// </summary>
        /// <param name="ele">The element.</param>
        /// <param name="attr">The attribute.</param>
        /// <returns>The long value of the specified attribute in the element. The default return value is 0.</returns>
        private long GetLongFromElement(XmlElement ele, string attr)
        {
            long ret = 0;

            // After a dot-to-comma swap, any value with a fractional part fails to parse
            // and gives 0.
            long.TryParse(ele.GetAttribute(attr).Replace(".", ","), out ret);

            return ret;
        }

        /// <summary>
        /// Gets the string value from the specified element.
        /// </summary>
        /// <param name="ele">The element.</param>
        /// <param name="attr">The attribute.</param>
        /// <returns>The string value of the specified attribute in the element. The default return value is an empty string.</returns>
        private string GetStringFromElement(XmlElement ele, string attr)
        {
            // GetAttribute returns an empty string, not null, for a missing attribute.
            string ret = ele.GetAttribute(attr);

            return ret;
        }

        #endregion
    }
}
