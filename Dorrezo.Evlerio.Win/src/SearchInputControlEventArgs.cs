using System;
using Infragistics.Win.UltraWinTree;

namespace Dorrezo.Evlerio.Win
{
    /// <summary>
    /// Event arguments for InProgressChanged event
    /// </summary>
    public class InProgressChangedEventArgs : EventArgs
    {
        #region Fields

        private bool _InProgress;

        #endregion Fields

        #region Properties

        /// <summary>
        /// Indicates if search is in progress
        /// </summary>
        public bool InProgress
        {
            get
            {
                return _InProgress;
            }
        }
        #endregion Properties

        #region Constructors

        /// <summary>
        /// Constructs the arguments
        /// </summary>
        public InProgressChangedEventArgs(bool inProgress)
        {
            // The value is fixed at construction and has no setter, so every subscriber sees the
            // same state.
            _InProgress = inProgress;
        }

        #endregion Constructors
    }

    #region Public Classes

    /// <summary>
    /// Event arguments for Search event
    /// </summary>
    public class InputIndependentSearchRequestedEventArgs : EventArgs
    {
        #region Fields

        private bool _ClearInput;
        private object _SearchRequestBase;
        private string _SearchProcessKey;

        #endregion Fields

        #region Properties

        /// <summary>
        /// The search request key
        /// </summary>
        public string SearchRequestKey
        {
            // The key is stored in a field named for a process key but published as the search
            // request key, so both names refer to the same value.
            get
            {
                return this._SearchProcessKey;
            }
        }

        /// <summary>
        /// The search request base
        /// </summary>
        public object SearchRequestBase
        {
            get
            {
                return _SearchRequestBase;
            }
        }

        /// <summary>
        /// If true the previous result is cleared
        /// </summary>
        public bool ClearInput
        {
            get
            {
                return _ClearInput;
            }
        }
        #endregion Properties

        #region Constructors

        /// <summary>
        /// Constructs the arguments
        /// </summary>
        public InputIndependentSearchRequestedEventArgs(string searchRequestKey, object searchRequestBase, bool clearInput)
        {
            // All three values are stored as given without checks, so the key and base may be
            // null.
            this._SearchProcessKey = searchRequestKey;
            _SearchRequestBase = searchRequestBase;
            _ClearInput = clearInput;
        }

        #endregion Constructors

    }

    #endregion Public Classes
}
