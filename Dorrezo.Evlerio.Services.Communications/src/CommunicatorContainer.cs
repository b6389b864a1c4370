using System;
using System.Collections.Generic;
using Dorrezo.Common;
using Dorrezo.Common.ComponentModel;

using Dorrezo.Common.Diagnostics;

namespace Dorrezo.Evlerio.Services.Communications
{
    /// <summary>
    /// This class acts as a container for communicator objects.
    /// </summary>
    public class CommunicatorContainer : ServiceContainer<ICommunicator>, ICommunicatorContainer
    {
        /// <summary>
        /// The amount of items that are processed in each call against a communication repository.
        /// </summary>
        /// <devdoc>
        /// To avoid hitting the max item count on submission as well as delegates taking very long (should not happen).
        /// </devdoc>
        static int _PackageSize = 10;


        #region Private fields

        private readonly ICommunicationRepository _Repository;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the CommunicatorContainer class.
        /// </summary>
        public CommunicatorContainer()
        {
        }

        /// <summary>
        /// Initializes a new instance of the CommunicatorContainer class with the specified communication repository.
        /// </summary>
        /// <param name="repository">The repository.</param>
        public CommunicatorContainer(ICommunicationRepository repository)
        {
            _Repository = repository;
        }
        #endregion

        #region Start/run methods
        /// <summary>
        /// Scans each communicator in the container for the operation specified for each communicator whose name is specified.
        /// For each operation of a specific communicator that is found, see if the optional boolean value is enhabled for the operation and if so create and run communication instances.
        /// </summary>
        /// <param name="communicatorName">The communicator name.</param>
        /// <param name="operationName">The operation name.</param>
        /// <exception cref="ArgumentNullException">Thrown when one or more arguments has an invalid value.</exception>
        /// <exception cref="ArgumentOutOfRangeException">Thrown when one or more arguments has an invalid value.</exception>
        /// <remarks>
        /// No additional remarks.
        /// </remarks>
        /// <example>
        /// No example.
        /// </example>
        /// <seealso>
        /// None
        /// </seealso>
        public IEnumerable<ICommunication> Start(string communicatorName, string operationName)
        {

            if (!String.IsNullOrEmpty(communicatorName) &&
                !String.IsNullOrEmpty(operationName))
            {
                return StartOperation(delegate(ICommunicator communicator) { return (communicator.IsEnabled && communicator.Name == communicatorName); }, operationName);
            }

            return null;
        }


        /// <summary>
        /// Scans each communicator in the container for the operation specfied for each communicator whose name is found within the specified collection of communicator names.
        /// For each operation of a specific communicator that is found, see if the optional boolean value is enhabled for the operation and if so create and run communication instances.
        /// </summary>
        /// <param name="communicatorNames">The communicator names.</param>
        /// <param name="operationName">The operation name.</param>
        /// <exception cref="ArgumentNullException">Thrown when one or more arguments has an invalid value.</exception>
        /// <exception cref="ArgumentOutOfRangeException">Thrown when one or more arguments has an invalid value.</exception>
        /// <remarks>
        /// No additional remarks.
        /// </remarks>
        /// <example>
        /// No example.
        /// </example>
        /// <seealso>
        /// None
        /// </seealso>
        public void Start(IEnumerable<string> communicatorNames, string operationName)
        {
            // Check params
            if (communicatorNames != null && !String.IsNullOrEmpty(operationName))
            {
                // Copy communicator names into a list for lookups in the delegate.
                List<string> names = new List<string>(communicatorNames);
                StartOperation(delegate(ICommunicator communicator) { return (communicator.IsEnabled && names.Contains(communicator.Name)); }, operationName);
            }
        }

        /// <summary>
        /// Runs the specified communications.
        /// </summary>
        /// <param name="communications">The communications.</param>
        public void Run(IEnumerable<ICommunication> communications)
        {
            Guard.ArgumentNotNull(communications, "communications");
            List<ICommunication> comms = new List<ICommunication>(communications);
            if (comms.Count == 0)
            {
                // Nothing to do so skip further processing.
                return;
            }
            RunCore(comms);
        }

