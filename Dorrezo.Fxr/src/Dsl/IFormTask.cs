/*
 * A unit of work with one call, Execute, run against a form.
 */
using Dorrezo.Fxr.Dsl.Actions;
using Dorrezo.Fxr.Elements;

namespace Dorrezo.Fxr.Dsl
{
    public interface IFormTask
    {
        void Execute(IForm form);
    }
}
