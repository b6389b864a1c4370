using System;
using System.Collections.Generic;

using Dorrezo.Evlerio.Beo.Appointments;
using Dorrezo.Common.Services;

namespace Dorrezo.Evlerio.Client.Services
{
	/// <summary>
    /// Interface for application management of the appointments window
	/// </summary>
    public interface IAppointmentService : IService
    {
        /// Für die AppointmentView benötigt:
        /// 	- Infos zu Typen von Appointments (ApointmentType)
        ///     - Infos zu Schedule
        ///     - SpecialAppointments
        ///     - AppointmentsbyTime
        ///     - AppointmentByPatientId

        // Find all appointments for a given Patient ID
        Appointment[] GetAppointmentsByPatientID(long patientID);

        // Find all appointments for a given schedule in a specific time frame
        Appointment[] GetAppointmentsByScheduleInTimeFrame(long costCenterId, Schedule schedule,
                                                            DateTime start, DateTime end);

        // Find all special appointments for month depending on schedule id
        SpecialAppointment[] GetSpecialAppointmentsByTime(AppointmentRequest appRequest);

        // Get the different types an appointment could have
        AppointmentsType[] GetAppointmentTypes();

        // Find all schedules, depending on ID
        Schedule GetScheduleProperties(long partyId);

        // given an EventHandler for AppointmentChangedArgs
        event EventHandler<AppointmentChangedArgs> AppointmentChanged;

        /// <summary>
        /// Throws the eventhandler and passes the patient id
        /// </summary>
        /// <param name="patientId"></param>        
        void ThrowAppointmentChangedEvent(long patientId);

        /// <summary>
        /// Prüft ob Termine im Wartezimmer für einen Schäfol vorhanden sind
        /// </summary>
        /// <param name="wrID">rowid FK2993_RECORD</param>
        bool CheckHasWaitingRoomAppointments(long wrID);

        /// <summary>
        /// Get a list with the number (of the week) on which the given schedule is available
        /// </summary> 
        List<DayOfWeek> GetWorkingDays(Schedule schedule);
    }
}
