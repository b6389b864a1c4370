using System;
using System.Collections.Generic;
using System.Configuration;
using System.DirectoryServices.Protocols;
using System.Linq;
using System.Net;
using System.Text;
using Dorrezo.Evlerio.Beo.TelematikInfrastruktur;
using SOLVORO.Evlerio.Services.Communication.Contract;

namespace SOLVORO.Evlerio.Services.KVConnect.ServerModule.LDAP
{
    /// <summary>
    /// Searches the directories of the medical messaging services over LDAPS: the KV-Connect
    /// directory (host from the setting KVConnectLdapHost, or KVConnectLdapTestHost for the test
    /// system) and, for KIM accounts, the directory the TI connector of the configuration proxies.
    /// </summary>
    public class LDAPSHelper : IDisposable
    {
        private const int LdapsPort = 636;
        private readonly ConnectorConfiguration _connectorConfig;
        private LdapConnection _connection;

        public LDAPSHelper(ConnectorConfiguration connectorConfig)
        {
            _connectorConfig = connectorConfig;
        }

        /// <summary>Searches the KV-Connect directory for entries matching the filled fields of the filter.</summary>
        public List<LDAPSSearchResult> SearchLDAP(LDAPSEntry searchFilter, bool nurAerzte, bool useTestSystem)
        {
            List<string> conditions = new List<string>();
            AddCondition(conditions, "uid", searchFilter.Uid);
            AddCondition(conditions, "sn", searchFilter.Nachname);
            AddCondition(conditions, "givenName", searchFilter.Vorname);
            AddCondition(conditions, "cn", searchFilter.LoginNameOrCommonName);
            AddCondition(conditions, "l", searchFilter.Location);
            AddCondition(conditions, "street", searchFilter.Streetaddress);
            AddCondition(conditions, "postalCode", searchFilter.Zipcode);
            AddCondition(conditions, "o", searchFilter.Organisation);
            if (searchFilter.Mailaddresses != null)
            {
                foreach (string mail in searchFilter.Mailaddresses)
                {
                    AddCondition(conditions, "mail", mail);
                }
            }
            List<LDAPSSearchResult> results = Search(KVConnectHost(useTestSystem), ConfigurationManager.AppSettings["KVConnectLdapBaseDn"] ?? string.Empty, Combine(conditions, false), null);
            return nurAerzte ? results.Where(r => r.IsDoctor).ToList() : results;
        }

        /// <summary>
        /// Searches the directory of the account's service: each search item in the selected field
        /// (or in all name, address and organisation fields), combined with OR or AND.
        /// </summary>
        public List<LDAPSSearchResult> SearchLDAPCommon(LDAPSearchRequest searchFilter, CommonAccountInfo account, bool KVCUseTestSystem)
        {
            string[] fields = FieldsFor(searchFilter.FieldsFilter);
            List<string> conditions = new List<string>();
            foreach (string item in searchFilter.SearchItems ?? new List<string>())
            {
                List<string> alternatives = new List<string>();
                foreach (string field in fields)
                {
                    AddCondition(alternatives, field, item);
                }
                if (alternatives.Count > 0)
                {
                    conditions.Add(Combine(alternatives, true));
                }
            }
            string filter = Combine(conditions, searchFilter.UseOR);

            List<LDAPSSearchResult> results;
            if (account is KIMAccountInfo)
            {
                if (_connectorConfig == null || string.IsNullOrWhiteSpace(_connectorConfig.ConnectorHostAddress))
                {
                    throw new InvalidOperationException("Für die Verzeichnissuche (KIM) ist kein Konnektor konfiguriert.");
                }
                results = Search(_connectorConfig.ConnectorHostAddress, "dc=data,dc=vzd", filter, null);
            }
            else
            {
                results = Search(KVConnectHost(KVCUseTestSystem), ConfigurationManager.AppSettings["KVConnectLdapBaseDn"] ?? string.Empty, filter, null);
            }
            return searchFilter.KVCNurAerzte ? results.Where(r => r.IsDoctor).ToList() : results;
        }

        private static string KVConnectHost(bool useTestSystem)
        {
            string host = ConfigurationManager.AppSettings[useTestSystem ? "KVConnectLdapTestHost" : "KVConnectLdapHost"];
            if (string.IsNullOrWhiteSpace(host))
            {
                throw new InvalidOperationException("Kein Verzeichnisdienst (KVConnectLdapHost) eingestellt.");
            }
            return host;
        }

