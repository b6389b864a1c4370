/*
 * Holds a fixed table of age-banded vaccination rows and turns it into a dated, sorted plan for
 * one person. The constructor fills the private list once. GetPlan then works out the person's age
 * at a given date in years, switching to months below two years and to weeks below two months. It
 * picks rows by the unit and range rules in its loop. For each picked row it builds a
 * VaccinationPlanEntry with a label, legend, due date and an approximate day count used for
 * sorting. Due dates already past are moved to the current moment, and dates more than three years
 * ahead are dropped.
 */
using System;
using System.Collections.Generic;
using System.Resources;

namespace Dorrezo.Evlerio.Beo.Vaccination
{
    /// <summary>
    /// Instances carry no state besides the table, so the result depends only on the two dates
    /// passed in and on the system clock, which GetPlan reads for overdue and cut-off handling.
    /// </summary>
    public class VaccinationCalendar
    {
        /// <summary>
        /// Calendar rows in declaration order. The constructor is the only code that writes the
        /// list and GetPlan the only code that reads it, scanning it in full on every call.
        /// </summary>
        private List<VaccinationCalendarEntry> _Calendar;

        /// <summary>
        /// Builds the whole table in one collection initializer, so the list is complete before any
        /// call to GetPlan and needs no later setup.
        /// </summary>
        public VaccinationCalendar()
            {


            // Rows are grouped by vaccine, and within a vaccine into base, catch-up and boost
            // rows. AgeFrom and AgeUntil bound an inclusive range in the unit given by AgeType.
            // Number is the dose number shown in the plan label, and LegendType picks a footnote
            // text through VaccinationPlanEntry.Legend. Row order only sets the scan order,
            // because GetPlan sorts its output afterwards, so a new row can go anywhere. Its
            // AgeType must match the unit its range is written in, since a range is only tested
            // against an age counted in that same unit.
            _Calendar = new List<VaccinationCalendarEntry>()
                {
                // Rotaviren
                // Base vaccination
                new VaccinationCalendarEntry
                    {
                    // Rotaviren dose 1 is the only row counted in weeks. With AgeFrom 6, its
                    // planned date is birth plus 42 days and its SortOrder is 42. That places it
                    // ahead of the two-month rows, whose SortOrder is 60.
                    AgeFrom = 6,
                    AgeUntil = 7,
                    AgeType = VaccinationAgeType.Week,
                    LegendType = LegendType.B,
                    Type = VaccinationType.BaseVaccination,
                    Description = VaccinationDescription.Rotaviren,
                    Number = 1
                    },
                new VaccinationCalendarEntry
                    {
                    AgeFrom = 2,
                    AgeUntil = 2,
                    AgeType = VaccinationAgeType.Month,
                    Type = VaccinationType.BaseVaccination,
                    Description = VaccinationDescription.Rotaviren,
                    Number = 2
                    },
                new VaccinationCalendarEntry
                    {
                    AgeFrom = 3,
                    AgeUntil = 4,
                    AgeType = VaccinationAgeType.Month,
                    Type = VaccinationType.BaseVaccination,
                    Description = VaccinationDescription.Rotaviren,
                    Number = 3
                    },
                // Tetanus
                // Base vaccination
                new VaccinationCalendarEntry
                    {
                    AgeFrom = 2,
                    AgeUntil = 2,
                    AgeType = VaccinationAgeType.Month,
                    Type = VaccinationType.BaseVaccination,
                    Description = VaccinationDescription.Tetanus,
                    Number = 1
                    },
                new VaccinationCalendarEntry
                    {
                    AgeFrom = 3,
                    AgeUntil = 3,
                    AgeType = VaccinationAgeType.Month,
                    Type = VaccinationType.BaseVaccination,
                    Description = VaccinationDescription.Tetanus,
                    Number = 2
                    },
                new VaccinationCalendarEntry
                    {
                    AgeFrom = 4,
                    AgeUntil = 4,
                    AgeType = VaccinationAgeType.Month,
                    Type = VaccinationType.BaseVaccination,
                    Description = VaccinationDescription.Tetanus,
                    Number = 3
                    },
                new VaccinationCalendarEntry
                    {
                    AgeFrom = 11,
                    AgeUntil = 14,
                    AgeType = VaccinationAgeType.Month,
                    Type = VaccinationType.BaseVaccination,
                    Description = VaccinationDescription.Tetanus,
                    Number = 4
                    },
                // Catch-up vaccination
                new VaccinationCalendarEntry
                    {
                    AgeFrom = 15,
                    AgeUntil = 23,
                    AgeType = VaccinationAgeType.Month,
                    Type = VaccinationType.CatchUpVaccination,
                    Description = VaccinationDescription.Tetanus,
                    },
                new VaccinationCalendarEntry
                    {
                    AgeFrom = 2,
                    AgeUntil = 4,
                    AgeType = VaccinationAgeType.Year,
                    Type = VaccinationType.CatchUpVaccination,
                    Description = VaccinationDescription.Tetanus,
                    },
                // Boost vaccination
                new VaccinationCalendarEntry
                    {
                    AgeFrom = 5,
                    AgeUntil = 6,
                    AgeType = VaccinationAgeType.Year,
                    Type = VaccinationType.BoostVaccination,
                    Description = VaccinationDescription.Tetanus,
                    Number = 1
                    },
                new VaccinationCalendarEntry
                    {
                    AgeFrom = 9,
                    AgeUntil = 17,
                    AgeType = VaccinationAgeType.Year,
                    Type = VaccinationType.BoostVaccination,
                    Description = VaccinationDescription.Tetanus,
                    Number = 2
                    },
                new VaccinationCalendarEntry
                    {					
                    AgeFrom = 18,
                    AgeType = VaccinationAgeType.Year,
                    LegendType = LegendType.E,
                    Type = VaccinationType.BoostVaccination,
                    Description = VaccinationDescription.Tetanus,
                    },

                // Diphterie
                // Base vaccination
                new VaccinationCalendarEntry
                    {
                    AgeFrom = 2,
                    AgeUntil = 2,
                    AgeType = VaccinationAgeType.Month,
                    Type = VaccinationType.BaseVaccination,
                    Description = VaccinationDescription.Diphterie,
                    Number = 1
                    },
                new VaccinationCalendarEntry
                    {
                    AgeFrom = 3,
                    AgeUntil = 3,
                    AgeType = VaccinationAgeType.Month,
                    Type = VaccinationType.BaseVaccination,
                    Description = VaccinationDescription.Diphterie,
                    Number = 2
                    },
                new VaccinationCalendarEntry
                    {
                    AgeFrom = 4,
                    AgeUntil = 4,
                    AgeType = VaccinationAgeType.Month,
                    Type = VaccinationType.BaseVaccination,
                    Description = VaccinationDescription.Diphterie,
                    Number = 3
                    },
                new VaccinationCalendarEntry
                    {
                    AgeFrom = 11,
                    AgeUntil = 14,
                    AgeType = VaccinationAgeType.Month,
                    Type = VaccinationType.BaseVaccination,
                    Description = VaccinationDescription.Diphterie,
                    Number = 4
                    },
                // Catch-up vaccination
                new VaccinationCalendarEntry
                    {
                    AgeFrom = 15,
                    AgeUntil = 23,
                    AgeType = VaccinationAgeType.Month,
                    Type = VaccinationType.CatchUpVaccination,
                    Description = VaccinationDescription.Diphterie,
                    },
                new VaccinationCalendarEntry
                    {
                    AgeFrom = 2,
                    AgeUntil = 4,
                    AgeType = VaccinationAgeType.Year,
                    Type = VaccinationType.CatchUpVaccination,
                    Description = VaccinationDescription.Diphterie,
                    },
                // Boost vaccination
                new VaccinationCalendarEntry
                    {
                    AgeFrom = 5,
                    AgeUntil = 6,
                    AgeType = VaccinationAgeType.Year,
                    Type = VaccinationType.BoostVaccination,
                    Description = VaccinationDescription.Diphterie,
                    Number = 1
                    },
                new VaccinationCalendarEntry
                    {
                    AgeFrom = 9,
                    AgeUntil = 17,
                    AgeType = VaccinationAgeType.Year,
                    Type = VaccinationType.BoostVaccination,
                    Description = VaccinationDescription.Diphterie,
                    Number = 2
                    },
                new VaccinationCalendarEntry
                    {					
                    AgeFrom = 18,
                    AgeType = VaccinationAgeType.Year,
                    LegendType = LegendType.E,
                    Type = VaccinationType.BoostVaccination,
                    Description = VaccinationDescription.Diphterie,
                    },
                    
                //Pertussis
                // Base vaccination
                new VaccinationCalendarEntry
                    {
                    AgeFrom = 2,
                    AgeUntil = 2,
                    AgeType = VaccinationAgeType.Month,
                    Type = VaccinationType.BaseVaccination,
                    Description = VaccinationDescription.Pertussis,
                    Number = 1
                    },
                new VaccinationCalendarEntry
                    {
                    AgeFrom = 3,
                    AgeUntil = 3,
                    AgeType = VaccinationAgeType.Month,
                    Type = VaccinationType.BaseVaccination,
                    Description = VaccinationDescription.Pertussis,
                    Number = 2
                    },
                new VaccinationCalendarEntry
                    {
                    AgeFrom = 4,
                    AgeUntil = 4,
                    AgeType = VaccinationAgeType.Month,
                    Type = VaccinationType.BaseVaccination,
                    Description = VaccinationDescription.Pertussis,
                    Number = 3
                    },
                new VaccinationCalendarEntry
                    {
                    AgeFrom = 11,
                    AgeUntil = 14,
                    AgeType = VaccinationAgeType.Month,
                    Type = VaccinationType.BaseVaccination,
                    Description = VaccinationDescription.Pertussis,
                    Number = 4
                    },
                // Catch-up vaccination
                new VaccinationCalendarEntry
                    {
                    AgeFrom = 15,
                    AgeUntil = 23,
                    AgeType = VaccinationAgeType.Month,
                    Type = VaccinationType.CatchUpVaccination,
                    Description = VaccinationDescription.Pertussis,
                    },
                new VaccinationCalendarEntry
                    {
                    AgeFrom = 2,
                    AgeUntil = 4,
                    AgeType = VaccinationAgeType.Year,
                    Type = VaccinationType.CatchUpVaccination,
                    Description = VaccinationDescription.Pertussis,
                    },
                // Boost vaccination
                new VaccinationCalendarEntry
                    {
                    AgeFrom = 5,
                    AgeUntil = 6,
                    AgeType = VaccinationAgeType.Year,
                    Type = VaccinationType.BoostVaccination,
                    Description = VaccinationDescription.Pertussis,
                    Number = 1
                    },
                new VaccinationCalendarEntry
                    {
                    AgeFrom = 9,
                    AgeUntil = 17,
                    AgeType = VaccinationAgeType.Year,
                    Type = VaccinationType.BoostVaccination,
                    Description = VaccinationDescription.Pertussis,
                    Number = 2
                    },
                new VaccinationCalendarEntry
                    {					
                    AgeFrom = 18,
                    AgeType = VaccinationAgeType.Year,
                    LegendType = LegendType.E,
                    Type = VaccinationType.BoostVaccination,
                    Description = VaccinationDescription.Pertussis,
                    },
                 
                //Hib
                // Base vaccination
                new VaccinationCalendarEntry
                    {
                    AgeFrom = 2,
                    AgeUntil = 2,
                    AgeType = VaccinationAgeType.Month,
                    Type = VaccinationType.BaseVaccination,
                    Description = VaccinationDescription.Hib,
                    Number = 1
                    },
                new VaccinationCalendarEntry
                    {
                    AgeFrom = 3,
                    AgeUntil = 3,
                    AgeType = VaccinationAgeType.Month,
                    LegendType = LegendType.C,
                    Type = VaccinationType.BaseVaccination,
                    Description = VaccinationDescription.Hib,
                    Number = 2
                    },
                new VaccinationCalendarEntry
                    {
                    AgeFrom = 4,
                    AgeUntil = 4,
                    AgeType = VaccinationAgeType.Month,
                    Type = VaccinationType.BaseVaccination,
                    Description = VaccinationDescription.Hib,
                    Number = 3
                    },
                new VaccinationCalendarEntry
                    {
                    AgeFrom = 11,
                    AgeUntil = 14,
                    AgeType = VaccinationAgeType.Month,
                    Type = VaccinationType.BaseVaccination,
                    Description = VaccinationDescription.Hib,
                    Number = 4
                    },
                // Catch-up vaccination
                new VaccinationCalendarEntry
                    {
                    AgeFrom = 15,
                    AgeUntil = 23,
                    AgeType = VaccinationAgeType.Month,
                    Type = VaccinationType.CatchUpVaccination,
                    Description = VaccinationDescription.Hib,
                    },
                new VaccinationCalendarEntry
                    {
                    AgeFrom = 2,
                    AgeUntil = 4,
                    AgeType = VaccinationAgeType.Year,
                    Type = VaccinationType.CatchUpVaccination,
                    Description = VaccinationDescription.Hib,
                    },
                    
                //Polio
                // Base vaccination
                new VaccinationCalendarEntry
                    {
                    AgeFrom = 2,
                    AgeUntil = 2,
                    AgeType = VaccinationAgeType.Month,
                    Type = VaccinationType.BaseVaccination,
                    Description = VaccinationDescription.Poliomyelitis,
                    Number = 1
                    },
                new VaccinationCalendarEntry
                    {
                    AgeFrom = 3,
                    AgeUntil = 3,
                    AgeType = VaccinationAgeType.Month,
                    LegendType = LegendType.E,
                    Type = VaccinationType.BaseVaccination,
                    Description = VaccinationDescription.Poliomyelitis,
                    Number = 2
                    },
                new VaccinationCalendarEntry
                    {
                    AgeFrom = 4,
                    AgeUntil = 4,
                    AgeType = VaccinationAgeType.Month,
                    Type = VaccinationType.BaseVaccination,
                    Description = VaccinationDescription.Poliomyelitis,
                    Number = 3
                    },
                new VaccinationCalendarEntry
                    {
                    AgeFrom = 11,
                    AgeUntil = 14,
                    AgeType = VaccinationAgeType.Month,
                    Type = VaccinationType.BaseVaccination,
                    Description = VaccinationDescription.Poliomyelitis,
                    Number = 4
                    },
                // Catch-up vaccination
                new VaccinationCalendarEntry
                    {
                    AgeFrom = 15,
                    AgeUntil = 23,
                    AgeType = VaccinationAgeType.Month,
                    Type = VaccinationType.CatchUpVaccination,
                    Description = VaccinationDescription.Poliomyelitis,
                    },
                new VaccinationCalendarEntry
                    {
                    AgeFrom = 2,
                    AgeUntil = 6,
                    AgeType = VaccinationAgeType.Year,
                    Type = VaccinationType.CatchUpVaccination,
                    Description = VaccinationDescription.Poliomyelitis,
                    },
                // Boost vaccination
                new VaccinationCalendarEntry
                    {
                    AgeFrom = 9,
                    AgeUntil = 17,
                    AgeType = VaccinationAgeType.Year,
                    Type = VaccinationType.BoostVaccination,
                    Description = VaccinationDescription.Poliomyelitis,
                    Number = 1
                    },
                new VaccinationCalendarEntry
                    {					
                    AgeFrom = 18,
                    AgeType = VaccinationAgeType.Year,
                    Type = VaccinationType.CatchUpVaccination,
                    Description = VaccinationDescription.Poliomyelitis,
                    },
               
                //Hepatitis B
                //Base vaccination
                new VaccinationCalendarEntry
                    {
                    AgeFrom = 2,
                    AgeUntil = 2,
                    AgeType = VaccinationAgeType.Month,
                    Type = VaccinationType.BaseVaccination,
                    Description = VaccinationDescription.HepatitisB,
                    Number = 1
                    },
                new VaccinationCalendarEntry
                    {
                    AgeFrom = 3,
                    AgeUntil = 3,
                    AgeType = VaccinationAgeType.Month,
                    LegendType = LegendType.E,
                    Type = VaccinationType.BaseVaccination,
                    Description = VaccinationDescription.HepatitisB,
                    Number = 2
                    },
                new VaccinationCalendarEntry
                    {
                    AgeFrom = 4,
                    AgeUntil = 4,
                    AgeType = VaccinationAgeType.Month,
                    Type = VaccinationType.BaseVaccination,
                    Description = VaccinationDescription.HepatitisB,
                    Number = 3
                    },
                new VaccinationCalendarEntry
                    {
                    AgeFrom = 11,
                    AgeUntil = 14,
                    AgeType = VaccinationAgeType.Month,
                    Type = VaccinationType.BaseVaccination,
                    Description = VaccinationDescription.HepatitisB,
                    Number = 4
                    },
                // Catch-up vaccination
                new VaccinationCalendarEntry
                    {
                    AgeFrom = 15,
                    AgeUntil = 23,
                    AgeType = VaccinationAgeType.Month,
                    Type = VaccinationType.CatchUpVaccination,
                    Description = VaccinationDescription.HepatitisB,
                    },
                new VaccinationCalendarEntry
                    {
                    AgeFrom = 2,
                    AgeUntil = 17,
                    AgeType = VaccinationAgeType.Year,
                    Type = VaccinationType.CatchUpVaccination,
                    Description = VaccinationDescription.HepatitisB,
                    },



                //Pneumokokken
                // Base vaccination
                new VaccinationCalendarEntry
                    {
                    AgeFrom = 2,
                    AgeUntil = 2,
                    AgeType = VaccinationAgeType.Month,
                    Type = VaccinationType.BaseVaccination,
                    Description = VaccinationDescription.Pneumokokken,
                    Number = 1
                    },
                new VaccinationCalendarEntry
                    {
                    AgeFrom = 3,
                    AgeUntil = 3,
                    AgeType = VaccinationAgeType.Month,
                    Type = VaccinationType.BaseVaccination,
                    Description = VaccinationDescription.Pneumokokken,
                    Number = 2
                    },
                new VaccinationCalendarEntry
                    {
                    AgeFrom = 4,
                    AgeUntil = 4,
                    AgeType = VaccinationAgeType.Month,
                    Type = VaccinationType.BaseVaccination,
                    Description = VaccinationDescription.Pneumokokken,
                    Number = 3
                    },
                new VaccinationCalendarEntry
                    {
                    AgeFrom = 11,
                    AgeUntil = 14,
                    AgeType = VaccinationAgeType.Month,
                    Type = VaccinationType.BaseVaccination,
                    Description = VaccinationDescription.Pneumokokken,
                    Number = 4
                    },
                // Catch-up vaccination
                new VaccinationCalendarEntry
                    {
                    AgeFrom = 15,
                    AgeUntil = 23,
                    AgeType = VaccinationAgeType.Month,
                    Type = VaccinationType.CatchUpVaccination,
                    Description = VaccinationDescription.Pneumokokken
                    },
                new VaccinationCalendarEntry
                    {
                    AgeFrom = 60,
                    AgeType = VaccinationAgeType.Year,
                    LegendType = LegendType.G,
                    Type = VaccinationType.BaseVaccination,
                    Description = VaccinationDescription.Pneumokokken,
                    },

               //Meningokokken C
                new VaccinationCalendarEntry
                    {
                    AgeFrom = 12,
                    AgeUntil = 23,
                    AgeType = VaccinationAgeType.Month,
                    Type = VaccinationType.BaseVaccination,
                    Description = VaccinationDescription.MeningokokkenC,
                    Number = 1
                    },
                new VaccinationCalendarEntry
                    {
                    AgeFrom = 2,
                    AgeUntil = 17,
                    AgeType = VaccinationAgeType.Year,
                    Type = VaccinationType.CatchUpVaccination,
                    Description = VaccinationDescription.MeningokokkenC
                    },
                
                //Masern
                // Base vaccination
                new VaccinationCalendarEntry
                    {
                    AgeFrom = 11,
                    AgeUntil = 14,
                    AgeType = VaccinationAgeType.Month,
                    Type = VaccinationType.BaseVaccination,
                    Description = VaccinationDescription.Masern,
                    Number = 1
                    },
                new VaccinationCalendarEntry
                    {
                    AgeFrom = 15,
                    AgeUntil = 23,
                    AgeType = VaccinationAgeType.Month,
                    Type = VaccinationType.BaseVaccination,
                    Description = VaccinationDescription.Masern,
                    Number = 2
                    },
                // Catch-up vaccination
                new VaccinationCalendarEntry
                    {
                    AgeFrom = 2,
                    AgeUntil = 17,
                    AgeType = VaccinationAgeType.Year,
                    Type = VaccinationType.CatchUpVaccination,
                    Description = VaccinationDescription.Masern,
                    },
                new VaccinationCalendarEntry
                    {
					AgeFrom = 18,
                    AgeUntil = 59,
					AgeType = VaccinationAgeType.Year,
                    LegendType = LegendType.F,
                    Type = VaccinationType.BaseVaccination,
                    Description = VaccinationDescription.Masern,
                    },
                    
                 //MumpsRoeteln
                 // Base vaccination
                new VaccinationCalendarEntry
                    {
                    AgeFrom = 11,
                    AgeUntil = 14,
                    AgeType = VaccinationAgeType.Month,
                    Type = VaccinationType.BaseVaccination,
                    Description = VaccinationDescription.MumpsRoeteln,
                    Number = 1
                    },
                new VaccinationCalendarEntry
                    {
                    AgeFrom = 15,
                    AgeUntil = 23,
                    AgeType = VaccinationAgeType.Month,
                    Type = VaccinationType.BaseVaccination,
                    Description = VaccinationDescription.MumpsRoeteln,
                    Number = 2
                    },
                // Catch-up vaccination
                new VaccinationCalendarEntry
                    {
                    AgeFrom = 2,
                    AgeUntil = 17,
                    AgeType = VaccinationAgeType.Year,
                    Type = VaccinationType.CatchUpVaccination,
                    Description = VaccinationDescription.MumpsRoeteln,
                    },
                    
                    
                 //Varizellen
                 // Base vaccination
                new VaccinationCalendarEntry
                    {
                    AgeFrom = 11,
                    AgeUntil = 14,
                    AgeType = VaccinationAgeType.Month,
                    Type = VaccinationType.BaseVaccination,
                    Description = VaccinationDescription.Varizellen,
                    Number = 1
                    },
                new VaccinationCalendarEntry
                    {
                    AgeFrom = 15,
                    AgeUntil = 23,
                    AgeType = VaccinationAgeType.Month,
                    Type = VaccinationType.BaseVaccination,
                    Description = VaccinationDescription.Varizellen,
                    Number = 2
                    },
                // Catch-up vaccination
                new VaccinationCalendarEntry
                    {
                    AgeFrom = 2,
                    AgeUntil = 17,
                    AgeType = VaccinationAgeType.Year,
                    Type = VaccinationType.CatchUpVaccination,
                    Description = VaccinationDescription.Varizellen,
                    },
                 
                 
                 // Influenza
                 // Base vaccination
                 new VaccinationCalendarEntry
                    {
					AgeFrom = 60,
					AgeType = VaccinationAgeType.Year,
                    Type = VaccinationType.BaseVaccination,
                    Description = VaccinationDescription.Influenza
                    },
                   
                 // HPV
                 // Base vaccination
                 new VaccinationCalendarEntry
                    {
					AgeFrom = 9,
                    AgeUntil = 12,
					AgeType = VaccinationAgeType.Year,
                     LegendType = LegendType.D,
                    Type = VaccinationType.BaseVaccination,
                    Description = VaccinationDescription.HPV,
                    Number = 1
                    },
                 new VaccinationCalendarEntry
                    {
                    AgeFrom = 13,
                    AgeUntil = 14,
					AgeType = VaccinationAgeType.Year,
                    LegendType = LegendType.D,
                    Type = VaccinationType.BaseVaccination,
                    Description = VaccinationDescription.HPV,
                    Number = 2
                    },
                 // Catch-Up vaccination
                 new VaccinationCalendarEntry
                    {
                    AgeFrom = 15,
                    AgeUntil = 17,
					AgeType = VaccinationAgeType.Year,
                    LegendType = LegendType.D,
                    Type = VaccinationType.CatchUpVaccination,
                    Description = VaccinationDescription.HPV,
                    }			
               };
            }

