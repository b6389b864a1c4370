using System;
using System.Xml.Serialization;
using System.Diagnostics;

namespace Dorrezo.Evlerio.Security.Wrapper
{
    /// <summary>
    /// RuleAge
    /// </summary>
    [Serializable()]
    [DebuggerDisplay("RuleAge -> ValidFrom: {ValidFrom}, ErrorId: {Error.Id}, Min: {Min}, Max: {Max}, Type: {Type}, Include: {Include}")]
    public class RuleAge : BaseRule
    {
        /// <summary>
        /// Gets the original name of this instance.
        /// </summary>
        [XmlIgnore]
        public override string OriginalName
        {
            // The name the rule carries in its source data.
            get { return "alter"; }
        }

        /// <summary>
        /// Gets or sets the min age value.
        /// </summary>
        /// <value>A <see cref="double"/> value representing the min age value.</value>
        public double Min { get; set; }

        /// <summary>
        /// Gets or sets the max age value.
        /// </summary>
        public double Max { get; set; }

        /// <summary>
        /// Gets or sets the type.
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// Gets or sets the include (true) or exclude (false) condition.
        /// </summary>
        public bool Include { get; set; }


        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="RuleAge"/> class.
        /// </summary>
        public RuleAge() { }

        #endregion

        #region Public Methods

        /// <summary>
        /// Determines whether the specified age.
        /// </summary>
        public bool IsInRange(int value)
        {
            // A Max of 0 means no upper limit. Both bounds are inclusive, for example Min 18 and
            // Max 0 accepts every age from 18 up.
            return Min <= value && (Max.Equals(0) ? int.MaxValue : Max) >= value;
        }

        /// <summary>
        /// Returns the current <see cref="BaseRule"/>.
        /// </summary>
        public override BaseRule Clone()
        {
            // A shallow copy, so reference members are shared with the original.
            object returnValue = this.MemberwiseClone();
            return (BaseRule)returnValue;
        }

        #endregion
    }
}
