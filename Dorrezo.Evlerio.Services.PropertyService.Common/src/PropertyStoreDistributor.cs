/*
 * Routes container requests to registered stores by the root of the UNC path. Stores are
 * registered under their lower-cased identifier. Loading or creating a container extracts the
 * root, lowers it and passes the call to the matching store, while saving routes by the
 * container's StoreId. A single lock guards the registry, and each call into a store is made after
 * the lock is released, so a slow store does not block registration or other lookups.
 */
using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Services.PropertyService.Common
{
    internal sealed class PropertyStoreDistributor : PropertyStoreBaseClass , IPropertyService
    {
        Dictionary<string , IPropertyStore> _Stores = new Dictionary<string , IPropertyStore>();
        object _StoreLock = new object();

        public PropertyStoreDistributor()
            : base( "PropertyStoreDistributor" )
        {
        }

        /// <summary>
        /// Lower-casing with the invariant culture makes registration and lookup ignore case.
        /// </summary>
        private string GetIdentifier( IPropertyStore store )
        {
            System.Diagnostics.Debug.Assert( !string.IsNullOrEmpty( store.Identifier ) , 
                "the store identifier must be set" );
            return store.Identifier.ToLower( System.Globalization.CultureInfo.InvariantCulture );
        }

        /// <summary>
        /// Throws ArgumentException if a store with the same identifier, ignoring case, is already
        /// registered.
        /// </summary>
        public void AddPropertyStore( IPropertyStore store )
        {
            string id = GetIdentifier( store );
            lock( _StoreLock )
            {
                if( !_Stores.ContainsKey( id ) )
                    _Stores.Add( id , store );
                else
                    throw new ArgumentException( "store" );
            }
        }

        /// <summary>
        /// Removes by identifier, not by instance, so any store with the same identifier
        /// unregisters the one that was added. An unknown identifier does nothing.
        /// </summary>
        public void RemovePropertyStore( IPropertyStore store )
        {
            string id = GetIdentifier( store );
            lock( _StoreLock )
            {
                if( _Stores.ContainsKey( id ) )
                    _Stores.Remove( id );
            }
        }

        /// <summary>
        /// Ignores case in the same way as registration.
        /// </summary>
        public bool IsPropertyStoreRegistered(string identifier)
        {
            lock (_StoreLock)
            {
                return _Stores.ContainsKey(identifier.ToLower(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        #region overridden

        /// <summary>
        /// Does not call CheckUncPath; PropertyDbStore and PropertySysStore check the path
        /// themselves. An empty root gives an ArgumentException, and a root with no registered
        /// store gives an ArgumentException that names the root.
        /// </summary>
        protected override IPropertyContainer DoGetPropertyContainer( long partyId , 
            string uncPath , bool loadSubTree )
        {
            string storeId = ExtractStoreIdentifier( uncPath );
            if( string.IsNullOrEmpty( storeId ) )
                throw new ArgumentException( "" , "uncPath" );

            IPropertyStore store = null;
            lock( _StoreLock )
            {
                // The root from the path is lowered to match the registered identifiers.
                _Stores.TryGetValue( storeId.ToLower( System.Globalization.CultureInfo.InvariantCulture ) , out store );
            }

            if( store != null )
                return store.GetPropertyContainer( partyId , uncPath , loadSubTree );
            else
                throw new ArgumentException( String.Format( SR.PropertyServiceWrongStoreIdEx , storeId ) , "uncPath" );
        }

        /// <summary>
        /// Routes the same way as loading, but asks the chosen store for a new empty container.
        /// </summary>
        protected override IPropertyContainer DoCreateNewPropertyContainer( long partyId , string uncPath )
        {
            string storeId = ExtractStoreIdentifier( uncPath );
            if( string.IsNullOrEmpty( storeId ) )
                throw new ArgumentException( "" , "uncPath" );

            IPropertyStore store = null;
            lock( _StoreLock )
            {
                _Stores.TryGetValue( storeId.ToLower( System.Globalization.CultureInfo.InvariantCulture ) , out store );
            }

            if( store != null )
                return store.CreateNewPropertyContainer( partyId , uncPath );
            else
                throw new ArgumentException( String.Format( SR.PropertyServiceWrongStoreIdEx , storeId ) , "uncPath" );
        }

        protected override void DoSaveProperties( IPropertyContainer propertyContainer )
        {
            if( propertyContainer == null ) throw new ArgumentNullException( "propertyContainer" );

            IPropertyStore store = null;
            lock( _StoreLock )
            {
                // StoreId is used as given, without lowering, to find the store that created the
                // container.
                _Stores.TryGetValue( propertyContainer.StoreId , out store );
            }

            if( store != null )
                store.SaveProperties( propertyContainer );
            else
                throw new ArgumentException( String.Format( SR.PropertyServiceWrongStoreIdEx ,
                    propertyContainer.StoreId ) , "propertyContainer" );
        }

        #endregion

    }
}
