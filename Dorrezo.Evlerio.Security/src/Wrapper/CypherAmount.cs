using System;
using System.Diagnostics;

namespace Dorrezo.Evlerio.Security.Wrapper
{
    /// <summary>
    /// Represents the cost (amount) of a cypher.
    /// </summary>
    [Serializable]
    [DebuggerDisplay("CypherAmount -> Amount: {Amount}, ValidFrom: {ValidFrom}, ValidUntil: {ValidUntil}")]
    public class CypherAmount
    {
        /// <summary>
        /// Gets or sets the amount of the cypher.
        /// </summary>
        /// <value>The amount.</value>
        public Double Amount { get; set; }
        /// <summary>
        /// Gets or sets the valid from date of the amount.
        /// </summary>
        /// <value>The valid from.</value>
        public DateTime ValidFrom { get; set; }
        /// <summary>
        /// Gets or sets the valid until date of the amount.
        /// </summary>
        /// <value>The valid until.</value>
        public DateTime ValidUntil { get; set; }

        /// <summary>
        /// Default Constructor.
        /// </summary>
        public CypherAmount()
        {

        }

        /// <summary>
        /// Clones the cypher amount object.
        /// </summary>
        /// <returns>A new cypher amount object.</returns>
        public CypherAmount Clone()
        {
            // Every field is a value type, so this copy is fully independent of the source.
            CypherAmount result = new CypherAmount();
            result.Amount = Amount;
            result.ValidFrom = ValidFrom;
            result.ValidUntil = ValidUntil;
            return result;
        }

        /// <summary>
        /// Returns if the cypher amount is valid within a given date.
        /// </summary>
        /// <param name="value">The date.</param>
        /// <returns>If the cypher amount is within the date.</returns>
        public Boolean IsInRange(DateTime value)
        {
            // A ValidUntil of DateTime.MinValue is replaced by value itself, which is always at
            // least value.Date, so the amount has no end date. For example, ValidFrom 1 Jan with
            // open end is in range for any later date.
            return ValidFrom <= value.Date && (ValidUntil.Equals(DateTime.MinValue) ? value : ValidUntil) >= value.Date;
        }
    }
}
