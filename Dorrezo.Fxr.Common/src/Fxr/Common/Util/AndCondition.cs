/*
 * Combines two conditions so a candidate complies only when both do; the right condition is not
 * asked once the left one fails.
 */
using System;
using Dorrezo.Common;

namespace  Dorrezo.Fxr.Common.Util
{
    [Serializable]
    public class AndCondition<T> : ICondition<T>
    {
        private readonly ICondition<T> _LeftHand;
        private readonly ICondition<T> _RightHand;
       
        public AndCondition( ICondition<T> leftHand, ICondition<T> rightHand)
        {
            // Both operands are checked here so that Complies can call them without testing for
            // null.
            Guard.ArgumentNotNull( leftHand, "leftHand");
            Guard.ArgumentNotNull( rightHand, "rightHand");

            _LeftHand = leftHand;
            _RightHand = rightHand;
        }

        #region ICondition<T> Members

        public bool Complies(T candidate)
        {
            return _LeftHand.Complies(candidate) && _RightHand.Complies(candidate);
        }

        #endregion
    }
}
