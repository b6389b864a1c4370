using System.Runtime.Serialization;

#pragma warning disable // Disable all warnings

namespace SOLVORO.Evlerio.Services.Communication.Contract.ePA.Backend
{
    /// <summary>
    /// The use case a performance report (UxRequestType) measures.
    /// </summary>
    public enum UxRequestTypeUseCase
    {
        [EnumMember(Value = "UX_Login_PS")]
        UX_Login_PS = 0,

        [EnumMember(Value = "UX_Doc_Upload_PS")]
        UX_Doc_Upload_PS = 1,

        [EnumMember(Value = "UX_Doc_Retrieval_PS")]
        UX_Doc_Retrieval_PS = 2,
    }
}
