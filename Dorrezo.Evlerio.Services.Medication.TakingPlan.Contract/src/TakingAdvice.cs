using System;
using System.Globalization;

namespace Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract
{
    /// <summary>
    /// The taking advice always refers to one package.
    /// </summary>
    [Serializable()]
    public class TakingAdvice
    {
        #region Public properties
        /// <summary>
        /// _Validate decides whether setting DisplayText recomputes Value from the text.
        /// </summary>
        private string _DisplayText;
        private bool _Validate;

        /// <summary>
        /// Gets or sets the displayed name of the taking advice.
        /// </summary>
        public string DisplayText
        {
            get
            {
                return _DisplayText;
            }

            set
            {
                _DisplayText = value;

                // When validation is off, Value is reset to 0.0 every time DisplayText is set.
                if (_Validate)
                    Value = ParseTakingAdviceAmount(_DisplayText);
                else
                    Value = 0.0;
            }
        }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        public Double Value { get; set; }

        /// <summary>
        /// Parses amount expressions like 0.5, 1.0, 1,5, 1/2 etc and gives back the amount double value.
        /// </summary>
        /// <param name="amount"></param>
        /// <returns></returns>
        public static Double ParseTakingAdviceAmount(string amount)
        {
            Double parsedAmount;
            if (amount.IndexOf('/') != -1)
            {
                string[] fraction = amount.Split('/');
                if (fraction.Length != 2)
                {
                    throw new ArgumentException("Please enter a valid fraction.");
                }
                // An empty part counts as 0, so "/2" gives 0 and "1/" fails on the zero
                // denominator. Non-numeric parts make Int32.Parse throw FormatException.
                Double numerator = !String.IsNullOrEmpty(fraction[0]) ? Int32.Parse(fraction[0]) : 0;
                Double denominator = !String.IsNullOrEmpty(fraction[1]) ? Int32.Parse(fraction[1]) : 0;

                if (denominator == 0)
                {
                    throw new DivideByZeroException(String.Format("Unable to divide {0} by {1}.", numerator, denominator));
                }

                // Both parts are doubles, so "1/2" gives 0.5 rather than integer division.
                parsedAmount = numerator / denominator;
            }
            else if (amount.IndexOf('.') != -1)
            {
                // The '.' is read as the decimal separator whatever the current culture is.
                parsedAmount = Double.Parse(amount, CultureInfo.InvariantCulture);
            }
            else
            {
                parsedAmount = Double.Parse(amount.Replace(',', '.'), CultureInfo.InvariantCulture);
            }
            return parsedAmount;
        }

        #endregion

        #region constructor
                       
        /// <summary>
        /// DisplayText is set while _Validate is still false, and Value is then set to the
        /// value argument; validation only applies to later DisplayText changes.
        /// </summary>
        public TakingAdvice(Double value, string displayText, bool validate)
        {
            DisplayText = displayText;
            Value = value;
            _Validate = validate;
        }

        public TakingAdvice(string displayText, bool validate)
        {
            DisplayText = displayText;
            _Validate = validate;
        }

        public TakingAdvice() { }
        #endregion

        #region Public methods

        /// <summary>
        /// This hash follows the value-based Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return (DisplayText == null ? 0 : DisplayText.GetHashCode()) ^ Value.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            if (obj is TakingAdvice)
            {
                var advice = (TakingAdvice)obj;
                if (advice.DisplayText == DisplayText && advice.Value == Value)
                {
                    return true;
                }
            }
            return false;
        }

        #endregion
    }
}
