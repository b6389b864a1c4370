using System;
using System.Collections.ObjectModel;
using Dorrezo.Common;

namespace Dorrezo.Evlerio.Services.Communications
{
    /// <summary>
    /// An operation that uses a factory to produce communications.
    /// </summary>
    public sealed class InitialOperation : IOperation
    {
        #region Private fields
        private readonly ICommunicationFactory _CommunicationFactory;
        private readonly string _Name;
        private bool _IsEnabled = true;
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the InitialOperation class the specified name and producer object.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="communicationFactory">The producer.</param>
        /// <exception cref="ArgumentNullException">Thrown when one or more arguments has an invalid value.</exception>
        /// <exception cref="ArgumentOutOfRangeException">Thrown when one or more arguments has an invalid value.</exception>
        /// <remarks>
        /// No additional remarks.
        /// </remarks>
        public InitialOperation(string name, ICommunicationFactory communicationFactory)
        {
            Guard.ArgumentNotNullOrEmptyString(name, "name");
            Guard.ArgumentNotNull(communicationFactory, "communicationFactory");
            _Name = name;
            _CommunicationFactory = communicationFactory;
        }

        /// <summary>
        /// Produces call the communications for this operation.
        /// </summary>
        /// <returns>A read-only collection of ICommunication instances.</returns>
        public ReadOnlyCollection<ICommunication> CreateCommunications()
        {
            return _CommunicationFactory.CreateCommunications();
        }

        /// <summary>
        /// Gets or sets a value indicating whether the operation is active.
        /// </summary>
        public bool IsEnabled
        {
            get { return _IsEnabled; }
            set { _IsEnabled = value; }
        }

        #endregion

        #region Properties
        /// <summary>
        /// Gets the name for this operation.
        /// </summary>
        public string Name
        {
            get { return _Name; }
        }

        #endregion
    }
}
