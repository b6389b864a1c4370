using System;
using System.Linq;
using System.Collections.Generic;
using Dorrezo.Common.Util;

namespace Dorrezo.Evlerio.Beo.PatientManagement
{
    /// <summary>
    /// Holds the external keys of one patient; the list may stay null until the first add or
    /// assignment.
    /// </summary>
    [Serializable]
    public class ExternalPatientKeyCollection
    {
        //This class does not implement ICollection but has a List<ExternalPatientKey> instance.
        private List<ExternalPatientKey> _externalPatientKeys;

        /// <summary>
        /// Gets or sets the External patient Keys.
        /// </summary>
        /// <value>The external patient keys.</value>
        public ExternalPatientKey[] ExternalPatientKeys
        {
            // Creates the list lazily on read, so later calls like Find no longer hit a null list.
            get { return _externalPatientKeys == null ? (_externalPatientKeys = new List<ExternalPatientKey>()).ToArray() : _externalPatientKeys.ToArray(); }
            // Throws ArgumentNullException for a null array.
            set { _externalPatientKeys = new List<ExternalPatientKey>(value); }
        }

        /// <summary>
        /// Gets true if this collection has patient keys; otherwise, false.
        /// </summary>
        /// <value><c>true</c> if this instance has patient keys; otherwise, <c>false</c>.</value>
        public bool HasPatientKeys
        {
            get
            {
                return _externalPatientKeys.IsNullOrEmpty() == false;
            }
        }

        private ExternalPatientKey GetKeyObjectFromKeyString(string patientKeyString)
        {
            // Matching is case-insensitive. Throws if the list is null, which ContainsKey and
            // IsKeyMarkedAsDefault guard against.
            return _externalPatientKeys.Find(epk => string.Compare(epk.ExternalPatientKeyValue, patientKeyString, true) == 0);
        }

        /// <summary>
        /// Determines whether this instance contains the specified patient ID.
        /// </summary>
        /// <param name="patientKeyString">The patient key.</param>
        /// <returns>
        /// 	<c>true</c> if the specified patient ID contains key; otherwise, <c>false</c>.
        /// </returns>
        public bool ContainsKey(string patientKeyString)
        {
            if (_externalPatientKeys.IsNullOrEmpty() || String.IsNullOrEmpty(patientKeyString))
                return false;
            else
                return this.GetKeyObjectFromKeyString(patientKeyString) != null;
        }

        /// <summary>
        /// Determines whether the key which matches the specified patient ID is marked as default.
        /// </summary>
        /// <param name="patientKeyString">The patient ID.</param>
        /// <returns></returns>
        public bool IsKeyMarkedAsDefault(string patientKeyString)
        {
            if (_externalPatientKeys == null)
                return false;
            ExternalPatientKey epk = this.GetKeyObjectFromKeyString(patientKeyString);
            return epk == null ? false : epk.IsDefaultForXDTConnection;
        }

        /// <summary>
        /// Determines whether this instance contains the specified EPK.
        /// </summary>
        /// <param name="epk">The EPK.</param>
        /// <returns>
        /// 	<c>true</c> if this instance contains the specified epk; otherwise, <c>false</c>.
        /// </returns>
        public bool Contains(ExternalPatientKey epk)
        {
            // Compares by reference on a copied array.
            return ExternalPatientKeys.Contains(epk);
        }

        /// <summary>
        /// Adds the specified new <see cref="ExternalPatientKey"/>.
        /// </summary>
        /// <param name="epk">The epk.</param>
        public void Add(ExternalPatientKey epk)
        {
            // The list is replaced only when it is null or empty, so existing keys are never lost.
            if (_externalPatientKeys.IsNullOrEmpty())
                _externalPatientKeys = new List<ExternalPatientKey>();

            _externalPatientKeys.Add(epk);
        }

        /// <summary>
        /// Adds a range of <see cref="ExternalPatientKey"/> objects.
        /// </summary>
        /// <param name="epks">The epk.</param>
        public void AddRange(ExternalPatientKey[] epks)
        {
            if (_externalPatientKeys.IsNullOrEmpty())
                _externalPatientKeys = new List<ExternalPatientKey>();

            _externalPatientKeys.AddRange(epks);
        }

