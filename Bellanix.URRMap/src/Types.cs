/*
 * Declares the decoder kinds and the HL7 xsi types. DecoderTools.ToDecoderType turns a string into
 * a DecoderType by case-sensitive Enum.Parse, so renaming a member breaks every input string that
 * names it.
 */
namespace Bellanix.URRMap {
    /// <summary>
    /// supported decoder types
    /// </summary>
    public enum DecoderType {
        date,  // "Date"
        shortdate,
        shortdate_raw,
        shortyear,
        year,
        age,
        number,
        time,
        shorttime,
        istrue,
        isfalse,
        boolean,
        map,
        match,
        text,
        image,
        plot,
        xsitype,
        externalimage,
        week,
        usscrcode,
        gravabbr,
        gender,
        justweek,
        /// <summary>
        /// Enum.Parse matches names exactly as spelled, so input strings must use this spelling.
        /// </summary>
        concenate,
        fundusstand,
        usscrconcat
    }

    /// <summary>
    /// supported XSI_Type-s of HL7 documents
    /// </summary>
    public enum XSI_TYPE{
        BL,
        CD,
        PQ,
        INT,
        REAL,
        ED,
        TS,
        ST,
        RTO,
        IVL_TS,
        BELLANIX_STRING,
        BELLANIX_UNKNOWN
    }
}
