/*
 * Reads and writes, as an XML file, the per-party property dictionary it shares with its owning
 * store. The file has a Preferences root with a version attribute, one Party element per party id,
 * and one Property element per property with Key, Path and Value attributes. Read merges the file
 * into the dictionary, and Write replaces the file with the whole dictionary; neither method locks
 * the dictionary. BeginWrite and EndWrite run Write on another thread through an asynchronous
 * delegate.
 */
namespace Dorrezo.Evlerio.Services.PropertyService.Common
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Xml;
    using System.IO;

    internal sealed class PropertyFsReaderWriter
    {
        const string _StartElement = "Preferences";
        const string _VersionAttr = "_Version";
        const string _Version = "1.0";

        const string _PartyElement = "Party";
        const string _IdAttr = "Id";

        const string _PropertyElement = "Property";
        const string _KeyAttr = "Key";
        const string _PathAttr = "Path";
        const string _ValueAttr = "Value";

        string _Filename;
        /// <summary>
        /// The same dictionary instance the store passes in, so a read fills the store directly and
        /// a write sees its current content.
        /// </summary>
        Dictionary<long , PropertyIndexList> _Store;

        public PropertyFsReaderWriter( string filename , Dictionary<long , PropertyIndexList> store )
        {
            _Filename = filename;
            _Store = store;
        }

        public void Read()
        {
            // A missing or zero-length file leaves the dictionary unchanged instead of failing.
            if( File.Exists( _Filename ) )
            {
                using( FileStream xmlFile = new FileStream( _Filename , FileMode.Open , FileAccess.Read , FileShare.Read ) )
                {
                    if( xmlFile.Length == 0 ) return;

                    XmlTextReader xmlreader = new XmlTextReader( xmlFile );
                    xmlreader.WhitespaceHandling = WhitespaceHandling.None;
                    // With no resolver, external entities or DTDs referenced by the file are not
                    // fetched.
                    xmlreader.XmlResolver = null;

                    //Initialize XmlTextReader and read the start element.
                    if( !xmlreader.IsStartElement( _StartElement ) )
                        throw new Exception( SR.SettingsWrongFileContent );

                    //Parse the file and read each of the nodes.
                    long lastId = long.MinValue;
                    // The file is read as a flat sequence: each Property element is attached to
                    // the most recent Party start element, and nesting is not checked.
                    while( xmlreader.Read() )
                    {
                        if( xmlreader.Name == _PartyElement )
                        {
                            if( xmlreader.NodeType != XmlNodeType.EndElement )
                            {
                                string id = xmlreader.GetAttribute( _IdAttr );
                                // A missing or non-numeric Id stops the whole read with an
                                // exception.
                                if( !long.TryParse( id , out lastId ) )
                                    throw new Exception( SR.SettingsWrongFileContent );

                                // Parties already in the dictionary are kept, and the file's
                                // properties are merged into them.
                                if( !_Store.ContainsKey( lastId ) )
                                    _Store[lastId] = new PropertyIndexList();
                            }
                        }
                        else if( xmlreader.Name == _PropertyElement )
                        {
                            System.Diagnostics.Debug.Assert( lastId != long.MinValue );

                            string path = xmlreader.GetAttribute( _PathAttr );
                            string key = xmlreader.GetAttribute( _KeyAttr );
                            string val = xmlreader.GetAttribute( _ValueAttr );

                            PropertyIndexList pil = null;
                            if( _Store.TryGetValue( lastId , out pil ) )
                            {
                                try
                                {
                                    // The Property constructor throws for a null or over-long path
                                    // or key. Such entries are skipped, and only a debug assertion
                                    // reports them.
                                    Property p = new Property( lastId , path , key , val );
                                    // A property with the same path and key as an existing one
                                    // overwrites that entry's value.
                                    pil.AddProperty( p );
                                }
                                catch( Exception ex )
                                {
                                    System.Diagnostics.Debug.Assert( false , ex.Message );
                                }
                            }
                        }
                    }
                }

            }
        }

        public void Write()
        {
            // FileMode.Create truncates any existing file, so the file is rewritten from the
            // dictionary instead of being appended to.
            using( FileStream xmlFile = new FileStream( _Filename , FileMode.Create , FileAccess.Write , FileShare.Read ) )
            {
                XmlTextWriter xmlwriter = new XmlTextWriter( xmlFile , System.Text.Encoding.UTF8 );

                xmlwriter.WriteStartElement( _StartElement );
                xmlwriter.WriteAttributeString( _VersionAttr , _Version );

                foreach( KeyValuePair<long , PropertyIndexList> pair in _Store )
                {
                    xmlwriter.WriteStartElement( _PartyElement );
                    xmlwriter.WriteAttributeString( _IdAttr , pair.Key.ToString() );

                    foreach( Property p in pair.Value )
                    {
                        System.Diagnostics.Debug.Assert( pair.Key == p.PartyId );

                        xmlwriter.WriteStartElement( _PropertyElement );
                        xmlwriter.WriteAttributeString( _KeyAttr , p.Key );
                        xmlwriter.WriteAttributeString( _PathAttr , p.Path );
                        xmlwriter.WriteAttributeString( _ValueAttr , p.Value );
                        xmlwriter.WriteEndElement();
                    }
                    xmlwriter.WriteEndElement();
                }
                xmlwriter.WriteEndElement();
                // Close flushes the writer. No XML declaration is written, because
                // WriteStartDocument is not called.
                xmlwriter.Close();
            }
        }

        delegate void WriteDelegate();

        /// <summary>
        /// The delegate is passed as the async state so that EndWrite can get it back for
        /// EndInvoke.
        /// </summary>
        public IAsyncResult BeginWrite( AsyncCallback callback )
        {
            WriteDelegate wd = new WriteDelegate( Write );
            return wd.BeginInvoke( callback , wd );
        }

        public void EndWrite( IAsyncResult asyncResult )
        {
            // EndInvoke blocks until Write finishes and rethrows any exception Write raised.
            WriteDelegate wd = ( WriteDelegate )asyncResult.AsyncState;
            wd.EndInvoke( asyncResult );
        }
    }
}
