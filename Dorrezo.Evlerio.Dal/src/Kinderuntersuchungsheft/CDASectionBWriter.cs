/*
 * Builds CDA observations and organizers for a set of examination findings and appends them to XML
 * elements of an existing document. Each single-finding method asks
 * CDAWriterHelper.CreateBLObservation for one observation with a fixed code, code-system OID,
 * code-system name and display text. Some of these methods also add a side qualifier from a
 * right/left string, and each then attaches the observation to the element it was given through
 * AddNodeToOrganizer. The grouping methods at the end create an organizer with CreateOrganizer and
 * add one observation for each nullable flag that holds a value, reusing the single-finding
 * methods where one exists. Only after that do they attach the organizer to the section. The class
 * keeps no state of its own, and pCDA is handed to every helper call that builds a node.
 */
namespace Dorrezo.Evlerio.Dal.Kinderuntersuchungsheft
{
  #region using Statements

  using System.Xml;

  using Dorrezo.Evlerio.Dal.MutterKindPaket;

  #endregion using Statements

  /// <summary>
  /// The pSection parameter of the single-finding methods receives whatever parent element the
  /// caller chooses. The grouping methods below pass their own freshly created organizer in that
  /// slot, so pSection here is not always a section element.
  /// </summary>
  internal static class CDASectionBWriter
  {
    /// <summary>
    /// Adds one observation under pSection. No check on pValue is made in this class, so true and
    /// false both reach CreateBLObservation and both produce a call to AddNodeToOrganizer.
    /// </summary>
    internal static void InsertBAbnormerKopfumfang( bool pValue, XmlElement pSection, XmlDocument pCDA )
    {
      // The literal "component" is the same for every observation built in this file. The
      // organizers in the grouping methods use either "component" or "entry" in the matching
      // argument position.
      XmlElement lObservationElement = CDAWriterHelper.CreateBLObservation( "PE.6.1.HDARAN", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "abnormer Kopfumfang", pValue, "component", pCDA );
      CDAWriterHelper.AddNodeToOrganizer( lObservationElement, pSection );
    }

    /// <summary>
    /// Follows the same two steps as InsertBAbnormerKopfumfang, with only the code and display text
    /// changed. The observation is built completely before it is attached to pSection.
    /// </summary>
    internal static void InsertBAuffKopfumpfang( bool pValue, XmlElement pSection, XmlDocument pCDA )
    {
      XmlElement lObservationElement = CDAWriterHelper.CreateBLObservation( "PE.6.1.CNCHAR", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "auffaelliger Kopfumfang", pValue, "component", pCDA );
      CDAWriterHelper.AddNodeToOrganizer( lObservationElement, pSection );
    }

    /// <summary>
    /// Adds one observation under pSection; the element is created detached and only joins pSection
    /// in the second call.
    /// </summary>
    internal static void InsertBAuffKopfform( bool pValue, XmlElement pSection, XmlDocument pCDA )
    {
      XmlElement lObservationElement = CDAWriterHelper.CreateBLObservation( "PE.6.1.CNCHDF", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "auffaellige Kopfform", pValue, "component", pCDA );
      CDAWriterHelper.AddNodeToOrganizer( lObservationElement, pSection );
    }

    /// <summary>
    /// Adds one observation under pSection. The display text is passed exactly as written, with no
    /// lookup or translation anywhere in this class.
    /// </summary>
    internal static void InsertBRachitischeZeichen( bool pValue, XmlElement pSection, XmlDocument pCDA )
    {
      XmlElement lObservationElement = CDAWriterHelper.CreateBLObservation( "PE.6.RACHSG", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "Rachistische Zeichen", pValue, "component", pCDA );
      CDAWriterHelper.AddNodeToOrganizer( lObservationElement, pSection );
    }

    /// <summary>
    /// Side-dependent finding. The fixed display text ends in "re/li" whatever side is given, and
    /// the actual side is carried only by the qualifier built from pRechtsLinks.
    /// </summary>
    internal static void InsertBSchluesselbeinBruch( bool pValue, string pRechtsLinks, XmlElement pSection, XmlDocument pCDA )
    {
      XmlElement lObservationElement = CDAWriterHelper.CreateBLObservation( "PE.6.2.CLVBRK", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "Schluesselbeinbruch re/li", pValue, "component", pCDA );
      // The qualifier is added while the observation is still detached, so it is already in place
      // when the element joins pSection. pRechtsLinks is passed through unchanged, together with a
      // code-system OID that differs from the observation's own OID.
      CDAWriterHelper.InsertQualifier( lObservationElement, "code", pRechtsLinks, "2.16.840.1.113883.3.7.1", pCDA );
      CDAWriterHelper.AddNodeToOrganizer( lObservationElement, pSection );
    }

    /// <summary>
    /// Adds one observation under pSection. InsertBrustkorbBefunde calls this with its organizer
    /// when pFehlbildungOderFehlhaltung has a value.
    /// </summary>
    internal static void InsertBFehlbildungFehlhaltungBrustkorb( bool pValue, XmlElement pSection, XmlDocument pCDA )
    {
      XmlElement lObservationElement = CDAWriterHelper.CreateBLObservation( "PE.6.2.MLPSDY", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "Fehlbildung oder Fehlhaltung", pValue, "component", pCDA );
      CDAWriterHelper.AddNodeToOrganizer( lObservationElement, pSection );
    }

    /// <summary>
    /// Adds one observation under pSection. InsertBrustkorbBefunde calls this with its organizer
    /// when pDeformierung has a value.
    /// </summary>
    internal static void InsertBDeformierungBrustkorb( bool pValue, XmlElement pSection, XmlDocument pCDA )
    {
      XmlElement lObservationElement = CDAWriterHelper.CreateBLObservation( "PE.6.2.DEFORM", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "Deformierung", pValue, "component", pCDA );
      CDAWriterHelper.AddNodeToOrganizer( lObservationElement, pSection );
    }

    /// <summary>
    /// Adds one observation under pSection, with no side qualifier and nothing derived from pValue
    /// here.
    /// </summary>
    internal static void InsertBSpaltbildungBrustkorb( bool pValue, XmlElement pSection, XmlDocument pCDA )
    {
      XmlElement lObservationElement = CDAWriterHelper.CreateBLObservation( "PE.6.2.GAPCRE", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "Spaltbildung", pValue, "component", pCDA );
      CDAWriterHelper.AddNodeToOrganizer( lObservationElement, pSection );
    }

    /// <summary>
    /// Side-dependent finding written with a qualifier. InsertHueftgelenkDyspBefunde calls this,
    /// passing its own side string straight through.
    /// </summary>
    internal static void InsertBDysplasieLuxationszeichen( bool pValue, string pRechtsLinks, XmlElement pSection, XmlDocument pCDA )
    {
      XmlElement lObservationElement = CDAWriterHelper.CreateBLObservation( "PE.6.3.DYSLXS", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "Dysplasie- oder Luxationszeichen re/li", pValue, "component", pCDA );
      // As in the other side methods, the qualifier step sits between creating the observation and
      // attaching it, so moving it after AddNodeToOrganizer would change when the element is
      // complete.
      CDAWriterHelper.InsertQualifier( lObservationElement, "code", pRechtsLinks, "2.16.840.1.113883.3.7.1", pCDA );
      CDAWriterHelper.AddNodeToOrganizer( lObservationElement, pSection );
    }

