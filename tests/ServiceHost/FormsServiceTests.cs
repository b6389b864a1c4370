using System;
using System.Linq;
using System.Web.Services.Protocols;
using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Beo.Forms;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Services.Legacy.Contract.Forms;
using Dorrezo.Evlerio.Tests.Security;
using Xunit;

namespace Dorrezo.Evlerio.Tests.ServiceHost
{
    /// <summary>083's proxy against the host's Forms service (103 FormularDatabaseAccess) and MariaDB.</summary>
    public class FormsServiceTests : IClassFixture<HostFixture>
    {
        private readonly HostFixture _Host;
        private readonly string _Template = "Testformular " + Guid.NewGuid().ToString("N").Substring(0, 8);
        private readonly long _Patient = 700000000 + new Random().Next(1, 99999999);

        public FormsServiceTests(HostFixture host)
        {
            _Host = host;
            SecurityServiceTests.AddTestUser();
            AppRuntime.SetContextData(SecurityServiceTests.Login, "geheim", 0);
        }

        private FormsServiceProxy Proxy()
        {
            return _Host.Address(new FormsServiceProxy(), "Forms");
        }

        /// <summary>A template of one sheet whose front page holds "Name" (with "Vorname" inside) and "Diagnose".</summary>
        private void AddTemplate()
        {
            string t = "(SELECT FormTemplateID FROM FormTemplate WHERE Name = '" + _Template + "')";
            string p = "(SELECT g.FormTemplatePageID FROM FormTemplatePage g JOIN FormTemplateSheet s ON s.FormTemplateSheetID = g.FormTemplateSheetID WHERE s.FormTemplateID = " + t + ")";
            RoundRobinServiceTests.Run("INSERT INTO FormTemplate (Name, FormSize, FormType) VALUES ('" + _Template + "', 0, 0);"
                + "INSERT INTO FormTemplatePrintSettings (FormTemplateID, FontName, FontSize) SELECT " + t + ", 'Arial', 11;"
                + "INSERT INTO FormTemplateSheet (FormTemplateID, SheetNumber) SELECT " + t + ", 0;"
                + "INSERT INTO FormTemplatePage (FormTemplateSheetID, IsFrontPage) SELECT s.FormTemplateSheetID, TRUE FROM FormTemplateSheet s WHERE s.FormTemplateID = " + t + ";"
                + "INSERT INTO FormTemplateElement (FormTemplatePageID, Name) SELECT " + p + ", 'Name' UNION ALL SELECT " + p + ", 'Diagnose';"
                + "INSERT INTO FormTemplateElement (FormTemplatePageID, ParentFormTemplateElementID, Name) SELECT e.FormTemplatePageID, e.FormTemplateElementID, 'Vorname' FROM FormTemplateElement e WHERE e.FormTemplatePageID = " + p + " AND e.Name = 'Name';");
        }

        private void RemoveRows()
        {
            RoundRobinServiceTests.Run("DELETE FROM FormInstancePrintJob WHERE Name = '" + _Template + "';"
                + "DELETE e FROM FormInstanceElement e JOIN FormInstancePage p ON p.FormInstancePageID = e.FormInstancePageID JOIN FormInstanceSheet s ON s.FormInstanceSheetID = p.FormInstanceSheetID JOIN FormInstance i ON i.FormInstanceID = s.FormInstanceID WHERE i.PatientID = " + _Patient + ";"
                + "DELETE p FROM FormInstancePage p JOIN FormInstanceSheet s ON s.FormInstanceSheetID = p.FormInstanceSheetID JOIN FormInstance i ON i.FormInstanceID = s.FormInstanceID WHERE i.PatientID = " + _Patient + ";"
                + "DELETE s FROM FormInstanceSheet s JOIN FormInstance i ON i.FormInstanceID = s.FormInstanceID WHERE i.PatientID = " + _Patient + ";"
                + "DELETE FROM FormInstance WHERE PatientID = " + _Patient + ";"
                + "UPDATE FormTemplate SET IsDeleted = TRUE WHERE Name = '" + _Template + "';"
                + "DELETE FROM EntryType WHERE TypeLong = 'Formular " + _Patient + "'");
            using (FormsServiceProxy proxy = Proxy())
                proxy.RemoveUnusedFormTemplates();
        }

