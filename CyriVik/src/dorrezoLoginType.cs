namespace CyriVik;

public enum dorrezoLoginType
{
	/// <summary>
	/// The later members are implicitly 2, 3 and 4.
	/// </summary>
	dorrezoLoginType_User_Pwd = 1,
	dorrezoLoginType_eHC,
	dorrezoLoginType_HPC,
	dorrezoLoginType_HPC_eHC,
	/// <summary>
	/// No login of its own. Written for this project; RegisterProfessional names it as its
	/// default, and the numbering above starts at 1, leaving 0 free.
	/// </summary>
	dorrezoLoginTypeNone = 0,
	/// <summary>
	/// Named as the callers in 047/085 name them; none of the values above means the same.
	/// Numbered on from 5.
	/// </summary>
	dorrezoLoginTypeSDK = 5
}