    /// <summary>
    /// Side-dependent finding. The qualifier is built from pRechtsLinks exactly as in the other
    /// right/left methods of this class.
    /// </summary>
    internal static void InsertBOrtolaniZeichen( bool pValue, string pRechtsLinks, XmlElement pSection, XmlDocument pCDA )
    {
      XmlElement lObservationElement = CDAWriterHelper.CreateBLObservation( "PE.6.3.ORTSGN", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "Ortolani-Zeich. pos. re/li", pValue, "component", pCDA );
      CDAWriterHelper.InsertQualifier( lObservationElement, "code", pRechtsLinks, "2.16.840.1.113883.3.7.1", pCDA );
      CDAWriterHelper.AddNodeToOrganizer( lObservationElement, pSection );
    }

    /// <summary>
    /// Side-dependent finding with a qualifier. The display text is fixed, and pRechtsLinks alone
    /// carries the side.
    /// </summary>
    internal static void InsertBDysplasieZeichen( bool pValue, string pRechtsLinks, XmlElement pSection, XmlDocument pCDA )
    {
      XmlElement lObservationElement = CDAWriterHelper.CreateBLObservation( "PE.6.3.OTHDYP", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "andere Dysplasiezeich. re/li", pValue, "component", pCDA );
      CDAWriterHelper.InsertQualifier( lObservationElement, "code", pRechtsLinks, "2.16.840.1.113883.3.7.1", pCDA );
      CDAWriterHelper.AddNodeToOrganizer( lObservationElement, pSection );
    }

    /// <summary>
    /// Adds one observation under pSection. The display text is close to that of the chest variant,
    /// but the code passed here is a different one.
    /// </summary>
    internal static void InsertBFehlbildungFehlhaltungGliedmassen( bool pValue, XmlElement pSection, XmlDocument pCDA )
    {
      XmlElement lObservationElement = CDAWriterHelper.CreateBLObservation( "PE.6.4.MLPSDY", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "Fehlbildungen oder Fehlhaltung", pValue, "component", pCDA );
      CDAWriterHelper.AddNodeToOrganizer( lObservationElement, pSection );
    }

    /// <summary>
    /// Adds one observation under pSection, with no side information.
    /// </summary>
    internal static void InsertBAbnGelenkBeweglichkeit( bool pValue, XmlElement pSection, XmlDocument pCDA )
    {
      XmlElement lObservationElement = CDAWriterHelper.CreateBLObservation( "PE.6.4.ARTMAN", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "abn. Gelenkbeweglichkeit", pValue, "component", pCDA );
      CDAWriterHelper.AddNodeToOrganizer( lObservationElement, pSection );
    }

    /// <summary>
    /// Adds one observation under pSection; pValue reaches CreateBLObservation unchanged.
    /// </summary>
    internal static void InsertBFehlbildungGliedmassen( bool pValue, XmlElement pSection, XmlDocument pCDA )
    {
      XmlElement lObservationElement = CDAWriterHelper.CreateBLObservation( "PE.6.4.DYSPLA", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "Fehlbildung", pValue, "component", pCDA );
      CDAWriterHelper.AddNodeToOrganizer( lObservationElement, pSection );
    }

    /// <summary>
    /// Adds one observation under pSection, following the same create-then-attach sequence as its
    /// neighbours.
    /// </summary>
    internal static void InsertBFehlhaltungDeformierungGliedmassen( bool pValue, XmlElement pSection, XmlDocument pCDA )
    {
      XmlElement lObservationElement = CDAWriterHelper.CreateBLObservation( "PE.6.4.MLPSDF", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "Fehlhaltung oder Deformierung", pValue, "component", pCDA );
      CDAWriterHelper.AddNodeToOrganizer( lObservationElement, pSection );
    }

    /// <summary>
    /// Adds one observation under pSection, with no qualifier.
    /// </summary>
    internal static void InsertBFrakturGliedmassen( bool pValue, XmlElement pSection, XmlDocument pCDA )
    {
      XmlElement lObservationElement = CDAWriterHelper.CreateBLObservation( "PE.6.4.FRACTR", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "Fraktur", pValue, "component", pCDA );
      CDAWriterHelper.AddNodeToOrganizer( lObservationElement, pSection );
    }

    /// <summary>
    /// Adds one observation under pSection. InsertHalsHerzBefunde calls this when pStruma has a
    /// value, casting the nullable to bool first.
    /// </summary>
    internal static void InsertBStruma( bool pValue, XmlElement pSection, XmlDocument pCDA )
    {
      XmlElement lObservationElement = CDAWriterHelper.CreateBLObservation( "PE.2.1.STRUMA", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "Struma", pValue, "component", pCDA );
      CDAWriterHelper.AddNodeToOrganizer( lObservationElement, pSection );
    }

    /// <summary>
    /// Adds one observation under pSection; the code passed here is not one of those used by
    /// InsertHalsHerzBefunde.
    /// </summary>
    internal static void InsertBLageUnabhaenigeHerzgeraeusche( bool pValue, XmlElement pSection, XmlDocument pCDA )
    {
      XmlElement lObservationElement = CDAWriterHelper.CreateBLObservation( "PE.2.1.IDPHTB", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "lageunabhaengiges Herzgeraeusch", pValue, "component", pCDA );
      CDAWriterHelper.AddNodeToOrganizer( lObservationElement, pSection );
    }

    /// <summary>
    /// Adds one observation under pSection, with pValue passed through unchanged.
    /// </summary>
    internal static void InsertBRhythmusstoerungen( bool pValue, XmlElement pSection, XmlDocument pCDA )
    {
      XmlElement lObservationElement = CDAWriterHelper.CreateBLObservation( "PE.2.1.HTRHYD", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "Rythmusstoerung", pValue, "component", pCDA );
      CDAWriterHelper.AddNodeToOrganizer( lObservationElement, pSection );
    }

    /// <summary>
    /// Adds one observation under pSection. InsertHalsHerzBefunde calls this last among its reused
    /// methods, so this finding is the final child of that organizer.
    /// </summary>
    internal static void InsertBHebendVerlagertHerzspitzenstoss( bool pValue, XmlElement pSection, XmlDocument pCDA )
    {
      XmlElement lObservationElement = CDAWriterHelper.CreateBLObservation( "PE.2.1.DPLHBT", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "verlagerter oder hebender Herzspitzenstoss", pValue, "component", pCDA );
      CDAWriterHelper.AddNodeToOrganizer( lObservationElement, pSection );
    }

    /// <summary>
    /// Adds one observation under pSection, with no side qualifier.
    /// </summary>
    internal static void InsertBPulsDifferenzArmBein( bool pValue, XmlElement pSection, XmlDocument pCDA )
    {
      XmlElement lObservationElement = CDAWriterHelper.CreateBLObservation( "PE.2.1.PDFALA", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "Pulsdiff. zwischen Arm- und Beinarterien", pValue, "component", pCDA );
      CDAWriterHelper.AddNodeToOrganizer( lObservationElement, pSection );
    }

    /// <summary>
    /// Adds one observation under pSection. InsertHalsHerzBefunde calls this when pHerzaktion has a
    /// value.
    /// </summary>
    internal static void InsertBHerzAktion( bool pValue, XmlElement pSection, XmlDocument pCDA )
    {
      XmlElement lObservationElement = CDAWriterHelper.CreateBLObservation( "PE.2.1.HTACSP", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "Herzaktion beschleunigt, verlangsamt, unregelmaessig", pValue, "component", pCDA );
      CDAWriterHelper.AddNodeToOrganizer( lObservationElement, pSection );
    }

