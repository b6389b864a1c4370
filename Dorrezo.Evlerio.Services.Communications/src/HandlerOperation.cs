using System;
using System.Collections.Generic;
using Dorrezo.Common;

namespace Dorrezo.Evlerio.Services.Communications
{
    /// <summary>
    /// An operation that uses a handler to handle a communication.
    /// </summary>
    public sealed class HandlerOperation : IOperation
    {
        #region Private fields

        private readonly IHandlerFactory _HandlerFactory;
        private readonly string _Name;
        private bool _IsEnabled = true;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the HandlerOperation class with specified name and handler factory.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="handlerFactory">The handler factory.</param>
        /// <exception cref="ArgumentNullException">Thrown when one or more arguments has an invalid value.</exception>
        /// <exception cref="ArgumentOutOfRangeException">Thrown when one or more arguments has an invalid value.</exception>
        /// <remarks>
        /// No additional remarks.
        /// </remarks>
        public HandlerOperation(string name, IHandlerFactory handlerFactory)
        {
            Guard.ArgumentNotNullOrEmptyString(name, "name");
            Guard.ArgumentNotNull(handlerFactory, "handlerFactory");
            _Name = name;
            _HandlerFactory = handlerFactory;
        }

        /// <summary>
        /// Perform the operation on the batch.
        /// </summary>
        /// <param name="communicationBatch">A batch to be handled</param>
        public void Handle(IEnumerable<ICommunication> communicationBatch)
        {
            _HandlerFactory.CreateHandler().Handle(communicationBatch);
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
        /// Gets the name for the operation.
        /// </summary>
        public string Name
        {
            get { return _Name; }
        }
        #endregion
    }
}
