namespace Dorrezo.Evlerio.Beo.TelematikInfrastruktur
{
    using System;
    using System.Collections.Generic;
    using Dorrezo.Common.Util;

    /// <summary>
    /// enthaelt Metadaten zu einem Konnektor
    /// </summary>
    public class ConnectorMetadata
    {
        /// <summary>
        /// gets or sets ConnectorProductVersion
        /// </summary>
        public string ConnectorProductVersion { get; set; }

        /// <summary>
        /// gets or sets ConnectorProductName
        /// </summary>
        public string ConnectorProductName { get; set; }

        /// <summary>
        /// Gets or sets the connector certificate expiry date.
        /// </summary>
        public DateTime? ConnectorCertificateExpiryDate { get; set; }

        /// <summary>
        /// compares two ConnectorMetadatas on naturalVersion-compare of ProductVersion-property.
        /// </summary>
        /// <param name="x">first ConnectorMetadata</param>
        /// <param name="y">second ConnectorMetadata</param>
        /// <returns>-1 if x is lower than y, 0 if x is equals to y, 1 if x is  higher than y</returns>
        public static int Compare(ConnectorMetadata x, ConnectorMetadata y)
        {
            // Null is ordered before any instance and two nulls compare equal, so sorted lists put
            // missing metadata first without throwing.
            if (x == null && y == null)
            {
                return 0;
            }

            if (x == null)
            {
                return -1;
            }

            if (y == null)
            {
                return 1;
            }

            // Versions are compared naturally rather than by ordinal order, so that, for example,
            // "2.10.0" ranks above "2.9.0". Only the product version takes part; name and expiry
            // date are ignored.
            NaturalComparer comparer = new NaturalComparer();
            return comparer.Compare(x.ConnectorProductVersion, y.ConnectorProductVersion);
        }
    }

    /// <summary>
    /// Implementation of IComparer for the ConnectorMetadata.
    /// </summary>
    public class ConnectorMetadataComparer : IComparer<ConnectorMetadata>
    {
        /// <summary>
        /// Performs a comparison of two objects of the same type and returns a value indicating
        ///   whether one object is less than, equal to, or greater than the other.
        /// </summary>
        /// <param name="x">The first object to compare.</param>
        /// <param name="y">The second object to compare.</param>
        /// <returns>
        /// Value Condition Less than zero <paramref name="x" /> is less than <paramref name="y" />. Zero
        ///   <paramref name="x" /> equals <paramref name="y" />. Greater than zero <paramref name="x" /> is greater than
        ///   <paramref name="y" />.
        /// </returns>
        public int Compare(ConnectorMetadata x, ConnectorMetadata y)
        {
            return ConnectorMetadata.Compare(x, y);
        }
    }
}