    /// <summary>
    /// Adds one observation under pSection. InsertHalsHerzBefunde calls this when pFemoralispuls
    /// has a value.
    /// </summary>
    internal static void InsertBFemoralisPuls( bool pValue, XmlElement pSection, XmlDocument pCDA )
    {
      XmlElement lObservationElement = CDAWriterHelper.CreateBLObservation( "PE.2.1.NFMPSE", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "Femoralispuls fehlt", pValue, "component", pCDA );
      CDAWriterHelper.AddNodeToOrganizer( lObservationElement, pSection );
    }

    /// <summary>
    /// Side-dependent finding. InsertGeschlechtsorganeBefunde calls this and forwards
    /// pHodenhochstandRechtsLinks as pRechtsLinks.
    /// </summary>
    internal static void InsertBHodenhochstand( bool pValue, string pRechtsLinks, XmlElement pSection, XmlDocument pCDA )
    {
      XmlElement lObservationElement = CDAWriterHelper.CreateBLObservation( "PE.4.UDTSCL", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "Hodenhochstand re / li", pValue, "component", pCDA );
      // Unlike InsertBHernie, this method calls InsertQualifier without first testing
      // pRechtsLinks.
      CDAWriterHelper.InsertQualifier( lObservationElement, "code", pRechtsLinks, "2.16.840.1.113883.3.7.1", pCDA );
      CDAWriterHelper.AddNodeToOrganizer( lObservationElement, pSection );
    }

    /// <summary>
    /// Side-dependent finding; the qualifier is attached before the observation is added to
    /// pSection.
    /// </summary>
    internal static void InsertBVarikozele( bool pValue, string pRechtsLinks, XmlElement pSection, XmlDocument pCDA )
    {
      XmlElement lObservationElement = CDAWriterHelper.CreateBLObservation( "PE.4.VRCOCL", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "Varikozele re / li", pValue, "component", pCDA );
      CDAWriterHelper.InsertQualifier( lObservationElement, "code", pRechtsLinks, "2.16.840.1.113883.3.7.1", pCDA );
      CDAWriterHelper.AddNodeToOrganizer( lObservationElement, pSection );
    }

    /// <summary>
    /// Adds one observation under pSection. InsertGeschlechtsorganeBefunde calls this second, after
    /// the Hodenhochstand finding.
    /// </summary>
    internal static void InsertBPhimose( bool pValue, XmlElement pSection, XmlDocument pCDA )
    {
      XmlElement lObservationElement = CDAWriterHelper.CreateBLObservation( "PE.4.PHIMOS", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "Phimose", pValue, "component", pCDA );
      CDAWriterHelper.AddNodeToOrganizer( lObservationElement, pSection );
    }

    /// <summary>
    /// Adds one observation under pSection, with no side qualifier.
    /// </summary>
    internal static void InsertBAuffWeiblGenitale( bool pValue, XmlElement pSection, XmlDocument pCDA )
    {
      XmlElement lObservationElement = CDAWriterHelper.CreateBLObservation( "PE.4.CNPFGN", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "Auffaelligkeiten am aeusseren weiblichen Genitale", pValue, "component", pCDA );
      CDAWriterHelper.AddNodeToOrganizer( lObservationElement, pSection );
    }

    /// <summary>
    /// Side-dependent finding. The same qualifier code-system OID is used as in every other
    /// right/left method here.
    /// </summary>
    internal static void InsertBSchielen( bool pValue, string pRechtsLinks, XmlElement pSection, XmlDocument pCDA )
    {
      XmlElement lObservationElement = CDAWriterHelper.CreateBLObservation( "PE.7.1.STRABM", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "Schielen re/li", pValue, "component", pCDA );
      CDAWriterHelper.InsertQualifier( lObservationElement, "code", pRechtsLinks, "2.16.840.1.113883.3.7.1", pCDA );
      CDAWriterHelper.AddNodeToOrganizer( lObservationElement, pSection );
    }

    /// <summary>
    /// Adds one observation under pSection, with pValue passed through unchanged.
    /// </summary>
    internal static void InsertBAuffKopfhaltungFixieren( bool pValue, XmlElement pSection, XmlDocument pCDA )
    {
      XmlElement lObservationElement = CDAWriterHelper.CreateBLObservation( "PE.7.1.CNCHDP", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "auffaellige Kopfhaltung beim fixieren", pValue, "component", pCDA );
      CDAWriterHelper.AddNodeToOrganizer( lObservationElement, pSection );
    }

    /// <summary>
    /// Side-dependent finding; pRechtsLinks becomes the qualifier value through InsertQualifier
    /// with the name "code".
    /// </summary>
    internal static void InsertBSehschwaeche( bool pValue, string pRechtsLinks, XmlElement pSection, XmlDocument pCDA )
    {
      XmlElement lObservationElement = CDAWriterHelper.CreateBLObservation( "PE.7.1.ABLYBL", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "Sehschwaeche re / li", pValue, "component", pCDA );
      CDAWriterHelper.InsertQualifier( lObservationElement, "code", pRechtsLinks, "2.16.840.1.113883.3.7.1", pCDA );
      CDAWriterHelper.AddNodeToOrganizer( lObservationElement, pSection );
    }

    /// <summary>
    /// Adds one observation under pSection.
    /// </summary>
    internal static void InsertBAuffStereotest( bool pValue, XmlElement pSection, XmlDocument pCDA )
    {
      XmlElement lObservationElement = CDAWriterHelper.CreateBLObservation( "PE.7.1.CNCSTT", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "auffaelliger Stereotest", pValue, "component", pCDA );
      CDAWriterHelper.AddNodeToOrganizer( lObservationElement, pSection );
    }

    /// <summary>
    /// Adds one observation under pSection. The display text describes the finding's absence, and
    /// pValue is passed along exactly as given.
    /// </summary>
    internal static void InsertBFixierungBlickverfolgung( bool pValue, XmlElement pSection, XmlDocument pCDA )
    {
      XmlElement lObservationElement = CDAWriterHelper.CreateBLObservation( "PE.7.1.NOEFIX", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "Fixieren und/oder Blickverfolgung fehlt", pValue, "component", pCDA );
      CDAWriterHelper.AddNodeToOrganizer( lObservationElement, pSection );
    }

    /// <summary>
    /// Adds one observation under pSection, with no qualifier.
    /// </summary>
    internal static void InsertBMotilitaetStoerung( bool pValue, XmlElement pSection, XmlDocument pCDA )
    {
      XmlElement lObservationElement = CDAWriterHelper.CreateBLObservation( "PE.7.1.MOTILD", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "Motilitaetsstoerung", pValue, "component", pCDA );
      CDAWriterHelper.AddNodeToOrganizer( lObservationElement, pSection );
    }

    /// <summary>
    /// Adds one observation under pSection. As in InsertBFixierungBlickverfolgung, the text names
    /// an absence, and pValue is not inverted here.
    /// </summary>
    internal static void InsertBPupillenReflexe( bool pValue, XmlElement pSection, XmlDocument pCDA )
    {
      XmlElement lObservationElement = CDAWriterHelper.CreateBLObservation( "PE.7.1.NOPLRF", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "Pupillenreflexe fehlen", pValue, "component", pCDA );
      CDAWriterHelper.AddNodeToOrganizer( lObservationElement, pSection );
    }

