/*
 * Holds a catalog of Validator definitions and turns rule objects into configured validators for a
 * cypher. GetMatchingValidator(BaseRule, Cypher) dispatches on the rule's runtime type to a typed
 * overload. Each overload fetches a catalog entry by a fixed name through GetValidator, which
 * clears that entry's ValidatorAttributeValues. It then appends values through
 * AddValidatorAttributeValue, which copies a named attribute template and sets the value and an
 * error id. The returned Validator is the catalog instance itself, so a later lookup of the same
 * validator wipes the values of the earlier result; callers must use a result before asking for
 * another. Lists travel as semicolon-joined strings.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;

namespace Dorrezo.Evlerio.Security.Wrapper
{
  [Serializable()]
  [DebuggerDisplay("AllValidators -> Validators: {Validators.Count}")]
  public class AllValidators
  {
    /// <summary>
    /// Catalog of known validators. The AddValidator methods keep ids unique, but names are not
    /// checked, so a lookup by name returns the first entry with that name.
    /// </summary>
    public List<Validator> Validators { get; set; }

    /// <summary>
    /// Newline-separated text log written only by the RuleRequiredInformation overload. It starts
    /// null, and concatenating null acts as empty, so the first entry begins with a newline.
    /// </summary>
    public string NotImplementedValidators { get; set; }

    public AllValidators()
    {
      Validators = new List<Validator>();
    }

    /// <summary>
    /// Adds a new entry only when no entry has this id. A duplicate id is ignored silently and the
    /// existing name is kept. Nothing happens if Validators has been set to null.
    /// </summary>
    public void AddValidator(Int64 id, string name)
    {
      if (Validators != null)
      {
        if (Validators.Find(p => p.ValidatorId.Equals(id)) == null)
        {
          Validator v = new Validator() { ValidatorId = id, Name = name };
          Validators.Add(v);
        }
      }
    }

    /// <summary>
    /// Stores the given instance itself, not a copy, and only when no entry already has its id.
    /// </summary>
    public void AddValidator(Validator v)
    {
      if (Validators != null)
      {
        if (Validators.Find(p => p.ValidatorId.Equals(v.ValidatorId)) == null)
        {
          Validators.Add(v);
        }
      }
    }

    /// <summary>
    /// Ordinal, case-sensitive name match via string.Equals.
    /// </summary>
    public bool HasValidator(string name)
    {
      return Validators.Exists(p => p.Name.Equals(name));
    }

    public bool HasValidator(Int64 id)
    {
      return Validators.Exists(p => p.ValidatorId.Equals(id));
    }

    /// <summary>
    /// An empty name returns null. A found entry has its value list cleared before it is returned,
    /// so the caller starts from no values. Any earlier holder of the same instance loses its
    /// values too.
    /// </summary>
    public Validator GetValidator(string validatorName)
    {
      if (validatorName.Length > 0)
      {
        Validator validator = Validators.Find(p => p.Name.Equals(validatorName));
        if (validator != null) validator.ValidatorAttributeValues.Clear();

        return validator;
      }
      return null;
    }

    /// <summary>
    /// Ids of zero or below, such as 0 or -1, return null without searching.
    /// </summary>
    public Validator GetValidator(Int64 id)
    {
      if (id > 0)
      {
        Validator validator = Validators.Find(p => p.ValidatorId.Equals(id));
        if (validator != null) validator.ValidatorAttributeValues.Clear();

        return validator;
      }
      return null;
    }

    /// <summary>
    /// Rule types not tested here, such as RuleDoctorFunction, fall through and yield null.
    /// </summary>
    public Validator GetMatchingValidator(BaseRule r, Cypher c)
    {
      Validator result = null;

      if (r is RuleQuantity) result = GetMatchingValidator((RuleQuantity)r, c);
      else if (r is RuleDiagnosis) result = GetMatchingValidator((RuleDiagnosis)r, c);
      else if (r is RuleIKCondition) result = GetMatchingValidator((RuleIKCondition)r, c);
      else if (r is RuleCypher) result = GetMatchingValidator((RuleCypher)r, c);
      else if (r is RuleGender) result = GetMatchingValidator((RuleGender)r, c);
      else if (r is RuleRequiredInformation) result = GetMatchingValidator((RuleRequiredInformation)r, c);
      else if (r is RuleSubstitution) result = GetMatchingValidator((RuleSubstitution)r, c);
      else if (r is RuleKVRegion) result = GetMatchingValidator((RuleKVRegion)r, c);
      else if (r is RuleHoliday) result = GetMatchingValidator((RuleHoliday)r, c);
      else if (r is RuleAge) result = GetMatchingValidator((RuleAge)r, c);

      return result;
    }

    /// <summary>
    /// Picks a validator by TimeRange. "Werktag", "Feiertag" and unknown ranges leave the result
    /// null. If the named validator is missing from the catalog, result is null and the attribute
    /// calls do nothing.
    /// </summary>
    public Validator GetMatchingValidator(RuleQuantity r, Cypher c)
    {
      if (r == null) return null;
      Validator result = null;

      switch (r.TimeRange)
      {
        case "Werktag":
          break;
        case "Feiertag":
          break;
        case "Tag":
          result = GetValidator("DailyOccurrenceValidator");
          this.AddValidatorAttributeValue(result, "MaxDailyOccurrences", r.Quantity.ToString(), r.Error.Id);
          this.AddValidatorAttributeValue(result, "InSumWithOtherCyphers", r.InSumWithOtherCyphers, r.Error.Id);
          break;
        case "Woche":
          result = GetValidator("WeeklyOccurrenceValidator");
          this.AddValidatorAttributeValue(result, "MaxWeeklyOccurrences", r.Quantity.ToString(), r.Error.Id);
          this.AddValidatorAttributeValue(result, "InSumWithOtherCyphers", r.InSumWithOtherCyphers, r.Error.Id);
          break;
        case "Monat":
          result = GetValidator("MonthlyOccurrenceValidator");
          this.AddValidatorAttributeValue(result, "MaxMonthlyOccurrences", r.Quantity.ToString(), r.Error.Id);
          this.AddValidatorAttributeValue(result, "InSumWithOtherCyphers", r.InSumWithOtherCyphers, r.Error.Id);
          break;
        case "Quartal":
          result = GetValidator("QuarterlyOccurrenceValidator");
          // Attribute names must match the catalog template names exactly. A name with no template
          // is dropped silently by AddValidatorAttributeValue.
          this.AddValidatorAttributeValue(result, "MaxQuarterlyOccurrence", r.Quantity.ToString(), r.Error.Id);
          this.AddValidatorAttributeValue(result, "InSumWithOtherCyphers", r.InSumWithOtherCyphers, r.Error.Id);
          break;
        case "Jahr":
          // TimeRangeQuantity gives the span in calendar years and Quantity gives the allowed
          // amount within it.
          result = GetValidator("CalendarYearValidator");
          this.AddValidatorAttributeValue(result, "CalendarYears", r.TimeRangeQuantity.ToString(), r.Error.Id);
          this.AddValidatorAttributeValue(result, "Amount", r.Quantity.ToString(), r.Error.Id);
          break;
        case "Teilnahmejahr":
          result = GetValidator("ParticipationYearValidator");
          this.AddValidatorAttributeValue(result, "ParticipationYears", r.TimeRangeQuantity.ToString(), r.Error.Id);
          this.AddValidatorAttributeValue(result, "Amount", r.Quantity.ToString(), r.Error.Id);
          break;
        case "Teilnahmehalbjahr":
          result = GetValidator("ParticipationHalfYearValidator");
          this.AddValidatorAttributeValue(result, "Amount", r.Quantity.ToString(), r.Error.Id);
          break;
        case "Leben":
          // A lifetime limit with a positive Quantity reuses the participation-year check with a
          // 999-year span. For example, Quantity 2 gives ParticipationYears "999" and Amount "2".
          // Zero or less falls back to a once-per-participation check with a placeholder
          // attribute.
          if (r.Quantity > 0)
          {
            result = GetValidator("ParticipationYearValidator");
            this.AddValidatorAttributeValue(result, "ParticipationYears", "999", r.Error.Id);
            this.AddValidatorAttributeValue(result, "Amount", r.Quantity.ToString(), r.Error.Id);
          }
          else
          {
            result = GetValidator("AllowedOncePerParticipationValidator");
            this.AddValidatorAttributeValue(result, "EmptyAttribute", "EmptyValue", r.Error.Id);
          }
          break;
      }

      return result;
    }

    /// <summary>
    /// Builds two parallel lists: one entry per non-empty diagnosis code, and the include list's
    /// assurance value repeated once per code. For example, codes "A", "" and "B" with assurance
    /// "G" give "A;B" and "G;G".
    /// </summary>
    public Validator GetMatchingValidator(RuleDiagnosis r, Cypher c)
    {
      if (r == null) return null;
      string validatorName = "HasOneOfGivenDiagnosesValidator";
      StringBuilder diagnoses = new StringBuilder();
      StringBuilder confirmations = new StringBuilder();
      string diagnosisAssureness = string.Empty;
      diagnosisAssureness = r.IncludeList.DiagnoseAssureness;

      foreach (Wrapper.Diagnosis d in r.IncludeList.Diagnosis)
      {
        if (d.Code.Length > 0)
        {
          diagnoses.Append(d.Code);
          diagnoses.Append(";");
          confirmations.Append(diagnosisAssureness + ";");
        }
      }
      int nDiagnosis = diagnoses.Length;
      int nConfirmations = confirmations.Length;

      if (nDiagnosis > 0)
      {
        // Drops the trailing ";" that the loop leaves after the last entry.
        diagnoses.Remove(nDiagnosis - 1, 1);
      }
      if (nConfirmations > 0)
      {
        confirmations.Remove(nConfirmations - 1, 1);
      }

      Validator result = this.GetValidator(validatorName);
      // With no usable code, the validator is still returned, but it has no values.
      if (result != null && diagnoses.Length > 0)
      {
        this.AddValidatorAttributeValue(result, "DiagnosesToCheck", diagnoses.ToString(), r.Error.Id);
        this.AddValidatorAttributeValue(result, "DiagnosisConfirmations", confirmations.ToString(), r.Error.Id);
      }

      return result;
    }

    /// <summary>
    /// Splits the include conditions into plain IK entries and IK group entries. Condition types
    /// that are neither are ignored, as are entries with an empty Short.
    /// </summary>
    public Validator GetMatchingValidator(RuleIKCondition r, Cypher c)
    {
      if (r == null) return null;
      string validator_name = "IKSpecificLeistungValidator";
      StringBuilder iks = new StringBuilder();
      StringBuilder iksGroups = new StringBuilder();

      foreach (Wrapper.ConditionBase cb in r.IncludeList.Conditions)
      {
        if (cb is Wrapper.IKCondition)
        {
          if (cb.Short.Length > 0)
          {
            iks.Append(cb.Short);
            iks.Append(";");
          }
        }
        else if (cb is Wrapper.IKConditionGroup)
        {
          if (cb.Short.Length > 0)
          {
            iksGroups.Append(cb.Short);
            iksGroups.Append(";");
          }
        }
      }
      int nIks = iks.Length;
      if (nIks > 0)
      {
        iks.Remove(nIks - 1, 1);
      }
      int nIksGroups = iksGroups.Length;
      if (nIksGroups > 0)
      {
        iksGroups.Remove(nIksGroups - 1, 1);
      }

      string lstIks = iks.ToString();
      string lstIksGroups = iksGroups.ToString();

      Validator result = this.GetValidator(validator_name);
      // Values are added only if at least one list is non-empty. They carry an empty error id, and
      // LeistungsZiffer comes from the cypher's Short.
      if (result != null && (lstIks.Length > 0 || lstIksGroups.Length > 0))
      {
        if (lstIks.Length > 0) this.AddValidatorAttributeValue(result, "IkNr", lstIks, string.Empty);
        if (lstIksGroups.Length > 0) this.AddValidatorAttributeValue(result, "IkGroup", lstIksGroups, string.Empty);
        this.AddValidatorAttributeValue(result, "LeistungsZiffer", c.Short, string.Empty);
      }
      if (result != null)
      {
        ValidatorAttribute va = result.GetAttribute("EmptyAttribute");
      }
      return result;
    }

    public Validator GetMatchingValidator(RuleCypher r, Cypher c)
    {
      if (r == null) return null;

      string validatorName = string.Empty;
      // include is true when the first include entry has an empty, non-null DiagnoseException
      // list. exclude is true when the first exclude entry has a non-empty one. Both can be false,
      // and then branches below use the exclude path or ExcludeList.
      bool include = r.IncludeList != null && r.IncludeList.Count > 0 && (r.IncludeList[0].DiagnoseException != null && r.IncludeList[0].DiagnoseException.Count == 0);
      bool exclude = r.ExcludeList != null && r.ExcludeList.Count > 0 && (r.ExcludeList[0].DiagnoseException != null && r.ExcludeList[0].DiagnoseException.Count > 0);
      Validator result = null;
      List<RuleCypherError> errors = null;
      string paramName = string.Empty;
      string paramDayName = string.Empty;
      List<KeyValuePair<string, string>> attributes = new List<KeyValuePair<string, string>>();

      // Any TimeRange not listed, including "Monat" and "Feiertag", throws. "Werktag" throws as
      // well when exclude is set without include.
      switch (r.TimeRange)
      {
        case "Werktag":
          if (include)
          {
            result = GetValidator("IncludeOtherLeistungOnTheSameDayValidator");
            errors = r.IncludeList;
            paramName = "LeistungsZifferToInclude";
            paramDayName = "Weekday";
          }
          else
          {
            if (exclude)
            {
              throw new Exception("noch nicht implementierter Validator");
            }
            else
            {
              result = GetValidator("ExcludeOtherLeistungOnTheSameDayValidator");
              paramName = "LeistungsZifferToExclude";
              paramDayName = "Weekday";
              errors = r.ExcludeList;
            }
          }
          break;
        case "Tag":
          // Without diagnosis exceptions, the within-x-days validator gets an Include flag "1" or
          // "0". DaysBefore and DaysAfter are added only when they are positive.
          if (!exclude)
          {
            result = GetValidator("OtherLeistungWithInxDaysValidator");
            attributes.Add(new KeyValuePair<string, string>("Include", include ? "1" : "0"));
            if (r.Before > 0) attributes.Add(new KeyValuePair<string, string>("DaysBefore", r.Before.ToString()));
            if (r.After > 0) attributes.Add(new KeyValuePair<string, string>("DaysAfter", r.After.ToString()));
            paramName = "LeistungsZiffer";
            if (include) errors = r.IncludeList;
            else errors = r.ExcludeList;
          }
          else
          {
            // With diagnosis exceptions, the exception codes are added further down when values
            // are written.
            result = GetValidator("HasOneOfGivenDiagnosesWithOtherLeistungenValidator");
            paramName = "OtherLeistungen";
            if (include) errors = r.IncludeList;
            else errors = r.ExcludeList;
          }
          break;
        case "Woche":
          if (include)
          {
            result = GetValidator("IncludeOtherLeistungenInTheSameWeekValidator");
            errors = r.IncludeList;
            paramName = "LeistungsZiffernToInclude";
          }
          else
          {
            result = GetValidator("ExcludeOtherLeistungInTheSameWeekValidator");
            errors = r.ExcludeList;
            paramName = "LeistungsZifferToExclude";
          }
          // Week offsets are added only when positive, for both the include and the exclude
          // validator.
          if (r.Before > 0) attributes.Add(new KeyValuePair<string, string>("WeeksBefore", r.Before.ToString()));
          if (r.After > 0) attributes.Add(new KeyValuePair<string, string>("WeeksAfter", r.After.ToString()));
          break;
        case "Quartal":
          if (include)
          {
            result = GetValidator("IncludeOtherLeistungenInTheSameQuarterValidator");
            errors = r.IncludeList;
            paramName = "LeistungsZiffernToInclude";
          }
          else
          {
            result = GetValidator("ExcludeOtherLeistungInTheSameQuarterValidator");
            errors = r.ExcludeList;
            paramName = "LeistungsZifferToExclude";
          }
          if (r.Before > 0) attributes.Add(new KeyValuePair<string, string>("QuartersBefore", r.Before.ToString()));
          if (r.After > 0) attributes.Add(new KeyValuePair<string, string>("QuartersAfter", r.After.ToString()));
          break;
        case "Jahr":
        case "Teilnahmejahr":
          if (include)
          {
            result = GetValidator("IncludeOtherLeistungWithInxYearsValidator");
            errors = r.IncludeList;
            paramName = "LeistungsZifferToInclude";
            // Uses Before if it is positive, otherwise After. For example, Before 0 and After 3
            // give CalendarYears "3".
            attributes.Add(new KeyValuePair<string, string>("CalendarYears", (r.Before > 0 ? r.Before : r.After).ToString()));
          }
          else
          {
            result = GetValidator("ExcludeOtherLeistungWithInxYearsValidator");
            errors = r.ExcludeList;
            paramName = "LeistungsZifferToExclude";
            attributes.Add(new KeyValuePair<string, string>("CalendarYears", (r.Before > 0 ? r.Before : r.After).ToString()));
          }
          break;
        case "Leben":
          if (include)
          {
            result = GetValidator("IncludeOtherLeistungWithInxYearsValidator");
            errors = r.IncludeList;
            paramName = "LeistungsZifferToInclude";
            // A lifetime range is expressed as a 200-calendar-year window.
            attributes.Add(new KeyValuePair<string, string>("CalendarYears", "200"));
          }
          else
          {
            result = GetValidator("ExcludeOtherLeistungWithInxYearsValidator");
            errors = r.ExcludeList;
            paramName = "LeistungsZifferToExclude";
            attributes.Add(new KeyValuePair<string, string>("CalendarYears", "200"));
          }
          break;
        default:
          throw new Exception("Nicht definierter Zeitraum");
      }

      // Values are written only when the validator exists and the chosen list has entries.
      if (result != null && errors != null && errors.Count > 0)
      {
        if (errors.Count > 1)
        {
          switch (result.Name)
          {
            case "IncludeOtherLeistungOnTheSameDayValidator":
              break;
            case "IncludeOtherLeistungenInTheSameQuarterValidator":
              break;
          }
          // Joins every entry's cypher. For example, entries "A" and "B" give "A;B".
          StringBuilder cypher = new StringBuilder();

          foreach (RuleCypherError e in errors)
          {
            cypher.Append(e.Cypher);
            cypher.Append(";");
          }
          int n = cypher.Length;
          if (n > 0)
          {
            cypher.Remove(n - 1, 1);
          }

          AddValidatorAttributeValue(result, paramName, cypher.ToString(), r.Error.Id);
          // paramDayName is set only in the "Werktag" case, which adds Weekday = "true".
          if (!string.IsNullOrEmpty(paramDayName)) AddValidatorAttributeValue(result, paramDayName, "true", r.Error.Id);

          if (attributes != null && attributes.Count > 0)
          {
            foreach (KeyValuePair<string, string> att in attributes)
              AddValidatorAttributeValue(result, att.Key, att.Value, string.Empty);
          }
          // Exception diagnoses are taken only from the first entry. Each code gets the
          // confirmation "G" on this multi-entry path.
          if (exclude)
          {
            StringBuilder diagnoses = new StringBuilder();
            StringBuilder confirmations = new StringBuilder();
            foreach (Wrapper.Diagnosis d in errors[0].DiagnoseException)
            {
              if (d.Code.Length > 0)
              {
                diagnoses.Append(d.Code);
                diagnoses.Append(";");
                confirmations.Append("G;");
              }
            }
            int nDiagnosis = diagnoses.Length;
            int nConfirmations = confirmations.Length;

            if (nDiagnosis > 0)
            {
              diagnoses.Remove(nDiagnosis - 1, 1);
            }
            if (nConfirmations > 0)
            {
              confirmations.Remove(nConfirmations - 1, 1);
            }

            AddValidatorAttributeValue(result, "DiagnosesToCheck", diagnoses.ToString(), r.Error.Id);
            AddValidatorAttributeValue(result, "DiagnosisConfirmations", confirmations.ToString(), r.Error.Id);
            // Timespan holds the translated range. For example, "Quartal" becomes "quarter".
            AddValidatorAttributeValue(result, "Timespan", ParseTimeRange(r.TimeRange), r.Error.Id);
          }
        }
        else // es ist nur eine Ziffer vorhanden
        {
          // A single entry passes its cypher as-is, with no joining.
          AddValidatorAttributeValue(result, paramName, errors[0].Cypher, r.Error.Id);
          if (!string.IsNullOrEmpty(paramDayName)) AddValidatorAttributeValue(result, paramDayName, "true", r.Error.Id);

          if (attributes != null && attributes.Count > 0)
          {
            foreach (KeyValuePair<string, string> att in attributes)
              AddValidatorAttributeValue(result, att.Key, att.Value, string.Empty);
          }
          if (exclude)
          {
            StringBuilder diagnoses = new StringBuilder();
            StringBuilder confirmations = new StringBuilder();
            foreach (Wrapper.Diagnosis d in errors[0].DiagnoseException)
            {
              if (d.Code.Length > 0)
              {
                diagnoses.Append(d.Code);
                diagnoses.Append(";");
                // On this single-entry path each code gets the confirmation "1".
                confirmations.Append("1;");
              }
            }
            int nDiagnosis = diagnoses.Length;
            int nConfirmations = confirmations.Length;

            if (nDiagnosis > 0)
            {
              diagnoses.Remove(nDiagnosis - 1, 1);
            }
            if (nConfirmations > 0)
            {
              confirmations.Remove(nConfirmations - 1, 1);
            }

            AddValidatorAttributeValue(result, "DiagnosesToCheck", diagnoses.ToString(), r.Error.Id);
            AddValidatorAttributeValue(result, "DiagnosisConfirmations", confirmations.ToString(), r.Error.Id);
            AddValidatorAttributeValue(result, "Timespan", ParseTimeRange(r.TimeRange), r.Error.Id);
          }
        }
      }
      return result;
    }

    /// <summary>
    /// A missing catalog entry gives null; AddValidatorAttributeValue ignores a null validator.
    /// </summary>
    public Validator GetMatchingValidator(RuleGender r, Cypher c)
    {
      if (r == null) return null;
      string validatorName = "PatientGenderValidator";
      Validator result = GetValidator(validatorName);
      AddValidatorAttributeValue(result, "Gender", r.Gender, r.Error.Id);

      return result;
    }

    /// <summary>
    /// Type selects the validator and its min/max attribute names. Any other Type, including "2",
    /// leaves validatorName empty, so GetValidator returns null and nothing is added.
    /// </summary>
    public Validator GetMatchingValidator(RuleAge r, Cypher c)
    {
      if (r == null) return null;
      double min = 0;
      double max = 0;
      bool include = false;
      string validatorName = string.Empty;
      string parameterMin = string.Empty;
      string paramMax = string.Empty;
      string paramInclude = string.Empty;

      switch (r.Type)
      {
        case "Lebensjahr":
          validatorName = "YearOfLifeIntervalValidator";
          parameterMin = "YearOfLifeMin";
          min = r.Min;
          paramMax = "YearOfLifeMax";
          max = r.Max;
          paramInclude = "Include";
          include = r.Include;
          break;
        case "Lebenstag":
          validatorName = "DayOfLifeIntervalValidator";
          parameterMin = "DayOfLifeMin";
          min = r.Min;
          paramMax = "DayOfLifeMax";
          max = r.Max;
          paramInclude = "Include";
          include = r.Include;
          break;
        case "Lebenswoche":
          validatorName = "WeekOfLifeIntervalValidator";
          parameterMin = "WeekOfLifeMin";
          min = r.Min;
          paramMax = "WeekOfLifeMax";
          max = r.Max;
          paramInclude = "Include";
          include = r.Include;
          break;
        case "Lebensmonat":
          validatorName = "MonthOfLifeIntervalValidator";
          parameterMin = "MonthOfLifeMin";
          min = r.Min;
          paramMax = "MonthOfLifeMax";
          max = r.Max;
          paramInclude = "Include";
          include = r.Include;
          break;
        case "2":
          break;
      }
      Validator result = GetValidator(validatorName);
      // double and bool go through ToString, so min and max follow the current culture's number
      // format, and Include becomes "True" or "False".
      AddValidatorAttributeValue(result, parameterMin, min.ToString(), r.Error.Id);
      if (paramMax.Length > 0) AddValidatorAttributeValue(result, paramMax, max.ToString(), r.Error.Id);
      if (paramInclude.Length > 0) AddValidatorAttributeValue(result, paramInclude, include.ToString(), r.Error.Id);

      return result;
    }

    /// <summary>
    /// The rule's error id is passed as the value of the ErrorCode attribute, and both values carry
    /// an empty error id.
    /// </summary>
    public Validator GetMatchingValidator(RuleSubstitution r, Cypher c)
    {
      if (r == null) return null;
      string validatorName = "SubstitutionValidator";
      Validator result = GetValidator(validatorName);
      AddValidatorAttributeValue(result, "SubstituteByCypher", r.Cypher, string.Empty);
      AddValidatorAttributeValue(result, "ErrorCode", r.Error.Id, string.Empty);

      return result;
    }

    /// <summary>
    /// The three strings come preformatted from the rule's own Get methods, and all carry an empty
    /// error id.
    /// </summary>
    public Validator GetMatchingValidator(RuleKVRegion r, Cypher c)
    {
      if (r == null) return null;
      string validatorName = "KVRegionValidator";
      Validator result = GetValidator(validatorName);
      AddValidatorAttributeValue(result, "KVRegions", r.GetKVRegions(), string.Empty);
      AddValidatorAttributeValue(result, "ValidFroms", r.GetValidFroms(), string.Empty);
      AddValidatorAttributeValue(result, "ValidUntils", r.GetValidUntils(), string.Empty);

      return result;
    }

    /// <summary>
    /// Produces no validator. It appends a line with the rule name, its short date in current
    /// culture, the cypher, the type and the error id, then returns null.
    /// </summary>
    public Validator GetMatchingValidator(RuleRequiredInformation r, Cypher c)
    {
      if (r == null) return null;
      NotImplementedValidators = NotImplementedValidators + Environment.NewLine + r.OriginalName + " - " + r.ValidFrom.ToShortDateString() + ", " + c.Short + ": " + r.Type + ", " + r.Error.Id;
      return null;
    }

    /// <summary>
    /// The Inclusion flag is encoded as "1" or "0".
    /// </summary>
    public Validator GetMatchingValidator(RuleHoliday r, Cypher c)
    {
      if (r == null) return null;
      string validatorName = "HolidayValidator";
      Validator result = GetValidator(validatorName);
      AddValidatorAttributeValue(result, "Weekdays", r.WeekDays, r.Error.Id);
      AddValidatorAttributeValue(result, "Holidays", r.HoliDays, r.Error.Id);
      AddValidatorAttributeValue(result, "Inclusion", r.Inclusion ? "1" : "0", r.Error.Id);

      return result;
    }

    /// <summary>
    /// Registers an ad-hoc "IKGroups" template with id -1 and builds group;from;until text with
    /// dates as yyyy-MM-dd. AddValue skips an id already present, so repeated calls register the
    /// template once. The template is added only when the container reports groups for today.
    /// </summary>
    private string GetIKGroups(Validator va, ConditionContainer cc)
    {
      StringBuilder groups = new StringBuilder();
      if (cc.HasIKGroups(DateTime.Today))
      {
        va.AddValue(-1, "IKGroups", true, "string");
        foreach (IKConditionGroup cg in cc.IKGroupConditions)
        {
          groups.Append(cg.IKGroup.ToString());
          groups.Append(";");
          groups.Append(cg.ValidFrom.ToString("yyyy-MM-dd"));
          groups.Append(";");
          groups.Append(cg.ValidUntil.ToString("yyyy-MM-dd"));
        }
      }
      return groups.ToString();
    }

    /// <summary>
    /// Works like GetIKGroups, but for main IKs, using template id -2.
    /// </summary>
    private string GetIKs(Validator va, ConditionContainer cc)
    {
      StringBuilder iks = new StringBuilder();

      if (cc.HasMainIks)
      {
        va.AddValue(-2, "IKs", true, "string");
        foreach (Wrapper.IKCondition ic in cc.IKConditions)
        {
          iks.Append(ic.IK.ToString());
          iks.Append(";");
          iks.Append(ic.ValidFrom.ToString("yyyy-MM-dd"));
          iks.Append(";");
          iks.Append(ic.ValidUntil.ToString("yyyy-MM-dd"));
        }
      }
      return iks.ToString();
    }

    /// <summary>
    /// Works like GetIKGroups, but for KV regions, using template id -3.
    /// </summary>
    private string GetKVRegions(Validator va, ConditionContainer cc)
    {
      StringBuilder kvs = new StringBuilder();
      if (cc.HasKVRegions)
      {
        va.AddValue(-3, "KVRegions", true, "string");
        foreach (Wrapper.KVRegion k in cc.KVRegions)
        {
          kvs.Append(k.Region.ToString());
          kvs.Append(";");
          kvs.Append(k.ValidFrom.ToString("yyyy-MM-dd"));
          kvs.Append(";");
          kvs.Append(k.ValidUntil.ToString("yyyy-MM-dd"));
        }
      }
      return kvs.ToString();
    }

    /// <summary>
    /// Does nothing when v is null or v has no template with this name. Otherwise it copies the
    /// template, sets the value and the error id, and appends the copy. Repeated calls append
    /// duplicates.
    /// </summary>
    public void AddValidatorAttributeValue(Validator v, string attributeName, string value, string errorId)
    {
      if (v != null)
      {
        ValidatorAttribute va = v.GetAttribute(attributeName);
        if (va != null)
        {
          ValidatorAttributeValue value_pair = va.CopyTo();
          value_pair.Value = value;
          value_pair.ErrorId = errorId;
          v.ValidatorAttributeValues.Add(value_pair);
        }
      }
    }

    /// <summary>
    /// Maps German range names to the keys used in the Timespan attribute. Unknown names map to an
    /// empty string.
    /// </summary>
    public string ParseTimeRange(string timeRange)
    {
      switch (timeRange)
      {
        case "Werktag":
          return "workday";
        case "Feiertag":
          return "feiertag";
        case "Tag":
          return "day";
        case "Woche":
          return "week";
        case "Monat":
          return "month";
        case "Quartal":
          return "quarter";
        case "Jahr":
          return "year";
        case "Teilnahmejahr":
          return "participationyear";
        case "Leben":
          return "livingyear";
        default:
          return string.Empty;
      }
    }
  }
}
