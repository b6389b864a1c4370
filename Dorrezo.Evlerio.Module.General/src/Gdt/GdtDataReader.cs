/*
 * Wraps a parsed GDT collection whose first element is the package. The constructor sets the
 * package type once, by matching the package name exactly against the GdtPackageType member names,
 * and uses None when no name matches. Field lookups scan the package's direct children in order,
 * and the first child with the requested name wins. GetDataValue returns "" for a missing field,
 * so callers cannot tell a missing field from an empty one.
 */
namespace Dorrezo.Evlerio.Module.General.Gdt
{
    using System;
    using System.Reflection;
    using Dorrezo.Evlerio.Client.Services.ExternalMsgService;
    using Dorrezo.Evlerio.DataExchange;

    public class GdtDataReader
    {
        #region Fields (2) 

        private StructuredDataCollection _Data;
        private GdtPackageType _PackageType;

        #endregion Fields 

        #region Constructors (1) 

        public GdtDataReader(StructuredDataCollection gdtData)
        {
            this._Data = gdtData;
            this.DeterminePackageType();
        }

        #endregion Constructors 

        #region Properties (2) 

        public StructuredDataCollection Package
        {
            get
            {
                // An empty collection yields null here, which DeterminePackageType and
                // GetAndCheckPackageType both check for.
                if (this._Data.Count == 0)
                    return null;
                return this._Data[0];
            }
        }

        public GdtPackageType PackageType
        {
            get { return this._PackageType; }
        }

        #endregion Properties 

        #region Methods (3) 

        // Public Methods (2) 

        public StructuredDataCollection FindData(string key)
        {
            // This expects a non-empty collection, because with no data Package is null and the
            // loop has nothing to enumerate.
            foreach (StructuredDataCollection sdc in this.Package)
            {
                if (sdc.Name == key)
                    return sdc;
            }
            return null;
        }

        public string GetDataValue(string key)
        {
            StructuredDataCollection sdc = this.FindData(key);
            if (sdc != null)
                return sdc.Value;
            return "";
        }

        // Private Methods (1) 

        private void DeterminePackageType()
        {
            this._PackageType = GdtPackageType.None;
            if (this.Package != null)
            {
                // The name match is case-sensitive, so a package named "package6301" stays None.
                string[] values = Enum.GetNames(typeof(GdtPackageType));
                foreach (string value in values)
                    if (value == this.Package.Name)
                    {
                        // Parsing the same name that just matched cannot fail, and the first match
                        // ends the search.
                        this._PackageType = (GdtPackageType) Enum.Parse(typeof(GdtPackageType), value);
                        return;
                    }
            }
        }

        #endregion Methods 
    }
}
