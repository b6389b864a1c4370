/*
 * Lets an element report its validation findings into a shared result container.
 */
namespace Dorrezo.FormDesigner.FormElements
{
    public interface IValidatable
    {
        void Validate(ValidationResult resultContainer);
    }
}