        /// <summary>
        /// Removes the specified <see cref="ExternalPatientKey"/>.
        /// </summary>
        /// <param name="epk">The epk.</param>
        /// <returns></returns>
        public bool Remove(ExternalPatientKey epk)
        {
            return _externalPatientKeys.IsNullOrEmpty() ? false : _externalPatientKeys.Remove(epk);
        }

        /// <summary>
        /// Removes all <see cref="ExternalPatientKey"/> objects.
        /// </summary>
        public void RemoveAll()
        {
            if (!_externalPatientKeys.IsNullOrEmpty())
                _externalPatientKeys.Clear();
        }

        /// <summary>
        /// Gets the default patient key. If no default patient key exists, but returnLowestIDAsFallback
        /// is true, the instance with the lowest ExternalPatientKeyID will be returned;
        /// otherwise, null will be returned.
        /// </summary>
        /// <param name="returnLowestIDAsFallback">if set to <c>true</c>, returns the <see cref="ExternalPatientKey"/>
        /// with the lowest External PatientKeyID.</param>
        /// <returns></returns>
        public ExternalPatientKey GetDefaultPatientKey(bool returnLowestIDAsFallback)
        {
            if (_externalPatientKeys.IsNullOrEmpty())
                return null;
            else
            {
                ExternalPatientKey epk = _externalPatientKeys.Find(e => e.IsDefaultForXDTConnection == true);
                // The non-short-circuit & has the same result here because both operands are
                // bools.
                if (epk == null & returnLowestIDAsFallback)
                {
                    // Sorts the stored list in place, so the order of ExternalPatientKeys changes
                    // as a side effect.
                    _externalPatientKeys.Sort(new ExternalPatientKeyComparer());
                    
                    //Return the key with the lowest key
                    for (int index = 0; index < _externalPatientKeys.Count; index++)
                    {
                        // Skips empty and "-1" keys, so null is returned when every key is empty.
                        if (_externalPatientKeys[index].IsEmpty == false)
                        {
                            // The comparer places non-numeric keys before numeric ones, so this
                            // "lowest" pick favours a non-numeric key over any number.
                            epk = _externalPatientKeys[index];
                            break;
                        }
                    }
                }
                return epk;
            }
        }
    }

    /// <summary>
    /// This implementation of <see cref="IComparer{ExternalPatientKey}"/> is used for sorting <see cref="List{ExternalPatientKey}"/> collections.
    /// </summary>
    public class ExternalPatientKeyComparer : IComparer<ExternalPatientKey>
    {
        #region IComparer<ExternalPatientKey> Members

        /// <summary>
        /// Compares two external patient keys.
        /// </summary>
        /// <param name="x">A patient ID.</param>
        /// <param name="y">A patient ID.</param>
        /// <returns></returns>
        public int Compare(ExternalPatientKey x, ExternalPatientKey y)
        {
            if (x == null)
            {
                if (y == null) return 0;
                if (y != null) return -1;
            }
            else
            {
                if (y == null) return 1;

                //At this point, x and y are not null references
                if (String.IsNullOrEmpty(x.ExternalPatientKeyValue) && !String.IsNullOrEmpty(y.ExternalPatientKeyValue))
                    return -1;
                

                if (!String.IsNullOrEmpty(x.ExternalPatientKeyValue) && String.IsNullOrEmpty(y.ExternalPatientKeyValue))
                    return 1;
                
                // Relies on the IsNumeric extension accepting null without throwing, since both
                // values may still be null here.
                if (x.ExternalPatientKeyValue.IsNumeric(false) && !y.ExternalPatientKeyValue.IsNumeric(false))
                    return 1;

                if (!x.ExternalPatientKeyValue.IsNumeric(false) && y.ExternalPatientKeyValue.IsNumeric(false))
                    return -1;

                if (x.ExternalPatientKeyValue.IsNumeric(false) && y.ExternalPatientKeyValue.IsNumeric(false))
                {
                    UInt32 xIntValue = 0;
                    // Numbers outside the UInt32 range fail to parse and compare as 0.
                    UInt32.TryParse(x.ExternalPatientKeyValue, out xIntValue);
                    
                    UInt32 yIntValue = 0;
                    UInt32.TryParse(y.ExternalPatientKeyValue, out yIntValue);
                    
                    if (xIntValue > yIntValue)
                        return 1;

                    if (xIntValue < yIntValue)
                        return -1;
                }
            }
            // Two non-numeric values always compare as equal; they are not ordered alphabetically.
            return 0;
        }

        #endregion
    }

}
