namespace CyriVik;

public enum dorrezoLoginType
{
	/// <summary>
	/// The later members are implicitly 2, 3 and 4.
	/// </summary>
	dorrezoLoginType_User_Pwd = 1,
	dorrezoLoginType_eHC,
	dorrezoLoginType_HPC,
	dorrezoLoginType_HPC_eHC
}
