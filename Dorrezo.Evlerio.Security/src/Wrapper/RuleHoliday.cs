/*
 * Rule holding weekday and holiday strings plus an Inclusion flag. AllValidators passes them to
 * HolidayValidator unchanged, encoding Inclusion as "1" or "0". OriginalName is fixed and not
 * XML-serialized.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Security.Wrapper
{
  [Serializable]
  [DebuggerDisplay("RuleHoliday -> ValidFrom: {ValidFrom}, ErrorId: {Error.Id}, WeekDays: {WeekDays}, HoliDays: {HoliDays}, Inclusion: {Inclusion}")]
  public class RuleHoliday : BaseRule
  {
    [XmlIgnore]
    public override string OriginalName
    {
      get { return "tagesausschluss"; }
    }

    public string WeekDays { get; set; }

    public string HoliDays { get; set; }

    public bool Inclusion { get; set; }

    public RuleHoliday()
    {
    }

  }
}
