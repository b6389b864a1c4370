/*
 * Keeps properties per party in memory, and in its file-backed form also persists them through
 * PropertyFsReaderWriter. The parameterless constructor gives the Sys store, which has no file, so
 * a save only updates memory. The filename constructor gives the Fis store, which reads the file
 * once at construction and rewrites the whole file after each save. Loading copies matching
 * properties into a new container, and saving merges a container into the party's list, applying
 * deletions first. Loading and saving hold the same lock.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Dorrezo.Evlerio.Services.PropertyService.Common;

namespace Dorrezo.Evlerio.Services.PropertyService.Common
{
    internal sealed class PropertySysStore : PropertyStoreBaseClass
    {
        string _Filename;
        PropertyFsReaderWriter _Accessor;
        IAsyncResult _AsyncCall;
        const int _WriteTimeout = 10000; //miliseconds
        /// <summary>
        /// Shared with the reader-writer, which fills it on read and serializes it on write.
        /// </summary>
        Dictionary<long , PropertyIndexList> _Store = new Dictionary<long , PropertyIndexList>();
        object _StoreLock = new object();

        public PropertySysStore()
            : base( UncPathHelper.GetPropertyStoreId( WellKnownPropertyStore.Sys ) )
        {
        }

        public PropertySysStore( string filename )
            : base( UncPathHelper.GetPropertyStoreId( WellKnownPropertyStore.Fis ) )
        {
            _Filename = filename;
            if( string.IsNullOrEmpty( filename ) )
                throw new ArgumentNullException( "filename" );

            // Read errors are rethrown as a new exception that carries the message and the file
            // name, so an unreadable file stops construction of this store.
            _Accessor = new PropertyFsReaderWriter( _Filename , _Store );
            try
            {
                _Accessor.Read();
            }
            catch( Exception ex )
            {
                throw new Exception( String.Format( SR.PropertySysStoreFileReadException ,
                    ex.Message , _Filename ) );
            }
        }

        public string Filename
        {
            get { return _Filename; }
        }

        /// <summary>
        /// Adds or updates a property in the party's list and creates the list on first use. It
        /// does not take the store lock.
        /// </summary>
        internal void AddProperty( Property prop )
        {
            if( prop == null ) throw new ArgumentNullException( "prop" );

            PropertyIndexList list;

            if( !_Store.TryGetValue( prop.PartyId , out list ) )
            {
                list = new PropertyIndexList();
                list.AddProperty( prop );
                _Store[prop.PartyId] = list;
            }
            else
            {
                list.AddProperty( prop );
            }
        }

        #region overridden
        protected override IPropertyContainer DoGetPropertyContainer( long partyId ,
            string uncPath , bool loadSubTree )
        {
            CheckUncPath( uncPath );

            PropertyContainer container = new PropertyContainer( this , partyId , uncPath );

            lock( _StoreLock )
            {
                if( _Store.ContainsKey( partyId ) )
                {
                    // The path without its root, the same form as the Path stored in each
                    // property.
                    string searchPath = UncPathHelper.RemoveRoot( uncPath );

                    List<Property> list = _Store[partyId].FindProperties( searchPath , loadSubTree );
                    FillContainerFromStore( searchPath , loadSubTree , list , container );
                }
            }

            return container;
        }

        /// <summary>
        /// Uses the same name mapping as the database store. Properties at the container's own path
        /// keep their plain key, and deeper ones become path-style names made from the remaining
        /// path plus the key.
        /// </summary>
        private void FillContainerFromStore( string searchPath , bool loadSubTree , List<Property> list , PropertyContainer container )
        {
            foreach( Property p in list )
            {
                if( loadSubTree )
                {
                    System.Diagnostics.Debug.Assert( p.Path.
                            IndexOf( container.RelativePath ) == 0 ,
                            String.Format( "sys path {0} invalid in property." , p.Path ) );

                    string key = String.Empty;
                    // For a relative path of n characters, Remove(0, n - 1) keeps its last
                    // character, which becomes the start of the name's path part.
                    if( !p.Path.Equals( container.RelativePath , StringComparison.InvariantCultureIgnoreCase ) )
                        key = p.Path.Remove( 0 , container.RelativePath.Length - 1 ) + p.Key;
                    else
                        key = p.Key;
                    // Goes through SetProperty, so a property read from the file without a Value
                    // makes this throw.
                    container[key] = p.Value;
                }
                else
                {
                    System.Diagnostics.Debug.Assert( p.Path.
                        Equals( container.RelativePath , StringComparison.InvariantCultureIgnoreCase ) ,
                        String.Format( "sys path {0} invalid in property." , p.Path ) );

                    container[p.Key] = p.Value;
                }
            }
        }

        protected override void DoSaveProperties( IPropertyContainer propertyContainer )
        {
            // The path is checked before the early return, so an invalid path throws even for an
            // empty container.
            CheckUncPath( propertyContainer.UncPath );
            // An empty container with no pending deletes saves nothing.
            if( !( propertyContainer.Count > 0 ) && propertyContainer.DeletedKeys.Count == 0 )
                return;

            lock( _StoreLock )
            {
                PropertyIndexList pil;
                if( !_Store.TryGetValue( propertyContainer.PartyId , out pil ) )
                {
                    pil = new PropertyIndexList();
                    _Store[propertyContainer.PartyId] = pil;
                }

                // Deletions are applied before additions, so a name that was deleted and then set
                // again keeps its new value.
                foreach( string deletedKey in propertyContainer.DeletedKeys )
                {
                    // Path-style names are split so the property under the deeper path is removed.
                    string realDeletedKey = deletedKey;
                    string deletedPath = propertyContainer.RelativePath;
                    if( UncPathHelper.IsPath( deletedKey ) )
                    {
                        KeyValuePair<string , string> dkvp = ExtractPathAndKey( deletedKey );
                        realDeletedKey = dkvp.Key;
                        // Substring(1) drops the path's first character, which the relative path
                        // already supplies at its end; this reverses the load mapping.
                        deletedPath = propertyContainer.RelativePath + dkvp.Value.Substring( 1 );
                    }
                    pil.DeleteProperty( realDeletedKey , deletedPath );
                }

                foreach( string key in propertyContainer.Keys )
                {
                    string realKey = key;
                    string path = propertyContainer.RelativePath;
                    if( UncPathHelper.IsPath( key ) )
                    {
                        KeyValuePair<string , string> kvp = ExtractPathAndKey( key );
                        realKey = kvp.Key;
                        path = propertyContainer.RelativePath + kvp.Value.Substring( 1 );
                    }

                    Property p = new Property( propertyContainer.PartyId ,
                        path , realKey , propertyContainer[key] );
                    // An existing path and key only get their value updated. Stored properties
                    // that the container does not name are left in place.
                    pil.AddProperty( p );
                }
                // Only the file-backed store writes. The whole dictionary, with every party, is
                // rewritten synchronously while the lock is still held.
                if( _Accessor != null )
                    _Accessor.Write();
            }
        }

        #endregion

        void WaitUntilSaved()
        {
            if( _AsyncCall != null )
            {
                try
                {
                    if( _AsyncCall.IsCompleted == false )
                    {
                        if( _AsyncCall.AsyncWaitHandle.WaitOne( _WriteTimeout , false ) == false )
                            throw new Exception( String.Format( String.Format( SR.PropertySysStoreWriteTimeoutEx , _WriteTimeout )) );
                    }

                    _Accessor.EndWrite( _AsyncCall );
                }
                catch( Exception ex )
                {
                    _AsyncCall = null;
                    throw new Exception( String.Format( SR.PropertyFisStoreWritingEx ,
                        _Filename , ex.Message ) );
                }

                _AsyncCall = null;
            }

        }
    }
}
