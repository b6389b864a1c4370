/*
 * Static helpers for the patient module with three jobs: turning free search text into a search
 * type, a search string or a fixed array of database search parameters; turning health-card reader
 * data into KVK records and then normalising, comparing and merging them; and producing display
 * text for patient enums, age, height and BMI. Search input goes through GetSearchExpressionType,
 * which picks a type from prefixes, digits and a license and user flag, and then into
 * CreateSearchParameters. CreateSearchString instead walks the text term by term with
 * GetNextExpression and ConvertExpression. CreateKvkFromReader fills a new KVK through the date
 * converters, the two status helpers and SetVKNRandWOB, and GetAge combines NormalizeDateString
 * with ToYearMonthDay. The class only reads its static pattern fields; services, the current user
 * and the selected cost center are fetched when a method runs, so they must be available at call
 * time.
 */
using System;
using Dorrezo.Evlerio.Beo.PatientManagement.Links;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.PatientManagement.Contacts;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.HealthCardReader;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.Patient.PatientManagement.Library;
using SR = Dorrezo.Evlerio.Module.Patient.PatientManagement.Library.Resources.SR;
using Dorrezo.Evlerio.Security;

using Dorrezo.Common;

namespace Dorrezo.Evlerio.Module.Patient.PatientManagement.Library
{
  public static class Tools
  {
    /// <summary>
    /// The patterns taken from SR are read once, when the class is first used. Changing the
    /// resource value afterwards does not change these fields.
    /// </summary>
    private static string _ZipCodeRegEx = SR.RegEx_ZipCode;
    private static string _EmailAddressRegEx = SR.RegEx_EmailAddress;
    private static string _AddressRegEx = SR.RegEx_Address;
    /// <summary>
    /// Anchored pattern: the whole string must be one or more ASCII digits, so "123" matches while
    /// "12a" and the empty string do not.
    /// </summary>
    private static string _NumberRegEx = @"^[0-9]+$";
    /// <summary>
    /// Unanchored pattern, so a match anywhere in the text is enough. Any input that holds at least
    /// one digit or underscore matches, with an optional '#' before it. "Meier2" therefore matches
    /// and "Meier" does not.
    /// </summary>
    private static string _PedvNumberRegEx = @"#{0,1}[0-9_]+";
    private static string _KVDateRegEx = SR.RegEx_KVDate;
    private static string _KVMaskedTextBoxDateRegEx = SR.RegEx_KvkMaskedTextBox;
    /// <summary>
    /// Anchored pattern: one to seven ASCII letters or digits and nothing else. "AB12" matches; an
    /// empty string, eight characters or a hyphen do not.
    /// </summary>
    private static string _DmpCaseNumber = @"^[A-Za-z0-9]{1,7}$";

    #region patient / search

    /// <summary>
    /// Tries to identify the type of the given search expression.
    /// </summary>
    /// <param name="searchExpression">The Search expression to identify.</param>
    /// <returns>The identified SerachExpressionType.</returns>
    /// <exception cref="ArgumentNullException">If <paramref name="searchExpression"/> is null.</exception>
    public static PatientSearchExpressionType GetSearchExpressionType(string searchExpression)
    {
      if (searchExpression == null) throw new ArgumentNullException("searchExpression");

      Security.User currentUser;
      // This flag turns purely numeric queries into practice-number searches. It is set only when
      // the license has the PedVSearchOnly function, the user management service exists, a user is
      // logged in and that user's search flag is 0. If any of these is missing, the flag stays
      // false.
      bool neoPatnrPedVNrOnly = false;
      IUserManagementService userManagementService = ServiceManager.GetService<IUserManagementService>();

      if (AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.PedVSearchOnly))
      {
        if (userManagementService != null)
        {
          currentUser = World.Instance.CurrentUser;
          if (currentUser != null)
          {
            if (userManagementService.GetPatientSearchFlagByUser(currentUser) == 0)
            {
              neoPatnrPedVNrOnly = true;
            }
          }
        }
      }

      // Blank or whitespace-only input skips every check and falls through to String. Prefixes are
      // compared after lower-casing, so "GEB:" and "geb:" both give BirthDate, and the first
      // prefix that matches wins.
      if (!string.IsNullOrWhiteSpace(searchExpression))
      {
        if (searchExpression.ToLower().StartsWith("geb:"))
        {
          return PatientSearchExpressionType.BirthDate;
        }

        if (searchExpression.ToLower().StartsWith("skt:"))
        {
          return PatientSearchExpressionType.SKTZusatzangaben;
        }

        if (searchExpression.ToLower().StartsWith("egk:"))
        {
          return PatientSearchExpressionType.EGKNumber;
        }

        if (searchExpression.ToLower().StartsWith("kvk:"))
        {
          return PatientSearchExpressionType.KVKNumber;
        }

        // One leading '#' is removed before the digit test, so "#123" and "123" both count as
        // numbers. A lone "#" leaves an empty string, which fails the anchored pattern.
        Regex regExNumber = new Regex(_NumberRegEx);
        Match match = null;
        if (searchExpression.StartsWith("#"))
        {
          match = regExNumber.Match(searchExpression.Substring(1, searchExpression.Length - 1));
        }
        else
        {
          match = regExNumber.Match(searchExpression);
        }

        // Worked case: "123" gives PatientID normally, and PedvPatientNumber when the license and
        // user flag above is set.
        if (match.Success && !neoPatnrPedVNrOnly)
        {
          return PatientSearchExpressionType.PatientID;
        }
        else if (match.Success && neoPatnrPedVNrOnly)
        {
          return PatientSearchExpressionType.PedvPatientNumber;
        }

        // Only non-numeric text reaches this point. Because the pattern is unanchored, "Meier_2"
        // or "A1" becomes PedvPatientNumber, while letters-only text such as "Meier" ends as
        // String.
        Regex regExPedVNumber = new Regex(_PedvNumberRegEx);
        match = regExPedVNumber.Match(searchExpression);
        if (match.Success)
        {
          return PatientSearchExpressionType.PedvPatientNumber;
        }
      }

      return PatientSearchExpressionType.String;
    }

    #endregion patient / search

    #region Patient / properties

    #region StringConversion

    /// <summary>
    /// Converts the given PracticeDistance to its string represenation.
    /// </summary>
    /// <param name="distanceType">The valid distance type.</param>
    /// <returns>String representation of the DistanceType or the undefined string if type was unknown</returns>
    public static string GetPracticeDistanceTypeString(PracticeDistance distanceType)
    {
      // Every enum-to-text conversion in this region returns localized resource text, and sends
      // values without a case to the same text as the explicit undefined or unknown member.
      switch (distanceType)
      {
        case PracticeDistance.Undefined:
          {
            return SR.PracticeDistance_Undefined;
          }

        case PracticeDistance.Z1:
          {
            return SR.PracticeDistance_Z1;
          }
        case PracticeDistance.Z2:
          {
            return SR.PracticeDistance_Z2;
          }

        case PracticeDistance.Z3:
          {
            return SR.PracticeDistance_Z3;
          }

        case PracticeDistance.Z4:
          {
            return SR.PracticeDistance_Z4;
          }

        default:
          {
            return SR.PracticeDistance_Undefined;
          }
      }
    }

    /// <summary>
    /// Converts the given Nationality to its string represenation.
    /// </summary>
    /// <param name="nationality">The nationality.</param>
    /// <returns>String representation of the nationality or the undefined string if it was unknown</returns>
    public static string GetNationalityString(Nationality nationality)
    {
      // English is shown with the British text and USA with the American text. Any value without a
      // case here returns the Undefined text.
      switch (nationality)
      {
        case Nationality.Austrian:
          {
            return SR.Nationality_Austrian;
          }
        case Nationality.Belgian:
          {
            return SR.Nationality_Belgian;
          }
        case Nationality.Czech:
          {
            return SR.Nationality_Czech;
          }
        case Nationality.Danish:
          {
            return SR.Nationality_Danish;
          }
        case Nationality.Dutch:
          {
            return SR.Nationality_Dutch;
          }
        case Nationality.English:
          {
            return SR.Nationality_British;
          }
        case Nationality.French:
          {
            return SR.Nationality_French;
          }
        case Nationality.German:
          {
            return SR.Nationality_German;
          }
        case Nationality.Italian:
          {
            return SR.Nationality_Italian;
          }
        case Nationality.Luxembourgian:
          {
            return SR.Nationality_Luxembourgian;
          }
        case Nationality.Polish:
          {
            return SR.Nationality_Polish;
          }
        case Nationality.Spanish:
          {
            return SR.Nationality_Spanish;
          }
        case Nationality.Swiss:
          {
            return SR.Nationality_Swiss;
          }
        case Nationality.Turkish:
          {
            return SR.Nationality_Turkish;
          }
        case Nationality.USA:
          {
            return SR.Nationality_American;
          }
        case Nationality.Undefined:
          {
            return SR.Nationality_Undefined;
          }
        default:
          {
            return SR.Nationality_Undefined;
          }
      }
    }

    /// <summary>
    /// Converts the given Language to its string represenation.
    /// </summary>
    /// <param name="language">The language.</param>
    /// <returns>String representation of the language or the undefined string if it was unknown</returns>
    public static string GetLanguageString(Languages language)
    {
      // Only the languages listed get their own text; any other member of the enum returns the
      // Undefined text.
      switch (language)
      {
        case Languages.Belgian:
          {
            return SR.Languages_Belgian;
          }
        case Languages.Czech:
          {
            return SR.Languages_Czech;
          }
        case Languages.Danish:
          {
            return SR.Languages_Danish;
          }
        case Languages.Dutch:
          {
            return SR.Languages_Dutch;
          }
        case Languages.English:
          {
            return SR.Languages_English;
          }
        case Languages.French:
          {
            return SR.Languages_French;
          }
        case Languages.German:
          {
            return SR.Languages_German;
          }
        case Languages.Italian:
          {
            return SR.Languages_Italian;
          }
        case Languages.Polish:
          {
            return SR.Languages_Polish;
          }
        case Languages.Spanish:
          {
            return SR.Languages_Spanish;
          }
        case Languages.Turkish:
          {
            return SR.Languages_Turkish;
          }
        case Languages.Undefined:
          {
            return SR.Languages_Undefined;
          }
        default:
          {
            return SR.Languages_Undefined;
          }
      }
    }

