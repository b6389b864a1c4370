/*
 * Prints appointment slips for one patient. Print reads layout options from a property container
 * tied to the selected cost center and loads all of the patient's appointments together with the
 * waiting-room and appointment-type lookup lists. It drops duplicates and appointments outside the
 * chosen waiting room, then formats each remaining future appointment as one text line grouped
 * under the patient's name, spilling into extra page entries after twelve lines. Each entry
 * becomes a prefilled form from an A6 portrait or landscape template, which is printed and
 * disposed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Dorrezo.Evlerio.Beo.Appointments;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Module.Appointment
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
    public class PrintAppTerminzettel
    {
        /// <summary>
        /// Print does nothing unless this is set and has a PatientID above zero, so the
        /// parameterless constructor alone never prints.
        /// </summary>
        Patient _Patient;
        /// <summary>
        /// Lower bound for printed appointments; after the full constructor runs, its day is never
        /// later than today.
        /// </summary>
        DateTime _Date;
        /// <summary>
        /// Zero means all waiting rooms; otherwise only appointments whose first resource has this
        /// id are kept.
        /// </summary>
        long _WaitingRoomId;

        /// <summary>
        /// An Empty Constructor
        /// </summary>
        public PrintAppTerminzettel()
        {
            // Default lower bound of midnight today, which the full constructor overwrites.
            _Date = DateTime.Today;
        }

        /// <summary>
        /// A fully specialized Constructor
        /// </summary>
        /// <param name="patient">Patient, der alle Termine erhalten soll</param>
        /// <param name="appointmentDate">der früheste Termin, der aufgelistet werden soll (mit Uhrzeit)</param>
        /// <param name="waitingRoomId">wenn nicht 0, dann nur Termine von einem bestimmten Arzt/Etage drucken</param>
        public PrintAppTerminzettel(Patient patient, DateTime appointmentDate, long waitingRoomId)
            : this()
        {
            _Patient = patient;
            _Date = appointmentDate;
            // A future appointmentDate, e.g. three days ahead, is replaced by midnight today, so
            // today's remaining appointments still appear; a past value is kept, but the later
            // check against DateTime.Now still hides appointments that have already started.
            if (_Date.Date > DateTime.Today)
            {
                _Date = DateTime.Today;
            }
            _WaitingRoomId = waitingRoomId;
        }

        /// <summary>
        /// Hier wird über den FormService ein FormularDokument mit den Einstellungen aus den Properties generiert und gedruckt
        /// </summary>
        public void Print()
        {
            // Without a saved patient, nothing is loaded or printed.
            if (_Patient != null && _Patient.PatientID > 0)
            {
                AppointmentService appService = new AppointmentService();
                IUserManagementService usrMgt = ServiceManager.GetService<IUserManagementService>();
                // Options come from the selected cost center's container under the
                // AppointmentPrintList path; each read below supplies a default (empty text or
                // false) for missing entries.
                IPropertyContainer properties = AppRuntime.PropertyService.GetPropertyContainer(usrMgt.GetSelectedCostCenter().ID, UncPathHelper.BuildDbsWorkstationUncPath("/UserManagement/AppointmentPrintList/"), false);

                string textHeader = properties.GetString("Header", string.Empty);
                string textPelude = properties.GetString("Prelude", string.Empty);
                string textFooter = properties.GetString("Footer", string.Empty);
                bool dateLong = properties.GetBoolean("DateLong", false);
                bool showWaitingRoom = properties.GetBoolean("CalName", false);
                bool showAppointmentType = properties.GetBoolean("AppType", false);
                bool showRemark = properties.GetBoolean("Remark", false);
                bool landScape = properties.GetBoolean("LandScape", false);
                bool onlyStartTime = properties.GetBoolean("OnlyStartTime", false);

                // All of the patient's appointments, unfiltered by date; room, duplicate and date
                // filtering follow below.
                Beo.Appointments.Appointment[] _AppList = appService.GetAppointmentsByPatientID(_Patient.PatientID);
                List<WaitingRoom> _AppWaitingRoomDataSource = new List<WaitingRoom>(appService.GetWaitingRooms());
                List<AppointmentsType> _AppTypeDataSource = new List<AppointmentsType>(appService.GetAppointmentTypes()); ;

                // Termine in die Hashmap legen, der Schlüssel setzt sich zusammen aus Patient + StartDate + Termintyp + Termin-Spalte
                // Termine mit gleichem Schlüssel werden nur einmal übernommen
                SortedList<string, string> printList = new SortedList<string, string>();
                SortedList<string, Beo.Appointments.Appointment> _hashMap = new SortedList<string, Beo.Appointments.Appointment>();
                foreach (Beo.Appointments.Appointment app in _AppList)
                {
                    // Only the first resource is compared; appointments without resources skip
                    // this check and are kept even when a waiting room id is set.
                    if (app.Resources != null && app.Resources.Count != 0)
                    {
                        if (_WaitingRoomId != 0)
                        {
                            if (app.Resources[0].RessourceID.Equals(_WaitingRoomId) == false)
                            {
                                continue;
                            }
                        }
                    }
                    // Duplicate key made of patient name, start to the minute, type text and first
                    // resource id; a second appointment with the same values is dropped. Because
                    // the SortedList orders by this key, values later come out grouped by name
                    // and, within one name, by start time.
                    string key = app.Patient.TitleFullName + app.StartDate.ToString("yyyyMMddHHmm") + app.AppointmentsType.ToString() + ((app.Resources != null && app.Resources.Count > 0) ? app.Resources[0].RessourceID.ToString() : string.Empty);
                    if (!_hashMap.ContainsKey(key))
                    {
                        _hashMap.Add(key, app);
                    }
                }

                // Second pass over the deduplicated appointments, in key order.
                using (IEnumerator<Beo.Appointments.Appointment> enm = _hashMap.Values.GetEnumerator())
                {
                    while (enm.MoveNext())
                    {
                        Beo.Appointments.Appointment bApp = enm.Current;

                        // nur Termine ab dem konfigurierten Zeitraum
                        if (bApp.StartDate >= _Date && bApp.StartDate >= DateTime.Now)
                        {
                            // Output entries are keyed by the appointment's patient name; the
                            // first page entry is created empty on demand.
                            string appPatient = bApp.Patient.TitleFullName;
                            if (!printList.ContainsKey(appPatient))
                            {
                                printList.Add(appPatient, string.Empty);
                            }

                            StringBuilder appInfo = new StringBuilder();
                            if (dateLong)
                            {
                                // "f" gives the culture's long date with short time; the else
                                // branch uses a fixed numeric pattern.
                                appInfo.Append(bApp.StartDate.ToString("f"));
                            }
                            else
                            {
                                appInfo.Append(bApp.StartDate.ToString("dd.MM.yyyy HH:mm"));
                            }
                            // Appends the end time, giving e.g. "... 09:30 - 10:00 Uhr"; with
                            // OnlyStartTime the text ends "09:30 Uhr".
                            if (!onlyStartTime)
                            {
                                appInfo.Append(" - ");
                                appInfo.Append(bApp.EndDate.ToString("HH:mm"));
                            }
                            appInfo.Append(" Uhr");
                            // The room description is added only when the first waiting room's id
                            // exists in the lookup list; Exists guards Find, so Description is not
                            // read from a null result.
                            if (showWaitingRoom && bApp.GetFirstWaitingRoom() != null && _AppWaitingRoomDataSource != null &&
                                _AppWaitingRoomDataSource.Exists(delegate(WaitingRoom p) { return p.WaitingRoomID.Equals(bApp.GetFirstWaitingRoom().RessourceID); }))
                            {
                                appInfo.Append(", ");
                                appInfo.Append(_AppWaitingRoomDataSource.Find(delegate(WaitingRoom p) { return p.WaitingRoomID.Equals(bApp.GetFirstWaitingRoom().RessourceID); }).Description);
                            }
                            // Same pattern for the type name, which additionally requires a type
                            // id above zero.
                            if (showAppointmentType && bApp.AppointmentsType != null && bApp.AppointmentsType.AppointmentsTypeID > 0 && _AppTypeDataSource != null &&
                                _AppTypeDataSource.Exists(delegate(AppointmentsType p) { return p.AppointmentsTypeID.Equals(bApp.AppointmentsType.AppointmentsTypeID); }))
                            {
                                appInfo.Append(", ");
                                appInfo.Append(_AppTypeDataSource.Find(delegate(AppointmentsType p) { return p.AppointmentsTypeID.Equals(bApp.AppointmentsType.AppointmentsTypeID); }).Name);
                            }
                            if (showRemark && !string.IsNullOrEmpty(bApp.Remark))
                            {
                                appInfo.Append(", ");
                                appInfo.Append(bApp.Remark);
                            }
                            // Every entry ends with a newline, and the page check below relies on
                            // that.
                            appInfo.AppendLine();

                            // die Zeilenanzahl pro Seite ist auf 12 begrenzt
                            string[] font12ToolboxText = printList[appPatient].Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
                            // Page numbering starts at 2 because the first page uses the plain
                            // name.
                            int counter = 2;
                            bool needNextPage = true;
                            string key = appPatient;
                            // Text holding n newline-terminated lines splits into n+1 parts, so a
                            // page accepts a line while it holds at most 11 and is full at 12. The
                            // 13th line goes to "Name (Seite 2)" and the 25th to "Name (Seite 3)",
                            // with each page entry created on demand.
                            while (needNextPage)
                            {
                                if (font12ToolboxText.Length <= 12)
                                {
                                    needNextPage = false;
                                }
                                else
                                {
                                    appPatient = key + " (Seite " + counter + ")";
                                    counter++;
                                    if (!printList.ContainsKey(appPatient))
                                    {
                                        printList.Add(appPatient, string.Empty);
                                    }
                                    font12ToolboxText = printList[appPatient].Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
                                }
                            }
                            // Appends to the first page entry that still has room.
                            printList[appPatient] += appInfo.ToString();
                        }
                    }
                }

                // Selects the landscape (quer) or portrait (hoch) variant of the template name.
                string topic = (landScape ? "quer" : "hoch");

                // One form per entry, so each overflow page prints as a separate slip that repeats
                // the header, prelude and footer.
                foreach (string key in printList.Keys)
                {
                    DataContext pData = new DataContext();
                    pData.SetData("txtKopf", textHeader);
                    pData.SetData("txtEinleitung", textPelude);
                    pData.SetData("lblPatient", key);
                    pData.SetData("txtTermine", printList[key]);
                    pData.SetData("txtAbschluss", textFooter);

                    // The form is created from the template name and a fixed template date,
                    // prefilled with the slip data and marked not to be saved.
                    IClientForm form = ServiceManager.GetService<IFormFactoryService>()
                            .CreateForm(From.TemplateIdentifiedBy("CO_DE_Terminzettel_A6_" + topic, new DateTime(2015, 10, 01)).WithPrefilledData(pData).PreventFromSave());
                    form.TryPrint();
                    form.Dispose();
                }
            }
        }

    }
}
