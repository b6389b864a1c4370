namespace Dorrezo.FormDesigner.Common
{
    /// <summary>
    /// Design-time service that checks the names of form elements. ValidateName throws for a name
    /// that is not allowed; AddValidName records a name that has been given.
    /// </summary>
    public interface INameValidationService
    {
        void ValidateName(string name);

        void AddValidName(string name);
    }
}
