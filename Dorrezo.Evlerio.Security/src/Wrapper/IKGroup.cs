/*
 * A plain group record with a numeric Id and a description; IKGroupContainer looks it up and
 * deduplicates it by Id, and IKGroupReference links it to a date range.
 */
using System;
using System.Diagnostics;

namespace Dorrezo.Evlerio.Security.Wrapper
{
	#region IKGroup 

	/// <summary> 
	/// Description of IKGroup.
	/// </summary>
    [Serializable]
    [DebuggerDisplay("IKGroup-> Id: {Id}, Description: {Description}")]
    public class IKGroup
    {
        #region Properties
        public long Id { get; set; }

        public string Description { get; set; }
        #endregion

        #region Construction
        /// <summary>
        /// Contructor
        /// </summary>
        public IKGroup()
        {
        }
        #endregion
    }
	#endregion
}
