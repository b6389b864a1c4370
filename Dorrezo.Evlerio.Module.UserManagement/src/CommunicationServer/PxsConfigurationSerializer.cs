/*
 * Exports the PXS setup of one server as a text file the user picks. ExportConfiguration shows a
 * save dialog and, on OK, builds a serializer around a writer on the chosen file. The constructor
 * first indexes the cost centers and care providers of the first organisation by ID.
 * WriteConfiguration then writes sections in a fixed order: organisation, system, system user, and
 * one section for each cost center and care provider whose AvailableServers contains the server's
 * Guid. Each section is framed by the SR begin and end texts, and its lines are shaped by SR
 * format strings. If an entry's party ID cannot be resolved, an error dialog is shown and the
 * export continues with the next entry.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Services.Prg.Common;
using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.Module.UserManagement.CommunicationServer
{
    internal class PxsConfigurationSerializer
    {
        /// <summary>
        /// Builds the ID lookups that WriteCostCenter and WriteCareProvider use to resolve party
        /// IDs. Only the first organisation is read, and Dictionary.Add throws if an ID occurs
        /// twice.
        /// </summary>
        private PxsConfigurationSerializer(TextWriter writer)
        {
            _Writer = writer;

            foreach (CostCenter costCenter in World.Instance.Organisations[0].CostCenters)
            {
                _CostCenters.Add(costCenter.ID, costCenter);
            }

            foreach (CareProvider careProvider in World.Instance.Organisations[0].CareProviders)
            {
                _CareProviders.Add(careProvider.ID, careProvider);
            }
        }

        /// <summary>
        /// If the user cancels the dialog, nothing is written and no serializer or lookup is built.
        /// </summary>
        public static void ExportConfiguration(PxsServerInfo server)
        {
            Dorrezo.Common.Guard.ArgumentNotNull(server, "server");

            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = SR.PxsConfigurationExportFileFilter;

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    using (StreamWriter writer = new StreamWriter(dialog.OpenFile()))
                    {
                        PxsConfigurationSerializer serializer = new PxsConfigurationSerializer(writer);
                        serializer.WriteConfiguration(server);
                        // Pushes the buffered text into the file stream before the using block
                        // closes the writer and its stream.
                        writer.Flush();
                    }
                }
            }
        }

        /// <summary>
        /// Later sections name OrganisationShortName, which the organisation section defines, so
        /// the organisation section is written first.
        /// </summary>
        private void WriteConfiguration(PxsServerInfo server)
        {
            WriteOrganisation();
            WriteSystem();
            WriteSystemUser(server);

            foreach (PxsCostCenterInfo costCenter in PxsConfiguration.GetAllCostCenters())
            {
                // Entries not enabled for this server are skipped without any message.
                if (costCenter.AvailableServers.Contains(server.Guid))
                {
                    WriteCostCenter(costCenter);
                }
            }

            foreach (PxsCareProviderInfo careProvider in PxsConfiguration.GetAllCareProviders())
            {
                if (careProvider.AvailableServers.Contains(server.Guid))
                {
                    WriteCareProvider(careProvider);
                }
            }
        }

        private void WriteOrganisation()
        {
            WriteSectionBegin();
            WriteHeader("Neue Organisation (PCD Organisation)");
            WriteParameter("Kurzname", OrganisationShortName);
            WriteParameter("Namensraum", Oids.Organization);
            WriteParameter("Identifikation", Oids.OrganizationExtension);
            WriteSectionEnd();
        }

        private void WriteSystem()
        {
            WriteSectionBegin();
            WriteHeader("Neues System");
            WriteParameter("Kurzname", Oids.InstallationGuid);
            WriteParameter("Organisation", OrganisationShortName);
            WriteParameter("Namensraum", Oids.SystemOid);
            WriteParameter("Identifikation", Oids.InstallationGuid);
            WriteLine();
            WriteParameter("Nachrichtennamensraum", Oids.Message);
            WriteParameter("Patientennamensraum", Oids.Patient);
            WriteParameter("Fallnamensraum", Oids.EncounterEvent);
            WriteParameter("Dokumentnamensraum", Oids.Document);
            WriteParameter("Mitarbeiternamensraum", Oids.Employee);
            WriteLine();
            WriteLine("Typ: System ohne HTTP-Dokumentenanforderung");
            WriteSectionEnd();
        }

        private void WriteSystemUser(PxsServerInfo info)
        {
            WriteSectionBegin();
            WriteHeader("Neuer Benutzer (PXS-Systembenutzer)");
            WriteParameter("Kennung", info.SystemUsername);
            // Only the label depends on UseCertificate; the value written is SystemAuthentication
            // in both cases.
            WriteParameter(info.UseCertificate ? "Zertifikat" : "Passwort", info.SystemAuthentication);
            WriteSectionEnd();
        }

        private void WriteCostCenter(PxsCostCenterInfo info)
        {
            try
            {
                // The lookup runs before WriteSectionBegin, so an unknown party ID throws
                // KeyNotFoundException before anything of this section is written, and no
                // half-written section is left in the file.
                CostCenter costCenter = _CostCenters[info.CostCenterPartyId];
                WriteSectionBegin();
                WriteHeader("Neue Organisation (PCD Mandant)");
                WriteParameter("Kurzname", costCenter.Name);
                WriteParameter("Übergeordnete Organisationen", OrganisationShortName);
                WriteParameter("Namensraum", Oids.CostCenter);
                WriteParameter("Identifikation", info.Identification);
                WriteSectionEnd();
            }
            catch (Exception e)
            {
                // The error is shown and this entry is skipped. WriteConfiguration's loop goes on
                // with the next cost center.
                MessageDialog.ShowError(string.Format(SR.CSM_PxsExportErrorPartyIDFaild, SR.UM_CostCenter, SR.UM_CostCenter, info.CostCenterPartyId, "Identification", info.Identification + "\n\r" + e.Message));
            }
        }

        private void WriteCareProvider(PxsCareProviderInfo info)
        {
            try
            {
                CareProvider careProvider = _CareProviders[info.CareProviderPartyId];
                WriteSectionBegin();
                WriteHeader("Neuer Benutzer (PCD Behandler)");
                WriteParameter("Kennung", info.Alias);
                WriteParameter("Titel", careProvider.Titel);
                WriteParameter("Nachname", careProvider.Name);
                WriteParameter("Vorname", careProvider.Vorname);
                // The alias is qualified with the installation Guid; for example, alias "abc" with
                // Guid G gives "abc@G".
                WriteParameter("Alias", info.Alias + "@" + Oids.InstallationGuid);
                WriteSectionEnd();
            }
            catch (Exception e)
            {
                MessageDialog.ShowError(string.Format(SR.CSM_PxsExportErrorPartyIDFaild, SR.UM_CareProvider, SR.UM_CareProvider, info.CareProviderPartyId, "Alias", info.Alias + "\n\r" + e.Message));
            }
        }

        /// <summary>
        /// Rebuilt on each access from two Oids values; for example, extension X and Guid Y give
        /// "PCD_X_Y". The organisation, system and cost-center sections all use it, so they refer
        /// to the same organisation name.
        /// </summary>
        private static string OrganisationShortName
        {
            get
            {
                return "PCD_" + Oids.OrganizationExtension + "_" + Oids.InstallationGuid;
            }
        }

        private void WriteSectionBegin()
        {
            _Writer.Write(SR.PxsConfigurationExportSectionBegin);
        }

        private void WriteSectionEnd()
        {
            _Writer.Write(SR.PxsConfigurationExportSectionEnd);
        }

        private void WriteHeader(string title)
        {
            // The SR format string receives the title as its only argument.
            _Writer.WriteLine(SR.PxsConfigurationExportHeaderFormat, title);
        }

        private void WriteLine()
        {
            _Writer.WriteLine();
        }

        private void WriteLine(string text)
        {
            _Writer.WriteLine(text);
        }

        private void WriteParameter(string name, object value)
        {
            // The SR format string receives the name and the value as its two arguments. The value
            // is formatted through the writer's usual object formatting.
            _Writer.WriteLine(SR.PxsConfigurationExportParameterFormat, name, value);
        }

        /// <summary>
        /// ExportConfiguration creates and disposes this writer; the serializer only writes to it.
        /// </summary>
        private TextWriter _Writer;
        private IDictionary<long, Dorrezo.Evlerio.Security.CostCenter> _CostCenters = new Dictionary<long, Dorrezo.Evlerio.Security.CostCenter>();
        private IDictionary<long, Dorrezo.Evlerio.Security.CareProvider> _CareProviders = new Dictionary<long, Dorrezo.Evlerio.Security.CareProvider>();
    }
}