        private long InstanceOfPatient()
        {
            using (DbContext context = new DbContext())
            using (DBCommandWrapper select = context.GetSqlStringCommandWrapper("SELECT MAX(FormInstanceID) FROM FormInstance WHERE PatientID = " + _Patient))
                return Convert.ToInt64(context.ExecuteScalar(select));
        }

        [Fact]
        public void AFormIsFilledInFromItsTemplateSavedChangedPrintedAndDeleted()
        {
            AddTemplate();
            // A form's record entry is of the practice's entry type for forms (SystemEntryType.Header).
            RoundRobinServiceTests.Run("INSERT INTO EntryType (TypeShort, TypeLong, SystemType) SELECT 'FO', 'Formular " + _Patient + "', 393 FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM EntryType WHERE SystemType = 393)");
            try
            {
                using (FormsServiceProxy proxy = Proxy())
                {
                    FormularContainer form = proxy.CreateFormularInstanceFromTemplateName(_Template, _Patient);
                    Assert.Null(form.FormularInstanceID);
                    FormularElement name = form.GetAllElements().Single(e => e.Name == "Name");
                    name.Text = "Muster & <Sohn>";
                    name.ChildElements.Single(e => e.Name == "Vorname").Text = "Erika";
                    form.GetAllElements().Single(e => e.Name == "Diagnose").Text = "J06.9";
                    form.FormularInstanceDescription = "Attest";

                    // An instance without id is stored as a new one, with its elements below their parents.
                    proxy.UpdateFormularInstance(form, true);
                    long id = InstanceOfPatient();
                    FormularContainer stored = proxy.GetFormularInstanceFromID(id);
                    Assert.Equal(new object[] { id, _Patient, "Attest", _Template },
                        new object[] { stored.FormularInstanceID, stored.PatientID, stored.FormularInstanceDescription, stored.FormularTemplateName });
                    FormularElement storedName = stored.GetAllElements().Single(e => e.Name == "Name");
                    Assert.Equal("Muster & <Sohn>", storedName.Text);
                    Assert.Equal("Erika", storedName.ChildElements.Single().Text);
                    Assert.Equal("J06.9", stored.GetAllElements().Single(e => e.Name == "Diagnose").Text);

                    // A stored instance is updated in place.
                    stored.GetAllElements().Single(e => e.Name == "Diagnose").Text = "J20.9";
                    proxy.UpdateFormularInstance(stored, true);
                    Assert.Equal("J20.9", proxy.GetFormularInstanceFromID(id).GetAllElements().Single(e => e.Name == "Diagnose").Text);

                    long job = proxy.SaveFormularInstancePrintJob(new FormularPrintJob { FormularInstanceID = id, PrintJobName = _Template, PrinterName = "PDF", PrintDate = DateTime.Today, ConsultationDate = DateTime.Today, UserID = 1 });
                    Assert.Equal(new object[] { id, "PDF", false }, new object[] { proxy.GetFormularPrintJobFromID(job).FormularInstanceID, proxy.GetFormularPrintJobFromID(job).PrinterName, proxy.GetFormularPrintJobFromID(job).IsDeleted });
                    Assert.True(proxy.DeleteFormularInstancePrintJob(job));
                    Assert.True(proxy.GetFormularPrintJobFromID(job).IsDeleted);

                    proxy.DeleteFormularInstance(id);
                    Assert.Null(proxy.GetFormularInstanceFromID(id));
                }
            }
            finally
            {
                RemoveRows();
            }
        }

        [Fact]
        public void AnUnknownTemplateIsRefused()
        {
            using (FormsServiceProxy proxy = Proxy())
                Assert.Throws<SoapException>(() => proxy.CreateFormularInstanceFromTemplateName(_Template, _Patient));
        }
    }
}
