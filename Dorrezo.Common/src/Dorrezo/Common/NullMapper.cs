/*
 * Maps every input to default(To), which is null for reference types.
 */
namespace Dorrezo.Common
{
    public class NullMapper<From, To> : IMapper<From, To>
    {
        public To Map(From from)
        {
            return default(To);
        }
    }
}
