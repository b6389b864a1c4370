/*
 * Declares a three-member Gender enum whose explicit values 0 to 2 stay fixed when members are
 * reordered.
 */
using System.Web.Services;
using Dorrezo.Evlerio.Client;

namespace Dorrezo.Evlerio.Security.Wrapper
{
    #region Enums
    
    public enum Gender {
        Male = 0,
        Female = 1,
        Both = 2
    }
	
    #endregion Enums
}
