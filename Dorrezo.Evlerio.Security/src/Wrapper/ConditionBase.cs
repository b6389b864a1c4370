/*
 * Holds a short key with a validity window and answers whether a given day falls inside it;
 * subclasses reuse Short for their own key and rely on Clone creating an instance of their runtime
 * type.
 */
using System;
using System.Diagnostics;

namespace Dorrezo.Evlerio.Security.Wrapper
{
	#region ConditionBase

	/// <summary> 
	/// Description of ConditionBase.
	/// </summary>
    [Serializable]
    [DebuggerDisplay("ConditionBase -> Short: {Short}, ValidFrom: {ValidFrom}, ValidUntil: {ValidUntil}")]
    public class ConditionBase
    {
        public string Short { get; set; }

        public DateTime ValidFrom { get; set; }

        public DateTime ValidUntil { get; set; }

        /// <summary>
        /// Default Ctor.
        /// </summary>
        public ConditionBase()
        {
        }

        public bool IsInRange(DateTime value)
        {
            // Both bounds are compared with the date part of value. A ValidUntil of
            // DateTime.MinValue turns the upper test into value >= value.Date, which always holds,
            // so the window has no end.
            return (this.ValidFrom <= value.Date && (this.ValidUntil.Equals(DateTime.MinValue) ? value : this.ValidUntil) >= value.Date);
        }

        #region cloning

        /// <summary>
        /// Returns the deep copy of this object. 
        /// </summary>
        public virtual ConditionBase Clone()
        {
            // Creating the runtime type lets an overriding Clone cast base.Clone() to its own
            // type; that type needs a public parameterless constructor.
            ConditionBase c = (ConditionBase)Activator.CreateInstance(this.GetType());

            c.Short = this.Short;
            c.ValidFrom = this.ValidFrom;
            c.ValidUntil = this.ValidUntil;

            return c;
        }
        #endregion
    }
	#endregion
}
