/*
 * Collects log text in memory behind the ICommunication interface. LogMessage appends each message
 * to one private list in call order, and Messages returns that same list rather than a snapshot.
 */
using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Services.Communications;
using Dorrezo.Common.ComponentModel;



namespace Dorrezo.Evlerio.Services.Communication.Telematics.RecordContainerStorage
{
    public class LogMessages : ICommunication
    {

        /// <summary>
        /// Starts empty and is never replaced, so Messages never returns null; it yields nothing
        /// until LogMessage is called.
        /// </summary>
        private List<string> _Messages = new List<string>();


        #region ICommunication Members

        public Guid BatchId
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public string Communicator
        {
            get { throw new NotImplementedException(); }
        }

        public DateTime Created
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public Guid Id
        {
            get { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Stores the argument as given, with no check, so null strings and repeated messages are
        /// kept as separate entries in arrival order.
        /// </summary>
        public void LogMessage(string message)
        {
            _Messages.Add (message);
        }

        /// <summary>
        /// Hands out the live list, so messages logged later appear through an enumerable obtained
        /// earlier. Calling LogMessage while that enumerable is being iterated makes List&lt;T&gt;
        /// throw InvalidOperationException.
        /// </summary>
        public IEnumerable<string> Messages
        {
            get
            {
                return _Messages;
            }
        }

        public DateTime Modified
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public string Operation
        {
            get { throw new NotImplementedException(); }
        }

        public IPropertyDictionary Properties
        {
            get { throw new NotImplementedException(); }
        }

        public CommunicationState State
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        #endregion
    }
}
