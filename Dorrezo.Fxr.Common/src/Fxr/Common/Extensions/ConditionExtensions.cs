/*
 * Combines two conditions into composite AndCondition or OrCondition objects, so callers can chain
 * them, as in a.And(b).Or(c).
 */
using Dorrezo.Fxr.Common.Util;

namespace Dorrezo.Fxr.Common.Extensions
{
    public static class ConditionExtensions
    {
        #region

        public static ICondition<T> And<T>(this ICondition<T> leftHand, ICondition<T> rightHand)
        {
            return new AndCondition<T>(leftHand, rightHand);
        }

        public static ICondition<T> Or<T>(this ICondition<T> leftHand, ICondition<T> rightHand)
        {
            return new OrCondition<T>(leftHand, rightHand);
        }

        #endregion 
    }
}
