/*
 * A WCF message encoder whose output charset, content type and message version come from its
 * factory. The constructor picks the writer encoding and builds the content type string once, and
 * both write paths reuse those settings, so the XML is written without a declaration. Incoming
 * bytes are copied out of the pooled buffer, the buffer is returned, and the copy is parsed
 * through the stream overload. Outgoing messages are serialized into memory and then copied into a
 * buffer taken from the buffer manager at the requested offset.
 */
using System;
using System.Text;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.IO;
using System.Xml;

namespace Dorrezo.Evlerio.Services.Legacy.Contract.Extensions
{
    public class ConfigurableMessageEncoder : MessageEncoder
    {
        //****************************************************************
        // Private members
        //****************************************************************
        private ConfigurableMessageEncoderFactory factory;
        /// <summary>
        /// Built once in the constructor and shared by both WriteMessage overloads.
        /// </summary>
        private XmlWriterSettings writerSettings;
        /// <summary>
        /// Fixed at construction, so later changes to the factory's values are not reflected here.
        /// </summary>
        private string contentType;

        //****************************************************************
        // Public Members
        //****************************************************************
        public ConfigurableMessageEncoder(ConfigurableMessageEncoderFactory factory)
        {
            this.factory = factory;
            this.writerSettings = new XmlWriterSettings();

            // An empty, null or case-insensitive "none" charset falls back to UTF-8 for writing.
            // For example, with MediaType "text/xml", "none" gives "text/xml", while an empty
            // charset gives "text/xml; charset=utf-8".
            if (string.IsNullOrEmpty(factory.CharSet) || string.Compare(factory.CharSet, "none", true)==0)
            {
                this.writerSettings.Encoding = Encoding.GetEncoding("UTF-8");

                // "none" suppresses the charset parameter, and a null media type becomes an empty
                // string.
                if (string.Compare(factory.CharSet, "none", true) == 0)
                    this.contentType = this.factory.MediaType ?? "";
                else
                    this.contentType = this.factory.MediaType + "; charset=" + this.writerSettings.Encoding.HeaderName;
            }
            else
            {
                // The name is resolved by Encoding.GetEncoding, which throws for a name it does
                // not know, so a bad charset fails here at construction.
                this.writerSettings.Encoding = Encoding.GetEncoding(factory.CharSet);
                this.contentType = this.factory.MediaType + "; charset=" + this.writerSettings.Encoding.HeaderName;
            }

            // The writer emits no XML declaration, so the content type header is the only place
            // the charset is stated.
            this.writerSettings.OmitXmlDeclaration = true;
        }

        //****************************************************************
        // Public properties
        //****************************************************************
        public override string ContentType
        {
            get { return contentType; }
        }

        public override string MediaType
        {
            get
            {
                return factory.MediaType;
            }
        }

        public override MessageVersion MessageVersion
        {
            get
            {
                return factory.MessageVersion;
            }
        }

        //****************************************************************
        // Public methods
        //****************************************************************
        public override Message ReadMessage(ArraySegment<byte> buffer, BufferManager bufferManager, string contentType)
        {
            // The payload is copied out first because the pooled array is handed back on the next
            // line and may be reused.
            Byte[] msgContents = new Byte[buffer.Count];
            Array.Copy(buffer.Array, buffer.Offset, msgContents, 0, msgContents.Length);
            bufferManager.ReturnBuffer(buffer.Array);
            MemoryStream stream = new MemoryStream(msgContents);
            // The content type argument is not used, and headers are unlimited on this path.
            return ReadMessage(stream, Int32.MaxValue);
        }

        public override Message ReadMessage(System.IO.Stream stream, int maxSizeOfHeaders, string contentType)
        {
            // Parses with default reader settings and builds the message using the factory's
            // message version.
            XmlReader reader = XmlReader.Create(stream);
            return Message.CreateMessage(reader, maxSizeOfHeaders, MessageVersion);
        }

        public override ArraySegment<Byte> WriteMessage(Message message, int maxMessageSize, BufferManager bufferManager, int messageOffset)
        {
            MemoryStream stream = new MemoryStream();
            XmlWriter writer = XmlWriter.Create(stream, this.writerSettings);
            message.WriteMessage(writer);
            // Closing flushes the writer, so Position below reflects every written byte.
            writer.Close();
            // GetBuffer can return an array longer than the data, so the real length comes from
            // Position.
            byte[] messageBytes = stream.GetBuffer();
            int messageLength = (int)stream.Position;
            stream.Close();
            int totalLength = messageLength + messageOffset;
            // The pooled buffer may be larger than requested. For example, offset 8 and a 100-byte
            // message need at least 108 bytes, and the returned segment is (8, 100).
            byte[] totalBytes = bufferManager.TakeBuffer(totalLength);
            Array.Copy(messageBytes, 0, totalBytes, messageOffset, messageLength);
            return new ArraySegment<byte>(totalBytes, messageOffset, messageLength);
        }

        public override void WriteMessage(Message message, Stream stream)
        {
            // Because the settings leave CloseOutput at its default of false, closing the writer
            // flushes the XML but leaves the caller's stream open.
            XmlWriter writer = XmlWriter.Create(stream, this.writerSettings);
            message.WriteMessage(writer);
            writer.Close();
        }
    }
}
