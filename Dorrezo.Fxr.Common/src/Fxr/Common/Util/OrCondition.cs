/*
 * Combines two non-null conditions with logical OR. Complies short-circuits, so the right-hand
 * condition is not evaluated when the left one already complies. The class is marked serializable.
 */
using System;
using Dorrezo.Common;

namespace Dorrezo.Fxr.Common.Util
{
    [Serializable]
    public class OrCondition<T> : ICondition<T>
    {
        private readonly ICondition<T> _LeftHand;
        private readonly ICondition<T> _RightHand;

        public OrCondition(ICondition<T> leftHand, ICondition<T> rightHand)
        {
            Guard.ArgumentNotNull(leftHand, nameof(leftHand));
            Guard.ArgumentNotNull(rightHand, nameof(rightHand));

            _LeftHand = leftHand;
            _RightHand = rightHand;
        }

        public bool Complies(T candidate)
            => _LeftHand.Complies(candidate) || _RightHand.Complies(candidate);
    }
}
