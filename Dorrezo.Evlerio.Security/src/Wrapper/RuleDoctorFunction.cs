/*
 * Rule carrying a DoctorFunction and an Include flag that defaults to true. OriginalName is fixed
 * and kept out of XML. AllValidators.GetMatchingValidator has no branch for it and returns null.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Security.Wrapper
{
  [Serializable()]
  [DebuggerDisplay("RuleDoctorFunction -> ValidFrom: {ValidFrom}, ErrorId: {Error.Id}, Include: {Include}")]
  public class RuleDoctorFunction : BaseRule
  {
    [XmlIgnore]
    public override string OriginalName
    {
      get { return "arztfunktion"; }
    }

    public DoctorFunction DoctorFunction { get; set; }

    public bool Include { get; set; }

    public RuleDoctorFunction()
    {
      Include = true;
    }
  }
}
