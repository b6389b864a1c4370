/*
 * Catalog entry pairing attribute templates (ValidatorAttributes) with the concrete values filled
 * in for one rule (ValidatorAttributeValues). AllValidators clears the values on each lookup and
 * appends copies of templates. Template lookups by name are ordinal and case-sensitive and return
 * the first match.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Dorrezo.Evlerio.Security.Wrapper
{
  [Serializable()]
  [DebuggerDisplay("Validator -> Name: {Name}, ValidatorId: {ValidatorId}, ValidatorAttributes: {ValidatorAttributes.Count}")]
  public class Validator
  {
    public Int64 ValidatorId { get; set; }

    public string Name { get; set; }

    public List<ValidatorAttribute> ValidatorAttributes { get; set; }

    public List<ValidatorAttributeValue> ValidatorAttributeValues { get; set; }

    public Validator()
    {
      ValidatorAttributes = new List<ValidatorAttribute>();
      ValidatorAttributeValues = new List<ValidatorAttributeValue>();
    }

    /// <summary>
    /// Adds a template only when no template with this id exists. Duplicate names are not checked,
    /// so GetAttribute would find the earlier one.
    /// </summary>
    public void AddValue(Int64 id, string name, bool required, string type)
    {
      if (ValidatorAttributes != null)
        if (ValidatorAttributes.Find(p => p.ValidatorAttributeId.Equals(id)) == null)
        {
          ValidatorAttribute va = new ValidatorAttribute() { ValidatorAttributeId = id, Name = name, Required = required, Type = type };
          ValidatorAttributes.Add(va);
        }
    }

    public bool HasAttribute(string name)
    {
      return this.ValidatorAttributes.Find(p => p.Name.Equals(name)) != null;
    }

    public ValidatorAttribute GetAttribute(string name)
    {
      return this.ValidatorAttributes.Find(p => p.Name.Equals(name));
    }
  }
}
