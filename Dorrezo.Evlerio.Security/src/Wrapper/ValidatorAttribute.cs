/*
 * Describes a validator parameter template with id, name, required flag and type.
 * ValidatorAttributeValue extends it with a concrete value, an error id and two further ids.
 * AllValidators creates the value objects only through CopyTo.
 */
using System;
using System.Diagnostics;

namespace Dorrezo.Evlerio.Security.Wrapper
{
  [Serializable()]
  [DebuggerDisplay("ValidatorAttribute -> Name: {Name}, Required: {Required}, Type: {Type}, ValidatorAttributeId: {ValidatorAttributeId}")]
  public class ValidatorAttribute
  {
    public Int64 ValidatorAttributeId { get; set; }

    public string Name { get; set; }

    public bool Required { get; set; }

    public string Type { get; set; }

    public ValidatorAttribute()
    {
    }

    /// <summary>
    /// Returns a new value object carrying this template's id, name, required flag and type. Value
    /// and ErrorId start empty, and the two extra ids stay at 0.
    /// </summary>
    public ValidatorAttributeValue CopyTo()
    {
      ValidatorAttributeValue result = new ValidatorAttributeValue();
      result.Name = this.Name;
      result.Required = this.Required;
      result.Type = this.Type;
      result.ValidatorAttributeId = this.ValidatorAttributeId;
      result.Value = string.Empty;
      result.ErrorId = string.Empty;

      return result;
    }
  }

  [Serializable()]
  [DebuggerDisplay("ValidatorAttributeValue -> Name: {Name}, Required: {Required}, Type: {Type}, ValidatorAttributeId: {ValidatorAttributeId}, Value: {Value}, Error: {ErrorId}")]
  public class ValidatorAttributeValue : ValidatorAttribute
  {
    public Int64 ValidatorAttributeValueId { get; set; }

    public Int64 LeistungszifferValidatorMappingID { get; set; }

    public string Value { get; set; }

    public string ErrorId { get; set; }

    public ValidatorAttributeValue()
    {
    }
  }
}