    /// <summary>
    /// Adds one observation under pSection, using the short display text as given.
    /// </summary>
    internal static void InsertBAnomalieAugen( bool pValue, XmlElement pSection, XmlDocument pCDA )
    {
      XmlElement lObservationElement = CDAWriterHelper.CreateBLObservation( "PE.7.1.ANORMY", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "Anomalie", pValue, "component", pCDA );
      CDAWriterHelper.AddNodeToOrganizer( lObservationElement, pSection );
    }

    /// <summary>
    /// Adds one observation under pSection.
    /// </summary>
    internal static void InsertBKaries( bool pValue, XmlElement pSection, XmlDocument pCDA )
    {
      XmlElement lObservationElement = CDAWriterHelper.CreateBLObservation( "PE.7.2.CARIES", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "Karies", pValue, "component", pCDA );
      CDAWriterHelper.AddNodeToOrganizer( lObservationElement, pSection );
    }

    /// <summary>
    /// Adds one observation under pSection, with no side information.
    /// </summary>
    internal static void InsertBKieferZahnstellungAnomalie( bool pValue, XmlElement pSection, XmlDocument pCDA )
    {
      XmlElement lObservationElement = CDAWriterHelper.CreateBLObservation( "PE.7.2.JAWANO", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "Kiefer- und/oder Zahnstellungsanomalie", pValue, "component", pCDA );
      CDAWriterHelper.AddNodeToOrganizer( lObservationElement, pSection );
    }

    /// <summary>
    /// Adds one observation under pSection.
    /// </summary>
    internal static void InsertBGrosseZunge( bool pValue, XmlElement pSection, XmlDocument pCDA )
    {
      XmlElement lObservationElement = CDAWriterHelper.CreateBLObservation( "PE.7.2.BGTONG", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "grosse Zunge", pValue, "component", pCDA );
      CDAWriterHelper.AddNodeToOrganizer( lObservationElement, pSection );
    }

    /// <summary>
    /// Adds one observation under pSection; pValue is passed through unchanged.
    /// </summary>
    internal static void InsertBKieferGaumenSpalte( bool pValue, XmlElement pSection, XmlDocument pCDA )
    {
      XmlElement lObservationElement = CDAWriterHelper.CreateBLObservation( "PE.7.2.HARLIP", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "Lippen-Kiefer-Gaumen Spalte", pValue, "component", pCDA );
      CDAWriterHelper.AddNodeToOrganizer( lObservationElement, pSection );
    }

    /// <summary>
    /// Side-dependent finding. The qualifier is built from pRechtsLinks before the observation is
    /// attached.
    /// </summary>
    internal static void InsertBNaseUndurchgaengig( bool pValue, string pRechtsLinks, XmlElement pSection, XmlDocument pCDA )
    {
      XmlElement lObservationElement = CDAWriterHelper.CreateBLObservation( "PE.7.3.NOSNIT", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "Nase undurchgaengig re/li", pValue, "component", pCDA );
      CDAWriterHelper.InsertQualifier( lObservationElement, "code", pRechtsLinks, "2.16.840.1.113883.3.7.1", pCDA );
      CDAWriterHelper.AddNodeToOrganizer( lObservationElement, pSection );
    }

    /// <summary>
    /// Side-dependent finding with a qualifier; the display text stays the same for either side.
    /// </summary>
    internal static void InsertBHoerVermoegen( bool pValue, string pRechtsLinks, XmlElement pSection, XmlDocument pCDA )
    {
      XmlElement lObservationElement = CDAWriterHelper.CreateBLObservation( "PE.7.4.HNHEAR", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "beeintraechtigtes Hoervermoegen re / li", pValue, "component", pCDA );
      CDAWriterHelper.InsertQualifier( lObservationElement, "code", pRechtsLinks, "2.16.840.1.113883.3.7.1", pCDA );
      CDAWriterHelper.AddNodeToOrganizer( lObservationElement, pSection );
    }

    /// <summary>
    /// Side-dependent finding with a qualifier. Its code string is also passed by
    /// InsertBFehlbildungOhr further down.
    /// </summary>
    internal static void InsertBHoerReaktion( bool pValue, string pRechtsLinks, XmlElement pSection, XmlDocument pCDA )
    {
      XmlElement lObservationElement = CDAWriterHelper.CreateBLObservation( "PE.7.4.NAURCP", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "Hoerreaktion fehlt re/li", pValue, "component", pCDA );
      CDAWriterHelper.InsertQualifier( lObservationElement, "code", pRechtsLinks, "2.16.840.1.113883.3.7.1", pCDA );
      CDAWriterHelper.AddNodeToOrganizer( lObservationElement, pSection );
    }

    /// <summary>
    /// Adds one observation under pSection, with no qualifier.
    /// </summary>
    internal static void InsertBReaktionAkustischerReiz( bool pValue, XmlElement pSection, XmlDocument pCDA )
    {
      XmlElement lObservationElement = CDAWriterHelper.CreateBLObservation( "PE.7.4.NOACRC", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "Reaktion auf akustischen Reiz fehlt", pValue, "component", pCDA );
      CDAWriterHelper.AddNodeToOrganizer( lObservationElement, pSection );
    }

    /// <summary>
    /// Adds one observation under pSection; pValue is passed through unchanged.
    /// </summary>
    internal static void InsertBAkustischerBlinzelReflex( bool pValue, XmlElement pSection, XmlDocument pCDA )
    {
      XmlElement lObservationElement = CDAWriterHelper.CreateBLObservation( "PE.7.4.NCLPRC", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "akustischer Blinzelreflex auf Haendeklatschen fehlt", pValue, "component", pCDA );
      CDAWriterHelper.AddNodeToOrganizer( lObservationElement, pSection );
    }

    /// <summary>
    /// Adds one observation under pSection, with no side qualifier, using the code string shown in
    /// the call.
    /// </summary>
    internal static void InsertBFehlbildungOhr( bool pValue, XmlElement pSection, XmlDocument pCDA )
    {
      XmlElement lObservationElement = CDAWriterHelper.CreateBLObservation( "PE.7.4.NAURCP", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "Fehlbildung des Ohres", pValue, "component", pCDA );
      CDAWriterHelper.AddNodeToOrganizer( lObservationElement, pSection );
    }

    /// <summary>
    /// Adds one observation under pSection.
    /// </summary>
    internal static void InsertBGangAsymmetrie( bool pValue, XmlElement pSection, XmlDocument pCDA )
    {
      XmlElement lObservationElement = CDAWriterHelper.CreateBLObservation( "PE.8.ASYCOU", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "Gangasymmetrie", pValue, "component", pCDA );
      CDAWriterHelper.AddNodeToOrganizer( lObservationElement, pSection );
    }

    /// <summary>
    /// Side-dependent finding. The threshold in the display text is part of the fixed string and is
    /// not computed from any input.
    /// </summary>
    internal static void InsertBHuepfenEinBeinUnsicher( bool pValue, string pRechtsLinks, XmlElement pSection, XmlDocument pCDA )
    {
      XmlElement lObservationElement = CDAWriterHelper.CreateBLObservation( "PE.8.HP1LUS", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "Huepfen auf einem Bein mind. 3 mal re/li, unsicher", pValue, "component", pCDA );
      CDAWriterHelper.InsertQualifier( lObservationElement, "code", pRechtsLinks, "2.16.840.1.113883.3.7.1", pCDA );
      CDAWriterHelper.AddNodeToOrganizer( lObservationElement, pSection );
    }

