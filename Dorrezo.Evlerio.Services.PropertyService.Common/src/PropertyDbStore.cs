/*
 * Store backed by a database service. Loading a container asks the service for the properties at
 * the container's relative path, or for the whole subtree below it. Saving sends the container's
 * deletions first, then all of its current values. The service is passed to the internal
 * constructor or, when null, is fetched from ServiceManager on first use.
 */
using System;
using System.Collections.Generic;
using Dorrezo.Common.Services;

namespace Dorrezo.Evlerio.Services.PropertyService.Common
{
    internal sealed class PropertyDbStore : PropertyStoreBaseClass
    {
        /// <summary>
        /// Passes no service, so the service is resolved lazily on the first load or save.
        /// </summary>
        public PropertyDbStore() : this( null )
        {
        }
        internal PropertyDbStore( IPropertyDbService service )
            : base( UncPathHelper.GetPropertyStoreId( WellKnownPropertyStore.Dbs ) )
        {
            _DbService = service;
        }

        IPropertyDbService _DbService;

        #region overridden
        protected override IPropertyContainer DoGetPropertyContainer( long partyId ,
            string uncPath , bool loadSubTree )
        {
            // Done in both load and save, because either one may be the first call.
            if( _DbService == null )
            {
                _DbService = ServiceManager.GetService<IPropertyDbService>();
            }

            // Rejects a path whose root is not this store's identifier or that is longer than 300
            // characters.
            CheckUncPath( uncPath );

            PropertyContainer container = new PropertyContainer( this , partyId , uncPath );

            Property[] properties = null;
            if( loadSubTree )
            {
                // Database errors are passed on to the caller, so a failed load is not taken
                // for an empty container.
                properties = _DbService.GetPropertyTree( partyId , container.RelativePath );
            }
            else
            {
                // Without the subtree flag, only properties whose path equals the relative path
                // are requested.
                properties = _DbService.GetPropertiesWithPath( partyId , container.RelativePath );
            }

            if( properties != null )
            {
                foreach( Property p in properties )
                {
                    string key = null;
                    if( loadSubTree )
                    {
                        System.Diagnostics.Debug.Assert( p.Path.
                            IndexOf( container.RelativePath ) == 0 ,
                            String.Format( "db path {0} invalid in property." , p.Path ) );
                        // A deeper path becomes part of the container name. Remove keeps the
                        // relative path's last character: with a 4-character relative path,
                        // Remove(0, 3) leaves that character followed by the rest of the path.
                        // Appending the key then forms a path-style name.
                        if( !p.Path.Equals( container.RelativePath , StringComparison.InvariantCultureIgnoreCase ) )
                            key = p.Path.Remove( 0 , container.RelativePath.Length - 1 ) + p.Key;
                        else
                            key = p.Key;
                    }
                    else
                    {
                        System.Diagnostics.Debug.Assert( p.Path.
                            Equals( container.RelativePath , StringComparison.InvariantCultureIgnoreCase ) ,
                            String.Format( "db path {0} invalid in property." , p.Path ) );
                        key = p.Key;
                    }
                    // The indexer runs SetProperty, so a null Value or an over-long key returned
                    // by the service throws here.
                    container[key] = p.Value;
                }
            }

            return container;
        }

        protected override void DoSaveProperties( IPropertyContainer propertyContainer )
        {
            if( propertyContainer == null ) throw new ArgumentNullException( "propertyContainer" );
            System.Diagnostics.Debug.Assert( propertyContainer.StoreId == Identifier , "root path not valid" );

            if( _DbService == null )
            {
                _DbService = ServiceManager.GetService<IPropertyDbService>();
            }

            List<Property> delete = new List<Property>();

            // Deletions are sent before the saves, so a name that was deleted and then set again,
            // and so sits in both lists, ends with its new value.
            foreach( string relPath in propertyContainer.DeletedKeys )
            {
                Property p = new Property();
                p.PartyId = propertyContainer.PartyId;
                if( !UncPathHelper.IsPath( relPath ) )
                {
                    p.Path = propertyContainer.RelativePath;
                    p.Key = relPath;
                }
                else
                {
                    KeyValuePair<string , string> kvp = ExtractPathAndKey( relPath );
                    // Reverses the load mapping: Substring(1) drops the first character of the
                    // extracted path, the character the load took from the end of the relative
                    // path.
                    p.Path = propertyContainer.RelativePath + kvp.Value.Substring( 1 );
                    p.Key = kvp.Key;
                }
                delete.Add( p );
            }

            _DbService.DeleteProperties( delete.ToArray() );

            delete.Clear();

            // Every current key is saved, not only changed ones. The list used for the deletions
            // is cleared and reused for the save batch.
            foreach( string key in propertyContainer.Keys )
            {
                Property p = new Property();
                p.PartyId = propertyContainer.PartyId;
                if( !UncPathHelper.IsPath( key ) )
                {
                    p.Path = propertyContainer.RelativePath;
                    p.Key = key;
                }
                else
                {
                    KeyValuePair<string , string> kv = ExtractPathAndKey( key );
                    p.Path = propertyContainer.RelativePath + kv.Value.Substring( 1 );
                    p.Key = kv.Key;
                }
                p.Value = propertyContainer[key];
                delete.Add( p );
            }
            _DbService.SaveProperties( delete.ToArray() );
        }
        #endregion
    }
}
