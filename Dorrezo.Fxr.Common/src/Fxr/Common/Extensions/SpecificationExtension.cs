/*
 * Combines ISpecification instances fluently by wrapping them in AndSpecification, OrSpecification
 * or NotSpecification, so a.And(b).Not() builds a tree whose evaluation rules lie in those
 * classes.
 */
using Dorrezo.Fxr.Common.Util;
namespace Dorrezo.Fxr.Common.Extensions
{
  public static class SpecificationExtension
  {
    public static ISpecification<T> And<T>(this ISpecification<T> leftHand, ISpecification<T> rightHand)
    {
      return new AndSpecification<T>(leftHand, rightHand);
    }

    public static ISpecification<T> Or<T>(this ISpecification<T> leftHand, ISpecification<T> rightHand)
    {
      return new OrSpecification<T>(leftHand, rightHand);
    }

    public static ISpecification<T> Not<T>(this ISpecification<T> specificationToNegate)
    {
      return new NotSpecification<T>(specificationToNegate);
    }
  }
}
