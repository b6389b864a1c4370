namespace CyriVik;

/// <summary>
/// No zero member, so an unset value is neither Object nor Profile.
/// </summary>
public enum dorrezoAuthorizationType
{
	dorrezoAuthorization_Object = 1,
	dorrezoAuthorization_Profile = 2
}
