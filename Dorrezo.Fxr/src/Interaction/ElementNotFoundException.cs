/*
 * An exception raised when a requested element cannot be found, carrying the requested id as
 * RequestId. The id is written under the "RequestId" entry when serialized and read back from it
 * when deserialized, so it survives a round trip.
 */
using System;
using Dorrezo.Common;

namespace Dorrezo.Fxr.Interaction
{
    [Serializable]
    public class ElementNotFoundException : Exception
    {
        #region fields

        private readonly string _RequestId;

        /// <summary>
        /// This entry name must match in GetObjectData and in the deserializing constructor, or
        /// RequestId is lost on round trip.
        /// </summary>
        private const string _RequestIdIdentifier = "RequestId";
        
        #endregion fields

        #region construction

        /// <summary>
        /// With no arguments the base default message is used and RequestId stays null.
        /// </summary>
        public ElementNotFoundException()
        {
        }

        public ElementNotFoundException(string id) : base(SR.ElementNotFound)
        {
            Guard.ArgumentNotNullOrEmptyString(id, "id");

            _RequestId = id;
        }
        
        public ElementNotFoundException(string id, Exception inner) : base(SR.ElementNotFound, inner)
        {
            Guard.ArgumentNotNullOrEmptyString(id, "id");

            _RequestId = id;
        }

        /// <summary>
        /// The entries are scanned rather than looked up because the RequestId entry is absent when
        /// the id was null or empty, so RequestId stays null in that case.
        /// </summary>
        protected ElementNotFoundException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info,context)
        {
            Guard.ArgumentNotNull(info, "info");

            foreach (System.Runtime.Serialization.SerializationEntry entry in info)
            {
                if (entry.Name == _RequestIdIdentifier)
                    _RequestId = (string)entry.Value;
            }
        }

        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, Flags = System.Security.Permissions.SecurityPermissionFlag.SerializationFormatter)]
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            Guard.ArgumentNotNull(info, "info");

            // A null or empty id is left out of the serialized data instead of being stored.
            if (!string.IsNullOrEmpty(_RequestId))
                info.AddValue(_RequestIdIdentifier, _RequestId);

            base.GetObjectData (info, context);
        }

        #endregion construction

        #region properties

        [System.Xml.Serialization.XmlIgnore]
        public string RequestId
        {
            get { return _RequestId; }
        }
        #endregion properties
    }
}