    /// <summary>
    /// Converts the given SmokerStatus to its string represenation.
    /// </summary>
    /// <param name="status">The valid smoker status.</param>
    /// <returns>String representation of the smoker status or the unknown string if type was unknown</returns>
    public static string GetSmokerStatusTypeString(SmokerStatus status)
    {
      // Both Unknown and any value without a case return the Unknown text.
      switch (status)
      {
        case SmokerStatus.HeavySmoker:
          {
            return SR.SmokerStatus_HeavySmoker;
          }

        case SmokerStatus.NonSmoker:
          {
            return SR.SmokerStatus_NonSmoker;
          }

        case SmokerStatus.Smoker:
          {
            return SR.SmokerStatus_Smoker;
          }

        case SmokerStatus.Unknown:
          {
            return SR.SmokerStatus_Unknown;
          }

        default:
          {
            return SR.SmokerStatus_Unknown;
          }
      }
    }

    /// <summary>
    /// Converts the given SmokingAnamnesis to its string represenation.
    /// </summary>
    /// <param name="anamnesis">The smoking anamnesis.</param>
    /// <returns>String representation of the smoking anamnesis or the undefined string if type was unknown</returns>
    public static string GetSmokingAnamnesisTypeString(SmokingAnamnesis anamnesis)
    {
      switch (anamnesis)
      {
        case SmokingAnamnesis.FormerSmoker:
          {
            return SR.SmokingAnamnesis_FormerSmoker;
          }

        case SmokingAnamnesis.NeverSmoked:
          {
            return SR.SmokingAnamnesis_NeverSmoked;
          }

        case SmokingAnamnesis.Smoker:
          {
            return SR.SmokingAnamnesis_Smoker;
          }

        case SmokingAnamnesis.Undefined:
          {
            return SR.SmokingAnamnesis_Undefined;
          }

        default:
          {
            return SR.SmokingAnamnesis_Undefined;
          }
      }
    }

    /// <summary>
    /// Returns the string representation of a link type.
    /// </summary>
    /// <param name="linkType"></param>
    /// <returns></returns>
    public static string GetLinkTypeString(LinkTypes linkType)
    {
      // Link types without a case are shown with the Other text rather than an undefined one.
      switch (linkType)
      {
        case LinkTypes.Albis:
          {
            return SR.LinkTypes_Albis;
          }

        case LinkTypes.LifeSensor:
          {
            return SR.LinkTypes_LifeSensor;
          }

        case LinkTypes.MediStar:
          {
            return SR.LinkTypes_MediStar;
          }

        case LinkTypes.Other:
          {
            return SR.LinkTypes_Other;
          }

        case LinkTypes.TurboMed:
          {
            return SR.LinkTypes_TurboMed;
          }

        default:
          {
            return SR.LinkTypes_Other;
          }
      }
    }

    #endregion StringConversion

    /// <summary>
    /// Converts the given RelationType to it's DataEntry value.
    /// </summary>
    /// <param name="type">Type to convert</param>
    /// <returns>Converted value</returns>
    public static ContactDataEntryType ConvertRelationTypeToContactEntryType(RelationType type)
    {
      // Keep this in step with ConvertContactEntryTypeToRelationType: the ten relative kinds map
      // one to one in both directions. Any other RelationType, including Undefined, becomes
      // ContactDataEntryType.Unknown.
      switch (type)
      {
        case RelationType.Brother:
          return ContactDataEntryType.Brother;
        case RelationType.Carer:
          return ContactDataEntryType.Carer;
        case RelationType.Daughter:
          return ContactDataEntryType.Daughter;
        case RelationType.Father:
          return ContactDataEntryType.Father;
        case RelationType.Mother:
          return ContactDataEntryType.Mother;
        case RelationType.Sister:
          return ContactDataEntryType.Sister;
        case RelationType.Son:
          return ContactDataEntryType.Son;
        case RelationType.Spouse:
          return ContactDataEntryType.Spouse;
        case RelationType.Tutor:
          return ContactDataEntryType.Tutor;
        case RelationType.LifePartner:
          return ContactDataEntryType.LifePartner;
        default:
          return ContactDataEntryType.Unknown;
      }
    }

    /// <summary>
    /// Converts the given ContactData.EntryType in a valid RelationType value.
    /// </summary>
    /// <param name="type">EntryType to convert</param>
    /// <returns>RelationType value, undefined if the entry type is not a relative</returns>
    public static RelationType ConvertContactEntryTypeToRelationType(ContactDataEntryType type)
    {
      // Entry types that are not relatives, such as phone, fax or email entries, become Undefined.
      // A round trip through both converters therefore keeps only the ten relative kinds.
      switch (type)
      {
        case ContactDataEntryType.Brother:
          return RelationType.Brother;
        case ContactDataEntryType.Carer:
          return RelationType.Carer;
        case ContactDataEntryType.Daughter:
          return RelationType.Daughter;
        case ContactDataEntryType.Father:
          return RelationType.Father;
        case ContactDataEntryType.Mother:
          return RelationType.Mother;
        case ContactDataEntryType.Sister:
          return RelationType.Sister;
        case ContactDataEntryType.Son:
          return RelationType.Son;
        case ContactDataEntryType.Spouse:
          return RelationType.Spouse;
        case ContactDataEntryType.Tutor:
          return RelationType.Tutor;
        case ContactDataEntryType.LifePartner:
          return RelationType.LifePartner;
        default:
          return RelationType.Undefined;
      }
    }

    #endregion Patient / properties

    #region KVK / HealthCard

    /// <summary>
    /// Parses a ddMMyyyy birth date once the text passes the resource pattern; text that fails the
    /// pattern gives null. A day or month of 00 is replaced by 1, so day 00 with month 05 gives the
    /// first of May. An impossible date such as day 31 in month 02 makes the DateTime constructor
    /// throw, and the catch turns that into null.
    /// </summary>
    public static DateTime? NormalizeDateString(string DateOfBirthString)
    {
      DateTime? retVal = null;
      Match match;

      Regex regExDate = new Regex(_KVDateRegEx);
      match = regExDate.Match(DateOfBirthString);
      if (match.Success)
      {
        // The fixed offsets need the matched text to have at least eight characters: two for the
        // day, two for the month and four for the year.
        string day = DateOfBirthString.Substring(0, 2);
        string month = DateOfBirthString.Substring(2, 2);
        string year = DateOfBirthString.Substring(4, 4);

        try
        {
          int i_day = int.Parse(string.IsNullOrEmpty(day) ? "0" : day);
          int i_month = int.Parse(string.IsNullOrEmpty(month) ? "0" : month);
          int i_year = int.Parse(string.IsNullOrEmpty(year) ? "0" : year);
          if (i_day == 0)
            i_day = 1;
          if (i_month == 0)
            i_month = 1;

          retVal = new DateTime(i_year, i_month, i_day, 0, 0, 0);
        }
        catch
        {
          return null;
        }
      }

      return retVal;
    }

    /// <summary>
    /// Get the age of the patient.
    /// </summary>
    /// <param name="birthDateString"></param>
    /// <returns></returns>
    public static string GetAge(string birthDateString, bool longStrings)
    {
      if ((birthDateString == null))
        throw new ArgumentNullException("birthDateString");

      // The result stays empty when the text cannot be parsed or the birth date lies in the
      // future; otherwise exactly one branch below builds it. Long mode uses the full resource
      // words, and short mode keeps only the first letter of the word followed by a dot.
      string age = string.Empty;
      DateTime? birthDate = NormalizeDateString(birthDateString);
      if (birthDate.HasValue)
      {
        DateTime bd = birthDate.Value;

        if (bd <= DateTime.Now)
        {
          int years = 0;
          int months = 0;
          int days = 0;

          // Today's date without its time part is passed in, so the hour of the call does not
          // change the result.
          ToYearMonthDay(DateTime.Now.Date, bd, out years, out months, out days);

          // Units are chosen from coarsest to finest. Two or more years show years only, exactly
          // one year uses the singular word, under a year shows months, and under a month shows
          // weeks and days. For example, 26 days gives 3 weeks and 5 days.
          if (years > 1)
          {
            age = years.ToString() + " ";
            age += longStrings ? SR.PatientFixedView_Age : @SR.PatientFixedView_Age.Substring(0, 1) + ".";
            return age;
          }
          else if (1 == years)
          {
            age = "1 ";
            age += longStrings ? SR.PatientFixedView_AgeOneYear : @SR.PatientFixedView_AgeOneYear.Substring(0, 1) + ".";
            return age;
          }
          else
          {
            if (years == 0)
            {
              if (months > 0)
              {
                age = months.ToString() + " ";

                if (months == 1)
                  age += longStrings ? SR.PatientFixedView_AgeMonth : @SR.PatientFixedView_AgeMonth.Substring(0, 1) + ".";
                else
                  age += longStrings ? SR.PatientFixedView_AgeMonths : @SR.PatientFixedView_AgeMonths.Substring(0, 1) + ".";

                return age;
              }
              else
              {
                int remainingDays = 0;
                int weeks = 0;
                string weekString = null;
                string dayString = null;

                // Math.DivRem splits the days into whole weeks and a remainder: 15 days gives 2
                // weeks and 1 day, so the singular day word is chosen. In short mode only the
                // weeks part is printed.
                if (days >= 7)
                {
                  weeks = Math.DivRem(days, 7, out remainingDays);

                  if (weeks == 1)
                    weekString = SR.PatientFixedView_AgeWeek;
                  else
                    weekString = SR.PatientFixedView_AgeWeeks;

                  if (remainingDays == 1)
                    dayString = SR.PatientFixedView_AgeDay;
                  else
                    dayString = SR.PatientFixedView_AgeDays;

                  if (remainingDays == 0)
                  {
                    age += longStrings ? weeks.ToString() + " " + weekString : weeks.ToString() + " " + weekString.Substring(0, 1) + ".";
                    return age;
                  }
                  else
                  {
                    age = longStrings ? weeks.ToString() + " " + weekString + " " + remainingDays.ToString() + " " + dayString : weeks.ToString() + " " + weekString.Substring(0, 1) + ".";
                    return age;
                  }
                }
                else
                {
                  // Under seven days, including zero days on the birth date itself, the count is
                  // printed with the singular word only when it is 1; "0" uses the plural.
                  if (days == 1)
                    dayString = SR.PatientFixedView_AgeDay;
                  else
                    dayString = SR.PatientFixedView_AgeDays;

                  age = longStrings ? days.ToString() + " " + dayString : days.ToString() + " " + dayString.Substring(0, 1) + ".";
                  return age;
                }
              }
            }
          }
        }
      }

      return age;
    }

