using System;

namespace Dorrezo.Common
{
    /// <summary>
    /// Used to Create All Constant Values that will be used Throughout the Application
    /// </summary>
    public sealed class Constants
    {
        /// <summary>
        /// Private constructor, the class only holds static values
        /// </summary>
        private Constants()
        {
        }

        /// <summary>
        /// The Datetime Entity, Applicable for Non-Nullable DateTime
        /// A Constant Value that stands for "no date".
        /// It equals DateTime.MinValue, the C# default of DateTime.
        /// It can be used to Validate whether a value is the default System Value or not
        /// </summary>
        public static readonly DateTime DateTimeNull = DateTime.MinValue;
    }
}
