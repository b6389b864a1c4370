/*
 * Names element kinds numbered 0 to 19 in declaration order, so valueString is the default.
 */
using System.Xml.Serialization;

/// <summary>
/// IncludeInSchema false leaves this type out of exported XML schemas.
/// </summary>
[XmlType(IncludeInSchema = false)]
public enum FHIRElementTypes
{
    valueString,
    valueBoolean,
    valueCode,
    valueDecimal,
    valueInteger,
    valueUri,
    valueUrl,
    valueUuid,
    valueDate,
    valueTime,
    valueDateTime,
    valueCoding,
    valueDuration,
    valuePeriod,
    valueIdentifier,
    valueMeta,
    valueCodeableConcept,
    valueReference,
    valueAttachment,
    extension
}