    /// <summary>
    /// Works on calendar fields rather than a day count. The total months come from the year and
    /// month differences, and one month is borrowed when the later date's day is smaller. Example:
    /// the earlier date is day 15 of a 31-day month and the later date is day 10 fourteen months
    /// on. Months go from 14 to 13, days are 31 - 15 + 10 = 26, so the result is 1 year, 1 month
    /// and 26 days.
    /// </summary>
    private static void ToYearMonthDay(DateTime d1, DateTime d2,
      out int years, out int months, out int days)
    {
      // Assume d1 is the greater (we can form a simple check).
      if (d1 < d2)
      {
        // Swap d1 and d2.
        DateTime temp = d2;
        // After the swap d1 is never earlier than d2, so the argument order does not matter and
        // every output is non-negative.
        d2 = d1;
        d1 = temp;
      }

      // Get the difference in months.
      months = 12 * (d1.Year - d2.Year) + (d1.Month - d2.Month);

      if (d1.Day < d2.Day)
      {
        months -= 1;
        // The length of the borrowed month is taken from the earlier date's month, so the day
        // count depends on the month in which the earlier date falls.
        days = DateTime.DaysInMonth(d2.Year, d2.Month) -
          d2.Day + d1.Day;
      }
      else
      {
        days = d1.Day - d2.Day;
      }

      // Calculate the number of years and convert the
      // remaining months to months.
      years = months / 12;
      // Integer division leaves months in the range 0 to 11 after this step.
      months -= years * 12;
    }

    /// <summary>
    /// Get the quarter for the given month.
    /// </summary>
    /// <param name="month"></param>
    /// <returns></returns>
    private static int GetQuarter(int month)
    {
      // Integer division groups the months: 1 to 3 give 1, 4 to 6 give 2, and 10 to 12 give 4.
      // Values outside 1 to 12 are not checked.
      return (month + 2) / 3;
    }

    /// <summary>
    /// Verifies that a give birthday is valid.
    /// Ignores empty date.
    /// </summary>
    /// <param name="birthDateText">Birthdate to check</param>
    /// <returns>true if birthdate is valid, false if not</returns>
    public static bool VerifyMaskedDate(string birthDateText)
    {
      // Null or empty strings are valid. That means: No birthday.
      if (string.IsNullOrEmpty(birthDateText))
      {
        return true;
      }
      else
      {
        // "ddmmyyyy" - > Parse to Match-Object.
        // "dd" - > Parse day.
        // "mm" - > Parse month.
        // "yyyy" - > Parse year and Verify year.
        Match birthDateMatcher = Regex.Match(birthDateText, @"^(?<d>[\d]{2})\.?(?<m>[\d]{2})\.?(?<y>[\d]{4})$");

        // Parse year from Match-Object and verify year.
        int year;
        // When the text does not match the pattern, the group value is empty, TryParse fails and
        // the method returns false. The pattern accepts ddmmyyyy with an optional dot after the
        // day and after the month; only the year is range-checked.
        if (int.TryParse(birthDateMatcher.Groups["y"].Value, out year))
        {
          // Years from 1850 upward pass, and the all-zero year 0000 passes as well; 1849 returns
          // false.
          if (year >= 1850 || year == 0)
          {
            return true;
          }
        }
        
      }

     return false;
    }
    
    /// <summary>
    /// Converts the 8-digit string to a DateTime
    /// </summary>
    /// <param name="ValidityString"></param>
    /// <returns></returns>
    public static DateTime? ConvertValidityStringToDateTime(string ValidityString)
    {
      // If string is empty return empty date time
      if (string.IsNullOrEmpty(ValidityString))
        return null;

      DateTime Datum = new DateTime();
      // Exact ddMMyyyy parse: eight digits with no separators. Any other length, or an impossible
      // date such as day 31 in month 02, gives null instead of throwing.
      if (DateTime.TryParseExact(ValidityString, "ddMMyyyy", CultureInfo.CurrentCulture, DateTimeStyles.None, out Datum))
      {
        return new DateTime?(Datum);
      }
      else
      {
        return null;
      }
    }

    /// <summary>
    /// Converts a MonthYear string in a DateTime Structure. Status is true after conversion.
    /// </summary>
    /// <param name="monthYearString">4-Digit month the following year</param>
    /// <param name="success">status of the converting</param>
    /// <returns>Converted DateTime or null</returns>
    public static DateTime? ConvertMMyyToDateTime(string monthYearString, out bool success)
    {
      // Set default value for success
      success = false;

      // If string is empty return empty date time
      if (string.IsNullOrEmpty(monthYearString))
        return null;

      // Process given string
      DateTime Datum = new DateTime();
      // A new German culture object is created so that its calendar's TwoDigitYearMax can be
      // changed without touching the shared culture. With the limit at 2094, yy values 00 to 94
      // land in the 2000s and 95 to 99 in the 1900s.
      CultureInfo MMyyCulture = new CultureInfo("de-DE", false);
      MMyyCulture.Calendar.TwoDigitYearMax = 2094;
      if (DateTime.TryParseExact(monthYearString, "MMyy", MMyyCulture, DateTimeStyles.None, out Datum))
      {
        int DayToAdd = DateTime.DaysInMonth(Datum.Year, Datum.Month);
        // The "MMyy" parse gives the first of the month, and adding DaysInMonth minus one days
        // moves to the last day. Month 02 of a leap year ends on the 29th, and month 04 ends on
        // the 30th.
        Datum = Datum.AddDays(DayToAdd - 1); // last day of the month
        success = true;
        return new DateTime?(Datum);
      }
      else
      {
        return null;
      }
    }

    /// <summary>
    /// Updates a patient with the kvk.
    /// </summary>
    /// <param name="kvk">The kvk</param>
    /// <param name="oldPatient">The old patient.</param>
    /// <returns>The updated patient.</returns>
    /// <exception cref="ArgumentNullException">If <paramref name="kvk"/> is null.</exception>
    public static Beo.PatientManagement.Patient UpdatePatientFromKvk(KVK kvk, Beo.PatientManagement.Patient oldPatient)
    {
      if (kvk == null) throw new ArgumentNullException("kvk");

      // Only kvk is checked, so oldPatient must be non-null. The same patient object is changed in
      // place and returned. The card object is attached to the patient and given the patient's ID,
      // so the card and the patient share state afterwards.
      oldPatient.KVK = kvk;
      oldPatient.KVK.PatientID = oldPatient.PatientID;
      oldPatient.BirthDate = kvk.DateOfBirth;
      oldPatient.City = kvk.City;
      oldPatient.AddressCode = kvk.WLC;
      oldPatient.FirstName = kvk.FirstName;
      oldPatient.Name = kvk.Name;
      oldPatient.NameAffix = kvk.NameAffix;
      oldPatient.StreetOhneHN = kvk.StreetOhneHN;
      oldPatient.HausNummer = kvk.Hausnummer;
      oldPatient.Title = kvk.Title;
      oldPatient.ZipCode = kvk.ZipCode;
      oldPatient.VorsatzWort = kvk.Vorsatzwort;
      oldPatient.AnschriftZusatz = kvk.AnschriftZusatz;
      oldPatient.PostFach = kvk.Postfach;
      oldPatient.PostFachZipCode = kvk.PostfachZipCode;
      oldPatient.PostFachCity = kvk.PostfachCity;
      oldPatient.PostFachWLC = kvk.PostfachWLC;
      return oldPatient;
    }

    /// <summary>
    /// Set KVK.VKNR and KVK.WOB
    /// </summary>
    /// <param name="orgIK"></param>
    /// <param name="orgVKNR"></param>
    /// <param name="kvk"></param>
    public static void SetVKNRandWOB(string orgIK, string orgVKNR, KVK kvk)
    {
      // The branches are tested in order, and the five-zero check must come before the three-zero
      // check because every number starting with "00000" also starts with "000". An empty VKNR
      // clears both fields. "00000" plus digits with IK "0000000" keeps VKNR and clears WOP, but
      // with any other IK it falls through to the next branch. "000123" gives WOP "123", and
      // "123456" keeps VKNR and clears WOP.
      if (string.IsNullOrEmpty(orgVKNR))
      {
        kvk.VKNR = string.Empty;
        kvk.WOP = string.Empty;
      }
      else if (orgVKNR.StartsWith(@"00000") && orgIK.Equals(@"0000000"))
      {
        //Dr. ehemalig Ersatzkassen mit IK == 0000000

        kvk.VKNR = orgVKNR;
        kvk.WOP = string.Empty;
      }
      else
        if (orgVKNR.StartsWith(@"000"))
      {
        //Ersatzkassen 147
        kvk.VKNR = orgVKNR;
        kvk.WOP = orgVKNR.Substring(@"000".Length);
      }
      else
      {
        //all others
        kvk.VKNR = orgVKNR;
        kvk.WOP = string.Empty;
      }
    }

