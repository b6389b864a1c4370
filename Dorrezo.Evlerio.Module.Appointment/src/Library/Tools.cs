/*
 * Builds display text and calendar entries from appointment business objects. The two string
 * builders compose a one-line subject and a multi-line tooltip from the patient, appointment type,
 * phone numbers and remark, and both cut the remark to 50 characters. GetUserHI turns holiday and
 * illness appointments returned by the appointment service into all-day Infragistics schedule
 * appointments. When consecutive entries share a start date, it merges them into one.
 */
namespace Dorrezo.Evlerio.Module.Appointment.Library
{
	using System;
	using System.Collections.Generic;
	using System.Text;
  using System.Windows.Forms;

  using Infragistics.Win.UltraWinSchedule;

	using Dorrezo.Evlerio.Beo.Appointments;
  using Dorrezo.Evlerio.Beo.PatientManagement;
	using Dorrezo.Evlerio.Client;
	using Dorrezo.Common;
  using Dorrezo.Common.Util;
  using Appointment = Dorrezo.Evlerio.Beo.Appointments.Appointment;

  public static class Tools
	{
    // Patient-Subject String wird zusammen aufgebaut.
    public static string BuildSubjectStringForExistingPatient(Appointment appointment)
    {
      // The result has the form "Name, FirstName[, type short name][, default phone][, remark]".
      // Patient and AppointmentsType are read without a null check, so both must be set.
      StringBuilder sb = new StringBuilder();
      sb.Append(appointment.Patient.Name);
      sb.Append(", ");
      sb.Append(appointment.Patient.FirstName);
      if (appointment.AppointmentsType.ShortName != null)
      {
        sb.Append(", ");
        sb.Append(appointment.AppointmentsType.ShortName);
      }

      if (!string.IsNullOrEmpty(appointment.Patient.DefaultPhoneNumber))
      {
        sb.Append(", ");
        sb.Append(appointment.Patient.DefaultPhoneNumber);
      }

      if (!string.IsNullOrEmpty(appointment.Remark))
      {
        sb.Append(", ");
        // Only the first 50 characters of the remark are used: an 80-character remark contributes
        // characters 0 to 49, while a 20-character remark is used whole.
        sb.Append(appointment.Remark.Substring(
            0,
            appointment.Remark.Length > 50 ? 50 : appointment.Remark.Length));
      }

      return sb.ToString();
    }
		
    // build tooltip-string for appointment
		public static string BuildToolTipForAppointment(Appointment appointment)
		{
			// A null appointment yields an empty string.
			StringBuilder sb = new StringBuilder();

		  if (appointment != null)
		  {
		    // show patient info
		    if (appointment.Patient != null && appointment.Patient.PatientID > 0)
		    {
		      // Patiententerminen - Patientname, -geburtsdatum und -telefon
		      sb.Append(appointment.Patient.Name);
		      sb.Append(", ");
		      sb.Append(appointment.Patient.FirstName);
		      sb.AppendLine(",");
          // The AppendLine(",") above ends the name line with a comma, so the birth date,
          // formatted by ConvertUtil.FormatDateWithDots, starts the second line.
          sb.Append(ConvertUtil.FormatDateWithDots(appointment.Patient.BirthDate));
          // The type line is added when the type has a non-null ShortName, but it shows the type's
          // Name.
          if (appointment.AppointmentsType.ShortName != null)
          {
            sb.AppendLine(",");
            sb.Append(appointment.AppointmentsType.Name);
          }

          // Each non-empty phone list gets its own labelled line with comma-separated values.
          // DefaultPhoneNumber is used only when all three lists are empty.
          if (appointment.Patient.PhonesPrivate.Count > 0 || 
              appointment.Patient.PhonesMobile.Count > 0 || 
              appointment.Patient.PhonesWork.Count > 0)
          {
            if (appointment.Patient.PhonesPrivate.Count > 0)
            {
              sb.AppendLine();
              sb.Append("Tel. privat: ");
              for (int i = 0; i < appointment.Patient.PhonesPrivate.Count; i++)
              {
                ContactItem phone = appointment.Patient.PhonesPrivate[i];
                if (i > 0)
                {
                  sb.Append(", ");
                }

                sb.Append(phone.Value);
              }
            }

            if (appointment.Patient.PhonesMobile.Count > 0)
            {
              sb.AppendLine();
              sb.Append("Tel. mobil: ");
              for (int i = 0; i < appointment.Patient.PhonesMobile.Count; i++)
              {
                ContactItem phone = appointment.Patient.PhonesMobile[i];
                if (i > 0)
                {
                  sb.Append(", ");
                }

                sb.Append(phone.Value);
              }
            }

            if (appointment.Patient.PhonesWork.Count > 0)
            {
              sb.AppendLine();
              sb.Append("Tel. Arbeit: ");
              for (int i = 0; i < appointment.Patient.PhonesWork.Count; i++)
              {
                ContactItem phone = appointment.Patient.PhonesWork[i];
                if (i > 0)
                {
                  sb.Append(", ");
                }

                sb.Append(phone.Value);
              }
            }
          }
          else if (!string.IsNullOrEmpty(appointment.Patient.DefaultPhoneNumber))
          {
            sb.AppendLine(",");
            sb.Append(appointment.Patient.DefaultPhoneNumber);
          }
        }
        else
		    {
          // Terminbeschreibung
		      sb.Append(appointment.Description);
          // Appointments without a patient, or with a patient whose PatientID is not positive,
          // show their Description instead of patient details.
          if (appointment.AppointmentsType.ShortName != null)
          {
            sb.AppendLine(",");
            sb.Append(appointment.AppointmentsType.Name);
          }
        }

        if (!string.IsNullOrEmpty(appointment.Remark))
        {
          sb.AppendLine(",");
          sb.Append(appointment.Remark.Substring(
            0,
            appointment.Remark.Length > 50 ? 50 : appointment.Remark.Length));
        }

        // A null ParticipatingPersons also differs from string.Empty, so it too adds the "..."
        // line.
        if (appointment.ParticipatingPersons != string.Empty)
        {
          sb.AppendLine();
          sb.Append("...");
        }
      }
      
      return sb.ToString();
		}

