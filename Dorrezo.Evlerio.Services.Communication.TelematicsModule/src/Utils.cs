/*
 * Formats data for the telematics views: a doctor's contact block built from name, organisation
 * and address paragraphs, dates and notes as display strings, and source icons that carry their
 * tooltip text in the bitmap's Tag. GetSourceIconWithTooltip stores that text in the Tag, and
 * WhoCreatedThisEntry and Grid read it back, so the icon is what carries the text from data to
 * view.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using Dorrezo.Evlerio.Services.Communication.Telematics;
using Dorrezo.Communication.Data;

namespace Dorrezo.Evlerio.Services.Communication.TelematicsModule
{
   internal static class Utils
   {
      /// <summary>
      /// Gets the contact info for a doctor: name with academic titles,
      /// organisation and address, each as its own paragraph.
      /// </summary>
      /// <param name="doctor"></param>
      /// <returns>The string</returns>
      public static string GetContactInfo(MedicalProfessional doctor)
      {
         if (doctor == null)
         {
            return "";
         }
         // A null person gives empty name and address parts, while the organisation paragraph is
         // still added.
         return GetNameParagraphOf(doctor.Person) + Paragraph.Create(doctor.OrganisationName) + GetAdressParagraphOf(doctor.Person);
      }

      public static string GetNameParagraphOf(Person person)
      {
         if (person == null)
         {
            return "";
         }

         // Academic titles are joined with single spaces and placed before first and last name;
         // for example, titles "Dr." and "med." give "Dr. med." as the first part.
         string titel = GetTitle(person.TitleAcademic);
         return Paragraph.Create(titel, person.Firstname, person.Surname);
      }

      public static string GetAdressParagraphOf(Person person)
      {
         if (person == null || person.Address == null)
         {
            return "";
         }

         bool addressIsInGermany;

         Address adress = person.Address;

         // Only the exact code "DE" is written out as Deutschland; any other value, including null
         // or lower-case "de", is shown as stored.
         if (adress.Country == "DE")
         {
            addressIsInGermany = true;
         }
         else
         {
            addressIsInGermany = false;
         }

         // Three paragraphs in order: street and house number, postal code and city, then country.
         return Paragraph.Create(adress.Street, adress.HouseNumber)
            + Paragraph.Create(adress.PostalCode, adress.City)
            + Paragraph.Create(addressIsInGermany ? "Deutschland" : adress.Country);
      }

      public static Bitmap GetSourceIconWithTooltip(EntrySource source)
      {
         // Device and expert entries share the physician icon, while nonprofessional and unknown
         // sources share the lay icon; only the tooltip tells them apart. Each call returns a new
         // bitmap copy, so setting its Tag leaves the shared resource image unchanged.
         switch (source)
         {
            case EntrySource.Dev:
               return CreateBitmapWithTooltip(SR.physician_entry, SR.CreatedByDevice);
            case EntrySource.Exp:
               return CreateBitmapWithTooltip(SR.physician_entry, SR.CreatedByExpert);
            case EntrySource.Np:
               return CreateBitmapWithTooltip(SR.Laie, SR.CreatedByNonprofessional);
            default:
               return CreateBitmapWithTooltip(SR.Laie, SR.Unknown);
         }
      }

      /// <summary>
      /// Returns null for anything that is not a DateTime, including null. A DateTime on or before
      /// the date parsed from "01.01.1970" counts as unset and gives an empty string. Later dates
      /// use the current culture's short date format.
      /// </summary>
      public static string GetLifeSensorDateAsString(object containsDate)
      {
         if (containsDate is DateTime)
         {
            if ((DateTime)containsDate <= DateTime.Parse("01.01.1970"))
            {
               return "";
            }

            return ((DateTime)containsDate).ToShortDateString();
         }
         
         return null;
      }

      /// <summary>
      /// Short date and short time of the current culture, joined by one space.
      /// </summary>
      public static string GetShortDateTimeString(DateTime dateTime)
      {
         return dateTime.ToShortDateString() + " " + dateTime.ToShortTimeString();
      }

      /// <summary>
      /// Reads back the tooltip text set by CreateBitmapWithTooltip. A value that is not a Bitmap
      /// gives an empty string, and a Bitmap without a string Tag gives null.
      /// </summary>
      public static string WhoCreatedThisEntry(object containsOriginatorInfo)
      {
         Bitmap icon = containsOriginatorInfo as Bitmap;

         if (icon == null)
         {
            return string.Empty;
         }

         return icon.Tag as string;
      }

      public static string GetMultilineText(object containsNotes)
      {
         string notes = containsNotes as string;

         if (string.IsNullOrEmpty(notes))
         {
            return string.Empty;
         }

         // Turns bare "\n" into the platform newline so Windows text boxes break the lines;
         // existing "\r\n" is first reduced to "\n" so it is not doubled.
         return notes.Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
      }

      private static string GetTitle(Collection<string> titles)
      {
         if (titles == null || titles.Count == 0)
         {
            return "";
         }
         string[] titleList = new System.Collections.Generic.List<string>(titles).ToArray();
         return string.Join(" ", titleList);
      }

      private static Bitmap CreateBitmapWithTooltip(Bitmap someBitmap, string tooltipText)
      {
         Bitmap bitmap = new Bitmap(someBitmap);
         SetBitmapTagWhichWillBeUsedForTooltipLater(bitmap, tooltipText);
         return bitmap;
      }

      private static void SetBitmapTagWhichWillBeUsedForTooltipLater(Bitmap bitmap, string tooltipText)
      {
         bitmap.Tag = tooltipText;
      }
   }
}