    /// <summary>
    /// Crates a valid KVK object filled with the all data from a healthcard reader
    /// </summary>
    /// <param name="reader"></param>
    /// <returns></returns>
    public static KVK CreateKvkFromReader(IKvkData reader)
    {
      if (reader == null)
        throw new ArgumentNullException("reader");

      KVK kvk = new KVK();

      // Is it an EGK? Then fill additional data
      Client.HealthCardReader.HealthCardReader hcReader = reader as Client.HealthCardReader.HealthCardReader;
      if (hcReader != null)
      {
        Client.HealthCardReader.eGKAdditionalData eGKData = hcReader.Zusatzdaten;

        // EGK-Data available?
        if (eGKData != null)
        {
          // Both joker generation markers become one card type, and a marker without a case is
          // treated as a plain KVK card. A health-card reader without additional data is marked
          // None.
          switch (eGKData.GenerationMarker)
          {
            case eGKGeneration.KVK_joker_bedruckt_auf_EGK_Format:
            case eGKGeneration.KVK_joker_unbedruckt_auf_EGK_Format:
              kvk.CardType = KVKCardType.Jocker;
              break;
            case eGKGeneration.G1:
              kvk.CardType = KVKCardType.Old_eGK1;
              break;
            case eGKGeneration.G2:
              kvk.CardType = KVKCardType.New_eGK2;
              break;
            default:
              kvk.CardType = KVKCardType.KVK;
              break;
          }

          // The gender is cast through its number from one enum type to the other, so the
          // underlying values of the two enums must stay aligned.
          kvk.Gender = (Beo.PatientManagement.GenderDef)eGKData.Gender;
          kvk.CDMVersion = eGKData.CDMVersion;
          // ValidFrom goes through the exact ddMMyyyy conversion, so a missing or malformed value
          // becomes null rather than an error.
          kvk.ValidFrom = ConvertValidityStringToDateTime(eGKData.ValidFrom);
          kvk.Vorsatzwort = eGKData.VorsatzWort;
          kvk.AnschriftZusatz = eGKData.AnschriftZusatz;
          kvk.VSDMUpdateData = eGKData.VDSMUpdateData;
        }
        else
        {
          kvk.CardType = KVKCardType.None;
        }
      }

      // Do simple mapping;
      kvk.City = reader.Ort;
      kvk.Country = string.Empty;
      kvk.DateOfBirth = reader.GeburtsDatumAsString;
      kvk.IsApproved = true;
      kvk.FirstName = reader.Vorname;
      kvk.IK = reader.KassenNummer;
      kvk.KVName = reader.KassenName;
      kvk.OriginalKVName = reader.KassenName;
      // A missing read date falls back to the current time, so LastRead and Quarter are always set
      // after this point.
      kvk.LastRead = reader.EinleseDatum ?? DateTime.Now;
      kvk.Quarter = kvk.LastRead.Value; // save complete date for light/heavy read (isn't only read-quarter)?
      kvk.MembershipID = reader.VersichertenNummer;
      kvk.Name = reader.Familienname;
      kvk.NameAffix = reader.Namenszusatz;
      kvk.StreetOhneHN = reader.Strasse;
      kvk.Hausnummer = reader.Hausnummer;
      kvk.Title = reader.Titel;
      kvk.ValidUntil = ConvertValidityStringToDateTime(reader.GueltigkeitsDatum);
      // The insured status is normalised by generateOldStatus to the four-character form described
      // there.
      kvk.Versichertenstatus = generateOldStatus(reader);
      // Empty marker text leaves the default of the new KVK unchanged. Text that is neither an
      // enum member name nor a number makes Enum.Parse throw, and that is mapped to None. The
      // special person group below follows the same pattern, with Undefined as its fallback.
      if (!string.IsNullOrEmpty(reader.DMPKennzeichen))
      {
        try
        {
          kvk.DmpKennzeichen = (DMPKennzeichen)Enum.Parse(typeof(DMPKennzeichen), reader.DMPKennzeichen);
        }
        catch
        {
          kvk.DmpKennzeichen = DMPKennzeichen.None;
        }
      }
      if (!string.IsNullOrEmpty(reader.BesPersonenGruppe))
      {
        try
        {
          kvk.BesPersonengruppe = (BesonderePersonengruppe)Enum.Parse(typeof(BesonderePersonengruppe), reader.BesPersonenGruppe);
        }
        catch
        {
          kvk.BesPersonengruppe = BesonderePersonengruppe.Undefined;
        }
      }
      kvk.WLC = reader.WohnsitzLaenderCode;

      //statusergaenzung aus den Rohdaten erstellen
      if (string.IsNullOrEmpty(reader.StatusErgaenzung))
      {
        kvk.Statusergaenzung = generateOldStatusergaenzung(reader);
      }
      else
      {
        // A status supplement supplied by the reader is taken as is; only an empty one is rebuilt
        // from the person group, the DMP marker and Rechtskreis.
        kvk.Statusergaenzung = reader.StatusErgaenzung;
      }

      SetVKNRandWOB(reader.KassenNummer, reader.Vknr, kvk);

      kvk.WOP = reader.WOP;
      kvk.ZipCode = reader.Plz;
      kvk.ReaderApprovalNumber = reader.ZulassungsNummer;
      // These types are computed from the KVK only after the mapping above has filled it, so they
      // see the card's mapped data.
      kvk.InsuranceType = kvk.GetInsuranceType();
      kvk.InsurantType = kvk.GetInsurantType();

      // Add cost center
      kvk.CostCenterId = ServiceManager.GetService<IUserManagementService>().GetSelectedCostCenter().ID;

      #region Postfach / Postbox

      kvk.Postfach = reader.Postfach;
      kvk.PostfachCity = reader.PostfachCity;
      kvk.PostfachWLC = reader.PostfachWLC;
      kvk.PostfachZipCode = reader.PostfachZipCode;

      #endregion Postfach / Postbox

      return kvk;
    }

    /// <summary>
    /// Creates a statusergaenzung value from the other fields:
    /// BesPersonenGruppe, DMPKennzeichen and Zusatzdaten.Rechtskreis
    ///
    /// This method is called, when the KVK is not an EGK or the Statusergaenzung Flag
    /// wasn't set in the readingdata. The old implemetation (before 4.0 / XBAS) did this
    /// mapping internally.
    /// </summary>
    /// <param name="reader"></param>
    /// <returns>The right Statusergaenzung value fitting to the rest of the KVK</returns>
    private static string generateOldStatusergaenzung(IKvkData reader)
    {
      // basic values
      string besPersGruppe = reader.BesPersonenGruppe;
      // Rechtskreis defaults to "1". The eGK additional value replaces it only when that value is
      // present and not "0".
      string dmpKennzeichen = reader.DMPKennzeichen;
      string rechtsKreis = "1";
      if (reader is Client.HealthCardReader.HealthCardReader)
      {
        Client.HealthCardReader.HealthCardReader hcr = reader as Client.HealthCardReader.HealthCardReader;

        if (hcr.Zusatzdaten != null && !string.IsNullOrEmpty(hcr.Zusatzdaten.Rechtskreis) && hcr.Zusatzdaten.Rechtskreis.CompareTo("0") != 0)
        {
          rechtsKreis = hcr.Zusatzdaten.Rechtskreis;
        }
      }

      //check for BesonderePersonenGruppe
      if (!string.IsNullOrEmpty(besPersGruppe))
      {
        // A non-empty special person group wins outright and is returned unchanged, before any DMP
        // mapping.
        return besPersGruppe;
      }
      else
      {
        //check for DMP marker
        if (!string.IsNullOrEmpty(dmpKennzeichen)
          && dmpKennzeichen.CompareTo("0") != 0)
        {
          bool isRechtsKreis1 = rechtsKreis == "1";

          // Each DMP marker from "1" to "6" maps to one of two letters: the first when Rechtskreis
          // is "1", the second otherwise. For example, marker "2" gives "A" under Rechtskreis "1"
          // and "C" under "2". A non-zero marker without a case returns the literal "1", not the
          // Rechtskreis value.
          switch (dmpKennzeichen)
          {
            case "1":
              return isRechtsKreis1 ? "M" : "X";

            case "2":
              return isRechtsKreis1 ? "A" : "C";

            case "3":
              return isRechtsKreis1 ? "K" : "L";

            case "4":
              return isRechtsKreis1 ? "E" : "N";

            case "5":
              return isRechtsKreis1 ? "D" : "F";

            case "6":
              return isRechtsKreis1 ? "S" : "P";

            default:
              return "1";
          }
        }
        else
        {
          // When there is no marker, or the marker is "0", the Rechtskreis value is returned, so a
          // plain card without eGK data yields "1".
          return rechtsKreis;
        }
      }
    }

    /// <summary>
    /// Fix the generation of old Value. Bevor things happend automaticaly in the reader without any action needed from the
    /// client side. This issue was fixed 4.0/xbas and now formating have to be done on our side.
    /// </summary>
    /// <param name="reader">Reader object</param>
    /// <returns>Formated Status</returns>
    private static string generateOldStatus(IKvkData reader)
    {
      // A four-character value passes unchanged and an empty one becomes empty. Any other value
      // starting with '0' becomes "0001", and the rest are padded on the right with zeros, so "1"
      // becomes "1000" and "35" becomes "3500". A value longer than four characters that does not
      // start with '0' is returned as is, because PadRight never shortens.
      string status = reader.VersichertenStatus;

      if (string.IsNullOrEmpty(status))
        return string.Empty;

      if (reader.VersichertenStatus.Length == 4)
      {
        return reader.VersichertenStatus;
      }
      else
      {
        string temp = reader.VersichertenStatus;
        if (temp.StartsWith("0"))
          return "0001";
        return temp.PadRight(4, '0');
      }
    }

    /// <summary>
    /// Checks if two KVKs are representing the same kvk card.
    /// </summary>
    /// <param name="left"></param>
    /// <param name="right"></param>
    /// <returns></returns>
    public static bool CompareOfficialFieldsOfKVK(KVK left, KVK right)
    {
      // Both arguments must be non-null. Strings are compared with ordinal, case-sensitive
      // equality, and null differs from an empty string. Only these thirteen fields count; card
      // type, read date, insurer name and the VKNR and WOP pair do not affect the result, so two
      // reads of the same card at different times compare equal.
      return left.MembershipID == right.MembershipID
        && left.Versichertenstatus == right.Versichertenstatus
        && left.IK == right.IK
        && left.Statusergaenzung == right.Statusergaenzung
        && left.ValidUntil == right.ValidUntil
        && left.Title == right.Title
        && left.FirstName == right.FirstName
        && left.Name == right.Name
        && left.DateOfBirth == right.DateOfBirth
        && left.Street == right.Street
        && left.WLC == right.WLC
        && left.ZipCode == right.ZipCode
        && left.City == right.City;
    }