    /// <summary>
    /// Adds one observation under pSection. The distance and count in the display text are literal
    /// text only.
    /// </summary>
    internal static void InsertBGehenLinie( bool pValue, XmlElement pSection, XmlDocument pCDA )
    {
      XmlElement lObservationElement = CDAWriterHelper.CreateBLObservation( "PE.8.GOLNUS", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "Gehen auf einer Linie von 2 m. Ferse zu Zehe mehr als 3 Abweichungen", pValue, "component", pCDA );
      CDAWriterHelper.AddNodeToOrganizer( lObservationElement, pSection );
    }

    /// <summary>
    /// Side-dependent finding for the arm; the leg variant below differs only in its code and
    /// display text.
    /// </summary>
    internal static void InsertBReduzierteMuskelkraftArme( bool pValue, string pRechtsLinks, XmlElement pSection, XmlDocument pCDA )
    {
      XmlElement lObservationElement = CDAWriterHelper.CreateBLObservation( "PE.8.RDMPA", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "reduzierte Muskelkraft Arm re/li", pValue, "component", pCDA );
      CDAWriterHelper.InsertQualifier( lObservationElement, "code", pRechtsLinks, "2.16.840.1.113883.3.7.1", pCDA );
      CDAWriterHelper.AddNodeToOrganizer( lObservationElement, pSection );
    }

    /// <summary>
    /// Side-dependent finding for the leg, with the qualifier built from pRechtsLinks.
    /// </summary>
    internal static void InsertBReduzierteMuskelkraftBeine( bool pValue, string pRechtsLinks, XmlElement pSection, XmlDocument pCDA )
    {
      XmlElement lObservationElement = CDAWriterHelper.CreateBLObservation( "PE.8.RDMPL", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "reduzierte Muskelkraft Bein re/li", pValue, "component", pCDA );
      CDAWriterHelper.InsertQualifier( lObservationElement, "code", pRechtsLinks, "2.16.840.1.113883.3.7.1", pCDA );
      CDAWriterHelper.AddNodeToOrganizer( lObservationElement, pSection );
    }

    /// <summary>
    /// Adds one observation under pSection, with no qualifier.
    /// </summary>
    internal static void InsertBPatellaSehnenReflex( bool pValue, XmlElement pSection, XmlDocument pCDA )
    {
      XmlElement lObservationElement = CDAWriterHelper.CreateBLObservation( "PE.8.NPATRF", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "Patellasehnenreflex fehlend oder auff. Seitendiff.", pValue, "component", pCDA );
      CDAWriterHelper.AddNodeToOrganizer( lObservationElement, pSection );
    }

    /// <summary>
    /// Adds one observation under pSection, using the long display text as given.
    /// </summary>
    internal static void InsertBGeometrischesZeichnen( bool pValue, XmlElement pSection, XmlDocument pCDA )
    {
      XmlElement lObservationElement = CDAWriterHelper.CreateBLObservation( "PE.8.DRWCSF", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "Abzeichnen von Kreis, Quadrat und Dreieck von Vorlage auffallend Fehlerhaft", pValue, "component", pCDA );
      CDAWriterHelper.AddNodeToOrganizer( lObservationElement, pSection );
    }

    /// <summary>
    /// Adds one observation under pSection. The duration in the display text is literal and is not
    /// checked against any input.
    /// </summary>
    internal static void InsertBUnsicheresGleichgewicht( bool pValue, XmlElement pSection, XmlDocument pCDA )
    {
      XmlElement lObservationElement = CDAWriterHelper.CreateBLObservation( "PE.8.NSSTCE", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "bei Stand mit geschlossenen Augen (10 Sek.) unsicheres Gleichgewicht", pValue, "component", pCDA );
      CDAWriterHelper.AddNodeToOrganizer( lObservationElement, pSection );
    }

    /// <summary>
    /// Side-dependent finding. The time limit in the text is fixed, and the side comes only from
    /// pRechtsLinks.
    /// </summary>
    internal static void InsertBEinbeinstand( bool pValue, string pRechtsLinks, XmlElement pSection, XmlDocument pCDA )
    {
      XmlElement lObservationElement = CDAWriterHelper.CreateBLObservation( "PE.8.LT3S1L", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "Einbeinstand weniger als 3 Sek. re / li", pValue, "component", pCDA );
      CDAWriterHelper.InsertQualifier( lObservationElement, "code", pRechtsLinks, "2.16.840.1.113883.3.7.1", pCDA );
      CDAWriterHelper.AddNodeToOrganizer( lObservationElement, pSection );
    }

    /// <summary>
    /// Adds one observation under pSection.
    /// </summary>
    internal static void InsertBMuskelSchwaeche( bool pValue, XmlElement pSection, XmlDocument pCDA )
    {
      XmlElement lObservationElement = CDAWriterHelper.CreateBLObservation( "PE.8.MUSADN", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "Muskelschwaeche", pValue, "component", pCDA );
      CDAWriterHelper.AddNodeToOrganizer( lObservationElement, pSection );
    }

    /// <summary>
    /// Adds one observation under pSection, with pValue passed through unchanged.
    /// </summary>
    internal static void InsertBFreiesgehen( bool pValue, XmlElement pSection, XmlDocument pCDA )
    {
      XmlElement lObservationElement = CDAWriterHelper.CreateBLObservation( "PE.8.DISCRS", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "freies Gehen fehlt bzw. auffaelliges Gangbild", pValue, "component", pCDA );
      CDAWriterHelper.AddNodeToOrganizer( lObservationElement, pSection );
    }

    /// <summary>
    /// Adds one observation under pSection.
    /// </summary>
    internal static void InsertBFreiesBuecken( bool pValue, XmlElement pSection, XmlDocument pCDA )
    {
      XmlElement lObservationElement = CDAWriterHelper.CreateBLObservation( "PE.8.NHCK", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "freies Buecken und Wiederhochkommen fehlen", pValue, "component", pCDA );
      CDAWriterHelper.AddNodeToOrganizer( lObservationElement, pSection );
    }

    /// <summary>
    /// Adds one observation under pSection, with no qualifier.
    /// </summary>
    internal static void InsertBGezieltesGreifenDaumen( bool pValue, XmlElement pSection, XmlDocument pCDA )
    {
      XmlElement lObservationElement = CDAWriterHelper.CreateBLObservation( "PE.8.NTCTHF", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "gezieltes Greifen mit Daumen - und Zeigefingespitzen fehlt", pValue, "component", pCDA );
      CDAWriterHelper.AddNodeToOrganizer( lObservationElement, pSection );
    }

    /// <summary>
    /// Adds one observation under pSection.
    /// </summary>
    internal static void InsertBKoordiniertesKrabbeln( bool pValue, XmlElement pSection, XmlDocument pCDA )
    {
      XmlElement lObservationElement = CDAWriterHelper.CreateBLObservation( "PE.8.NCOCRW", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "Koordiniertes Krabbeln auf Haenden und Knien fehlt", pValue, "component", pCDA );
      CDAWriterHelper.AddNodeToOrganizer( lObservationElement, pSection );
    }