        /// <summary>
        /// Scans each communicator in the container for the operation for each communicator.
        /// For each operation of a specific communicator that is found, see if the optional boolean value is enhabled for the operation and if so create and run communication instances.
        /// </summary>
        /// <param name="operationName">The operation name.</param>
        /// <remarks>
        /// No additional remarks.
        /// </remarks>
        /// <example>
        /// No example.
        /// </example>
        /// <seealso>
        /// None
        /// </seealso>
        public void StartAllEnabled(string operationName)
        {
            if (!String.IsNullOrEmpty(operationName))
            {
                StartOperation(delegate(ICommunicator communicator) { return communicator.IsEnabled; }, operationName);
            }

        }
        #endregion

        #region Private methods

        /// <summary>
        /// Scans each communicator in the container for the operation as specified by the match predicate.
        /// For each operation of a communicator that is found, see if the optional boolean value is enhabled for the operation and if so create and run a communication instance.
        /// </summary>
        /// <param name="match">The match.</param>
        /// <param name="operationName">The operartion name</param>
        /// <returns> list of Communication instances</returns>
        private List<ICommunication> StartOperation(Predicate<ICommunicator> match, string operationName)
        {
            List<ICommunication> communications = new List<ICommunication>();
            // Scan all communicators found in the container
            List <ICommunicator> components = new List<ICommunicator>(Components);
            foreach (ICommunicator communicator in components.FindAll(match))
            {
                foreach (IOperation operation in communicator.Operations)
                {
                    InitialOperation initialOperation = operation as InitialOperation;

                    // See if this operation is the one responsible for creating new communications.
                    if (initialOperation != null &&
                        initialOperation.Name == operationName)
                    {
                        if (!initialOperation.IsEnabled)
                        {
                            // Communicator is not been enabled to perform the operation.
                            break;
                        }
                        // Create a set of communications instances.
                        foreach (ICommunication communication in initialOperation.CreateCommunications())
                        {
                            communication.State = CommunicationState.Running;
                            communication.Modified = DateTime.Now;
                            communications.Add(communication);
                        }
                        
                        break;
                    }
                }
            }

            // persist communications in packagesize to avoid too many elements in one submission.
            PersistCommunications(communications);
            return communications;
        }

        private void PersistCommunications(IEnumerable<ICommunication> communications)
        {
            if (_Repository != null)
            {
                // Save communications that has been launched.
                List<ICommunication> comList = new List<ICommunication>(communications);


                // Calculate number of packages
                int itemCount = comList.Count;
                int start = 0;
                while (start < itemCount)
                {
                    // Move in steps... package size is 10 on default.
                    _Repository.SaveCommunications(comList.GetRange(start, itemCount - start < _PackageSize ? itemCount - start : _PackageSize));
                    start += _PackageSize;
                }
            }
        }

        /// <summary>
        /// Runs an operation within a try-catch block and creates log entries in the batch of communications based on exceptions thrown when running it.
        /// </summary>
        /// <param name="operation">The operation to perform.</param>
        /// <param name="batch">The batch.</param>
        private static void RunCommunicationOperation(HandlerOperation operation, IEnumerable<ICommunication> batch)
        {
            try
            {
                if (operation != null && batch != null && (new List<ICommunication>(batch).Count > 0))
                {
                    operation.Handle(batch);
                }
            }
            catch
            {
                foreach (ICommunication communication in batch)
                {
                    communication.State = CommunicationState.Failed;
                    communication.LogMessage("The communicator failed to execute the communication");
                }
            }
        }

        /// <summary>
        /// Loops through all operations in the container to find out which communictors and operations the communications belong to,
        /// and then runs them. Finnaly the communications are persisted.
        /// </summary>
        /// <param name="communications">The communications.</param>
        private void RunCore(IEnumerable<ICommunication> communications)
        {

            foreach (var communicator in Components)
            {
                if (communicator.IsEnabled)
                {
                    foreach (IOperation operation in communicator.Operations)
                    {
                        HandlerOperation communicatorOperation = operation as HandlerOperation;
                        // See if this operation is the one needed to carry out the job.
                        if (communicatorOperation != null &&
                            communicatorOperation.IsEnabled)
                        {
                            RunCommunicationOperation(communicatorOperation, new List<ICommunication>(communications).FindAll(delegate(ICommunication c) { return c.Communicator == communicator.Name && c.Operation == communicatorOperation.Name; }));
                        }
                    }
                }
            }
            // Save communications ater communications has been performed
            PersistCommunications(communications);
        }
        #endregion
    }
}