    /// <summary>
    /// Merge infomation of an old KVK into a new one.
    /// </summary>
    /// <param name="kvk">The new KVK</param>
    /// <param name="oldKVK">The old KVK</param>
    public static void MergeKVK(KVK kvk, KVK oldKVK)
    {
      // Fills gaps in the new card from the old one; the new card is changed in place and its
      // non-empty values always win. oldKVK must be non-null. Fields not handled below, such as
      // card type, gender, read date and cost center, keep the new card's values.
      kvk.City = string.IsNullOrEmpty(kvk.City) ? oldKVK.City : kvk.City;
      kvk.Country = string.IsNullOrEmpty(kvk.Country) ? oldKVK.Country : kvk.Country;
      kvk.DateOfBirth = string.IsNullOrEmpty(kvk.DateOfBirth) ? oldKVK.DateOfBirth : kvk.DateOfBirth;
      // Approval is OR-ed rather than replaced, so the merged card is approved if either card was.
      kvk.IsApproved |= oldKVK.IsApproved;
      kvk.FirstName = string.IsNullOrEmpty(kvk.FirstName) ? oldKVK.FirstName : kvk.FirstName;
      kvk.IK = string.IsNullOrEmpty(kvk.IK) ? oldKVK.IK : kvk.IK;
      // For the two IDs, -1 marks a missing value; for the dates, null does; for the two enums,
      // None and Undefined do; for strings, null or empty does.
      kvk.KVKID = kvk.KVKID == -1 ? oldKVK.KVKID : kvk.KVKID;
      kvk.KVName = string.IsNullOrEmpty(kvk.KVName) ? oldKVK.KVName : kvk.KVName;
      kvk.MembershipID = string.IsNullOrEmpty(kvk.MembershipID) ? oldKVK.MembershipID : kvk.MembershipID;
      kvk.Name = string.IsNullOrEmpty(kvk.Name) ? oldKVK.Name : kvk.Name;
      kvk.NameAffix = string.IsNullOrEmpty(kvk.NameAffix) ? oldKVK.NameAffix : kvk.NameAffix;
      kvk.PatientID = kvk.PatientID == -1 ? oldKVK.PatientID : kvk.PatientID;
      kvk.Statusergaenzung = string.IsNullOrEmpty(kvk.Statusergaenzung) ? oldKVK.Statusergaenzung : kvk.Statusergaenzung;
      kvk.Title = string.IsNullOrEmpty(kvk.Title) ? oldKVK.Title : kvk.Title;
      kvk.ValidUntil = kvk.ValidUntil != null ?  kvk.ValidUntil : oldKVK.ValidUntil;
      kvk.Versichertenstatus = string.IsNullOrEmpty(kvk.Versichertenstatus) ? oldKVK.Versichertenstatus : kvk.Versichertenstatus;
      kvk.VKNR = string.IsNullOrEmpty(kvk.VKNR) ? oldKVK.VKNR : kvk.VKNR;
      kvk.WOP = string.IsNullOrEmpty(kvk.WOP) ? oldKVK.WOP : kvk.WOP;
      kvk.WLC = string.IsNullOrEmpty(kvk.WLC) ? oldKVK.WLC : kvk.WLC;
      kvk.ZipCode = string.IsNullOrEmpty(kvk.ZipCode) ? oldKVK.ZipCode : kvk.ZipCode;
      kvk.StreetOhneHN = string.IsNullOrEmpty(kvk.StreetOhneHN) ? oldKVK.StreetOhneHN : kvk.StreetOhneHN;
      kvk.Hausnummer = string.IsNullOrEmpty(kvk.Hausnummer) ? oldKVK.Hausnummer : kvk.Hausnummer;
      kvk.ValidFrom = kvk.ValidFrom != null ? kvk.ValidFrom : oldKVK.ValidFrom;
      kvk.Vorsatzwort = string.IsNullOrEmpty(kvk.Vorsatzwort) ? oldKVK.Vorsatzwort : kvk.Vorsatzwort;
      kvk.AnschriftZusatz = string.IsNullOrEmpty(kvk.AnschriftZusatz) ? oldKVK.AnschriftZusatz : kvk.AnschriftZusatz;
      kvk.Postfach = string.IsNullOrEmpty(kvk.Postfach) ? oldKVK.Postfach : kvk.Postfach;
      kvk.PostfachZipCode = string.IsNullOrEmpty(kvk.PostfachZipCode) ? oldKVK.PostfachZipCode : kvk.PostfachZipCode;
      kvk.PostfachCity = string.IsNullOrEmpty(kvk.PostfachCity) ? oldKVK.PostfachCity : kvk.PostfachCity;
      kvk.PostfachWLC = string.IsNullOrEmpty(kvk.PostfachWLC) ? oldKVK.PostfachWLC : kvk.PostfachWLC;
      kvk.DmpKennzeichen = kvk.DmpKennzeichen == DMPKennzeichen.None ? oldKVK.DmpKennzeichen : kvk.DmpKennzeichen;
      kvk.BesPersonengruppe = kvk.BesPersonengruppe == BesonderePersonengruppe.Undefined ? oldKVK.BesPersonengruppe : kvk.BesPersonengruppe;
    }

    #endregion KVK / HealthCard

    #region Controls

    /// <summary>
    /// Calculates the BMI for the given values of height and weight
    /// </summary>
    /// <param name="height">The height in cm</param>
    /// <param name="weight">The weight in kg</param>
    /// <returns>calculated BMI</returns>
    public static decimal CalculateBMI(decimal height, decimal weight)
    {
      // This is decimal division, so a height of zero throws DivideByZeroException.
      decimal dbTemp = weight / (height * height);
      // Rounds to one decimal with ties going to the even digit: 22.45 becomes 22.4 and 22.55
      // becomes 22.6.
      dbTemp = Math.Round(dbTemp, 1, MidpointRounding.ToEven);
      return dbTemp;
    }

    /// <summary>
    /// Get the category for a given BMI value
    /// </summary>
    /// <param name="val">The BMI value</param>
    /// <returns>The calculated BMI category</returns>
    public static BMICategories GetBMICategoryForBMIValue(decimal val)
    {
      // The bounds are tested from the top down, so exactly 18.5 returns Underweight, while 16,
      // 25, 30, 35 and 40 each start the higher band.
      if (val < Convert.ToDecimal(16)) return BMICategories.CriticalUnderweight;
      if (val >= Convert.ToDecimal(16) && val <= Convert.ToDecimal(18.5)) return BMICategories.Underweight;
      if (val >= Convert.ToDecimal(18.5) && val < Convert.ToDecimal(25)) return BMICategories.NormalWeight;
      if (val >= Convert.ToDecimal(25) && val < Convert.ToDecimal(30)) return BMICategories.Overweight;
      if (val >= Convert.ToDecimal(30) && val < Convert.ToDecimal(35)) return BMICategories.AdiposityStage1;
      if (val >= Convert.ToDecimal(35) && val < Convert.ToDecimal(40)) return BMICategories.AdiposityStage2;
      if (val >= Convert.ToDecimal(40)) return BMICategories.AdiposityStage3;
      return BMICategories.NormalWeight;
    }

    /// <summary>
    /// Checks if given char (number char) is a digit => returns true
    /// </summary>
    /// <param name="c">char</param>
    /// <returns>bool</returns>
    public static bool IsDigit(char c)
    {
      // The pattern comes from the resource file. The character is turned into a one-character
      // string with the invariant culture before matching.
      Match matchNumber = Regex.Match(c.ToString(CultureInfo.InvariantCulture), SR.RegEx_Number);
      return matchNumber.Success;
    }

    /// <summary>
    /// Checks if given char is an invalid character for a telephone number.
    /// </summary>
    /// <param name="c">char</param>
    /// <returns>bool</returns>
    public static bool IsInvalidTelephoneNumberCharacter(char c)
    {
      // A space is always accepted in a telephone number whatever the resource pattern says; any
      // other character is invalid when the pattern matches it.
      if (c.ToString() == " ") return false;
      Match matchInvalidChars = Regex.Match(c.ToString(CultureInfo.InvariantCulture), SR.RegEx_InvalidTelNoChars);
      return matchInvalidChars.Success;
    }

    /// <summary>
    /// Checks if given char is an invalid character for a weight input.
    /// </summary>
    /// <param name="c">char</param>
    /// <returns>bool</returns>
    public static bool IsInvalidWeightCharacter(char c)
    {
      // The same rule applies to weight input: spaces pass, and any other character is invalid
      // when the resource pattern matches it.
      if (c.ToString() == " ") return false;
      Match matchInvalidChars = Regex.Match(c.ToString(CultureInfo.InvariantCulture), SR.RegEx_InvalidWeightChars);
      return matchInvalidChars.Success;
    }

    /// <summary>
    /// Converts the height of the patient from centimeters to Meters
    /// </summary>
    /// <param name="h">The height in cm (int)</param>
    /// <returns>string</returns>
    public static string GetHeightString(int h)
    {
      // A height of 0 stands for no value and is shown as an empty string.
      if (h == 0) return string.Empty;
      decimal heightInMeters = Convert.ToDecimal(h);
      heightInMeters /= 100;
      // A new NumberFormatInfo carries culture-independent symbols, so the output always uses "."
      // for decimals whatever the user's culture. 175 gives "1.75" and 12345 gives "123.45".
      NumberFormatInfo nfi = new NumberFormatInfo();
      nfi.NumberDecimalDigits = 2;
      return heightInMeters.ToString("N", nfi);
    }

    #endregion Controls

    #region KVK

    /// <summary>
    /// Gets the last read date of the patient's KVK
    /// </summary>
    /// <param name="patient"></param>
    /// <param name="costCenterId"></param>
    /// <returns></returns>
    public static DateTime? GetKvkLastReadDate(Beo.PatientManagement.Patient patient, long costCenterId)
    {
      // The read date is returned only when the quarter from KVK.GetQuarter for the read date
      // equals the one for today, or when the patient is self-paying, in which case any read date
      // is returned. A patient without a card or without a read date gets null.
      DateTime? date = null;
      if (patient.KVK != null)
      {
        if (patient.KVK.LastRead.HasValue)
        {
          int kvkQuarter = KVK.GetQuarter(patient.KVK.LastRead.Value);
          int currentQuarter = KVK.GetQuarter(DateTime.Now);

          if (kvkQuarter == currentQuarter || patient.GetInsuranceType() == InsuranceTypes.SelfPaying)
            date = patient.KVK.LastRead.Value;
        }
      }
      return date;
    }

    /// <summary>
    /// Gets the last read date as string of the patient's KVK
    /// </summary>
    /// <param name="patient"></param>
    /// <param name="costCenterId"></param>
    /// <returns></returns>
    public static string GetKvkLastReadString(Beo.PatientManagement.Patient patient, long costCenterId)
    {
      // Formats with the short date pattern "d"; when there is no date to show, GetDateString
      // returns its resource placeholder.
      return GetDateString(GetKvkLastReadDate(patient, costCenterId), "d");
    }

