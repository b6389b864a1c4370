namespace Dorrezo.Evlerio.Security.S3C {
    using System.Xml.Serialization;
    using System;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ehd/001", IncludeInSchema=false)]
    public enum ItemsChoiceType26 {
        
        atc4,
        
        atc5,
        
        handelsname,
        
        pzn,
        
        standardaggregat,
        
        wirkstoff,
        
        wirkstoffgruppe,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ehd/001", IncludeInSchema=false)]
    public enum ItemsChoiceType25 {
        
        handelsname,
        
        pzn,
        
        standardaggregat,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ehd/001", IncludeInSchema=false)]
    public enum ItemsChoiceType24 {
        
        atc4,
        
        atc5,
        
        handelsname,
        
        pzn,
        
        standardaggregat,
        
        wirkstoff,
        
        wirkstoffgruppe,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ehd/001", IncludeInSchema=false)]
    public enum ItemsChoiceType23 {
        
        atc4,
        
        atc5,
        
        handelsname,
        
        pzn,
        
        standardaggregat,
        
        wirkstoff,
        
        wirkstoffgruppe,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ehd/001", IncludeInSchema=false)]
    public enum ItemsChoiceType22 {
        
        atc4,
        
        atc5,
        
        handelsname,
        
        pzn,
        
        standardaggregat,
        
        wirkstoff,
        
        wirkstoffgruppe,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ehd/001", IncludeInSchema=false)]
    public enum ItemsChoiceType21 {
        
        atc4,
        
        atc5,
        
        handelsname,
        
        pzn,
        
        standardaggregat,
        
        wirkstoff,
        
        wirkstoffgruppe,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ehd/001", IncludeInSchema=false)]
    public enum ItemsChoiceType20 {
        
        atc4,
        
        atc5,
        
        handelsname,
        
        pzn,
        
        standardaggregat,
        
        wirkstoff,
        
        wirkstoffgruppe,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ehd/001", IncludeInSchema=false)]
    public enum ItemsChoiceType19 {
        
        atc4,
        
        atc5,
        
        handelsname,
        
        pzn,
        
        standardaggregat,
        
        wirkstoff,
        
        wirkstoffgruppe,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ehd/001", IncludeInSchema=false)]
    public enum ItemsChoiceType18 {
        
        atc4,
        
        atc5,
        
        handelsname,
        
        pzn,
        
        standardaggregat,
        
        wirkstoff,
        
        wirkstoffgruppe,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ehd/001", IncludeInSchema=false)]
    public enum ItemsChoiceType17 {
        
        atc5,
        
        handelsname,
        
        pzn,
        
        standardaggregat,
        
        wirkstoff,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ehd/001", IncludeInSchema=false)]
    public enum ItemsChoiceType16 {
        
        handelsname_original,
        
        pzn_original,
        
        standardaggregat_original,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ehd/001", IncludeInSchema=false)]
    public enum ItemsChoiceType15 {
        
        atc4,
        
        atc5,
        
        handelsname,
        
        pzn,
        
        standardaggregat,
        
        wirkstoff,
        
        wirkstoffgruppe,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ehd/001", IncludeInSchema=false)]
    public enum ItemsChoiceType14 {
        
        atc5,
        
        handelsname,
        
        pzn,
        
        standardaggregat,
        
        verordnungsgruppe,
        
        wirkstoff,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ehd/001", IncludeInSchema=false)]
    public enum ItemsChoiceType13 {
        
        atc4,
        
        atc5,
        
        handelsname,
        
        pzn,
        
        standardaggregat,
        
        verordnungsgruppe,
        
        wirkstoff,
        
        wirkstoffgruppe,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ehd/001", IncludeInSchema=false)]
    public enum ItemsChoiceType12 {
        
        atc5,
        
        handelsname,
        
        pzn,
        
        standardaggregat,
        
        verordnungsgruppe,
        
        wirkstoff,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ehd/001", IncludeInSchema=false)]
    public enum ItemsChoiceType11 {
        
        atc4,
        
        atc5,
        
        handelsname,
        
        pzn,
        
        standardaggregat,
        
        verordnungsgruppe,
        
        wirkstoff,
        
        wirkstoffgruppe,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ehd/001", IncludeInSchema=false)]
    public enum ItemsChoiceType10 {
        
        atc5,
        
        handelsname,
        
        pzn,
        
        standardaggregat,
        
        verordnungsgruppe,
        
        wirkstoff,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ehd/001", IncludeInSchema=false)]
    public enum ItemsChoiceType9 {
        
        atc4,
        
        atc5,
        
        handelsname,
        
        pzn,
        
        standardaggregat,
        
        verordnungsgruppe,
        
        wirkstoff,
        
        wirkstoffgruppe,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ehd/001", IncludeInSchema=false)]
    public enum ItemsChoiceType8 {
        
        atc5,
        
        handelsname,
        
        pzn,
        
        standardaggregat,
        
        verordnungsgruppe,
        
        wirkstoff,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ehd/001", IncludeInSchema=false)]
    public enum ItemsChoiceType7 {
        
        atc4,
        
        atc5,
        
        handelsname,
        
        pzn,
        
        standardaggregat,
        
        verordnungsgruppe,
        
        wirkstoff,
        
        wirkstoffgruppe,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ehd/001", IncludeInSchema=false)]
    public enum ItemsChoiceType6 {
        
        atc5,
        
        handelsname,
        
        pzn,
        
        standardaggregat,
        
        verordnungsgruppe,
        
        wirkstoff,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ehd/001", IncludeInSchema=false)]
    public enum ItemsChoiceType5 {
        
        atc4,
        
        atc5,
        
        handelsname,
        
        pzn,
        
        standardaggregat,
        
        verordnungsgruppe,
        
        wirkstoff,
        
        wirkstoffgruppe,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ehd/001", IncludeInSchema=false)]
    public enum ItemsChoiceType4 {
        
        atc4,
        
        atc5,
        
        handelsname,
        
        pzn,
        
        standardaggregat,
        
        wirkstoff,
        
        wirkstoffgruppe,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ehd/001", IncludeInSchema=false)]
    public enum ItemsChoiceType3 {
        
        atc4,
        
        atc5,
        
        handelsname,
        
        pzn,
        
        standardaggregat,
        
        wirkstoff,
        
        wirkstoffgruppe,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ehd/001", IncludeInSchema=false)]
    public enum ItemsChoiceType2 {
        
        and,
        
        eq,
        
        ge,
        
        gt,
        
        interaktion,
        
        is_sent,
        
        isset,
        
        le,
        
        lt,
        
        ne,
        
        not,
        
        or,

        // The care provider's own participation (100's role check of a contract's criteria).
        ichIstTeilnehmer,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ehd/001", IncludeInSchema=false)]
    public enum ItemsChoiceType {
        
        DEL,
        
        FAM,
        
        GIV,
        
        MID,
        
        PFX,
        
        SFX,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ehd/001", IncludeInSchema=false)]
    public enum ItemsChoiceType1 {
        
        ADL,
        
        CNT,
        
        CTY,
        
        HNR,
        
        POB,
        
        STA,
        
        STR,
        
        ZIP,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ehd/001", IncludeInSchema=false)]
    public enum ItemChoiceType {
        
        and,
        
        eq,
        
        ge,
        
        gt,
        
        is_sent,
        
        isset,
        
        le,
        
        lt,
        
        ne,
        
        not,
        
        or,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ehd/001", IncludeInSchema=false)]
    public enum ItemChoiceType1 {
        
        Alter,
        
        Heilmittel,
        
        Hilfsmittel,
        
        atc4,
        
        atc5,
        
        icd,
        
        kbv_muster,
        
        pzn,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ehd/001", IncludeInSchema=false)]
    public enum ItemChoiceType2 {
        
        V,
        
        barcode,
        
        url,
    }
    
    public interface IS3COptionsLookup {
        void Load(S3COptions item);
        S3COptions Get();
    }
    
    public enum CoverageArea
    {
        
        FamiliyDoctor = 1,
        
        Consultant,
        
        Both,
    }
    
    public enum S3CAMContext
    {
        MeToo = 1,
        
        InformationList,
        
        RebateList,
        
        IMM,

        DialogQueryList,

        ArticleManagement,

        // Bullets of the medication search's details: an ATC, a position package and a partial package.
        AtcBullet,

        PositionPackageBullet,

        PartialPackageBullet,
    }
}