        private static string[] FieldsFor(LDAPSearchFields fields)
        {
            switch (fields)
            {
                case LDAPSearchFields.Suchname: return new[] { "cn", "displayName" };
                case LDAPSearchFields.Nachname: return new[] { "sn" };
                case LDAPSearchFields.Vorname: return new[] { "givenName" };
                case LDAPSearchFields.Adresse: return new[] { "street", "postalCode" };
                case LDAPSearchFields.Ort: return new[] { "l" };
                case LDAPSearchFields.Organisation: return new[] { "o" };
                case LDAPSearchFields.FirstNameAndLastNameOnly: return new[] { "givenName", "sn" };
                case LDAPSearchFields.DomainId: return new[] { "uid" };
                case LDAPSearchFields.MailAddress: return new[] { "mail" };
                default: return new[] { "cn", "displayName", "sn", "givenName", "street", "postalCode", "l", "o", "mail" };
            }
        }

        private static void AddCondition(List<string> conditions, string attribute, string value)
        {
            if (!string.IsNullOrWhiteSpace(value))
            {
                conditions.Add(string.Format("({0}=*{1}*)", attribute, Escape(value.Trim())));
            }
        }

        private static string Combine(List<string> conditions, bool useOr)
        {
            if (conditions.Count == 0)
            {
                return "(objectClass=*)";
            }
            return conditions.Count == 1 ? conditions[0] : "(" + (useOr ? "|" : "&") + string.Join(string.Empty, conditions) + ")";
        }

        /// <summary>Escapes the characters with a meaning in LDAP filters (RFC 4515).</summary>
        private static string Escape(string value)
        {
            StringBuilder escaped = new StringBuilder();
            foreach (char c in value)
            {
                if (c == '\\' || c == '*' || c == '(' || c == ')' || c == '\0')
                {
                    escaped.AppendFormat("\\{0:x2}", (int)c);
                }
                else
                {
                    escaped.Append(c);
                }
            }
            return escaped.ToString();
        }

        private List<LDAPSSearchResult> Search(string host, string baseDn, string filter, NetworkCredential credential)
        {
            _connection?.Dispose();
            _connection = new LdapConnection(new LdapDirectoryIdentifier(host, LdapsPort));
            _connection.SessionOptions.SecureSocketLayer = true;
            _connection.SessionOptions.ProtocolVersion = 3;
            _connection.AuthType = credential == null ? AuthType.Anonymous : AuthType.Basic;
            _connection.Bind(credential);

            SearchResponse response = (SearchResponse)_connection.SendRequest(new SearchRequest(baseDn, filter, SearchScope.Subtree));
            List<LDAPSSearchResult> results = new List<LDAPSSearchResult>();
            foreach (SearchResultEntry entry in response.Entries)
            {
                LDAPSSearchResult result = new LDAPSSearchResult();
                result.Uid = Value(entry, "uid");
                result.Nachname = Value(entry, "sn");
                result.Vorname = Value(entry, "givenName");
                result.LoginNameOrCommonName = Value(entry, "cn");
                result.Streetaddress = Value(entry, "street");
                result.Zipcode = Value(entry, "postalCode");
                result.Location = Value(entry, "l");
                result.Organisation = Value(entry, "o");
                result.Mailaddresses = Values(entry, "mail");
                result.IsDoctor = !string.IsNullOrEmpty(result.Nachname);
                DirectoryAttribute certificate = entry.Attributes["userCertificate;binary"] ?? entry.Attributes["userCertificate"];
                if (certificate != null && certificate.Count > 0)
                {
                    result.Certificatebytes = certificate[0] as byte[];
                }
                results.Add(result);
            }
            return results;
        }

        private static string Value(SearchResultEntry entry, string attribute)
        {
            return Values(entry, attribute).FirstOrDefault();
        }

        private static string[] Values(SearchResultEntry entry, string attribute)
        {
            DirectoryAttribute values = entry.Attributes[attribute];
            return values == null ? new string[0] : (string[])values.GetValues(typeof(string));
        }

        public void Dispose()
        {
            _connection?.Dispose();
        }
    }
}
