using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;
using Dorrezo.Common;
using Dorrezo.Common.ComponentModel;

namespace Dorrezo.Evlerio.Services.Communications
{
    /// <summary>
    /// Specifies the state of an ICommunication object.
    /// </summary>
    [Serializable]
    public class Communication : ICommunication
    {
        #region private fields

        private PropertyDictionary _Values = new PropertyDictionary();
        private List<string> _Log = new List<string>();
 
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="Communication"/> class.
        /// </summary>
        public Communication()
        {
            Id = Guid.NewGuid();
            BatchId = Guid.NewGuid();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Communication"/> class.
        /// </summary>
        /// <param name="communicator"> reference to object that creates the message</param>
        /// <param name="operation"> reference to Communication for which the Message is created</param>
        /// <param name="batchId"> Guid for the batch operation, this Communication is part of</param>
        public Communication(string communicator, string operation, Guid batchId)
            : this(Guid.NewGuid(), communicator, operation, batchId)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Communication"/> class.
        /// </summary>
        /// <param name="id"> Identification of instance</param>
        /// <param name="communicator"> reference to object that creates the message</param>
        /// <param name="operation"> reference to Communication for which the Message is created</param>
        /// <param name="batchId"> Guid for the batch operation, this Communication is part of</param>
        public Communication(Guid id, string communicator, string operation, Guid batchId)
        {
            Guard.ArgumentNotNull(id, "id");
            Guard.ArgumentNotNullOrEmptyString(communicator, "communicator");
            Guard.ArgumentNotNullOrEmptyString(operation, "operation");
            Guard.ArgumentNotNull(batchId, "batchId");
            Id = id;
            Communicator = communicator;
            Operation = operation;
            BatchId = batchId;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Communication"/> class.
        /// </summary>
        /// <param name="communication">The communication to copy values from.</param>
        public Communication(ICommunication communication)
        {
            Guard.ArgumentNotNull(communication, "communication");
            Id = communication.Id;
            BatchId = communication.BatchId;
            Communicator = communication.Communicator;
            Operation = communication.Operation;
            Created = communication.Created;
            Modified = communication.Modified;
            State = communication.State;
            foreach (KeyValuePair<string, object> data in communication.Properties)
            {
                _Values[data.Key] = data.Value;
            }
            _Log.AddRange(communication.Messages);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets a value that uniquely identifies an Communication instance.
        /// </summary>
        /// <value>The id.</value>
        public Guid Id { get; set; }

        /// <summary>
        /// Gets the a value that identifies the batch this communication belongs to.
        /// </summary>
        /// <value>The batch id.</value>
        public Guid BatchId { get; set; }

        /// <summary>
        /// Gets the a value that identifies the communicataor responsible for this communication.
        /// </summary>
        public string Communicator { get; set; }

        /// <summary>
        /// Gets the operation this communication is for.
        /// </summary>
        public string Operation { get; set; }

        /// <summary>
        /// Gets the state of this object.
        /// </summary>
        public CommunicationState State { get; set; }

        /// <summary>
        /// Gets a value that identifies when the communication was created.
        /// </summary>
        public DateTime Created { get; set; }

        /// <summary>
        /// Gets a value that identifies when the communication was last modifed.
        /// </summary>
        public DateTime Modified { get; set; }
        #endregion

        #region Public methods
        /// <summary>
        /// Logs the message.
        /// </summary>
        /// <param name="message">The message.</param>
        public void LogMessage(string message)
        {
            if (!String.IsNullOrEmpty(message))
            {
                _Log.Add(message);
            }
        }

        /// <summary>
        /// Gets log for this communication.
        /// </summary>
        [XmlIgnore]
        public IEnumerable<string> Messages
        {
            get
            {
                foreach (string message in _Log)
                {
                    yield return message;
                }
                
            }
        }

        /// <summary>
        /// Used solely for Xml serialization of the Content property.
        /// </summary>
        [XmlElement (ElementName="Content")]
        [System.CodeDom.Compiler.GeneratedCode("none", "0.0")]
        [System.ComponentModel.Browsable (false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public byte[] _XmlSerialization_Content
        {
            get
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    BinaryFormatter format = new BinaryFormatter();
                    format.Serialize(stream, _Log);
                    format.Serialize(stream, _Values);
                    
                    return stream.ToArray();
                }
            }

            set
            {
                if (value != null)
                {
                    using (MemoryStream pstate = new MemoryStream(value))
                    {
                        BinaryFormatter format = new BinaryFormatter();
                        format.Binder = new CommunicationsBinder();
                        _Log = (List<string>)format.Deserialize(pstate);
                        _Values = (PropertyDictionary)format.Deserialize(pstate);
                    }
                }
            }
        }



        /// <summary>
        /// A dictionary of properies that can be used by the communicators.
        /// </summary>
        [XmlIgnore]
        public IPropertyDictionary Properties
        {
            get
            {
                return _Values;
            }
        }
        #endregion
    }
}
