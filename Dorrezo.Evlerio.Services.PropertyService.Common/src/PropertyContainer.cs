/*
 * Holds one party's string properties for one store path in memory and converts typed values to
 * and from invariant-culture strings. A store creates it with itself, a party id and a UNC path,
 * then fills it through the indexer. Callers read with the Get methods, which fall back to a
 * default, and write with the Set methods, which all end in SetProperty for validation. Deletions
 * are recorded by name in a separate list, so a store's save can remove them from its backing
 * storage before writing the remaining keys.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;

namespace Dorrezo.Evlerio.Services.PropertyService.Common
{
    internal class PropertyContainer : IPropertyContainer
    {
        long _PartyId;
        string _UncPath;
        string _RelativePath;
        PropertyStoreBaseClass _Store;
        /// <summary>
        /// Keys compare with the invariant culture and ignore case, so "Color" and "color" address
        /// the same entry. A name may be a plain key or a path-style name holding a sub-path and a
        /// key.
        /// </summary>
        readonly Dictionary<string, string> _Properties = new Dictionary<string, string>( StringComparer.InvariantCultureIgnoreCase );
        /// <summary>
        /// Names are only ever added here. A name that is deleted and then set again appears both
        /// in this list and in the keys.
        /// </summary>
        readonly List<string> _DeletedProperties = new List<string>();

        public PropertyContainer( PropertyStoreBaseClass store , long partyId , string uncPath )
        {
            if( store == null ) throw new ArgumentNullException( "store" );

            _Store = store;
            _PartyId = partyId;
            // The normalized path may have at most 300 characters, the same limit Property and
            // CheckUncPath apply.
            _UncPath = UncPathHelper.Normalize( uncPath );

            if( _UncPath.Length > 300 )
                throw new ArgumentOutOfRangeException( "name(path)" );

            // The UNC path with its root removed; the root is what CheckUncPath compares to the
            // store identifier. Stores use this value as the Path of the properties they persist.
            _RelativePath = UncPathHelper.RemoveRoot( _UncPath );

            if( _RelativePath == null ) throw new ArgumentNullException( "uncPath" );
        }

        #region IPropertyContainer Members

        public long PartyId
        {
            get { return _PartyId; }
        }

        public int Count
        {
            get { return _Properties.Count; }
        }

        public string UncPath
        {
            get { return _UncPath; }
        }

        public string RelativePath
        {
            get { return _RelativePath; }
        }

        /// <summary>
        /// The identifier of the store that created the container; the distributor uses it to route
        /// a save back to that store.
        /// </summary>
        public string StoreId
        {
            get { return _Store.Identifier; }
        }

        /// <summary>
        /// Reading a missing name returns null instead of throwing. Writing goes through
        /// SetProperty, so a null value or an invalid name throws.
        /// </summary>
        public string this[ string name ]
        {
            get
            {
                string value = null;
                _Properties.TryGetValue( name , out value );
                return value;
            }
            set
            {
                SetProperty( name , value );
            }
        }

        /// <summary>
        /// A missing value, or any text other than true or false in any case, returns the default.
        /// </summary>
        public bool GetBoolean( string name , bool defaultValue )
        {
            string value;
            if( !_Properties.TryGetValue( name , out value ) )
                return defaultValue;

            bool result;
            if( bool.TryParse( value , out result ) )
                return result;

            return defaultValue;
        }

        public int GetInt32( string name , int defaultValue )
        {
            string value;
            if( !_Properties.TryGetValue( name , out value ) )
                return defaultValue;

            int result;
            // With the invariant culture and NumberStyles.Number, a leading sign, surrounding
            // white space and group separators are accepted, which covers what SetInt32 writes.
            if( int.TryParse( value , NumberStyles.Number , CultureInfo.InvariantCulture , out result ) )
                return result;

            return defaultValue;
        }

        public long GetInt64( string name , long defaultValue )
        {
            string value;
            if( !_Properties.TryGetValue( name , out value ) )
                return defaultValue;

            long result;
            if( long.TryParse( value , NumberStyles.Number , CultureInfo.InvariantCulture , out result ) )
                return result;

            return defaultValue;
        }

        public float GetFloat( string name , float defaultValue )
        {
            string value;
            if( !_Properties.TryGetValue( name , out value ) )
                return defaultValue;

            float result;
            // AllowExponent is added because the invariant ToString of very large or very small
            // values uses exponent notation, such as 1E+20.
            if( float.TryParse( value , NumberStyles.Number | NumberStyles.AllowExponent , CultureInfo.InvariantCulture , out result ) )
                return result;

            return defaultValue;
        }

        public double GetDouble( string name , double defaultValue )
        {
            string value;
            if( !_Properties.TryGetValue( name , out value ) )
                return defaultValue;

            double result;
            if( double.TryParse( value , NumberStyles.Number | NumberStyles.AllowExponent , CultureInfo.InvariantCulture , out result ) )
                return result;

            return defaultValue;
        }

        public string GetString( string name , string defaultValue )
        {
            string value;
            if( !_Properties.TryGetValue( name , out value ) )
                return defaultValue;

            return value;
        }

        /// <summary>
        /// Colors are stored as the signed 32-bit ARGB integer written by SetColor. An opaque color
        /// has 255 in its top byte, so its ARGB value is negative, and NumberStyles.Number accepts
        /// the leading minus.
        /// </summary>
        public Color GetColor( string name , Color defaultValue )
        {
            string value;
            if( !_Properties.TryGetValue( name , out value ) )
                return defaultValue;

            int argb;
            if( int.TryParse( value , NumberStyles.Number , CultureInfo.InvariantCulture , out argb ) )
            {
                return Color.FromArgb( argb );
            }

            return defaultValue;
        }

        /// <summary>
        /// T must be an enum type; this is checked at run time and throws ArgumentException even
        /// when the name is missing. A stored name that Enum.IsDefined accepts is parsed directly.
        /// Other text is parsed only for [Flags] enums, where a combination such as "A, B" is not
        /// one defined name. A failed parse, or undefined text for an enum without [Flags], returns
        /// the default.
        /// </summary>
        public T GetEnum<T>( string name , T defaultValue )
        {
            Type enumType = typeof( T );
            if( !enumType.IsEnum )
                throw new ArgumentException( "T" );

            string value;
            if( !_Properties.TryGetValue( name , out value ) )
                return defaultValue;

            if( !Enum.IsDefined( enumType , value ) )
            {
                object[] attributes = enumType.GetCustomAttributes( typeof( FlagsAttribute ) , false );

                // if a flag attribute exists, the value may be a combination of flags
                // due to defined for generic type parameter, we have to to this with try-catch
                if( attributes.Length > 0 )
                {
                    try
                    {
                        return ( T )Enum.Parse( enumType , value );
                    }
                    catch( Exception ) { }
                }

                return defaultValue;
            }

            return ( T )Enum.Parse( enumType , value );
        }

        /// <summary>
        /// Validates the name and value, then stores the value under the full name as given. For a
        /// path-style name, the path part must start with the path delimiter, and its length plus
        /// the container's UNC path length may not exceed 300. The key part must be non-empty and
        /// at most 100 characters. An existing entry is overwritten, and a name deleted earlier
        /// stays in DeletedKeys.
        /// </summary>
        public void SetProperty( string name , string value )
        {
            if( string.IsNullOrEmpty( name ) )
                throw new ArgumentNullException( "name" );
            if( value == null ) throw new ArgumentNullException( "value" );

            string key = name;
            bool isPath = UncPathHelper.IsPath( name );
            if( isPath )
            {
                KeyValuePair<string , string> pair = UncPathHelper.ExtractPathAndKey( name );
                key = pair.Key;
                if( pair.Value[0] != UncPathHelper.PathDelimiter )
                    throw new ArgumentException( string.Format( SR.PropertyServicePathInvalidEx, name ) );

                if( pair.Value.Length + _UncPath.Length > 300 )
                    throw new ArgumentOutOfRangeException( "name(path)" );
            }

            if( string.IsNullOrEmpty( key ) )
                throw new ArgumentException( "name" );

            if( key.Length > 100 )
                throw new ArgumentOutOfRangeException( "name" );

            // The whole name, path part included, is the dictionary key; stores split it again
            // when saving.
            _Properties[name] = value;
        }

        /// <summary>
        /// Keys and Values are the dictionary's live collections. They reflect later changes, and
        /// they must not be enumerated while the container is being modified.
        /// </summary>
        public ICollection<string> Keys
        {
            get { return _Properties.Keys; }
        }

        public ICollection<string> Values
        {
            get { return _Properties.Values; }
        }
        public void SetBoolean( string name , bool value )
        {
            SetProperty( name , value.ToString( CultureInfo.InvariantCulture ) );
        }

        public void SetInt32( string name , int value )
        {
            SetProperty( name , value.ToString( CultureInfo.InvariantCulture ) );
        }

        public void SetInt64( string name , long value )
        {
            SetProperty( name , value.ToString( CultureInfo.InvariantCulture ) );
        }

        public void SetFloat( string name , float value )
        {
            SetProperty( name , value.ToString( CultureInfo.InvariantCulture ) );
        }

        public void SetDouble( string name , double value )
        {
            SetProperty( name , value.ToString( CultureInfo.InvariantCulture ) );
        }

        public void SetColor( string name , Color value )
        {
            // Goes through SetInt32 so that GetColor can parse the value back with the same number
            // style.
            SetInt32( name , value.ToArgb() );
        }

        public void SetEnum( string name , Enum value )
        {
            // Writes the enum's name, or a comma-separated list for a flag combination, which
            // GetEnum parses back.
            SetProperty( name , value.ToString() );
        }

        /// <summary>
        /// Applies the same name rules as SetProperty except the path-length check. Deleting a name
        /// that is not present does nothing and records nothing. A present name is removed and
        /// recorded in DeletedKeys once.
        /// </summary>
        public void DeleteProperty( string name )
        {
            if( string.IsNullOrEmpty( name ) ) throw new ArgumentNullException( "name" );

            string key = name;
            bool isPath = UncPathHelper.IsPath( name );
            if( isPath )
            {
                key = UncPathHelper.ExtractPathAndKey( name ).Key;
            }

            if( string.IsNullOrEmpty( key ) )
                throw new ArgumentException( "name" );
            if( key.Length > 100 )
                throw new ArgumentOutOfRangeException( "name" );

            if( _Properties.ContainsKey( name ) )
            {
                _Properties.Remove( name );

                if( !_DeletedProperties.Contains( name ) )
                {
                    _DeletedProperties.Add( name );
                }
            }
        }

        /// <summary>
        /// Returned live rather than copied; stores read it while saving.
        /// </summary>
        public ICollection<string> DeletedKeys
        {
            get { return _DeletedProperties; }
        }

        #endregion
    }
}
