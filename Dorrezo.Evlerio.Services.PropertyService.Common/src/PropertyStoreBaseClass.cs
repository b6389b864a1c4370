/*
 * Common base for property stores. The public IPropertyStore methods forward to protected Do
 * methods that each store overrides. The constructor fixes the store's identifier, which is the
 * root a UNC path must carry to belong to the store. CheckUncPath enforces that rule for
 * subclasses, and the default container creation calls it before returning an empty container
 * bound to this store.
 */
using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Services.PropertyService.Common
{
    internal abstract class PropertyStoreBaseClass : IPropertyStore , IPropertyService
    {
        string _Identifier;
        public PropertyStoreBaseClass( string identifier )
        {
            if( string.IsNullOrEmpty( identifier ) ) throw new ArgumentNullException( "identifier" );
            _Identifier = identifier;
        }

        /// <summary>
        /// Throws ArgumentNullException for a null or empty path, ArgumentException when the root
        /// differs from the identifier ignoring case, and ArgumentOutOfRangeException for a path
        /// longer than 300 characters.
        /// </summary>
        protected void CheckUncPath( string uncPath )
        {
            if( String.IsNullOrEmpty( uncPath ) )
                throw new ArgumentNullException( "uncPath" );

            if( !this._Identifier.Equals( UncPathHelper.ExtractRoot( uncPath ) ,
                   StringComparison.InvariantCultureIgnoreCase ) )
                throw new ArgumentException( "uncPath" );

            if( uncPath.Length > 300 )
                throw new ArgumentOutOfRangeException( "uncPath" );
        }

        #region abstract
        protected abstract IPropertyContainer DoGetPropertyContainer( long partyId , string uncPath , bool loadSubTree );

        protected abstract void DoSaveProperties( IPropertyContainer propertyContainer );
        #endregion

        #region protected virtual
        /// <summary>
        /// Creates an empty container without loading anything from the store; the distributor
        /// overrides this.
        /// </summary>
        protected virtual IPropertyContainer DoCreateNewPropertyContainer( long partyId , string uncPath )
        {
            this.CheckUncPath( uncPath );
            return new PropertyContainer( this , partyId , uncPath );
        }
        #endregion

        public static string ExtractStoreIdentifier( string uncPath )
        {
            return UncPathHelper.ExtractRoot( uncPath );
        }

        public static KeyValuePair<string , string> ExtractPathAndKey( string relPathAndKey )
        {
            return UncPathHelper.ExtractPathAndKey( relPathAndKey );
        }

        #region IPropertyStore Members

        public string Identifier
        {
            get { return this._Identifier; }
        }

        /// <summary>
        /// These public entry points add no logic of their own; validation lives in the Do
        /// overrides.
        /// </summary>
        public IPropertyContainer GetPropertyContainer( long partyId , string uncPath , bool loadSubTree )
        {
            return DoGetPropertyContainer( partyId , uncPath , loadSubTree );
        }

        public void SaveProperties( IPropertyContainer propertyContainer )
        {
            DoSaveProperties( propertyContainer );
        }

        public IPropertyContainer CreateNewPropertyContainer( long partyId , string uncPath )
        {
            return DoCreateNewPropertyContainer( partyId , uncPath );
        }

        #endregion

    }
}
