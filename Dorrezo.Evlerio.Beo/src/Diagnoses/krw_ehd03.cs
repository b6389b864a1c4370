namespace Dorrezo.Evlerio.Beo.Diagnoses
{
/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ehd/krw/001")]
public enum regelV {
    
    /// <remarks/>
    ADD,
    
    /// <remarks/>
    DELETE,
    
    /// <remarks/>
    REPLACE,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("[leer]")]
    leer,
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ehd/krw/001")]
public enum existenzV {
    
    /// <remarks/>
    TRUE,
    
    /// <remarks/>
    FALSE,
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ehd/krw/001")]
public enum pruefung_existenzV {
    
    /// <remarks/>
    TRUE,
    
    /// <remarks/>
    FALSE,
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ehd/krw/001")]
public enum operator_typV {
    
    /// <remarks/>
    AND,
    
    /// <remarks/>
    OR,
}
}