    /// <summary>
    /// Adds one observation under pSection.
    /// </summary>
    internal static void InsertBHochziehenZumStehen( bool pValue, XmlElement pSection, XmlDocument pCDA )
    {
      XmlElement lObservationElement = CDAWriterHelper.CreateBLObservation( "PE.8.NPULUP", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "Hochziehen zum Stehen fehlt", pValue, "component", pCDA );
      CDAWriterHelper.AddNodeToOrganizer( lObservationElement, pSection );
    }

    /// <summary>
    /// Adds one observation under pSection; pValue reaches CreateBLObservation as given.
    /// </summary>
    internal static void InsertBFreierSitzMitGrademRuecken( bool pValue, XmlElement pSection, XmlDocument pCDA )
    {
      XmlElement lObservationElement = CDAWriterHelper.CreateBLObservation( "PE.8.NFRSEA", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "freier Sitz mit geradem Ruecken und locker gestreckten Beinen fehlt", pValue, "component", pCDA );
      CDAWriterHelper.AddNodeToOrganizer( lObservationElement, pSection );
    }

    /// <summary>
    /// Adds one observation under pSection. Its code differs from those of the other head-control
    /// methods nearby.
    /// </summary>
    internal static void InsertBKopfKontrolleAenderungKoerperhaltung( bool pValue, XmlElement pSection, XmlDocument pCDA )
    {
      XmlElement lObservationElement = CDAWriterHelper.CreateBLObservation( "PE.8.NHCTRC", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "Kopfkontrolle bei Aenderung der Koerperhaltung fehlt", pValue, "component", pCDA );
      CDAWriterHelper.AddNodeToOrganizer( lObservationElement, pSection );
    }

    /// <summary>
    /// Adds one observation under pSection, with no side qualifier.
    /// </summary>
    internal static void InsertBAbstuetzenMitGeoeffnetenHaenden( bool pValue, XmlElement pSection, XmlDocument pCDA )
    {
      XmlElement lObservationElement = CDAWriterHelper.CreateBLObservation( "PE.8.NSPOHD", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "Abstuetzen mit geoeffneten Haenden bei aufrechter Kopfhaltung in Bauchlage fehlt", pValue, "component", pCDA );
      CDAWriterHelper.AddNodeToOrganizer( lObservationElement, pSection );
    }

    /// <summary>
    /// Side-dependent finding. This is the whole-hand grasp, while InsertBGezieltesGreifenDaumen
    /// uses a separate code and takes no side.
    /// </summary>
    internal static void InsertBGezieltesGreifenHand( bool pValue, string pRechtsLinks, XmlElement pSection, XmlDocument pCDA )
    {
      XmlElement lObservationElement = CDAWriterHelper.CreateBLObservation( "PE.8.NTCTHH", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "gezieltes Greifen mit der ganzen Hand fehlt re/li", pValue, "component", pCDA );
      CDAWriterHelper.InsertQualifier( lObservationElement, "code", pRechtsLinks, "2.16.840.1.113883.3.7.1", pCDA );
      CDAWriterHelper.AddNodeToOrganizer( lObservationElement, pSection );
    }

    /// <summary>
    /// Adds one observation under pSection.
    /// </summary>
    internal static void InsertBKopfkontrolleSitzen( bool pValue, XmlElement pSection, XmlDocument pCDA )
    {
      XmlElement lObservationElement = CDAWriterHelper.CreateBLObservation( "PE.8.NHCTRP", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "Kopfkontrolle im Sitzen und in Bauchlage fehlt", pValue, "component", pCDA );
      CDAWriterHelper.AddNodeToOrganizer( lObservationElement, pSection );
    }

    /// <summary>
    /// Adds one observation under pSection.
    /// </summary>
    internal static void InsertBPeriphereLaehmung( bool pValue, XmlElement pSection, XmlDocument pCDA )
    {
      XmlElement lObservationElement = CDAWriterHelper.CreateBLObservation( "PE.8.PRPPLY", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "Periphere Laehmung", pValue, "component", pCDA );
      CDAWriterHelper.AddNodeToOrganizer( lObservationElement, pSection );
    }

    /// <summary>
    /// Adds one observation under pSection, using the shortest of the head-control texts.
    /// </summary>
    internal static void InsertBKopfKontrolle( bool pValue, XmlElement pSection, XmlDocument pCDA )
    {
      XmlElement lObservationElement = CDAWriterHelper.CreateBLObservation( "PE.8.NHDCTR", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "Kopfkontrolle fehlt", pValue, "component", pCDA );
      CDAWriterHelper.AddNodeToOrganizer( lObservationElement, pSection );
    }

    /// <summary>
    /// Adds one observation under pSection.
    /// </summary>
    internal static void InsertBMeteorismus( bool pValue, XmlElement pSection, XmlDocument pCDA )
    {
      XmlElement lObservationElement = CDAWriterHelper.CreateBLObservation( "PE.3.METEOM", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "Meteorismus", pValue, "component", pCDA );
      CDAWriterHelper.AddNodeToOrganizer( lObservationElement, pSection );
    }

    /// <summary>
    /// Adds one observation under pSection. InsertBauchBefunde calls this last, and only through
    /// its eight-argument form.
    /// </summary>
    internal static void InsertBNabelveraenderungen( bool pValue, XmlElement pSection, XmlDocument pCDA )
    {
      XmlElement lObservationElement = CDAWriterHelper.CreateBLObservation( "PE.3.NVABER", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "Nabelveraenderung", pValue, "component", pCDA );
      CDAWriterHelper.AddNodeToOrganizer( lObservationElement, pSection );
    }