    #endregion KVK

    #region String/StringConversion

    /// <summary>
    /// Gets the date string for a given date and format.
    /// </summary>
    /// <param name="nullableDate">The date or nulable date for the date string</param>
    /// <param name="format">The format of the datestring</param>
    /// <returns>the date string or a empty date string if datetime wasnt set</returns>
    internal static string GetDateString(DateTime? nullableDate, string format)
    {
      // Uses the UI culture rather than the current culture. A null date returns the resource
      // placeholder text instead of an empty string.
      if (nullableDate.HasValue)
        return nullableDate.Value.ToString(format, CultureInfo.CurrentUICulture);
      else
        return SR.EmptyDate;
    }

    /// <summary>
    /// Converts a KVK ContractDataEntry type to a string.
    /// </summary>
    /// <param name="type">Type to convert</param>
    /// <returns>String representation of <paramref name="type"/></returns>
    public static string GetContactDataEntryTypeString(ContactDataEntryType type)
    {
      // Covers relatives and communication entries alike; values without a case show the Unknown
      // text.
      switch (type)
      {
        case ContactDataEntryType.Carer:
          return SR.ContactDataEntryTypes_Carer;
        case ContactDataEntryType.PhoneMobile:
          return SR.ContactDataEntryTypes_CellPhone;
        case ContactDataEntryType.Son:
          return SR.ContactDataEntryTypes_Son;
        case ContactDataEntryType.Daughter:
          return SR.ContactDataEntryTypes_Daughter;
        case ContactDataEntryType.Email:
          return SR.ContactDataEntryTypes_Email;
        case ContactDataEntryType.FaxPrivate:
          return SR.ContactDataEntryTypes_FaxPrivate;
        case ContactDataEntryType.FaxWork:
          return SR.ContactDataEntryTypes_FaxWork;
        case ContactDataEntryType.Mother:
          return SR.ContactDataEntryTypes_Mother;
        case ContactDataEntryType.Father:
          return SR.ContactDataEntryTypes_Father;
        case ContactDataEntryType.Spouse:
          return SR.ContactDataEntryTypes_Spouse;
        case ContactDataEntryType.Brother:
          return SR.ContactDataEntryTypes_Brother;
        case ContactDataEntryType.Sister:
          return SR.ContactDataEntryTypes_Sister;
        case ContactDataEntryType.PhonePrivate:
          return SR.ContactDataEntryTypes_TelephonePrivate;
        case ContactDataEntryType.PhoneWork:
          return SR.ContactDataEntryTypes_TelephoneWork;
        case ContactDataEntryType.Tutor:
          return SR.ContactDataEntryTypes_Tutor;
        case ContactDataEntryType.Unknown:
          return SR.ContactDataEntryTypes_Unknown;
        case ContactDataEntryType.LifePartner:
          return SR.ContactDataEntryTypes_LifePartner;

        default:
          return SR.ContactDataEntryTypes_Unknown;
      }
    }

    /// <summary>
    /// Converts a PatientContact's TypeID to a string.
    /// </summary>
    /// <param name="type">Type to convert</param>
    /// <returns>String representation of <paramref name="type"/></returns>
    public static string GetContactTypeString(ContactTypes type)
    {
      // Contact types without a case reuse the Unknown text defined for contact data entries.
      switch (type)
      {
        case ContactTypes.BusinessAssociation:
          return SR.ContactTypes_BG;
        case ContactTypes.Employer:
          return SR.ContactTypes_Employer;
        case ContactTypes.ExternalDoctor:
          return SR.ContactTypes_ExternalDoctor;
        case ContactTypes.GKV:
          return SR.ContactTypes_GKV;
        case ContactTypes.Hospital:
          return SR.ContactTypes_Hospital;
        case ContactTypes.InvoiceRecipient:
          return SR.ContactTypes_InvoiceRecipient;
        case ContactTypes.Other:
          return SR.ContactTypes_Other;
        case ContactTypes.PKV:
          return SR.ContactTypes_PKV;
        case ContactTypes.Relative:
          return SR.ContactTypes_Relative;
        case ContactTypes.Secondary_Residence:
          return SR.ContactTypes_SecondaryResidence;
        default:
          return SR.ContactDataEntryTypes_Unknown;
      }
    }

    #endregion String/StringConversion

    #region VS/KVK

    public static InsurantTypes GetInsuranceTypeForVersichertenstatus(string versStatus)
    {
      // Only the first character decides, so "3000" gives 3, which is returned when InsurantTypes
      // defines it. Empty, null or "-1" give -1, which returns NotSet unless -1 is defined. A
      // first character that is not a digit, such as '-' in "-5", makes Convert.ToInt32 throw
      // FormatException.
      int insTypeId = string.IsNullOrEmpty(versStatus) || versStatus == "-1" ? -1 : Convert.ToInt32(versStatus.Substring(0, 1));
      if (Enum.IsDefined(typeof(InsurantTypes), insTypeId))
        return (InsurantTypes)insTypeId;

      return InsurantTypes.NotSet;
    }

    /// <summary>
    /// Converts InsuranceType to its FriendlyName, and returns it
    /// </summary>
    /// <param name="insType"></param>
    /// <returns></returns>
    public static string GetInsurantTypeString(InsurantTypes insType)
    {
      // NotSet and any value without a case return null, so callers must handle a null display
      // string.
      switch (insType)
      {
        case InsurantTypes.Family:
          return SR.InsurantTypes_Family;

        case InsurantTypes.Primary:
          return SR.InsurantTypes_Primary;

        case InsurantTypes.Retiree:
          return SR.InsurantTypes_Retiree;

        case InsurantTypes.Private:
          return SR.InsurantTypes_Private;

        case InsurantTypes.NotSet:
          return null;

        default:
          return null;
      }
    }

    #endregion VS/KVK

    #region String/StringConversion

    /// <summary>
    /// Takes the next expression from the given search string
    /// and returns the operator that follows it.
    /// </summary>
    /// <param name="searchString">remaining search string</param>
    /// <param name="nextOperator">operator following the expression</param>
    /// <returns>the next expression</returns>
    private static string GetNextExpression(ref string searchString, out string nextOperator)
    {
      // Splits off one term per call and shortens searchString through ref; the operator returned
      // belongs between this term and the next. "Meier OR Hans" gives "Meier" with "|" and leaves
      // "Hans". The next call gives "Hans" with "" and leaves an empty string, which ends the
      // caller's loop.
      string expression = string.Empty;
      nextOperator = string.Empty;

      // Trimming first means leading blanks never produce an empty term at index 0.
      searchString = searchString.Trim();

      // The loop runs one step past the last index on purpose: reaching the end takes the whole
      // remainder as the final term, with no operator.
      for (int i = 0; i <= searchString.Length; )
      {
        if (i >= searchString.Length)
        {
          nextOperator = string.Empty;
          expression = searchString;
          searchString = string.Empty;
          break;
        }
        else if (searchString[i] == '"')
        {
          // String is in "quotes" - no special characters allowed,
          // till following " occurs
          i++;
          // Inside quotes every character, including blanks, commas and operator words, belongs to
          // the term. An unclosed quote runs to the end of the string.
          while (i < searchString.Length && searchString[i] != '"')
            i++;
          if (i < searchString.Length)
            i++;//skip the following " - symbol
        }
        else if (searchString.Substring(i).StartsWith("  "))
        {
          // Two blanks in a row advance one position, so the separator is found at the last blank.
          // For "A  B" the term becomes "A " with a trailing blank, which ConvertExpression trims
          // later.
          i++;
        }
        else if (searchString.Substring(i).StartsWith(" AND ", true, CultureInfo.InvariantCulture))
        {
          // Operator words are matched case-insensitively with the invariant culture and need a
          // blank on both sides. "Meier and Hans" therefore gives "&", the same as a single blank.
          nextOperator = "&";
          expression = searchString.Substring(0, i);
          i += " AND ".Length;
          searchString = searchString.Substring(i);
          break;
        }
        else if (searchString.Substring(i).StartsWith(" AND NOT ", true, CultureInfo.InvariantCulture))
        {
          nextOperator = "&-";
          expression = searchString.Substring(0, i);
          i += " AND NOT ".Length;
          searchString = searchString.Substring(i);
          break;
        }
        else if (searchString.Substring(i).StartsWith(" OR ", true, CultureInfo.InvariantCulture))
        {
          nextOperator = "|";
          expression = searchString.Substring(0, i);
          i += " OR ".Length;
          searchString = searchString.Substring(i);
          break;
        }
        else if (searchString.Substring(i).StartsWith(" OR NOT ", true, CultureInfo.InvariantCulture))
        {
          nextOperator = "|-";
          expression = searchString.Substring(0, i);
          i += " OR NOT ".Length;
          searchString = searchString.Substring(i);
          break;
        }
        else if (searchString.Substring(i).StartsWith("NOT ", true, CultureInfo.InvariantCulture))
        {
          // "NOT " at the current position ends the term before it and marks the next term as
          // excluded with "&-".
          nextOperator = "&-";
          expression = searchString.Substring(0, i);
          i += "NOT ".Length;
          searchString = searchString.Substring(i);
          break;
        }
        else if (searchString[i] == ' ' || searchString[i] == ',')
        {
          // A single blank or a comma is an implicit AND.
          nextOperator = "&";
          expression = searchString.Substring(0, i);
          i++;
          searchString = searchString.Substring(i);
          break;
        }
        else
          i++;
      }
      return expression;
    }

