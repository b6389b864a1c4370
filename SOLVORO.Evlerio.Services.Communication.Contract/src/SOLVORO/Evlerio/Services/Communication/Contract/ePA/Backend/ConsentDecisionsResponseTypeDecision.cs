using System.Runtime.Serialization;

#pragma warning disable // Disable all warnings

namespace SOLVORO.Evlerio.Services.Communication.Contract.ePA.Backend
{
    /// <summary>
    /// The decision of the user for a folder/function.
    /// </summary>
    public enum ConsentDecisionsResponseTypeDecision
    {
        [EnumMember(Value = "permit")]
        Permit = 0,

        [EnumMember(Value = "deny")]
        Deny = 1,
    }
}
