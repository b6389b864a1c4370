/*
 * Links an IK group to a validity window.
 */
using System;
using System.Diagnostics;

namespace Dorrezo.Evlerio.Security.Wrapper
{
	#region IKGroupReference

	/// <summary> 
	/// Description of IKGroupReference.
	/// </summary>
    [Serializable]
    [DebuggerDisplay("IKGroupReference-> Id: {IKGroup.Id}, Description: {IKGroup.Description}, ValidFrom: {ValidFrom}, ValidUntil: {ValidUntil}")]
    public class IKGroupReference
    {
        public IKGroup IKGroup;

        public DateTime ValidFrom { get; set; }

        public DateTime ValidUntil { get; set; }

        /// <summary>
        /// Default Ctor.
        /// </summary>
        public IKGroupReference()
        {
            // Starts with an empty IKGroup, so IKGroup.Id and IKGroup.Description, which
            // DebuggerDisplay uses, can be read without a null check.
            this.IKGroup = new IKGroup();
        }
    }
	#endregion
}
