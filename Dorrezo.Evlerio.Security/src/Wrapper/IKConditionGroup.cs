using System;
using System.Diagnostics;

namespace Dorrezo.Evlerio.Security.Wrapper
{
	#region IKConditionGroup

	/// <summary> 
	/// Description of IKConditionGroup.
	/// </summary>
    [Serializable]
    [DebuggerDisplay("IKConditionGroup -> IKGroup: {IKGroup}, ValidFrom: {ValidFrom}, ValidUntil: {ValidUntil}")]
    public class IKConditionGroup : ConditionBase
    {
        /// <summary>
        /// Die interne Id der HIB-Festlegung
        /// </summary>
        public long IKGroup
        {
            // Throws when Short is null or not numeric, which includes a freshly built instance.
            get { return long.Parse(this.Short); }
            set { this.Short = value.ToString(); }
        }

        /// <summary>
        /// Default ctor.
        /// </summary>
        public IKConditionGroup()
        {
        }

        public bool Exists(long ikGroup)
        {
            return (this.IKGroup.Equals(ikGroup));
        }

        /// <summary>
        /// The range check short-circuits, so it runs before the parse can throw.
        /// </summary>
        public bool Exists(long ikGroup, DateTime dt)
        {
            return (this.IsInRange(dt) && this.IKGroup.Equals(ikGroup));
        }

        #region cloning


        /// <summary>
        /// Returns the deep copy of this object. 
        /// </summary>
        public override ConditionBase Clone()
        {
            // Short is copied as is, so the IKGroup getter, which throws if it is not numeric, is not used.
            IKConditionGroup c = (IKConditionGroup)base.Clone();

            c.Short = this.Short;

            return c;
        }
        #endregion
    }
	#endregion
}
