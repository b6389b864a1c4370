namespace Dorrezo.Common
{
    /// <summary>
    /// Maps one object to another.
    /// </summary>
    public interface IMapper<From, To>
    {
        To Map(From from);
    }

    /// <summary>
    /// A method without parameters and result.
    /// </summary>
    public delegate void VoidHandler();
}
