using System;
using System.Collections.ObjectModel;
using Dorrezo.Common;

namespace Dorrezo.Evlerio.Services.Communications
{
    /// <summary>
    /// Factory for creating Communication instances for use during an operation of a Communicator object.
    /// </summary>
    public class CommunicationFactory : ICommunicationFactory
    {
        private readonly string _OperationName;
        private readonly string _CommunicatorName;


        /// <summary>
        /// Initializes a new instance of the CommunicationFactory class with specified CommunicatorName and OperationName.
        /// </summary>
        /// <param name="communicatorName">The communicator name.</param>
        /// <param name="operationName">The operation name.</param>
        /// <exception cref="ArgumentNullException">Thrown when one or more arguments has an invalid value.</exception>
        /// <exception cref="ArgumentOutOfRangeException">Thrown when one or more arguments has an invalid value.</exception>
        /// <remarks>
        /// No additional remarks.
        /// </remarks>
        public CommunicationFactory(string communicatorName, string operationName)
        {
            Guard.ArgumentNotNullOrEmptyString(operationName, "operationName");
            Guard.ArgumentNotNullOrEmptyString(communicatorName, "communicatorName");
            _OperationName = operationName;
            _CommunicatorName = communicatorName;
        }

        /// <summary>
        /// Creates and returns one or more ICommunication instances as a collection.
        /// </summary>
        /// <returns>
        /// A read-only collection of ICommunication instances according to the factorys specification.
        /// </returns>
        /// <exception cref="CommunicationCreationException">Thrown when one or more ICommunication instances failed to be created.</exception>
        public virtual ReadOnlyCollection<ICommunication> CreateCommunications()
        {
            return new ReadOnlyCollection<ICommunication>(new[]
                                                       {
                                                           CreateInitializedCommunication(Guid.NewGuid())
                                                       });
        }

        /// <summary>
        /// Gets a text string which identifies the operation for which this factory produces Communication instances.
        /// </summary>
        public string OperationName
        {
            get { return _OperationName; }
        }

        /// <summary>
        /// Gets a text string which identifies the communicator for which this factory produces Communication instances.
        /// </summary>
        public string CommunicatorName
        {
            get { return _CommunicatorName; }
        }

        /// <summary>
        /// Creates an initialized communication that uses the specified batch id.
        /// </summary>
        public Communication CreateInitializedCommunication(Guid batchId)
        {
            return new Communication(CommunicatorName, OperationName, batchId)
            {
                Created = DateTime.Now,
                Modified = DateTime.Now,
                State = CommunicationState.None
            };
        }
    }
}
