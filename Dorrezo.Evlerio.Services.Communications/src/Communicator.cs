using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Xml.Serialization;
using Dorrezo.Common;

namespace Dorrezo.Evlerio.Services.Communications
{
    /// <summary>
    /// Generic communicator that implements functionality common to all communicators.
    /// </summary>
    /// <devdoc>An implementation of ICommunicator to communicate with an external service, can choose to inherit from this class.</devdoc>
    [ToolboxItem(false)]
    public class Communicator : Component, ICommunicator
    {
        #region Private fields

        private readonly ReadOnlyCollection<IOperation> _Operations;
        private readonly string _Name;
        private bool _IsEnabled = true;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the Communicator class with specified enum value and name.
        /// </summary>
        /// <param name="operations"> collection of operations</param>
        /// <param name="name"> name for enum value</param>
        public Communicator(string name, IEnumerable<IOperation> operations)
        {
            Guard.ArgumentNotNullOrEmptyString(name, "name");
            Guard.ArgumentNotNull(operations, "operationFactories");
            _Name = name;
            _Operations = new ReadOnlyCollection<IOperation>(new List<IOperation>(operations));
        }

        /// <summary>
        /// Gets or sets a value indicating whether the communicator is open for business.
        /// </summary>
        public bool IsEnabled
        {
            get { return _IsEnabled; }
            set { _IsEnabled = value; }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets a text string which identifies the communicator.
        /// </summary>
        public string Name
        {
            get { return _Name; }
        }

        /// <summary>
        /// Gets the operations the communicator can perform.
        /// </summary>
        public ReadOnlyCollection<IOperation> Operations
        {
            get { return _Operations; }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Returns this communicator when the requested service type is the type of this instance; otherwise null.
        /// </summary>
        /// <param name="serviceType">The service type.</param>
        public new object GetService(Type serviceType)
        {
            if (serviceType == GetType())
            {
                return this;
            }
            return null;
        }

        #endregion
    }
}