    /// <summary>
    /// Converts an expression into an valid serach expression
    /// e.g. 13.05.2007 -> 13052007
    /// </summary>
    /// <param name="expression">searchExpression to convert</param>
    /// <returns>converted expression</returns>
    private static string ConvertExpression(string expression)
    {
      //Trim before using
      expression = expression.Trim();
      // Match all searchStrings with this expression.
      if (Regex.IsMatch(expression, @"\A((([0-9]{1,2}\.){0,2})([0-9]{0,4}))\z"))
      {
        //Ambigous date pattern.
        if (expression.Substring(expression.LastIndexOf(@".") + 1).Length == 2)
        {
          //Found short year.
          Int16 year = Convert.ToInt16(expression.Substring(expression.LastIndexOf(@".") + 1));
          // When a dotted date ends in a two-digit part, the century comes from today's two-digit
          // year yy: a part equal to or above yy is read as 19xx, a lower one as 20xx. With yy
          // above 07, "13.05.07" becomes "13.05.2007" and, once the dots are removed, "13052007".
          if (year >= Convert.ToInt16(DateTime.Now.Year.ToString().Substring(2)))
          {
            //19xx
            expression = expression.Substring(0, expression.LastIndexOf(@".")) + "19" + expression.Substring(expression.LastIndexOf(@".") + 1);
          }
          else
          {
            //20xx
            expression = expression.Substring(0, expression.LastIndexOf(@".")) + "20" + expression.Substring(expression.LastIndexOf(@".") + 1);
          }
        }

        //Replace . - characters
        expression = expression.Replace(@".", string.Empty);
      }  //Try to create date

      else if (DateTime.TryParse(expression, CultureInfo.CurrentUICulture, DateTimeStyles.None, out var date))
      {
        //date
        expression = (date.Day > 0) ? string.Format("{0:D2}", date.Day) : string.Empty;
        // This branch is reached by date spellings the UI culture can parse but that are not plain
        // digits and dots. Day, month and year are zero-padded to two, two and four digits, so day
        // 3 of month 5 in year 2007 gives "03052007".
        expression += (date.Month > 0) ? string.Format("{0:D2}", date.Month) : string.Empty;
        expression += (date.Year > 0) ? string.Format("{0:D4}", date.Year) : string.Empty;
      }
      else
      {
        // Other text still loses its dots when it ends in a dot followed by a four-digit number
        // from 1000 to 2999, so "A.2000" becomes "A2000".
        if (Regex.IsMatch(expression, @"[.][1-2][0-9][0-9][0-9]$"))
          expression = expression.Replace(@".", string.Empty);
      }
      return expression;
    }

    /// <summary>
    /// Builds a valid Searchtring from the given
    /// searchExpression.
    /// </summary>
    /// <param name="searchInput">searchExpression to transform</param>
    /// <returns>SearchString</returns>
    public static string CreateSearchString(string searchInput)
    {
      string expr;
      string nextOperator = string.Empty;
      string searchString = string.Empty;
      string op;

      // searchInput must be non-null. A single character throws the too-short ArgumentException,
      // and empty input returns an empty string without entering the loop.
      if (searchInput.Length > 0 && searchInput.Length < 2)
        throw new ArgumentException(SR.PatientSearch_InputToShort, "searchInput");

      while (searchInput.Length > 0)
      {
        // Each operator applies to the term after it: the first term has no prefix, and every
        // later term gets a comma and the operator that came before it. "Meier OR 13.05.2007"
        // gives "Meier" and then ",|13052007", so the result is "Meier,|13052007".
        expr = GetNextExpression(ref searchInput, out op);
        if (searchString.Length > 0)
          searchString += ",";
        searchString += nextOperator + ConvertExpression(expr);
        nextOperator = op;
      }
      return searchString;
    }

