using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace Dorrezo.Fxr.Foundation
{
    /// <summary>
    /// Serializer methods for a KeyedDataContainer
    /// </summary>
    public class KeyedDataContainerSerializer
    {
        #region Private Constants

        private const string _ValueIdentifier = "Value";
        private const string _KeyIdentifier = "Key";
        private const string _ItemIdentifier = "Item";
        private const string _ItemsIdentifier = "Items";
        private const string _HistoryItemIdentifier = "HistoryItem";

        #endregion

        #region Private Members

        /// <summary>
        /// The constructor replaces these with the caller's dictionaries, so ReadData adds into
        /// those directly.
        /// </summary>
        private readonly Dictionary<string, string> _KeyValuePairs = new Dictionary<string, string>();
        private readonly Dictionary<string, IList<string>> _History = new Dictionary<string, IList<string>>(); 

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor for the serializer class.
        /// </summary>
        /// <param name="keyValuePairs">The key/value pairs from a keyed data container.</param>
        /// <param name="updatedDataHistory">The historic dictionary for the keyed data container. </param>
        public KeyedDataContainerSerializer(Dictionary<string, string> keyValuePairs,
            Dictionary<string, IList<string>> updatedDataHistory)
        {
            _KeyValuePairs = keyValuePairs;
            _History = updatedDataHistory;
        }

        #endregion

        #region Public Methods

        #region Serialization Methods

        /// <summary>
        /// Serializer method to deserialize the data and store it in a keyed data container.
        /// </summary>
        /// <param name="reader">The XML Reader to read the data.</param>
        public void ReadData(XmlReader reader)
        {
            // Each string is read and written as its own serialized string element, nested inside
            // Key, Value or a history Value.
            var formatter = new XmlSerializer(typeof(string));

            reader.MoveToContent();
            // The reader starts on a wrapper element, and this steps inside it. The ReadEndElement
            // after the loop consumes its end tag. WriteData writes only the Item elements, so the
            // wrapper is left to the caller; an empty container is an empty wrapper (<Data />), with
            // nothing inside and no end tag.
            if (reader.IsEmptyElement)
            {
                reader.Read();
                return;
            }
            reader.Read();
            reader.MoveToContent();
            
            while (reader.Name == _ItemIdentifier)
            {
                var value = "";
                var key = "";
                reader.Read();
                reader.MoveToContent();

                reader.ReadStartElement(_KeyIdentifier);

                reader.MoveToContent();
                key = (String)formatter.Deserialize(reader);

                reader.MoveToContent();
                reader.ReadEndElement();

                reader.MoveToContent();
               
                reader.ReadStartElement(_ValueIdentifier);
                reader.MoveToContent();
                value = (string)formatter.Deserialize(reader);
                
                reader.MoveToContent();

                // History sits inside Value, after the value string and before Value's end tag,
                // which is where WriteData puts it.
                ReadHistory(key, reader);
                
                reader.ReadEndElement();
                reader.MoveToContent();
                
                // A key already present, in the dictionary or earlier in the XML, throws
                // ArgumentException. Its history has already been stored by then.
                _KeyValuePairs.Add(key, value);
                
                reader.ReadEndElement();
                reader.MoveToContent();
            }

            reader.ReadEndElement();
        }

        private void ReadHistory(string key, XmlReader reader)
        {
            var formatter = new XmlSerializer(typeof(string));
            var historyList = new List<string>();

            reader.MoveToContent();
            // HistoryItem is optional, and without it the key gets no history entry.
            if (reader.Name == _HistoryItemIdentifier)
            {
                reader.Read();
                reader.MoveToContent();

                while(reader.Name == _ValueIdentifier)
                {
                    reader.Read();
                    reader.MoveToContent();

                    var value = (string)formatter.Deserialize(reader);
                    
                    reader.MoveToContent();

                    // The first value creates the list. Later values, or values for a key that
                    // already had history, are appended.
                    if (!_History.ContainsKey(key))
                    {
                        historyList.Add(value);
                        _History.Add(key, historyList);
                    }
                    else
                    {
                        _History[key].Add(value);
                    }

                    reader.ReadEndElement();
                    reader.MoveToContent();
                }

                reader.ReadEndElement();
                reader.MoveToContent();
            }
            
        }

        /// <summary>
        /// Serializer method to serialize data from a keyed data container.
        /// </summary>
        /// <param name="writer">The XML Writer to store the data.</param>
        public void WriteData(XmlWriter writer)
        {
            var formatter = new XmlSerializer(typeof(string));
            // Items are written in dictionary enumeration order.
            foreach (var keyValue in _KeyValuePairs)
            {
                /* Begin element */
                writer.WriteStartElement(_ItemIdentifier);

                /* Key */
                writer.WriteStartElement(_KeyIdentifier);
                formatter.Serialize(writer, keyValue.Key);
                writer.WriteEndElement();
                
                /* Value */
                writer.WriteStartElement(_ValueIdentifier);
                formatter.Serialize(writer, keyValue.Value);

                // If we have a historic value we need to write that too
                WriteHistory(keyValue.Key, writer);
                
                // Value is closed only after its history, and moving WriteHistory out of Value
                // would break ReadData.
                writer.WriteEndElement();

                /* End of element */
                writer.WriteEndElement();
            }
        }

        private void WriteHistory(string key, XmlWriter writer)
        {
            var formatter = new XmlSerializer(typeof(string));
            // A key without history writes no HistoryItem element.
            if (_History.ContainsKey(key))
            {
                /* Element to store all the history values for key */
                writer.WriteStartElement(_HistoryItemIdentifier);
                var temp = _History[key];
                foreach (var value in temp)
                {
                    writer.WriteStartElement(_ValueIdentifier);
                    formatter.Serialize(writer, value);
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
        }
        #endregion
        #endregion
    }
}
