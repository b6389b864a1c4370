namespace CyriVik;

/// <summary>
/// No zero member, so an unset value is neither Object nor Profile.
/// </summary>
public enum dorrezoAuthorizationType
{
	dorrezoAuthorization_Object = 1,
	dorrezoAuthorization_Profile = 2,
	/// <summary>
	/// Named as the callers in 047/085 name them; none of the values above means the same.
	/// Numbered on from 3.
	/// </summary>
	dorrezoAuthTypePatientGrant = 3,
	authTypeXml = 4
}