    /// <summary>
    /// Creates an array of SearchParameters from a string and a
    /// given search expression type.
    /// </summary>
    /// <param name="searchInput">search string</param>
    /// <param name="expressionType">expression type of the search string</param>
    /// <returns>List of valid SearchParameters</returns>
    public static SearchParameter[] CreateSearchParameters(string searchInput, PatientSearchExpressionType expressionType)
    {
      // Both services are used without a null check, so both must be registered when this runs.
      IUserManagementService userManagementService = ServiceManager.GetService<IUserManagementService>();
      IUIService uiService = ServiceManager.GetService<IUIService>();

      Client.UI.UIPopupMenu costCenterMenu = uiService.GetMenu(@"ribbon.search_menu.list", "ribbon.defaultgroup", false);

      long costCenterID = 0;
      // When no cost center is selected the ID is 0, and 0 leaves the cost center parameter null.
      costCenterID = userManagementService.GetSelectedCostCenter() == null ? 0 : userManagementService.GetSelectedCostCenter().ID;

      // The array has 26 slots. Indexes 2 to 25 are assigned at the end, and indexes 0 and 1 are
      // not set by this method.
      SearchParameter[] parameters = new SearchParameter[26];

      SearchParameter param_Name = new SearchParameter("Name", DbType.String, null);
      SearchParameter param_FirstName = new SearchParameter("FirstName", DbType.String, null);
      SearchParameter param_Year = new SearchParameter("Year", DbType.Int32, null);
      SearchParameter param_Month = new SearchParameter("Month", DbType.Int32, null);
      SearchParameter param_Day = new SearchParameter("Day", DbType.Int32, null);

      // Every parameter starts null except ExactSearch and Inactive, which start at 0; the
      // branches below fill only the parameters the input calls for.
      SearchParameter param_Exact = new SearchParameter("ExactSearch", DbType.Byte, 0);
      SearchParameter param_SortColumnsOrder = new SearchParameter("SortColumnsOrder", DbType.String, null);
      SearchParameter param_SelectedPatientID = new SearchParameter("SelectedPatientID", DbType.Int64, null);
      SearchParameter param_WaitingRoomID = new SearchParameter("WaitingRoomID", DbType.Int64, null);
      SearchParameter param_ContractMatching = new SearchParameter("ContractMatching", DbType.Byte, null);
      SearchParameter param_CostCenterID = new SearchParameter("CostCenterID", DbType.Int64, null);
      if (costCenterID != 0)
      {
        param_CostCenterID.Value = costCenterID;
      }

      //CaseManagement !
      SearchParameter param_CaseManagementCaseID = new SearchParameter("PatientID", DbType.Int64, null);

      SearchParameter param_WaitingRoomCategoryID = new SearchParameter("WaitingRoomCategoryID", DbType.Int64, null);

      SearchParameter param_PatientNumber = new SearchParameter("PatientNumber", DbType.Int64, null);
      SearchParameter param_PedvNumber = new SearchParameter("PedvNumber", DbType.String, null);

      // DMPNumber is just an alias
      SearchParameter param_DmpNumber = new SearchParameter("DmpFallNumber", DbType.String, null);

      // Contractstatus - all,active,nonactive
      SearchParameter param_contractStatus = new SearchParameter("ContactType", DbType.String, null);

      // SKT-Zusatzangaben
      SearchParameter param_SKT = new SearchParameter("SKT_FK4124", DbType.String, null);

      // EGKNumber
      SearchParameter param_EgkNumber = new SearchParameter("EgkNumber", DbType.String, null);
      SearchParameter param_KvkNumber = new SearchParameter("KVKNumber", DbType.String, null);

      // Inactive
      SearchParameter param_Inactive = new SearchParameter("Inactive", DbType.Byte, 0);

      // ESB2.0 Kosten Beteiligung per Kassenindex Id
      SearchParameter param_S3CHealthInsurances = new SearchParameter("S3CHealthInsurances", DbType.Xml, null);

      // cost centers
      SearchParameter param_costCenters = new SearchParameter("CostCenters", DbType.Xml, null);

      //replace a single apostrophe ' with two apostrophes ''

      searchInput = Tools.HandleInvertedComma(searchInput);

      // For the four prefixed types, the "xxx:" prefix is removed only when the colon sits at
      // index 3; otherwise the input is used as typed, after trimming.
      if (expressionType == PatientSearchExpressionType.BirthDate ||
        expressionType == PatientSearchExpressionType.SKTZusatzangaben ||
        expressionType == PatientSearchExpressionType.EGKNumber ||
        expressionType == PatientSearchExpressionType.KVKNumber)
      {
        string expression;

        if (searchInput.IndexOf(':') == 3)
        {
          expression = searchInput.Substring(4).Trim();
        }
        else
        {
          expression = searchInput.Trim();
        }

        switch (expressionType)
        {
          case PatientSearchExpressionType.BirthDate:
            {
              string[] parts;
              // Dotted input is split directly. Undotted input is left-padded with zeros to eight
              // characters and cut into dd, MM and the rest, so "123" becomes "00000123" with day
              // 0, month 0 and year 123. Any other number of dotted parts leaves all three date
              // parameters null.
              if (expression.Contains("."))
              {
                parts = expression.Split('.');
              }
              else
              {
                parts = new string[3];
                string dateField = expression.PadLeft(8, '0');
                parts[0] = dateField.Substring(0, 2);
                parts[1] = dateField.Substring(2, 2);
                parts[2] = dateField.Substring(4);
              }

              if (parts != null
                && parts.Length == 3)
              {
                int day = 0;
                int month = 0;
                int year = 0;
                // The three values are stored only when all of them parse as integers, and they
                // are stored as typed, without range checks.
                if (int.TryParse(parts[0], out day)
                  && int.TryParse(parts[1], out month)
                  && int.TryParse(parts[2], out year))
                {
                  param_Day.Value = day;
                  param_Month.Value = month;
                  param_Year.Value = year;
                }
              }

              break;
            }
          case PatientSearchExpressionType.SKTZusatzangaben:
            {
              param_SKT.Value = expression;
              break;
            }
          case PatientSearchExpressionType.EGKNumber:
            {
              param_EgkNumber.Value = expression;
              break;
            }
          case PatientSearchExpressionType.KVKNumber:
            {
              param_KvkNumber.Value = expression;
              break;
            }
        }
      }
      else
      {
        // A comma switches to the positional form lastname,firstname,date. Quotes around the last
        // name, or a '*' in it, turn on exact search. A one-character last name is rejected, and
        // an empty one leaves Name null.
        if (searchInput.IndexOf(",") >= 0)
        {
          // Must be an lastname,firstname,birthdate,type string

          int index = searchInput.IndexOf(",");
          string lastname = searchInput.Substring(0, index).Trim();

          if (lastname.StartsWith("\"") && lastname.EndsWith("\""))
          {
            param_Exact.Value = 1;
            lastname = lastname.Substring(1, lastname.Length - 2).Trim();
          }
          else if (lastname.IndexOf("*") > -1)
          {
            param_Exact.Value = 1;
            lastname = lastname.Trim();
          }

          if (lastname.Length > 0 && lastname.Length < 2)
            throw new ArgumentException(SR.PatientSearch_InputToShort, "searchInput");

          param_Name.Value = string.IsNullOrEmpty(lastname) ? null : lastname;

          // With a second comma, the text between the commas is the first name and the rest is a
          // date with zero, one or two dots; a third dot raises FormatException.
          if (searchInput.IndexOf(",", index + 1) > 0)
          {
            // Comma after firstname ?
            int index2 = searchInput.IndexOf(",", index + 1);
            string firstname = searchInput.Substring(index + 1, index2 - index - 1).Trim();
            param_FirstName.Value = string.IsNullOrEmpty(firstname) ? null : firstname;

            string secondPart = searchInput.Substring(index2 + 1).Trim();

            int point1 = secondPart.IndexOf(".");
            int point2 = secondPart.IndexOf(".", point1 + 1);

            if (point2 > 0 && secondPart.IndexOf(".", point2 + 1) > 0)
              throw new FormatException("searchinput");

            try
            {
              string year;

              // The year is the text after the last dot, or the whole part when there is no dot. A
              // two-digit year below today's two-digit year yy becomes 19xx and any other becomes
              // 20xx, and lengths other than 2 or 4 raise FormatException. With one dot the text
              // before it is the month; with two dots the first two parts are day and month, so
              // "12.05." plus a year sets day 12 and month 5.
              if (point2 > 0)
                year = secondPart.Substring(point2 + 1).Trim();
              else if (point1 >= 0)
                year = secondPart.Substring(point1 + 1).Trim();
              else
                year = secondPart.Trim();

              if (year.ToString().Length == 2)
              {
                if (Convert.ToInt16(year) < Convert.ToInt16(DateTime.Now.Year.ToString().Substring(2)))
                {
                  //19xx
                  year = "19" + year;
                }
                else
                {
                  //20xx
                  year = "20" + year;
                }
              }
              else if ((year.ToString().Length != 2) && (year.ToString().Length != 4))
                throw new FormatException("searchinput");

              param_Year.Value = Convert.ToInt32(year);

              if (point2 < 0 && point1 > 0)
              {
                param_Month.Value = Convert.ToInt32(secondPart.Substring(0, point1).Trim());
              }
              else if (point1 >= 0 && point2 > 0)
              {
                param_Month.Value = Convert.ToInt32(secondPart.Substring(point1 + 1, point2 - point1 - 1).Trim());
              }

              if (point1 > 0 && point2 > 0)
              {
                param_Day.Value = Convert.ToInt32(secondPart.Substring(0, point1));
              }
            }
            catch (FormatException)
            {
              // A FormatException from the parsing above is raised again as a FormatException
              // whose message is only "searchinput".
              throw new FormatException("searchinput");
            }
          }
          else
          {
            // Without a second comma, everything after the first comma is the first name. An empty
            // last name combined with a one-character first name is rejected as too short.
            param_FirstName.Value = searchInput.Substring(searchInput.IndexOf(",") + 1).Trim();
            if (lastname == string.Empty && param_FirstName.Value.ToString() != string.Empty && param_FirstName.Value.ToString().Length < 2)
              throw new ArgumentException(SR.PatientSearch_InputToShort, "searchInput");
          }

          // A wildcard in the first name also turns on exact search and wraps the last name in '*'
          // on both sides unless it already holds one, so "Meier,Ha*" searches for Name "*Meier*".
          if (param_FirstName.Value != null && param_FirstName.Value.ToString().IndexOf("*") > -1)
          {
            param_Exact.Value = 1;
            if (param_Name.Value.ToString().IndexOf("*") == -1)
            {
              param_Name.Value = "*" + param_Name.Value.ToString() + "*";
            }
          }
        }
        else
        {
          // Must be an id search or a string search

          Regex regExNumber = new Regex(_NumberRegEx);
          // The digit test ignores one leading '#', while the unanchored PedV pattern runs on the
          // full input.
          Match match = regExNumber.Match(searchInput);

          if (searchInput.StartsWith("#"))
          {
            match = regExNumber.Match(searchInput.Substring(1, searchInput.Length - 1));
          }

          Regex regExPedVNumber = new Regex(_PedvNumberRegEx);
          Match match2 = regExPedVNumber.Match(searchInput);

          ArgumentException inputTooShortException = new ArgumentException(SR.PatientSearch_InputToShort, "searchInput");

          switch (expressionType)
          {
            case PatientSearchExpressionType.PatientID:
              {
                // Non-numeric input of two or more characters sets no patient number here; a
                // single character is rejected as too short.
                if (match.Success)
                {
                  param_PatientNumber.Value = searchInput.Trim();
                }
                else if (searchInput.Length > 0 && searchInput.Length < 2)
                {
                  throw inputTooShortException;
                }

                break;
              }
            case PatientSearchExpressionType.PedvPatientNumber:
              {
                // Either pattern is enough. Because the PedV pattern is unanchored, any input that
                // contains a digit or underscore is stored as the practice number.
                if (match2.Success || match.Success)
                {
                  param_PedvNumber.Value = searchInput.Trim();
                }
                else if (searchInput.Length > 0 && searchInput.Length < 2)
                {
                  throw inputTooShortException;
                }

                break;
              }
            case PatientSearchExpressionType.DMPPatientNumber:
              {
                Regex dmpCaseNumber = new Regex(_DmpCaseNumber);
                Match match3 = dmpCaseNumber.Match(searchInput);

                // A valid DMP case number is one to seven letters or digits. Empty input raises
                // the DMP-specific too-short message, and any other failing input, such as eight
                // characters or a hyphen, raises a bare FormatException.
                if (match3.Success)
                {
                  param_DmpNumber.Value = searchInput.Trim();
                }
                else
                {
                  if ((searchInput.Length >= 0) && (searchInput.Length < 1))
                  {
                    throw new ArgumentException(SR.PatientSearch_Dmp_InputToShort, "searchInput");
                  }
                  else
                  {
                    throw new FormatException();
                  }
                }

                break;
              }
            default:
              {
                // Plain name search: quotes around the whole input turn on exact search for the
                // text inside them. A '*' anywhere also turns on exact search and keeps the
                // wildcard in the name.
                if (searchInput.Trim().StartsWith("\"")
                        && searchInput.Trim().EndsWith("\"")
                        && searchInput.Length > 1)
                {
                  param_Exact.Value = 1;
                  param_Name.Value = searchInput.Substring(1, searchInput.Length - 2).Trim();
                }
                else if (searchInput.IndexOf("*") > -1)
                {
                  param_Exact.Value = 1;
                  param_Name.Value = searchInput.Trim();
                }
                else
                {
                  if (searchInput.Length > 0 && searchInput.Length < 1)
                  {
                    throw inputTooShortException;
                  }

                  param_Name.Value = searchInput.Trim();
                }
                break;
              }
          }
        }
      }

      // The organisation ID is taken from the logged-in user's organisation, so a user must be
      // logged in when this runs.
      SearchParameter param_OrganisationID = new SearchParameter("OrganisationID", DbType.Int32, ((Party)World.Instance.CurrentUser.Organisation).ID);

      parameters[2] = param_OrganisationID;
      parameters[3] = param_Name;
      parameters[4] = param_FirstName;
      parameters[5] = param_Day;
      parameters[6] = param_Month;
      parameters[7] = param_Year;
      parameters[8] = param_Exact;
      parameters[9] = param_SortColumnsOrder;
      parameters[10] = param_SelectedPatientID;
      parameters[11] = param_WaitingRoomID;
      parameters[12] = param_ContractMatching;
      parameters[13] = param_CostCenterID;
      parameters[14] = param_CaseManagementCaseID;
      parameters[15] = param_WaitingRoomCategoryID;
      parameters[16] = param_PatientNumber;
      parameters[17] = param_PedvNumber;
      parameters[18] = param_DmpNumber;
      parameters[19] = param_contractStatus;
      parameters[20] = param_SKT;
      parameters[21] = param_EgkNumber;
      parameters[22] = param_KvkNumber;
      parameters[23] = param_Inactive;
      parameters[24] = param_S3CHealthInsurances;
      parameters[25] = param_costCenters;

      return parameters;
    }

    /// <summary>
    /// handles inverted comma
    /// </summary>
    /// <param name="filter">filter that shall be changed connected to inverted comma</param>
    /// <returns>a string that contains sql compliant inverted comma</returns>
    public static string HandleInvertedComma( string filter)
    {
      // filter must be non-null. Each apostrophe is doubled, so "O'Neil" becomes "O''Neil", and
      // text without one is returned unchanged. CreateSearchParameters calls this before its
      // length checks, so doubled apostrophes count toward the input length there.
      if (filter.Contains("'"))
      {
        string nFilter = string.Empty;
        // find the string containing a single inverted comma
        for (int i = 0; i < filter.Length; i++)
        {
          nFilter = nFilter + filter.Substring(i, 1);
          if (filter.Substring(i, 1) == "'")
          {
            nFilter = nFilter + "'";
          }
        }
        return nFilter;
      }
      return filter;
    }

    #endregion String/StringConversion

    #region Patient/Search/Validation
    /// <summary>
    /// Check if a wop number is valid
    /// </summary>
    /// <param name="wop">the wop number (Wohnort-/ Beschäftigunggemeinde-Kennzeichnung) to check, up to 6 characters</param>
    /// <param name="date">Date to validate</param>
    /// <returns>true if the wop is valid, otherwise false</returns>
    public static bool IsValidWop(string wop, DateTime date)
    {
      /*
      * Ersatzkassen WOPs bestehen aus 3 Zeichen, Universal-IK Kassen aus 6
      * eGK Checker checkt ob die Wopnummer laut OKV gültig ist
      * wenn nicht wird sie hart gegen die Kassenliste geprüft
      * mit einswahl möglich!
      */

      bool ret = false;

      // An empty code is invalid, and no service is asked.
      if (string.IsNullOrEmpty(wop))
        return ret;

      // The SDKV service is asked only when it is registered, and it is given the application's
      // main window. When the service is missing or rejects the code, the fixed list below
      // decides.
      ISdkvService svc = ServiceManager.GetService<ISdkvService>();
      if (svc != null)
        ret = svc.IsOkvValid(wop, date, AppRuntime.MainWindow);

      // check for special KV numbers
      if (!ret)
      {
        // Codes are compared by exact string, so only these eight two-character codes pass; a
        // padded form such as "047" does not.
        IList<string> sonderWOP = new string[] { "47", "48", "49", "50", "55", "60", "61", "62" };
        if (sonderWOP.Contains(wop))
          ret = true;
      }

      return ret;
    }
    #endregion
  }
}