    public static List<Infragistics.Win.UltraWinSchedule.Appointment> GetUserHI(
      AppointmentService service,
      List<AppointmentsType> appTypes,
      string ownerKey,
      DateTime start,
      DateTime end)
    {
      // The list stays empty when the employee calendar function is not licensed or when the
      // service returns no appointments.
      List<Infragistics.Win.UltraWinSchedule.Appointment> ret = new List<Infragistics.Win.UltraWinSchedule.Appointment>();

      // User-/Mitarbeiter-/Raum-Abwesenheit ALLDAY als Termin
      if (AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.MODUL_13XX__0110__1308__MITARBEITERKALENDER))
      {
        AppointmentUserResult appointmentUser = 
          service.GetAppointmentsByPartyId(0, start, end);
        
        if (appointmentUser != null && appointmentUser.HasAppointments)
        {
          string subject = string.Empty;
          Infragistics.Win.UltraWinSchedule.Appointment newApp = null;

          // Ferien
          AppointmentsType type = appTypes.Find(p => p.ShortName.Equals(SR.UserView_Holiday));
          // type is the appointment type whose ShortName equals the localized holiday text, and
          // its TypeColor colours every holiday entry.
          List<Appointment> appointments = appointmentUser.GetAppointments(0, type);

          if (!appointments.IsNullOrEmpty())
          {
            foreach (Appointment app in appointments)
            {
              // Consecutive appointments with the same StartDate are merged. When the start
              // changes, the collected descriptions are written to the pending entry and it is
              // added to ret. Example: holidays A and B starting Monday and C starting Tuesday
              // give two entries, one with Description "A", newline, "B" and Subject "A, B", and
              // one with "C".
              if (newApp != null)
              {
                if (!newApp.StartDateTime.Equals(app.StartDate))
                {
                  newApp.Description = subject;
                  newApp.Subject = subject.Replace(Environment.NewLine, ", ");
                  ret.Add(newApp);

                  subject = string.Empty;
                  newApp = null;
                }
              }

              if (newApp == null)
              {
                // The merged entry takes its start and end from the first appointment in its
                // group.
                newApp = new Infragistics.Win.UltraWinSchedule.Appointment(app.StartDate, app.EndDate);
                newApp.OwnerKey = ownerKey;
                newApp.AllDayEvent = true;
                newApp.Appearance.BackColor = type.TypeColor;
              }

              // Descriptions are joined by newlines here; the Subject later replaces each newline
              // with ", " so it reads as a single line.
              subject += (subject.Length > 0 ? Environment.NewLine : string.Empty) + app.Description;
            }
          }

          // Adds the last group, which the loop never flushes because no later start date follows
          // it.
          if (newApp != null)
          {
              newApp.Description = subject;
              newApp.Subject = subject.Replace(Environment.NewLine, ", ");
            ret.Add(newApp);
          }

          // Krankheit
          type = appTypes.Find(p => p.ShortName.Equals(SR.UserView_Illness));

          // Resetting here keeps the last holiday entry, already in ret, from absorbing illness
          // appointments that start on the same date.
          newApp = null;
          subject = string.Empty;

          foreach (Appointment app in appointmentUser.GetAppointments(0, type))
          {
            if (newApp != null)
            {
              if (!newApp.StartDateTime.Equals(app.StartDate))
              {
                // Description and Subject are set after the Add, but on the same object, so the
                // entry in ret still receives them.
                ret.Add(newApp);
                newApp.Description = subject;
                newApp.Subject = subject.Replace(Environment.NewLine, ", ");

                subject = string.Empty;
                newApp = null;
              }
            }

            if (newApp == null)
            {
              newApp = new Infragistics.Win.UltraWinSchedule.Appointment(app.StartDate, app.EndDate);
              newApp.OwnerKey = ownerKey;
              newApp.AllDayEvent = true;
              newApp.Appearance.BackColor = type.TypeColor;
            }

            subject += (subject.Length > 0 ? Environment.NewLine : string.Empty) + app.Description;
          }

          if (newApp != null)
          {
              newApp.Description = subject;
              newApp.Subject = subject.Replace(Environment.NewLine, ", ");
            ret.Add(newApp);
          }
        }
      }

      return ret;
    }
  }
}
