/*
 * Declares the appointment and schedule operations of a SOAP web service as a disposable
 * interface. Appointments are read by user and time range, by waiting room, by patient, or by a
 * special-appointment request, and are created or deleted one at a time. Schedule properties are
 * stored per party, while working hours are attached to a schedule id.
 */
using System;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using Dorrezo.Evlerio.Beo.Appointments;

namespace Dorrezo.Evlerio.Services.Legacy.Contract.Appointments
{
    [System.Web.Services.WebServiceBindingAttribute(Name="AppointmentServiceBinding", Namespace="http://dorrezo.de/p4m", ConformsTo = WsiProfiles.BasicProfile1_1, EmitConformanceClaims=true)]
    public interface IAppointmentService : IDisposable {
        
        [System.Web.Services.WebMethodAttribute()]
        AppointmentUserResult GetAllAppointmentsByUser(long partyId, System.DateTime from, System.DateTime until);
        
        [System.Web.Services.WebMethodAttribute()]
        Appointment[] GetAllAppointmentsByWaitingRoomID(long waitingRoomID);
        
        /// <summary>
        /// Unlike GetAllAppointmentsByWaitingRoomID, this lookup takes a cost center id and a start
        /// and end date in addition to the waiting room id.
        /// </summary>
        [System.Web.Services.WebMethodAttribute()]
        Appointment[] GetAppointmentsByWaitingRoomIDInTimeFrame(long costCenterId, long waitingRoomID, System.DateTime startDate, System.DateTime endDate);
        
        [System.Web.Services.WebMethodAttribute()]
        SpecialAppointment[] GetSpecialAppointmentsByTime(AppointmentRequest appRequest);

        [System.Web.Services.WebMethodAttribute()]
        Appointment[] GetAppointmentsByPatientID(long patientID);

        [System.Web.Services.WebMethodAttribute()]
        void DeleteAppointment(long appointmentID);

        /// <summary>
        /// DeleteAppointment and DeleteAppointment_New both take only an appointment id. On the
        /// create side, the interface offers only the suffixed CreateAppointment_New and
        /// CreateSpecialAppointment_New.
        /// </summary>
        [System.Web.Services.WebMethodAttribute()]
        void DeleteAppointment_New(long appointmentID);
        
        [System.Web.Services.WebMethodAttribute()]
        void DeleteSpecialAppointment_New(long appointmentID);

        [System.Web.Services.WebMethodAttribute()]
        void DeleteAppointmentType(long appointmentTypeID);

        [System.Web.Services.WebMethodAttribute()]
        long CreateAppointment_New(Appointment appointment);

        [System.Web.Services.WebMethodAttribute()]
        long CreateSpecialAppointment_New(SpecialAppointment appointment);
        
        [System.Web.Services.WebMethodAttribute()]
        long CreateAppointmentType(AppointmentsType appointmentType);
        
        [System.Web.Services.WebMethodAttribute()]
        AppointmentsType[] GetAppointmentsTypes();

        [System.Web.Services.WebMethodAttribute()]
        long SaveScheduleProperties(Schedule schedule, long partyId);

        [System.Web.Services.WebMethodAttribute()]
        Schedule GetScheduleProperties(long partyId);
        
        /// <summary>
        /// Working hours are keyed by a schedule id, not by the party id that the schedule property
        /// calls use, so a caller needs the schedule's id before reading or writing them.
        /// </summary>
        [System.Web.Services.WebMethodAttribute()]
        void SaveScheduleWorkingHours(WorkingHoursSegment[] workingHours, long scheduleID) ;

        [System.Web.Services.WebMethodAttribute()]
        WorkingHoursSegment[] GetScheduleWorkingHours(long scheduleID);
    }
}
