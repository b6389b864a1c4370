/*
 * A visitor over form elements with a success flag and a separate post-processing step.
 */
namespace Dorrezo.FormDesigner.FormElements
{
    public interface IVisitor
    {
        void VisitFormElement(IFormElement element);

        bool Succeeded
        {
            get;
        }

        void PostProcess();
    }
}
