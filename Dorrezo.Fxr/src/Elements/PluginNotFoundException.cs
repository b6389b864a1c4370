using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
using Dorrezo.Common;


namespace Dorrezo.Fxr.Elements
{

    /// <summary>
    /// Thrown to indicate if no plugin can be contacted within a context.
    /// </summary>
    [Serializable]
    public class PluginNotFoundException : Exception
    {
        private object _EventId;

        #region "c'tors"

        /// <summary>
        /// Initializes a new instance of the <see cref="PluginNotFoundException"/> class.
        /// </summary>
        public PluginNotFoundException()
            : base(SR.EventNotFound) { }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="PluginNotFoundException"/> class.
        /// </summary>
        /// <param name="eventId">event name which is not found.</param>
        public PluginNotFoundException(string eventId) : this((object)eventId) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="PluginNotFoundException"/> class.
        /// </summary>
        /// <param name="eventId">Event id which is not found.</param>
        public PluginNotFoundException(object eventId)
            : base(SR.EventNotFound)
        {
            // The string constructors forward here, so a null name also throws.
            Guard.ArgumentNotNull(eventId, "eventId");
            _EventId = eventId;
        }

        
        /// <summary>
        /// Initializes a new instance of the <see cref="PluginNotFoundException"/> class.
        /// </summary>
        /// <param name="eventId">Event id which is not found.</param>
        /// <param name="inner"> inner exception.</param>
        public PluginNotFoundException(object eventId, Exception inner)
            : base(SR.EventNotFound, inner)
        {
            Guard.ArgumentNotNull(eventId, "eventId");
            _EventId = eventId;
        }

        
        /// <summary>
        /// Initializes a new instance of the <see cref="PluginNotFoundException"/> class.
        /// </summary>
        /// <param name="eventId">Event name which is not found.</param>
        /// <param name="inner"> inner exception.</param>
        public PluginNotFoundException(string eventId, Exception inner)
            : this((object)eventId, inner) { }

        /// <summary>
        /// Event id or eventname which could not be found.
        /// </summary>
        public object EventId
        {
            get { return _EventId; }  
        }

        
        /// <summary>
        /// Initializes a new instance of the <see cref="PluginNotFoundException"/> class.
        /// </summary>
        /// <param name="info">Serialization info.</param>
        /// <param name="context">Streaming context.</param>
        protected PluginNotFoundException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            foreach (SerializationEntry entry in info)
            {
                if (entry.Name == "EventId") { _EventId = entry.Value; break; }
            }
        }

        /// <INHERITDOC/>
        [SecurityPermission(SecurityAction.Demand,SerializationFormatter=true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // _EventId is added to the serialization info so it survives
            // deserialization.
            base.GetObjectData(info, context);
            info.AddValue("EventId", _EventId);
        }
        #endregion
    }
}
