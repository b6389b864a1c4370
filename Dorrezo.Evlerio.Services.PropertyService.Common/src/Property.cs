using System;

namespace Dorrezo.Evlerio.Services.PropertyService.Common
{
    #region Class Property

    /// <summary>
    /// This class is an implementation of a serializeable property.
    /// </summary>
    [Serializable]
    public class Property
    {
        long _PartyId;
        string _Path;
        string _Key;
        string _Value;

        /// <summary>Initializes a new instance of the <see cref="Property"/> class.</summary>
        public Property()
        {
        }
        /// <summary>Initializes a new instance of the <see cref="Property"/> class.</summary>
        /// <param name="partyId">[System.Int64]<br></br>
        /// This is the PartyID of the user, whose property is stored. Some of the stores 
        /// work only for one user. Use SystemPartyID in this case.
        /// </param>
        /// <param name="path">[System.String]<br></br>
        /// This is an optional parameter, wich can be used as a sort of folder identifier for the property. 
        /// Not all stores support the path. The length of the path, including its root may not exceed 300 characters.
        /// </param>
        /// <param name="key">[System.String]
        /// This is the name of the property. The length of the key may not exceed 100 characters.
        /// </param>
        /// <param name="value">System.String</param>
        public Property(long partyId, string path, string key, string value)
        {
            // Null path or key is rejected here, but the parameterless constructor and the setters
            // skip every check, so limits only hold for objects built through this constructor.
            if (path == null) throw new ArgumentNullException("path");
            if (key == null) throw new ArgumentNullException("key");

            // The 300 and 100 character limits match the checks in the container and store base,
            // so a value accepted there also fits here.
            if (path.Length > 300)
                throw new ArgumentOutOfRangeException("path");
            if (key.Length > 100)
                throw new ArgumentOutOfRangeException("key");


            // Value is stored as given and may be null; only path and key are checked.
            _PartyId = partyId;
            _Path = path;
            _Key = key;
            _Value = value;
        }
        /// <summary>
        /// Gets or sets the PartyId of the property.
        /// </summary>
        /// <value>The party id.</value>
        public long PartyId
        {
            get { return _PartyId; }
            set { _PartyId = value; }
        }
        /// <summary>
        /// Gets or sets the path of the property.
        /// </summary>
        /// <value>The path.</value>
        public string Path
        {
            get { return _Path; }
            set { _Path = value; }
        }
        /// <summary>
        /// Gets or sets the key of the property.
        /// </summary>
        /// <value>The key.</value>
        public string Key
        {
            get { return _Key; }
            set { _Key = value; }
        }
        /// <summary>
        /// Gets or sets the value of the property.
        /// </summary>
        /// <value>The value.</value>
        public string Value
        {
            get { return _Value; }
            set { _Value = value; }
        }
    }
    #endregion
}
