/*
 * Implements ICredential without declaring any members of its own.
 */
namespace Dorrezo.Communication.Data
{
    public class HpcUser : ICredential
    {

    }
}
