/*
 * Reads typed values from a form set's data by key. Each getter checks that the key is not null or
 * empty, finds the row whose name equals the key, throws this file's KeyNotFoundException when no
 * row exists, and otherwise parses the row's text with fixed rules, throwing FormatException when
 * parsing fails. Number and date parsing use the invariant culture, so the result does not depend
 * on the machine's regional settings.
 */
using Dorrezo.FormDesigner.FormElements;
using Dorrezo.Common;
using System;
using System.Globalization;
using System.Collections.Generic;



namespace Dorrezo.Evlerio.Beo.DynForms
{
    public class FormSetAdapter : IFormDataAccessor
    {

        #region IFormDataAccessor Members

        /// <summary>
        /// The set is stored as given; every getter dereferences it, and the FormSet property can
        /// replace it between calls.
        /// </summary>
        public FormSetAdapter(FormSet formSet)
        {
            this.m_FormSet = formSet;
        }
        public bool GetBoolean(string key)
        {
            Guard.ArgumentNotNullOrEmptyString(key, "key");

            // Row lookup is repeated in each getter; a missing row is an error, never a default
            // value.
            FormSet.FormDataRow row = m_FormSet.FormData.FindByName(key);
            if (row == null)
                throw new KeyNotFoundException(key);

            bool retValue;
            // bool.TryParse accepts only "true" or "false" in any letter case, with surrounding
            // whitespace; "1" or "yes" throw.
            if (!bool.TryParse(row.TextValue, out retValue))
                throw new FormatException(String.Format("Unable to parse the value {0} to an 'boolean'.", row.TextValue));

            return retValue;
        }

        public string GetString(string key)
        {
            Guard.ArgumentNotNullOrEmptyString(key, "key");

            FormSet.FormDataRow row = m_FormSet.FormData.FindByName(key);
            if (row == null)
                throw new KeyNotFoundException(key);

            // Returns the stored text as is, with no parsing or trimming.
            return row.TextValue;
        }

        public int GetInt(string key)
        {
            Guard.ArgumentNotNullOrEmptyString(key, "key");

            FormSet.FormDataRow row = m_FormSet.FormData.FindByName(key);
            if (row == null)
                throw new KeyNotFoundException(key);

            int retValue;
            // NumberStyles.Integer allows an optional sign and surrounding whitespace: " -42 "
            // gives -42, while "1,000" or "4.0" throw.
            if (!int.TryParse(row.TextValue, NumberStyles.Integer, CultureInfo.InvariantCulture, out retValue))
                throw new FormatException(String.Format("Unable to parse the value {0} to an 'int'.", row.TextValue));

            return retValue;
        }
        
        public double GetDouble(string key)
        {
            Guard.ArgumentNotNullOrEmptyString(key, "key");

            FormSet.FormDataRow row = m_FormSet.FormData.FindByName(key);
            if (row == null)
                throw new KeyNotFoundException(key);

            double retValue;
            // AllowDecimalPoint permits only digits and a dot: "3.5" gives 3.5, but "-3.5", "1e3",
            // " 3.5" or "3,5" throw, because signs, exponents, whitespace and commas are not
            // allowed.
            if (!double.TryParse(row.TextValue, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out retValue))
                throw new FormatException(String.Format("Unable to parse the value {0} to an 'double'.", row.TextValue));

            return retValue;
        }

        public float GetFloat(string key)
        {
            Guard.ArgumentNotNullOrEmptyString(key, "key");

            FormSet.FormDataRow row = m_FormSet.FormData.FindByName(key);
            if (row == null)
                throw new KeyNotFoundException(key);

            float retValue;
            // Same rules as GetDouble, so a negative or comma-separated value throws.
            if (!float.TryParse(row.TextValue, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out retValue))
                throw new FormatException(String.Format("Unable to parse the value {0} to an 'float'.", row.TextValue));

            return retValue;
        }

        public char GetChar(string key)
        {
            Guard.ArgumentNotNullOrEmptyString(key, "key");

            FormSet.FormDataRow row = m_FormSet.FormData.FindByName(key);
            if (row == null)
                throw new KeyNotFoundException(key);

            char retValue;
            // char.TryParse needs exactly one character: "x" gives 'x', while "" or "xy" throw.
            if (!char.TryParse(row.TextValue, out retValue))
                throw new FormatException(String.Format("Unable to parse the value {0} to a 'char'.", row.TextValue));

            return retValue;
        }

        public DateTime GetDateTime(string key)
        {
            Guard.ArgumentNotNullOrEmptyString(key, "key");

            FormSet.FormDataRow row = m_FormSet.FormData.FindByName(key);
            if (row == null)
                throw new KeyNotFoundException(key);

            DateTime retValue;
            // Invariant culture reads slash-separated numeric dates month first, and
            // DateTimeStyles.None applies no time zone conversion, so the result keeps whatever
            // kind the text implies.
            if (!DateTime.TryParse(row.TextValue, CultureInfo.InvariantCulture, DateTimeStyles.None, out  retValue))
                throw new FormatException(String.Format("Unable to parse the value {0} to a 'datetime'.", row.TextValue));

            return retValue;
        }

        #endregion

        public FormSet FormSet
        {
            get { return m_FormSet; }
            set { m_FormSet = value; }
        }

        #region Private--------------------------------------------------
        private FormSet m_FormSet;
        #endregion-------------------------------------------------------
    }
    /// <summary>
    /// Serializable with the protected serialization constructor, so the exception can be binary
    /// serialized and recreated.
    /// </summary>
    [Serializable]
    public class KeyNotFoundException : Exception
    {
        public KeyNotFoundException() { }
        public KeyNotFoundException(string message) : base(message) { }
        public KeyNotFoundException(string message, Exception inner) : base(message, inner) { }
        protected KeyNotFoundException(
          System.Runtime.Serialization.SerializationInfo info,
          System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }
}
