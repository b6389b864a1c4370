/*
 * Wraps a StructuredDataCollection whose first element is treated as the package, and answers name
 * lookups against that package's direct children. The constructor stores the collection and
 * immediately resolves PackageType by matching the package's Name against the PackageDataType
 * member names. FindData and GetDataValue(key) return the first child with a matching name.
 * GetAllKeys collects every matching child, and GetDataValue(key, subKey) searches the children of
 * those.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorrezo.Evlerio.DataExchange;
using Dorrezo.Evlerio.DataExchange.Xdt.Enums;

namespace Dorrezo.Evlerio.Module.GDT.Reader
{
    /// <summary>
    /// Value Object to easy read from gdt data collection
    /// </summary>
    public class GdtDataReader
    {
        private StructuredDataCollection _Data;
        private PackageDataType _PackageType;

        public GdtDataReader(StructuredDataCollection gdtData)
        {
            _Data = gdtData;
            DeterminePackageType();       
        }

        private void DeterminePackageType()
        {
            // Unknown remains when the data is empty or the package name matches no enum member
            // name, compared exactly and case-sensitively.
            _PackageType = PackageDataType.Unknown;

            if (Package != null)
            {
                foreach (string enumValue in Enum.GetNames(typeof(PackageDataType)))
                {
                    if (enumValue == Package.Name)
                    {
                        // The name comes from Enum.GetNames, so parsing it back always yields a
                        // defined member.
                        _PackageType = (PackageDataType)Enum.Parse(typeof (PackageDataType), enumValue);
                        return;
                    }
                }
            }

            return;
        }

        /// <summary>
        /// Gets the package of the gdt data conatiner
        /// </summary>
        public StructuredDataCollection Package
        {
            get
            {
                // An empty collection yields null here, which DeterminePackageType checks before
                // reading the package name.
                if (_Data.Count == 0)
                {
                    return null;
                }

                return _Data[0];
            }
        }

        /// <summary>
        /// Gets the PackageType of the GdtPackage
        /// </summary>
        public PackageDataType PackageType
        {
            get { return _PackageType; }
        }

        /// <summary>
        /// Returns the GdtData of subkey
        /// </summary>
        public StructuredDataCollection FindData(string key)
        {
            foreach (StructuredDataCollection item in Package)
            {
                if (item.Name == key)
                {
                    return item;
                }
            }

            return null;
        }

        /// <summary>
        /// Returns a key value.
        /// </summary>
        /// <param name="key">key</param>
        /// <returns>value</returns>
        public string GetDataValue(string key)
        {
            StructuredDataCollection collection = FindData(key);
            if (collection != null)
            {
                return collection.Value;
            }

            // A missing key gives string.Empty rather than null, so callers cannot tell a missing
            // key from an empty value.
            return string.Empty;
        }

        /// <summary>
        /// Returns a subkey value
        /// </summary>
        public string GetDataValue(string key, string subKey)
        {
            string value = string.Empty;
            List<StructuredDataCollection> list = GetAllKeys(key);
            // GetAllKeys always returns a list; an empty one leaves the result as string.Empty.
            if (list != null)
            {
                foreach (StructuredDataCollection collection in list)
                {
                    foreach (StructuredDataCollection col in collection)
                    {
                        if (col.Name.Equals(subKey))
                        {
                            value = col.Value;
                            // The break only leaves the inner loop, so when several parent entries
                            // hold subKey the last one wins, e.g. values "A" then "B" return "B".
                            break;
                        }
                    }
                }
            }

            return value;
        }

        /// <summary>
        /// Returns a list of structured data collections with to parentkey
        /// </summary>
        /// <param name="key">Parentkey</param>
        public List<StructuredDataCollection> GetAllKeys(string key)
        {
            List<StructuredDataCollection> list = new List<StructuredDataCollection>();
            foreach (StructuredDataCollection item in Package)
            {
                if (item.Name.Equals(key))
                {
                    list.Add(item);
                }
            }
            return list;
        } 
    }
}
