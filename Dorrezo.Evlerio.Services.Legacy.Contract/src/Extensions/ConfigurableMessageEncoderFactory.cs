/*
 * Holds the media type, charset and message version for one encoder and exposes that single
 * instance. The encoder reads MediaType, CharSet and MessageVersion back through this factory's
 * properties, so those fields must be set before the encoder is created.
 */
using System.Text;
using System.ServiceModel.Channels;
using System.ServiceModel.Configuration;

namespace Dorrezo.Evlerio.Services.Legacy.Contract.Extensions
{
    public class ConfigurableMessageEncoderFactory : MessageEncoderFactory
    {
        //************************************************************
        // Private members
        //************************************************************
        private MessageEncoder encoder;
        private MessageVersion version;
        private string mediaType;
        private string charSet;

        //************************************************************
        // Methods
        //************************************************************
        internal ConfigurableMessageEncoderFactory(string mediaType, string charSet, MessageVersion version)
        {
            this.version = version;
            this.mediaType = mediaType;
            this.charSet = charSet;
            // This must stay last, because the encoder's constructor reads MediaType and CharSet
            // from this instance.
            this.encoder = new ConfigurableMessageEncoder(this);
        }

        //************************************************************
        // Properties
        //************************************************************
        public override MessageEncoder Encoder
        {
            // Returns the same encoder every time, so all channels share its precomputed content
            // type.
            get { return this.encoder; }
        }

        public override MessageVersion MessageVersion
        {
            get { return this.version; }
        }

        internal string MediaType
        {
            get { return this.mediaType; }
        }

        /// <summary>
        /// The raw configured value; the encoder decides what empty or "none" means.
        /// </summary>
        internal string CharSet
        {
            get { return this.charSet; }
        }
    }

}
