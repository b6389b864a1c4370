/*
 * A ConditionBase whose key is an IK: IK reads and writes Short, so the base range check and
 * cloning apply to it unchanged.
 */
using System;
using System.Diagnostics;

namespace Dorrezo.Evlerio.Security.Wrapper
{
	#region IKCondition

	/// <summary> 
	/// Description of IKCondition.
	/// </summary>
    [Serializable]
    [DebuggerDisplay("IKCondition -> IK: {IK}, ValidFrom: {ValidFrom}, ValidUntil: {ValidUntil}")]
    public class IKCondition : ConditionBase
    {
        public string IK
        {
            get { return this.Short; }
            set { this.Short = value; }
        }

        /// <summary>
        /// Default Ctor.
        /// </summary>
        public IKCondition()
        {
        }

        public bool Exists(string ik)
        {
            return (this.IK.Equals(ik));
        }

        public bool Exists(string ik, DateTime dt)
        {
            // IsInRange checks the range on the date part of dt, and a ValidUntil of
            // DateTime.MinValue means no end.
            return (this.IsInRange(dt) && this.IK.Equals(ik));
        }

        #region cloning


        /// <summary>
        /// Returns the deep copy of this object. 
        /// </summary>
        public override ConditionBase Clone()
        {
            // The cast holds because ConditionBase.Clone creates an instance of the runtime type,
            // here IKCondition.
            IKCondition c = (IKCondition)base.Clone();

            c.IK = this.IK;

            return c;
        }

        #endregion
    }
	#endregion
}
