#pragma warning disable // Disable all warnings

namespace SOLVORO.Evlerio.Services.Communication.Contract.ePA.easyTI
{
    /// <summary>
    /// A coded value: the code and the OID of its code system, with an optional display text.
    /// </summary>
    public class easyTIsystemCode
    {
        public string code
        {
            get; set;
        }

        public string system
        {
            get; set;
        }

        public string display
        {
            get; set;
        }
    }
}
