/*
 * Holds the parts of a contract, keyed by ContractDocumentContent, in two separate stores:
 * Document objects for browser content and strings for text. Internal code fills it through
 * AddObject, which picks the store from the ContractDocumentType and the runtime type of the
 * object. Callers read parts back with GetDocument or GetText, which return null for a key never
 * added. The HealthRecordIdentifier property is kept apart from the parts.
 */
using Dorrezo.Communication.Data;
using System;
using System.Collections.Generic;

namespace Dorrezo.Communication.LifeSensor
{


    /// <summary>
    /// Documentens and Text part of a contract 
    /// </summary>
    /// <remarks></remarks>
    public class HealthRecordContract : IHealthRecordContract
    {
        private readonly Dictionary<ContractDocumentContent, Document> _Documents = new Dictionary<ContractDocumentContent, Document>();
        /// <summary>
        /// The same content key can appear both here and in the document store, since the two maps
        /// are independent.
        /// </summary>
        private readonly Dictionary<ContractDocumentContent, string> _Text = new Dictionary<ContractDocumentContent, string>();
        private IHealthRecordIdentifier _HealthRecordIdentifier;

        internal HealthRecordContract()
        {
        }

        /// <summary>
        /// Assigning through the indexer means a later call with the same content replaces the
        /// earlier entry instead of throwing. Type and object must agree, so BrowserContent with a
        /// string, or any null object, matches neither branch and ends in the ArgumentException.
        /// </summary>
        internal void AddObject(ContractDocumentType type, ContractDocumentContent content, object obj)
        {
            if ((type == ContractDocumentType.BrowserContent) && (obj is Document))
            {
                _Documents[content] = (Document)obj;
            }
            else if ((type == ContractDocumentType.Text) && (obj is string))
            {
                _Text[content] = (string)obj;
            }
            else
            {
                throw new ArgumentException("TODO: Text");
            }
        }


        /// <summary>
        /// Documents, that are  part of this contract 
        /// </summary>
        /// <param name="content">Name of contract part</param>
        /// <returns></returns>
        /// <remarks></remarks>
        public Document GetDocument(ContractDocumentContent content)
        {
            Document document;
            // TryGetValue avoids the KeyNotFoundException the indexer would throw, so a missing
            // key yields null.
            return (_Documents.TryGetValue(content, out document) ? document : null);
        }


        /// <summary>
        /// Text part of contract </summary>
        /// <param name="content"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public string GetText(ContractDocumentContent content)
        {
            string text;
            if (_Text.TryGetValue(content, out text))
            {
                return text;
            }
            return null;
        }


        /// <summary>
        /// HealthRecordIdentifier 
        /// </summary>
        /// <remarks></remarks>
        public IHealthRecordIdentifier HealthRecordIdentifier
        {
            get { return _HealthRecordIdentifier; }
            set { _HealthRecordIdentifier = value; }
        }

    }

}
