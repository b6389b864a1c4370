/*
 * Event arguments that carry one untyped object, given to the constructor and exposed through a
 * read-write property.
 */
using System;
namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    public class CancelRecordEventArgs : EventArgs
    {
        private object _Data;

        public CancelRecordEventArgs(object pData)
        {
            _Data = pData;
        }


        /// <summary>
        /// Any handler holding this instance can replace the data, including with null.
        /// </summary>
        public object Data
        {
            get
            {
                return _Data;
            }
            set
            {
                _Data = value;
            }
        }
    }
}