            /// <summary>
            /// Returns the plan rows for someone born on birthDate, judged at date. Only the age is
            /// taken from date. Overdue handling and the three-year cut-off use the system clock
            /// instead, so passing a date other than today changes which rows match but not which
            /// dates count as past. The result is sorted by SortOrder ascending and is empty when
            /// nothing qualifies.
            /// </summary>
            public List<VaccinationPlanEntry> GetPlan(DateTime birthDate, DateTime date)
                {
                List<VaccinationPlanEntry> list = new List<VaccinationPlanEntry>();

                // Starts in years and may be narrowed twice below. The final unit decides which
                // rows are range-tested and which are included or skipped by unit alone.
                VaccinationAgeType ageType = VaccinationAgeType.Year;
                int age = 0;

                // calculate age (year based)
                age = date.Year - birthDate.Year;
                // Moving date back by the year difference lets its day of year be compared with
                // the birth date. Example: born on the 20th of a month and checked on the 10th of
                // that month a year later, the year difference is 1, but the shifted date lies ten
                // days before birth.
                DateTime shiftedDate = date.AddYears(age * -1);
                // Comparing only the .Date parts ignores the time of day on both arguments.
                if (shiftedDate.Date < birthDate.Date)
                    {
                    // The age now counts completed years. In the example it becomes 0, which sends
                    // the code on to the month count.
                    age--;
                    }

                // Under two full years the age is recounted in months, so the month-based rows
                // such as 11–14 or 15–23 can be range-tested.
                if (age < 2)
                    {
                    // recalculate if age is below 2 years for month based age
                    ageType = VaccinationAgeType.Month;
                    // Only month numbers are subtracted, not days, so the count can run ahead of
                    // completed months. Born on the 20th and checked on the 10th two months later
                    // gives 2 months, although only about seven weeks have passed.
                    int months = date.Month - birthDate.Month;
                    // Continuing the earlier example, 12 × 1 + 0 gives 12 months, which falls into
                    // the 11–14 month rows.
                    age = (12 * (date.Year - birthDate.Year)) + months;
                    }

                // Under two months the age is recounted in whole weeks. A date before birth also
                // ends up here, giving a negative week count that no week range accepts.
                if (age < 2)
                    {
                    // recalculate if age is below 2 months for week based age
                    ageType = VaccinationAgeType.Week;
                    // Subtracting the .Date values counts whole calendar days regardless of time
                    // of day.
                    TimeSpan timespan = date.Date.Subtract(birthDate.Date);
                    // The cast truncates toward zero: 20 days gives 2 weeks and 13 days gives 1.
                    age = (int)(timespan.TotalDays / 7);
                    }

                // Each row is tested on its own, so a row produces at most one plan entry per
                // call.
                foreach (VaccinationCalendarEntry entry in _Calendar)
                    {
                    // Stays false unless a rule below sets it, so a row that passes no test adds
                    // nothing.
                    bool found = false;
                    // all the same
                    if (entry.AgeType.Equals(ageType))
                        {
                        // generel überprüfen -- von - bis
                        if (ageType.Equals(VaccinationAgeType.Year))
                            {
                            // Inclusive range test: AgeFrom ≤ age, and either AgeUntil is 0, which
                            // is read as no upper bound, or age ≤ AgeUntil. At 5 years the 5–6
                            // year boosters and the 2–6 year polio catch-up row match, while the
                            // 9–17 year rows do not. An 18-year row with AgeUntil 0 matches every
                            // age from 18 on.
                            if (entry.AgeFrom <= age && (entry.AgeUntil == 0 || (entry.AgeUntil > 0 && !(age > entry.AgeUntil))))
                                    found = true;
                            }
                        else
                            {
                            // Month and week ages use the same inclusive test. At 12 months the
                            // 11–14 month rows and the 12–23 month row match, while the 15–23
                            // month rows do not.
                            if (entry.AgeFrom <= age && (entry.AgeUntil == 0 || (entry.AgeUntil > 0 && !(age > entry.AgeUntil))))
                                    found = true;
                            }
                        }
                    else
                        {
                        // When the units differ, no range is checked. A row whose AgeType compares
                        // below the current unit is skipped, and a row whose AgeType compares
                        // above it is included whatever its range. The outcome therefore rests on
                        // the numeric order of the VaccinationAgeType members.
                        if (ageType > entry.AgeType)
                            {
                            found = false;
                            continue;
                            }
                        else if(ageType < entry.AgeType)
                            {
                            // Rows included this way still get their date from their own AgeFrom.
                            // They may later be moved to now or dropped by the three-year limit.
                            found = true;
                            }
                        }
                    if(found)
                        {
                        // add vaccination
                        VaccinationPlanEntry newEntry = new VaccinationPlanEntry();
                        newEntry.Age = entry.AgeString;
                        // The label is the dose number followed by a dot and a space, then the
                        // description text. Dose 2 gives "2. " plus the text, and a row whose
                        // Number is 0 or less shows only the description.
                        newEntry.Vaccination = (entry.Number > 0 ? entry.Number.ToString() + ". " : string.Empty) + entry.DescriptionText;
                        // VaccinationPlanEntry.Legend later resolves the legend text from this
                        // value.
                        newEntry.LegendType = entry.LegendType;

                        // The date starts at midnight of the birth day and moves forward by
                        // AgeFrom in the row's own unit, so the planned date is the start of the
                        // row's range.
                        DateTime newDate = birthDate.Date;
                        // Approximate age in days, using 7, 30 and 365 days per week, month and
                        // year, so rows of different units can be sorted on one scale.
                        long sortOrder = 0;
                        // calculate date
                        switch (entry.AgeType)
                            {
                            case VaccinationAgeType.Week:
                                // Week dates use AddDays and are exact: AgeFrom 6 lands 42 days
                                // after birth.
                                newDate = newDate.AddDays(entry.AgeFrom * 7);
                                sortOrder = entry.AgeFrom * 7;
                                break;

                            case VaccinationAgeType.Month:
                                // AddMonths keeps the day of month and clamps it to the target
                                // month's length. A birth on the 31st moved by a few months can
                                // therefore land on the 30th or earlier.
                                newDate = newDate.AddMonths(entry.AgeFrom);
                                // Thirty days per month makes 11 months 330 and 23 months 690,
                                // both below the 730 of a two-year row.
                                sortOrder = entry.AgeFrom * 30;
                                break;

                            case VaccinationAgeType.Year:
                                // For a leap-day birth, AddYears lands on 28 February in non-leap
                                // target years.
                                newDate = newDate.AddYears(entry.AgeFrom);
                                // Five years gives 1825 and sixty years gives 21900, with leap
                                // days not counted.
                                sortOrder = entry.AgeFrom * 365;
                                break;
                            }
                        // A due date before today is moved to the current moment, so overdue rows
                        // appear as due now. The replacement carries the current time of day,
                        // unlike the midnight dates computed above. SortOrder is left unchanged,
                        // so the replacement does not move the row in the sorted order.
                        if ((newDate < System.DateTime.Today))
                            newDate = System.DateTime.Now;
                        
                        newEntry.Date = newDate;
                        // This value is the only sort key. List.Sort is not stable, so rows with
                        // equal values, such as the several two-month doses at 60, may come back
                        // in any relative order.
                        newEntry.SortOrder = sortOrder;
                        
                        // only vaccination within the next 3 years
                        if (newDate <= System.DateTime.Today.AddYears(3))
                            list.Add(newEntry);
                        }
                    }

                // sort the list by sortorder (=age)
                if (list.Count > 0)
                    list.Sort(delegate (VaccinationPlanEntry p1, VaccinationPlanEntry p2) { return p1.SortOrder.CompareTo(p2.SortOrder); });

                // The caller gets a new list on every call, and an empty list rather than null
                // means no row qualified within three years.
                return list;
                }
            }

}
