/*
 * Sex values serialized as single-letter XML codes; None has no code.
 */
using System.Xml.Serialization;

public enum AdministrativeSex
{
    None,

    [XmlEnum(Name="M")]
    Male,
    
    [XmlEnum(Name="W")]
    Female,

    [XmlEnum(Name="X")]
    Undefined,

    [XmlEnum(Name = "D")]
    Divers
}
