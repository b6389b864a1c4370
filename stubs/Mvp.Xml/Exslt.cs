// Stand-in for Mvp.Xml: the EXSLT extension objects. The project only constructs them and passes
// them, keyed by their EXSLT namespace URI, as XSLT extension objects to the FO engine.
namespace Mvp.Xml.Exslt
{
    /// <summary>EXSLT dates-and-times extension object (http://exslt.org/dates-and-times).</summary>
    public class ExsltDatesAndTimes
    {
    }

    /// <summary>EXSLT strings extension object (http://exslt.org/strings).</summary>
    public class ExsltStrings
    {
    }
}
