namespace Dorrezo.Evlerio.DataExchange.Xdt
{
    using System.Collections.Generic;
    using Enums;

    /// <summary>
    /// This class holds the type of one Xdt package and the sub packages it contains.
    /// </summary>
    public class PackageData
    {
        /// <summary>
        /// Kept in arrival order; a linked list allows inserts in the middle.
        /// </summary>
        public LinkedList<SubPackageData> SubPackages { get; } = new LinkedList<SubPackageData>();

        public PackageDataType Type
        {
            get => _Type;
            set => _Type = value;
        }

        private PackageDataType _Type;
    }
}
