/// <summary>
/// Which LDAP directory field a search matches; All, as 0, is also the default of an unset value.
/// </summary>
public enum LDAPSearchFields : int
{
    
    All = 0,
    
    Suchname = 1,
    
    Nachname = 2,
    
    Vorname = 3,
    
    Adresse = 4,
    
    Ort = 5,
    
    Organisation = 6,
    
    FirstNameAndLastNameOnly = 7,
    
    DomainId = 8,
    
    MailAddress = 9,
}
