/*
 * Lists the two registry kinds a record reference can belong to.
 */
namespace Dorrezo.Evlerio.Services.FormRuntime.Entity.Contract.FormEntityClient
{

    public enum RegistryTypeDto
    {
        Phr,

        DefaultReferenceRecord,
    }
}
