/*
 * Identifies a form by a name that is compared without regard to case, plus a valid-from date, so
 * the pair can serve as an equality and dictionary key. Equals and GetHashCode follow the same
 * rule: the name through an invariant-culture, case-insensitive comparison and the date exactly.
 * As a result, keys that differ only in name casing compare equal and hash alike.
 */
using System;
using Dorrezo.Common;

namespace Dorrezo.Fxr
{
    public class FormResolutionKey : IEquatable<FormResolutionKey>
    {
        #region fields

        private DateTime _ValidFrom;
        private readonly string _UniqueName;

        #endregion fields

        /// <summary>
        /// A key that names the form alone; it carries no valid-from date (DateTime.MinValue).
        /// </summary>
        public FormResolutionKey(string uniqueName)
        {
            // Not through the two-argument constructor: its guard takes DateTime.MinValue (the
            // default) for a missing date.
            Guard.ArgumentNotNullOrEmptyString(uniqueName, "uniqueName");

            _UniqueName = uniqueName;
            _ValidFrom = DateTime.MinValue;
        }

        public FormResolutionKey(string uniqueName, DateTime validFrom)
        {
            Guard.ArgumentNotNullOrEmptyString(uniqueName, "uniqueName");
            Guard.ArgumentNotNull(validFrom, "validFrom");

            _UniqueName = uniqueName;
            _ValidFrom = validFrom;
        }

        #region IEquatable<FormResolutionKey>
        
        /// <summary>
        /// A null other gives false. The same instance gives true at once. Otherwise both the name
        /// and the date must match, so ("Order", MinValue) equals ("ORDER", MinValue) but not
        /// ("Order", any other date).
        /// </summary>
        public bool Equals(FormResolutionKey other)
        {
            var result = false;

            if (other != null)
            {
                if (this == other)
                {
                    result = true;
                }
                else
                {
                    var areStringsEqual = string.Compare(_UniqueName, other.UniqueName, StringComparison.InvariantCultureIgnoreCase ) == 0;
                    bool areDatesEqual = _ValidFrom == other._ValidFrom;

                    result = areStringsEqual && areDatesEqual;
                }
                
            }

            return result;
        }

        #endregion IEquatable<FormResolutionKey>

        #region object override

        public override bool Equals (object obj)
        {
            if (obj == null)
                return false;

            var key = obj as FormResolutionKey;

            // Any object that is not a FormResolutionKey gives false; a key is handed to the typed
            // Equals above.
            return key != null && Equals(key);
        }

        public override int GetHashCode()
        {
            // This uses the same case-insensitive comparer as Equals, so names that differ only in
            // casing give the same hash, as equal keys must.
            int hash = StringComparer.InvariantCultureIgnoreCase.GetHashCode(_UniqueName);
            int dateHash = _ValidFrom.GetHashCode();

            return hash + dateHash;
        }

        #endregion object override

        #region properties

        public DateTime ValidFrom
        {
            get { return _ValidFrom; }
        }

        public string UniqueName
        {
            get { return _UniqueName; }
        }

        #endregion properties
    }
}
