using System;
using System.Collections.Generic;
using System.Web.Services;
using System.Xml.Serialization;
using Microsoft.Web.Services3;

using Dorrezo.Evlerio.Dal.DynForms;
using Dorrezo.Evlerio.Services.FormRuntime.Entity.Contract.FormTemplateClient;
using Dorrezo.FormDesigner.FormElements;

namespace Dorrezo.Evlerio.ServerModule.FormRuntime
{
    /// <summary>
    /// The form runtime's templates (050's FormTemplateAgent through 010's proxy) over 103's
    /// DynFormsDataAccess: the newest version of each stored form with what the client reads of
    /// it (its ribbon place, profile and print settings), and the template of a form valid from a
    /// day. Parameters and results carry the element names the proxy sends.
    /// </summary>
    [WebService(Name = "FormTemplateService", Namespace = "http://dorrezo.de/p4m")]
    [Policy("ServerPolicy")]
    public class FormTemplateService : IFormTemplateClient
    {
        [return: XmlElement("ResponseForListAllKnownForms", IsNullable = true)]
        public ListAllKnownFormsResponse ListAllKnownForms()
        {
            List<FormInfoDto> forms = new List<FormInfoDto>();
            foreach (FormSet.FormDefinitionRow row in ServiceCall.Run(db => new DynFormsDataAccess(db).GetMetaForAllDefinitions(false)))
                forms.Add(new FormInfoDto { UniqueName = row.Name, ValidFrom = row.ValidFrom, DisplayName = row.DisplayName, Description = row.Description,
                    Locator = row["Locator"] as string, PublishInUI = Convert.ToBoolean(row["PublishInUI"]), LocatorOrder = Convert.ToInt32(row["LocatorOrder"]),
                    ProfileDisplay = row["ProfileDisplay"] as string, FormGroup = row["FormGroup"] as string, HideInProfiles = Convert.ToBoolean(row["HideInProfiles"]),
                    ClientVersion = row["ClientVersion"] as string, KVRegion = row["KVRegion"] as string, IdentifyingNames = row["IdentifyingNames"] as string,
                    IsIntendedToPatients = Convert.ToBoolean(row["IsIntendedToPatients"]), IsIntendedToCareProviders = Convert.ToBoolean(row["IsIntendedToCareProviders"]),
                    EditAfterPrintAllowed = Convert.ToBoolean(row["EditAfterPrintAllowed"]), IsBlancForm = Convert.ToBoolean(row["IsBlancForm"]),
                    IsFullPrint = Convert.ToBoolean(row["IsFullPrint"]), IsHIFPrePrint = Convert.ToBoolean(row["IsHIFPrePrint"]), PageSize = Convert.ToInt32(row["PageSize"]),
                    Portrait = Convert.ToBoolean(row["Portrait"]), SortIndex = row["SortIndex"] as string });
            return new ListAllKnownFormsResponse { Succesful = true, Forms = forms.ToArray() };
        }

        [return: XmlElement("ResponseForListAllFormsForVersion", IsNullable = true)]
        public ListAllFormsForVersionResponse ListAllFormsForVersion([XmlElement(IsNullable = true)] ListAllFormsForVersionRequest RequestForListAllFormsForVersion)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// The template of the stored version with the name and valid-from day asked for; an
        /// unknown one is answered as failed.
        /// </summary>
        [return: XmlElement("ResponseForGetTemplate", IsNullable = true)]
        public GetTemplateResponse GetTemplate([XmlElement(IsNullable = true)] GetTemplateRequest RequestForGetTemplate)
        {
            string template = ServiceCall.Run(db =>
            {
                DynFormsDataAccess forms = new DynFormsDataAccess(db);
                foreach (FormSet.FormDefinitionRow row in forms.GetMetaForAllDefinitions(true))
                {
                    if (row.Name == RequestForGetTemplate.UniqueName && row.ValidFrom.Date == RequestForGetTemplate.ValidFrom.Date)
                        return forms.GetFormDefinition(row.ID)[0].FormDef;
                }
                return null;
            });
            if (template == null)
                return new GetTemplateResponse { Succesful = false, ErrorMessage = "No template " + RequestForGetTemplate.UniqueName + " valid from " + RequestForGetTemplate.ValidFrom.ToShortDateString() + "." };
            return new GetTemplateResponse { Succesful = true, Template = template };
        }

        public void Dispose()
        {
        }
    }
}
