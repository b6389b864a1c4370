/*
 * Holds one party's properties in insertion order, plus a dictionary keyed by path joined with
 * key. Additions and deletions find an existing entry through the dictionary, while searches scan
 * the list. AddProperty and DeleteProperty update both collections together.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace Dorrezo.Evlerio.Services.PropertyService.Common
{
    internal sealed class PropertyIndexList : IEnumerable<Property>
    {
        List<Property> _PropertyList = new List<Property>();
        Dictionary<string , Property> _Index = new Dictionary<string , Property>();

        public PropertyIndexList()
        {
        }

        /// <summary>
        /// If a property with the same path and key is present, only its Value is updated and the
        /// passed object is dropped. Otherwise the property is added to both collections.
        /// </summary>
        public void AddProperty( Property prop )
        {
            if( prop == null ) throw new ArgumentNullException( "prop" );
            string key = GetIndexKey( prop );
            Property p = null;
            _Index.TryGetValue( key , out p );
            if( p != null )
            {
                p.Value = prop.Value;
            }
            else
            {
                _Index.Add( key , prop );
                _PropertyList.Add( prop );
            }
        }

        /// <summary>
        /// The index key is compared case-sensitively, while FindProperties compares paths ignoring
        /// case.
        /// </summary>
        string GetIndexKey( Property prop )
        {
            return String.Format( "{0}{1}" , prop.Path , prop.Key );
        }

        /// <summary>
        /// Scans the whole list. Without the subtree flag, paths must match exactly, ignoring case.
        /// With it, any path that starts with the given path matches, including the path itself.
        /// </summary>
        public List<Property> FindProperties( string path , bool loadSubTree )
        {
            List<Property> list = new List<Property>();
            foreach( Property p in _PropertyList )
            {
                if( !loadSubTree )
                {
                    if( p.Path.Equals( path , StringComparison.InvariantCultureIgnoreCase ) )
                        list.Add( p );
                }
                else
                {
                    if( p.Path.IndexOf( path , StringComparison.InvariantCultureIgnoreCase ) == 0 )
                        list.Add( p );
                }
            }
            return list;
        }

        public int Count
        {
            get { return _PropertyList.Count; }
        }

        public void DeleteProperty( string key , string path )
        {
            if( string.IsNullOrEmpty( key ) ) throw new ArgumentNullException( "key" );
            // Built the same way as GetIndexKey; a null path contributes nothing. A key that is
            // not present leaves both collections unchanged.
            string indexkey = String.Format( "{0}{1}" , path , key );
            Property p = null;
            _Index.TryGetValue( indexkey , out p );
            if( p != null )
            {
                _Index.Remove( indexkey );
                _PropertyList.Remove( p );
            }
        }

        public IEnumerator<Property> GetEnumerator()
        {
            return _PropertyList.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _PropertyList.GetEnumerator();
        }
    }
}