    /// <summary>
    /// Unlike the other side methods, this one accepts a null side and changes both its text and
    /// its qualifier handling to match.
    /// </summary>
    internal static void InsertBHernie( bool pValue, string pRechtsLinks, XmlElement pSection, XmlDocument pCDA )
    {
      // The display text is chosen from the side argument. If pRechtsLinks is null, the text is
      // "Hernien" and no qualifier follows. If it holds any string, the text is "Hernie re/li" and
      // a qualifier carries that string.
      XmlElement lObservationElement = CDAWriterHelper.CreateBLObservation( "PE.3.HERNIA", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", pRechtsLinks != null ? "Hernie re/li" : "Hernien", pValue, "component", pCDA );
      // Repeats the same null test as the text choice, so the general-hernia case gets neither
      // side text nor a qualifier.
      if( pRechtsLinks != null )
      {
        CDAWriterHelper.InsertQualifier( lObservationElement, "code", pRechtsLinks, "2.16.840.1.113883.3.7.1", pCDA );
      }
      CDAWriterHelper.AddNodeToOrganizer( lObservationElement, pSection );
    }

    /// <summary>
    /// Adds one observation under pSection. InsertBauchBefunde calls this when pLebervergroesserung
    /// has a value.
    /// </summary>
    internal static void InsertBLebervergroesserung( bool pValue, XmlElement pSection, XmlDocument pCDA )
    {
      XmlElement lObservationElement = CDAWriterHelper.CreateBLObservation( "PE.3.HGTLIV", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "Lebervergroesserung", pValue, "component", pCDA );
      CDAWriterHelper.AddNodeToOrganizer( lObservationElement, pSection );
    }

    /// <summary>
    /// Adds one observation under pSection. InsertBauchBefunde calls this when pMilzvergroesserung
    /// has a value.
    /// </summary>
    internal static void InsertBMilzvergroesserung( bool pValue, XmlElement pSection, XmlDocument pCDA )
    {
      XmlElement lObservationElement = CDAWriterHelper.CreateBLObservation( "PE.3.HGTSPL", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "Milzvergroesserung", pValue, "component", pCDA );
      CDAWriterHelper.AddNodeToOrganizer( lObservationElement, pSection );
    }

    /// <summary>
    /// Adds one observation under pSection, with no qualifier.
    /// </summary>
    internal static void InsertBAnusAbnorm( bool pValue, XmlElement pSection, XmlDocument pCDA )
    {
      XmlElement lObservationElement = CDAWriterHelper.CreateBLObservation( "PE.3.ANUABN", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "Anus abnorm", pValue, "component", pCDA );
      CDAWriterHelper.AddNodeToOrganizer( lObservationElement, pSection );
    }

    /// <summary>
    /// Adds one observation under pSection. InsertBauchBefunde calls this when pAndererPathBefund
    /// has a value.
    /// </summary>
    internal static void InsertBAndererPathBefund( bool pValue, XmlElement pSection, XmlDocument pCDA )
    {
      XmlElement lObservationElement = CDAWriterHelper.CreateBLObservation( "PE.3.OTHPTH", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "anderer path. Befund", pValue, "component", pCDA );
      CDAWriterHelper.AddNodeToOrganizer( lObservationElement, pSection );
    }

    /// <summary>
    /// Adds one observation under pSection.
    /// </summary>
    internal static void InsertBUnreifezeichen( bool pValue, XmlElement pSection, XmlDocument pCDA )
    {
      XmlElement lObservationElement = CDAWriterHelper.CreateBLObservation( "PE.10.PRMSGN", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "Unreifezeichen", pValue, "component", pCDA );
      CDAWriterHelper.AddNodeToOrganizer( lObservationElement, pSection );
    }

    /// <summary>
    /// Adds one observation under pSection, with pValue passed through unchanged.
    /// </summary>
    internal static void InsertBUebertragungsZeichen( bool pValue, XmlElement pSection, XmlDocument pCDA )
    {
      XmlElement lObservationElement = CDAWriterHelper.CreateBLObservation( "PE.10.PLPRSG", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "Uebertragungszeichen", pValue, "component", pCDA );
      CDAWriterHelper.AddNodeToOrganizer( lObservationElement, pSection );
    }

    /// <summary>
    /// Groups up to six neck and heart findings under one organizer. A null flag means the finding
    /// is left out entirely, while true or false each yields one observation. For example, pStruma
    /// true and pFemoralispuls false with all other flags null give an organizer holding two
    /// observations, Struma first and the femoral-pulse one second.
    /// </summary>
    internal static void InsertHalsHerzBefunde( XmlElement pSection, bool? pStridor, bool? pStruma, bool? pHerzgeraeusch, bool? pHerzaktion, bool? pFemoralispuls, bool? pHerzspitzenstoss, XmlDocument pCDA )
    {
      // The organizer stays detached until the final line. Its children are added to it first, so
      // pSection only ever receives the finished group.
      XmlElement lOrganizerElement = CDAWriterHelper.CreateOrganizer( "NCKHRT", "2.16.840.1.113883.3.37.1.9.13.1.1", "DORREZO-GEN-ORGANIZER-CODE-DE", "Hals / Herz", "component", pCDA );
      // No single-finding method exists in this class for Stridor, so the observation is built
      // inline. pStridor is passed as the nullable, and at this point it is known to hold a value.
      if( pStridor != null )
      {
        XmlElement lObservationElement = CDAWriterHelper.CreateBLObservation( "PE.2.1.STRIDR", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "Stridor", pStridor, "component", pCDA );
        CDAWriterHelper.AddNodeToOrganizer( lObservationElement, lOrganizerElement );
      }
      // This test both skips unrecorded findings and makes the (bool) cast below safe, since the
      // cast would throw on null.
      if( pStruma != null )
      {
        // The reused method receives the organizer in its pSection slot, so the Struma observation
        // lands inside the group rather than directly in the section.
        CDASectionBWriter.InsertBStruma( (bool) pStruma, lOrganizerElement, pCDA );
      }
      // The general heart-murmur code is built inline; InsertBLageUnabhaenigeHerzgeraeusche is not
      // used for this flag.
      if( pHerzgeraeusch != null )
      {
        XmlElement lObservationElement = CDAWriterHelper.CreateBLObservation( "PE.2.1.HRTNSE", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "Herzgeraeusch", pHerzgeraeusch, "component", pCDA );
        CDAWriterHelper.AddNodeToOrganizer( lObservationElement, lOrganizerElement );
      }
      // Children are appended in the order of these tests, which is also the parameter order here;
      // reordering the blocks changes the order of the XML children.
      if( pHerzaktion != null )
      {
        CDASectionBWriter.InsertBHerzAktion( (bool) pHerzaktion, lOrganizerElement, pCDA );
      }
      if( pFemoralispuls != null )
      {
        CDASectionBWriter.InsertBFemoralisPuls( (bool) pFemoralispuls, lOrganizerElement, pCDA );
      }
      if( pHerzspitzenstoss != null )
      {
        CDASectionBWriter.InsertBHebendVerlagertHerzspitzenstoss( (bool) pHerzspitzenstoss, lOrganizerElement, pCDA );
      }
      // The organizer is attached with AddNodeToOrganizer, while the abdomen and genital groups
      // use AddNodeToSection. If all six flags are null, an organizer with no observations is
      // still appended.
      CDAWriterHelper.AddNodeToOrganizer( lOrganizerElement, pSection );
    }

    /// <summary>
    /// Shorter overload that forwards with pNabelveraenderung set to null, so the organizer it
    /// builds never holds the navel observation. For example, pHernie true with pHernieRechtsLinks
    /// null writes one observation with the text "Hernien".
    /// </summary>
    internal static void InsertBauchBefunde( XmlElement pSection, bool? pHernie, string pHernieRechtsLinks, bool? pLebervergroesserung, bool? pMilzvergroesserung, bool? pAndererPathBefund, XmlDocument pCDA )
    {
      InsertBauchBefunde( pSection, pHernie, pHernieRechtsLinks, pLebervergroesserung, pMilzvergroesserung, pAndererPathBefund, null, pCDA );
    }

    /// <summary>
    /// Groups up to five abdominal findings. A null flag adds nothing, and even with every flag
    /// null the empty organizer is still added to the section.
    /// </summary>
    internal static void InsertBauchBefunde( XmlElement pSection, bool? pHernie, string pHernieRechtsLinks, bool? pLebervergroesserung, bool? pMilzvergroesserung, bool? pAndererPathBefund, bool? pNabelveraenderung, XmlDocument pCDA )
    {
      // This organizer passes "entry" where the neck/heart and chest groups pass "component", and
      // it is attached with AddNodeToSection at the end.
      XmlElement lOrganizerElement = CDAWriterHelper.CreateOrganizer( "ADOFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "DORREZO-GEN-ORGANIZER-CODE-DE", "Bauchorgane", "entry", pCDA );
      if( pHernie != null )
      {
        // pHernieRechtsLinks is forwarded unchanged. When it is null, InsertBHernie writes the
        // general text and skips the qualifier.
        CDASectionBWriter.InsertBHernie( (bool) pHernie, pHernieRechtsLinks, lOrganizerElement, pCDA );
      }
      if( pLebervergroesserung != null )
      {
        CDASectionBWriter.InsertBLebervergroesserung( (bool) pLebervergroesserung, lOrganizerElement, pCDA );
      }
      if( pMilzvergroesserung != null )
      {
        CDASectionBWriter.InsertBMilzvergroesserung( (bool) pMilzvergroesserung, lOrganizerElement, pCDA );
      }
      if( pAndererPathBefund != null )
      {
        CDASectionBWriter.InsertBAndererPathBefund( (bool) pAndererPathBefund, lOrganizerElement, pCDA );
      }
      // The navel finding is tested last, so when present it is always the final child, after the
      // other pathological finding.
      if( pNabelveraenderung != null )
      {
        CDASectionBWriter.InsertBNabelveraenderungen( (bool) pNabelveraenderung, lOrganizerElement, pCDA );
      }
      // Attaching happens only after all children are in place, matching the create-fill-attach
      // order used by every grouping method here.
      CDAWriterHelper.AddNodeToSection( lOrganizerElement, pSection );
    }

    /// <summary>
    /// Groups the genital findings. The children are written in the order Hodenhochstand, Phimose,
    /// other anomaly, which differs from the parameter order, where pAndereAnomalie comes before
    /// pPhimose.
    /// </summary>
    internal static void InsertGeschlechtsorganeBefunde( XmlElement pSection, bool? pHodenhochstand, string pHodenhochstandRechtsLinks, bool? pAndereAnomalie, bool? pPhimose, System.Xml.XmlDocument pCDA )
    {
      XmlElement lOrganizerElement = CDAWriterHelper.CreateOrganizer( "SEXORG", "2.16.840.1.113883.3.37.1.9.13.1.1", "DORREZO-GEN-ORGANIZER-CODE-DE", "Geschlechtsorgane", "entry", pCDA );
      if( pHodenhochstand != null )
      {
        // The side string travels with its flag. A value for pHodenhochstandRechtsLinks is ignored
        // whenever pHodenhochstand is null, because this call is then skipped.
        CDASectionBWriter.InsertBHodenhochstand( (bool) pHodenhochstand, pHodenhochstandRechtsLinks, lOrganizerElement, pCDA );
      }
      if( pPhimose != null )
      {
        CDASectionBWriter.InsertBPhimose( (bool) pPhimose, lOrganizerElement, pCDA );
      }
      // The other-anomaly finding has no single-finding method in this class, so it is built
      // inline with the nullable passed directly.
      if( pAndereAnomalie != null )
      {
        XmlElement lObservationElement = CDAWriterHelper.CreateBLObservation( "PE.4.OTHABR", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "andere Anomalie ( z.B. Hydrocele, Hypospadie, Hymenalatresie )", pAndereAnomalie, "component", pCDA );
        CDAWriterHelper.AddNodeToOrganizer( lObservationElement, lOrganizerElement );
      }
      // Like the abdomen group, this organizer is attached with AddNodeToSection, and an empty
      // organizer is still attached when all three flags are null.
      CDAWriterHelper.AddNodeToSection( lOrganizerElement, pSection );
    }

    /// <summary>
    /// Groups up to five chest and spine findings. Three are built inline here, and two reuse
    /// InsertBDeformierungBrustkorb and InsertBFehlbildungFehlhaltungBrustkorb.
    /// </summary>
    internal static void InsertBrustkorbBefunde( XmlElement pSection, bool? pVeraenderungDerKopfnickermuskeln, bool? pFehlhaltung, bool? pDeformierung, bool? pFehlbildungOderFehlhaltung, bool? pBeweglichkeitDerWirbelsaeule, XmlDocument pCDA )
    {
      XmlElement lOrganizerElement = CDAWriterHelper.CreateOrganizer( "CHSTSP", "2.16.840.1.113883.3.37.1.9.13.1.1", "DORREZO-GEN-ORGANIZER-CODE-DE", "Brustkorb/Wirbelsaeule", "component", pCDA );
      if( pVeraenderungDerKopfnickermuskeln != null )
      {
        // The sternocleidomastoid finding is built inline because no single-finding method in this
        // class writes it.
        XmlElement lObservationElement = CDAWriterHelper.CreateBLObservation( "PE.6.2.1SNDMA", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "einseitige Veraenderung der Kopfnickermuskeln", pVeraenderungDerKopfnickermuskeln, "component", pCDA );
        CDAWriterHelper.AddNodeToOrganizer( lObservationElement, lOrganizerElement );
      }
      if( pFehlhaltung != null )
      {
        // This plain malposition code is built inline and is separate from the
        // malformation-or-malposition code written by InsertBFehlbildungFehlhaltungBrustkorb.
        XmlElement lObservationElement = CDAWriterHelper.CreateBLObservation( "PE.6.2.MALPOS", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "Fehlhaltung", pFehlhaltung, "component", pCDA );
        CDAWriterHelper.AddNodeToOrganizer( lObservationElement, lOrganizerElement );
      }
      if( pDeformierung != null )
      {
        // The cast is safe because of the null test above, and the observation goes into the
        // organizer, not into pSection.
        CDASectionBWriter.InsertBDeformierungBrustkorb( (bool) pDeformierung, lOrganizerElement, pCDA );
      }
      if( pFehlbildungOderFehlhaltung != null )
      {
        CDASectionBWriter.InsertBFehlbildungFehlhaltungBrustkorb( (bool) pFehlbildungOderFehlhaltung, lOrganizerElement, pCDA );
      }
      if( pBeweglichkeitDerWirbelsaeule != null )
      {
        // The spinal-mobility observation is built inline and becomes the last child whenever its
        // flag has a value.
        XmlElement lObservationElement = CDAWriterHelper.CreateBLObservation( "PE.6.2.RDMSPN", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "eingeschraenkte Beweglichkeit der Wirbelsaeule", pBeweglichkeitDerWirbelsaeule, "component", pCDA );
        CDAWriterHelper.AddNodeToOrganizer( lObservationElement, lOrganizerElement );
      }
      // Attached with AddNodeToOrganizer, as in InsertHalsHerzBefunde, so pSection must be an
      // element that helper accepts as a parent.
      CDAWriterHelper.AddNodeToOrganizer( lOrganizerElement, pSection );
    }

    /// <summary>
    /// Wraps a single hip finding in its own organizer. With pDysplasieOderLuxationszeichen null
    /// the organizer is empty, yet it is still appended to pSection.
    /// </summary>
    internal static void InsertHueftgelenkDyspBefunde( XmlElement pSection, bool? pDysplasieOderLuxationszeichen, string pDysplasieOderLuxationszeichenRechtsLinks, XmlDocument pCDA )
    {
      XmlElement lOrganizerElement = CDAWriterHelper.CreateOrganizer( "HIPAMB", "2.16.840.1.113883.3.37.1.9.13.1.1", "DORREZO-GEN-ORGANIZER-CODE-DE", "Hueftgelenke", "component", pCDA );
      if( pDysplasieOderLuxationszeichen != null )
      {
        // The side string is forwarded as is, and InsertBDysplasieLuxationszeichen adds it as a
        // qualifier without a null test.
        CDASectionBWriter.InsertBDysplasieLuxationszeichen( (bool) pDysplasieOderLuxationszeichen, pDysplasieOderLuxationszeichenRechtsLinks, lOrganizerElement, pCDA );
      }
      CDAWriterHelper.AddNodeToOrganizer( lOrganizerElement, pSection );
    }
  }
}
