/*
 * Carries LDAP search terms together with options: whether to combine them with OR, a field
 * filter, KVCNurAerzte and a cost center id.
 */
using System.Collections.Generic;

#pragma warning disable 1591
namespace SOLVORO.Evlerio.Services.Communication.Contract
{    
	public class LDAPSearchRequest	
	{        
        public List<string> SearchItems{get; set;}
        public bool UseOR { get; set; }
        public LDAPSearchFields FieldsFilter { get; set; }
        public bool KVCNurAerzte { get; set; }
        public long CostCenterId { get; set; }
	}
}
#pragma warning restore 1591
