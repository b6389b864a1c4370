/// <summary>
/// Steps of a certificate signing request, grouped by hundreds: 1xx for receipt and old-certificate
/// deletion, 2xx for creation and exchange with the CA, 399 for LDAP publication, 404 for not
/// found, 9xx for errors, cancellation and rejection, and 999 for acceptance.
/// </summary>
public enum CSRStatus : int
{
    
    CSR_Status_Unknown = 0,
    
    NotApplicable = 1,
    
    CSR_Received = 100,
    
    Old_Cert_Deleted = 110,
    
    Old_Cert_Deleted_From_CA = 120,
    
    CSR_Created = 201,
    
    CSR_Forwarded_To_CA = 210,
    
    CSR_Received_From_CA = 299,
    
    CSR_Published_In_LDAP = 399,
    
    CSR_Not_Found = 404,
    
    Internal_Error = 900,
    
    Canceled_By_New_CSR = 901,
    
    CSR_Rejected = 902,
    
    CSR_Wrong_Subject = 903,
    
    CSR_Successfully_Accepted = 999,
}
