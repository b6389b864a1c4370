// Stand-in for the COM interop type IADsTSUserEx (Interop.TSUSEREXLib): the Terminal Services
// settings of a Windows account, reached by casting the account's ADSI object. Plain interface
// with the members this project calls; on a host without ADSI nothing implements it.
namespace TSUSEREXLib
{
    public interface IADsTSUserEx
    {
        /// <summary>The folder a Terminal Services session of the account starts in.</summary>
        string TerminalServicesWorkDirectory { get; set; }
    }
}
