/*
 * Pairs a component filter with the code to run on matches; the action classes here assign both in
 * their constructors.
 */
using System;
using Dorrezo.Fxr.Common.Util;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Fxr.Dsl
{
    public interface IComponentAction
    {
        Action<Component> ActionCode { get; set; }
        ISpecification<Component> Specification { get; set; }
        bool IsSatisfiedBy(Component component);
        void Execute(Component component);
    }
}
