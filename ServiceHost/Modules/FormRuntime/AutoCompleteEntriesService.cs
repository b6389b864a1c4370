using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;
using Microsoft.Web.Services3;

using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Services.FormRuntime.Entity.Contract.AutoComplete;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.ServerModule.FormRuntime
{
    /// <summary>
    /// The entries users added to the autocomplete text boxes of a form version (050's
    /// AutoCompleteCustomEntiresAgent through 010's proxy). 103 has no data layer for them, so the
    /// service keeps its own rows (table DynFormAutoCompleteEntry, procedures DynForm_*AutoCompleteEntr*):
    /// a saved form adds the text of each autocomplete box of its template that is not among the
    /// box's steady items (as 045's TextBox does on the client); the form's tear-down removes the
    /// entries a user took out.
    /// </summary>
    [WebService(Name = "AutoCompleteEntriesService", Namespace = "http://dorrezo.de/p4m")]
    [Policy("ServerPolicy")]
    public class AutoCompleteEntriesService : IAutoCompleteEntriesClient
    {
        /// <summary>The custom entries of each text box of the form version, in the order they were added.</summary>
        [return: XmlElement("ResponseForAllAutoCompleteEntries", IsNullable = true)]
        public AutoCompleteEntriesResponce GetAllEntries([XmlElement(IsNullable = true)] AutoCompleteEntriesRequest RequestForLoadAutoCompleteEntries)
        {
            List<AutoCompleteEntriesDto> entries = ServiceCall.Run(db =>
            {
                List<AutoCompleteEntriesDto> result = new List<AutoCompleteEntriesDto>();
                using (DBCommandWrapper command = db.GetStoredProcCommandWrapper("DynForm_GetAutoCompleteEntries"))
                {
                    command.AddInParameter("FormName", DbType.String, RequestForLoadAutoCompleteEntries.UniqueName);
                    command.AddInParameter("ValidFrom", DbType.Date, RequestForLoadAutoCompleteEntries.ValidFrom.Date);
                    using (IDataReader reader = db.ExecuteReader(command))
                    {
                        while (reader.Read())
                        {
                            string field = reader.GetString(0);
                            if (result.Count == 0 || result[result.Count - 1].ElementId != field)
                                result.Add(new AutoCompleteEntriesDto { ElementId = field, CustomEntries = new List<string>() });
                            result[result.Count - 1].CustomEntries.Add(reader.GetString(1));
                        }
                    }
                }
                return result;
            });
            return new AutoCompleteEntriesResponce { Succesful = true, AutoCompleteEntries = entries.ToArray() };
        }

        /// <summary>
        /// Removes the entries of the agent's document: RemovingData/FormTemplate (UniqueName,
        /// ValidFrom as yyyyMMdd)/FormField (Name)/RemovingEntry.
        /// </summary>
        public void RemoveEntries(string removingXml)
        {
            XmlDocument document = new XmlDocument();
            document.LoadXml(removingXml);
            XmlElement template = (XmlElement)document.SelectSingleNode("/RemovingData/FormTemplate");
            if (template == null)
                throw new SoapException("No form template in the removed entries.", SoapException.ClientFaultCode);
            DateTime validFrom = DateTime.ParseExact(template.GetAttribute("ValidFrom"), "yyyyMMdd", CultureInfo.InvariantCulture);
            ServiceCall.Run(db =>
            {
                foreach (XmlElement field in template.SelectNodes("FormField"))
                    foreach (XmlElement entry in field.SelectNodes("RemovingEntry"))
                        Execute(db, "DynForm_RemoveAutoCompleteEntry", template.GetAttribute("UniqueName"), validFrom, field.GetAttribute("Name"), entry.InnerText);
            });
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// Adds, for a saved form, the text of each autocomplete box of its template (ITextbox or
        /// IMultiLineTextbox with AutoComplete/IsAutoComplete true) that is not one of its steady items.
        /// </summary>
        internal static void SaveEntries(DbContext db, string formName, DateTime validFrom, string template, DataContext data)
        {
            if (data == null || string.IsNullOrEmpty(template))
                return;
            XmlDocument document = new XmlDocument();
            document.LoadXml(template);
            foreach (XmlElement box in document.SelectNodes("//*[(local-name()='ITextbox' or local-name()='IMultiLineTextbox') and *[local-name()='AutoComplete']/*[local-name()='IsAutoComplete']='true']"))
            {
                XmlNode name = box.SelectSingleNode("*[local-name()='Name']");
                string text = name == null ? null : data.GetData(name.InnerText);
                if (string.IsNullOrEmpty(text))
                    continue;
                bool steady = false;
                foreach (XmlNode item in box.SelectNodes("*[local-name()='AutoComplete']/*[local-name()='SteadyItems']/*"))
                    steady |= item.InnerText == text;
                if (!steady)
                    Execute(db, "DynForm_AddAutoCompleteEntry", formName, validFrom, name.InnerText, text);
            }
        }

        private static void Execute(DbContext db, string procedure, string formName, DateTime validFrom, string field, string entry)
        {
            using (DBCommandWrapper command = db.GetStoredProcCommandWrapper(procedure))
            {
                command.AddInParameter("FormName", DbType.String, formName);
                command.AddInParameter("ValidFrom", DbType.Date, validFrom.Date);
                command.AddInParameter("FieldName", DbType.String, field);
                command.AddInParameter("Entry", DbType.String, entry);
                db.ExecuteNonQuery(command);
            }
        }
    }
}
