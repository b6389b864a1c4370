/*
 * Serializable result of a transfer operation, made of an error container, an entry id and a
 * count. Until they are set, these default to null, null and zero.
 */
using System;

namespace Dorrezo.Communication.Data
{
    [Serializable]
    public class TransferOperationContainer
    {
        #region Public Properties
        public ErrorContainer ErrorContainer
        {
            get { return _ErrorContainer; }
            set { _ErrorContainer = value; }
        }

        public string EntryId
        {
            get { return _EntryId; }
            set { _EntryId = value; }
        }

        public int Count
        {
            get { return _Count; }
            set { _Count = value; }
        }
        #endregion

        #region Private Fields
        private ErrorContainer _ErrorContainer;
        private string _EntryId;
        private int _Count;
        #endregion
    }
}
