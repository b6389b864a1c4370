// Stand-in for the Active DS COM interop type IADsUser (Interop.ActiveDs): a Windows account as
// ADSI hands it out through DirectoryEntry.NativeObject. Plain interface with the members this
// project calls (none); on a host without ADSI nothing implements it.
namespace ActiveDs
{
    public interface IADsUser
    {
    }
}
