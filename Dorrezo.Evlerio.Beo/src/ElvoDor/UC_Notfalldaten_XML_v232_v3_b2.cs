#pragma warning disable 1591

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
public class UC_NotfalldatenXML {
    
    private string versicherten_IDField;
    
    private string nachnameField;
    
    private string vornameField;
    
    private string geburtsdatumField;
    
    private UC_NotfalldatenXMLNotfalldaten notfalldatenField;
    
    public string Versicherten_ID {
        get {
            return this.versicherten_IDField;
        }
        set {
            this.versicherten_IDField = value;
        }
    }
    
    public string Nachname {
        get {
            return this.nachnameField;
        }
        set {
            this.nachnameField = value;
        }
    }
    
    public string Vorname {
        get {
            return this.vornameField;
        }
        set {
            this.vornameField = value;
        }
    }
    
    public string Geburtsdatum {
        get {
            return this.geburtsdatumField;
        }
        set {
            this.geburtsdatumField = value;
        }
    }
    
    public UC_NotfalldatenXMLNotfalldaten Notfalldaten {
        get {
            return this.notfalldatenField;
        }
        set {
            this.notfalldatenField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class UC_NotfalldatenXMLNotfalldaten {
    
    private UC_NotfalldatenXMLNotfalldatenNotfallrelevante_Diagnose_Operation_Prozedur[] notfallrelevante_Diagnose_Operation_ProzedurField;
    
    private UC_NotfalldatenXMLNotfalldatenMedikation[] medikationField;
    
    private UC_NotfalldatenXMLNotfalldatenAllergie_Unvertraeglichkeit[] allergie_UnvertraeglichkeitField;
    
    private UC_NotfalldatenXMLNotfalldatenBehandelnder_Arzt behandelnder_ArztField;
    
    private UC_NotfalldatenXMLNotfalldatenZu_benachrichtigende_Person zu_benachrichtigende_PersonField;
    
    private UC_NotfalldatenXMLNotfalldatenSonstiger_Hinweis[] sonstiger_HinweisField;
    
    private string letzteAktualisierungField;
    
    [System.Xml.Serialization.XmlElementAttribute("Notfallrelevante_Diagnose_Operation_Prozedur")]
    public UC_NotfalldatenXMLNotfalldatenNotfallrelevante_Diagnose_Operation_Prozedur[] Notfallrelevante_Diagnose_Operation_Prozedur {
        get {
            return this.notfallrelevante_Diagnose_Operation_ProzedurField;
        }
        set {
            this.notfallrelevante_Diagnose_Operation_ProzedurField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("Medikation")]
    public UC_NotfalldatenXMLNotfalldatenMedikation[] Medikation {
        get {
            return this.medikationField;
        }
        set {
            this.medikationField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("Allergie_Unvertraeglichkeit")]
    public UC_NotfalldatenXMLNotfalldatenAllergie_Unvertraeglichkeit[] Allergie_Unvertraeglichkeit {
        get {
            return this.allergie_UnvertraeglichkeitField;
        }
        set {
            this.allergie_UnvertraeglichkeitField = value;
        }
    }
    
    public UC_NotfalldatenXMLNotfalldatenBehandelnder_Arzt Behandelnder_Arzt {
        get {
            return this.behandelnder_ArztField;
        }
        set {
            this.behandelnder_ArztField = value;
        }
    }
    
    public UC_NotfalldatenXMLNotfalldatenZu_benachrichtigende_Person Zu_benachrichtigende_Person {
        get {
            return this.zu_benachrichtigende_PersonField;
        }
        set {
            this.zu_benachrichtigende_PersonField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("Sonstiger_Hinweis")]
    public UC_NotfalldatenXMLNotfalldatenSonstiger_Hinweis[] Sonstiger_Hinweis {
        get {
            return this.sonstiger_HinweisField;
        }
        set {
            this.sonstiger_HinweisField = value;
        }
    }
    
    public string LetzteAktualisierung {
        get {
            return this.letzteAktualisierungField;
        }
        set {
            this.letzteAktualisierungField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class UC_NotfalldatenXMLNotfalldatenNotfallrelevante_Diagnose_Operation_Prozedur {
    
    private string gruppe_DOPField;
    
    private string beschreibungField;
    
    private string zeitpunktField;
    
    private bool fremdbefundField;
    
    public string Gruppe_DOP {
        get {
            return this.gruppe_DOPField;
        }
        set {
            this.gruppe_DOPField = value;
        }
    }
    
    public string Beschreibung {
        get {
            return this.beschreibungField;
        }
        set {
            this.beschreibungField = value;
        }
    }
    
    public string Zeitpunkt {
        get {
            return this.zeitpunktField;
        }
        set {
            this.zeitpunktField = value;
        }
    }
    
    public bool Fremdbefund {
        get {
            return this.fremdbefundField;
        }
        set {
            this.fremdbefundField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class UC_NotfalldatenXMLNotfalldatenMedikation {
    
    private string medikamentField;
    
    private string gruppe_MedikamentField;
    
    private string zeitpunktField;
    
    public string Medikament {
        get {
            return this.medikamentField;
        }
        set {
            this.medikamentField = value;
        }
    }
    
    public string Gruppe_Medikament {
        get {
            return this.gruppe_MedikamentField;
        }
        set {
            this.gruppe_MedikamentField = value;
        }
    }
    
    public string Zeitpunkt {
        get {
            return this.zeitpunktField;
        }
        set {
            this.zeitpunktField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class UC_NotfalldatenXMLNotfalldatenAllergie_Unvertraeglichkeit {
    
    private string angabe_zur_Allergie_UnvertraeglichkeitField;
    
    private string arzneimittelField;
    
    private string reaktionField;
    
    private bool fremdbefundField;
    
    public string Angabe_zur_Allergie_Unvertraeglichkeit {
        get {
            return this.angabe_zur_Allergie_UnvertraeglichkeitField;
        }
        set {
            this.angabe_zur_Allergie_UnvertraeglichkeitField = value;
        }
    }
    
    public string Arzneimittel {
        get {
            return this.arzneimittelField;
        }
        set {
            this.arzneimittelField = value;
        }
    }
    
    public string Reaktion {
        get {
            return this.reaktionField;
        }
        set {
            this.reaktionField = value;
        }
    }
    
    public bool Fremdbefund {
        get {
            return this.fremdbefundField;
        }
        set {
            this.fremdbefundField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class UC_NotfalldatenXMLNotfalldatenBehandelnder_Arzt {
    
    private string nachname_Vorname_Vorsatzwort_TitelField;
    
    private UC_NotfalldatenXMLNotfalldatenBehandelnder_ArztTelefonnummer[] telefonnummerField;
    
    public string Nachname_Vorname_Vorsatzwort_Titel {
        get {
            return this.nachname_Vorname_Vorsatzwort_TitelField;
        }
        set {
            this.nachname_Vorname_Vorsatzwort_TitelField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("Telefonnummer")]
    public UC_NotfalldatenXMLNotfalldatenBehandelnder_ArztTelefonnummer[] Telefonnummer {
        get {
            return this.telefonnummerField;
        }
        set {
            this.telefonnummerField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class UC_NotfalldatenXMLNotfalldatenBehandelnder_ArztTelefonnummer {
    
    private string nummerField;
    
    public string Nummer {
        get {
            return this.nummerField;
        }
        set {
            this.nummerField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class UC_NotfalldatenXMLNotfalldatenZu_benachrichtigende_Person {
    
    private string nachname_Vorname_Vorsatzwort_TitelField;
    
    private UC_NotfalldatenXMLNotfalldatenZu_benachrichtigende_PersonTelefonnummer[] telefonnummerField;
    
    public string Nachname_Vorname_Vorsatzwort_Titel {
        get {
            return this.nachname_Vorname_Vorsatzwort_TitelField;
        }
        set {
            this.nachname_Vorname_Vorsatzwort_TitelField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("Telefonnummer")]
    public UC_NotfalldatenXMLNotfalldatenZu_benachrichtigende_PersonTelefonnummer[] Telefonnummer {
        get {
            return this.telefonnummerField;
        }
        set {
            this.telefonnummerField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class UC_NotfalldatenXMLNotfalldatenZu_benachrichtigende_PersonTelefonnummer {
    
    private string nummerField;
    
    public string Nummer {
        get {
            return this.nummerField;
        }
        set {
            this.nummerField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class UC_NotfalldatenXMLNotfalldatenSonstiger_Hinweis {
    
    private string hinweisField;
    
    private string erfassungsdatumField;
    
    public string Hinweis {
        get {
            return this.hinweisField;
        }
        set {
            this.hinweisField = value;
        }
    }
    
    public string Erfassungsdatum {
        get {
            return this.erfassungsdatumField;
        }
        set {
            this.erfassungsdatumField = value;
        }
    }
}


namespace ElvoDor
{
    using System;
    using System.IO;
    using System.Threading;



    public class ElvoDorTimerClass : System.IDisposable
    {
        private long _Start;
        private long _Stop;
        private string _NameSpace;
        private string _Class;
        private string _Function;
        private bool _Written;

        public ElvoDorTimerClass( string CallingNameSpace, string CallingClass, string CallingFunction )
        {
            _NameSpace = CallingNameSpace;
            _Class = CallingClass;
            _Function = CallingFunction;
            _Written = false;
            

            if ( !File.Exists( @"c:\Temp\Profiler.txt" ) )
            {
                using ( StreamWriter slg = new StreamWriter( @"c:\Temp\Profiler.txt", true ) )
                {
                    slg.WriteLine( "Procedure;Duration;TimeStampStart;TimeStampEnde;Stack");
                    slg.Flush();
                }
            }

            _Start = DateTime.Now.Ticks;

        }

        ~ElvoDorTimerClass()
        {
            if ( !_Written ) this.Dispose();
        }

        public void Dispose()
        {
            if ( !_Written )
            {
                _Stop = DateTime.Now.Ticks;

                try
                {

                    using ( StreamWriter sw = new StreamWriter( @"c:\Temp\Profiler.txt", true ) )
                    {
                        string ss = _NameSpace + "." + _Class + "." + _Function + "; " + (new DateTime( _Stop - _Start ).TimeOfDay.TotalMilliseconds).ToString() + "; " + _Start.ToString() + "; " + _Stop.ToString();
                        sw.WriteLine( ss);
                        sw.Close();
                        sw.Dispose();
                    }

                }
                catch ( IOException )
                {
                    Thread.Sleep( 100 );
                    try
                    {
                        using ( StreamWriter sw = new StreamWriter( @"c:\Temp\Profiler.txt", true ) )
                        {
                            string ss = _NameSpace + "." + _Class + "." + _Function + "; " + (new DateTime( _Stop - _Start ).TimeOfDay.TotalMilliseconds).ToString() + "; " + _Start.ToString() + "; " + _Stop.ToString();
                            sw.WriteLine( ss );
                            sw.Close();
                            sw.Dispose();
                        }
                    }
                    catch ( IOException )
                    {
                        Thread.Sleep( 100 );
                        try
                        {
                            using ( StreamWriter sw = new StreamWriter( @"c:\Temp\Profiler.txt", true ) )
                            {
                                string ss = _NameSpace + "." + _Class + "." + _Function + "; " + (new DateTime( _Stop - _Start ).TimeOfDay.TotalMilliseconds).ToString() + "; " + _Start.ToString() + "; " + _Stop.ToString();
                                sw.WriteLine( ss );
                                sw.Close();
                                sw.Dispose();
                            }

                        }
                        catch ( IOException )
                        {
                            
                        }

                    }

                }

                _Written = true;
            }

            GC.SuppressFinalize( this );

            return;

        }

        private bool IsFileLocked()
        {

            FileStream stream = null;

            try
            {
                stream = new FileStream( @"c:\Temp\Profiler.txt", FileMode.Append);
            }
            catch ( IOException )
            {
                //the file is unavailable because it is:
                //still being written to
                //or being processed by another thread
                return true;
            }
            finally
            {
                if ( stream != null )
                    stream.Close();
            }

            //file is not locked
            return false;

        }

    }

}

namespace Dorrezo.Evlerio.Beo
{
    /// <summary>
    /// Namespace documentation for NamespaceDoc
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute(ElementName="NamespaceDoc", Namespace="Dorrezo.Evlerio.Beo")]
    public class NamespaceDoc
    {
        private NamespaceDoc()
        {
        }
    }
}
namespace Dorrezo.Evlerio.Beo.WoundDocumentation
{
    using System;
    using Dorrezo.Evlerio.Beo.PatientManagement;
    using Dorrezo.Evlerio.Security;
    using System.Collections.Generic;
    using System.Globalization;
    using Dorrezo.Evlerio.Beo.Diagnoses;
    using Dorrezo.Evlerio.Beo.WoundDocumentation.SpecificDocumentation;

    /// <summary>
    ///Liefert die Grunderkrankungen eines Patienten 
    /// </summary>
    [System.Serializable()]
    public class BasicInjury
    {
        private bool _Diabetis;
        private bool _AtherioSclerose;
        private bool _VenousInsuffency;
        private bool _Misc;
        private string _MiscText;

        public BasicInjury()
        {
        }

        public BasicInjury( bool diabetis, bool atheriosclerose, bool venousInsuffency, bool misc, string miscTest )
        {
            _Diabetis = diabetis;
            _AtherioSclerose = atheriosclerose;
            _VenousInsuffency = venousInsuffency;
            _Misc = misc;
            _MiscText = miscTest;
        }


        public bool Diabetis
        {
            get
            {
                return _Diabetis;
            }
            set
            {
                _Diabetis = value;
            }
        }

        public bool ArtherioSclerose
        {
            get
            {
                return _AtherioSclerose;
            }
            set
            {
                _AtherioSclerose = value;
            }
        }

        public bool VenousInsuffency
        {
            get
            {
                return _VenousInsuffency;
            }
            set
            {
                _VenousInsuffency = value;
            }
        }

        public bool Misc
        {
            get
            {
                return _Misc;
            }
            set
            {
                _Misc = value;
            }
        }

        public string MiscText
        {
            get
            {
                return _MiscText;
            }
            set
            {
                _MiscText = value;
            }
        }
    }

    [System.Serializable]
    public class FurtherArrangements
    {
        private bool _Storage;
        private bool _Compression;
        private bool _LymphDrainage;
        private bool _VacuumDrainage;
        private bool _Misc;
        private string _MiscText;

        public FurtherArrangements()
        {
        }

        public FurtherArrangements( bool storage, bool compression, bool lymphDrainage, bool misc, string miscText )
        {
            _Storage = storage;
            _Compression = compression;
            _LymphDrainage = lymphDrainage;
            _Misc = misc;
            _MiscText = miscText;
        }

        public bool Storage
        {
            get
            {
                return _Storage;
            }
            set
            {
                _Storage = value;
            }
        }

        public bool Compression
        {
            get
            {
                return _Compression;
            }
            set
            {
                _Compression = value;
            }
        }

        public bool LymphDrainage
        {
            get
            {
                return _LymphDrainage;
            }
            set
            {
                _LymphDrainage = value;
            }
        }

        public bool VacuumDrainage
        {
            get
            {
                return _VacuumDrainage;
            }
            set
            {
                _VacuumDrainage = value;
            }
        }

        public bool Misc
        {
            get
            {
                return _Misc;
            }
            set
            {
                _Misc = value;
            }
        }

        public string MiscText
        {
            get
            {
                return _MiscText;
            }
            set
            {
                _MiscText = value;
            }
        }
    }

    [System.Serializable()]
    public class HospitalizationInformation
    {
        private System.DateTime _Begin;
        private System.DateTime _End;
        private ReasonForHospitalization _Reason;
        private string _ReasonMiscText;
        private string _Commentary;

        public HospitalizationInformation()
        {
            _Begin = System.DateTime.Now;
            _End = System.DateTime.Now;
        }

        public HospitalizationInformation( System.DateTime begin, System.DateTime end, ReasonForHospitalization reason, string reasonMisc, string commentary )
        {
            _Begin = begin;
            _End = end;
            _Reason = reason;
            _ReasonMiscText = reasonMisc;
            _Commentary = commentary;
        }


        public System.DateTime Begin
        {
            get
            {
                return _Begin;
            }
            set
            {
                _Begin = value;
            }
        }

        public System.DateTime End
        {
            get
            {
                return _End;
            }
            set
            {
                _End = value;
            }
        }

        public ReasonForHospitalization Reason
        {
            get
            {
                return _Reason;
            }
            set
            {
                _Reason = value;
            }
        }

        public string ReasonMiscText
        {
            get
            {
                return _ReasonMiscText;
            }
            set
            {
                _ReasonMiscText = value;
            }
        }

        public string Commentary
        {
            get
            {
                return _Commentary;
            }
            set
            {
                _Commentary = value;
            }
        }
    }

    /// <summary>
    /// Namespace documentation for NamespaceDoc
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute(ElementName="NamespaceDoc", Namespace="Dorrezo.Evlerio.Beo.WoundDocumentation")]
    public class NamespaceDoc
    {
        private NamespaceDoc()
        {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class SR
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        internal SR()
        {
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ( object.ReferenceEquals( resourceMan, null ) )
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager( "Dorrezo.Evlerio.Beo.WoundDocumentation.SR", typeof( SR ).Assembly );
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute( global::System.ComponentModel.EditorBrowsableState.Advanced )]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static string DocumentationUpdated
        {
            get
            {
                return ResourceManager.GetString("DocumentationUpdated", resourceCulture);
            }
        }

        internal static string GenderDef_Divers
        {
            get
            {
                return ResourceManager.GetString("GenderDef_Divers", resourceCulture);
            }
        }

        internal static string GenderDef_Female
        {
            get
            {
                return ResourceManager.GetString("GenderDef_Female", resourceCulture);
            }
        }

        internal static string GenderDef_Male
        {
            get
            {
                return ResourceManager.GetString("GenderDef_Male", resourceCulture);
            }
        }

        internal static string GenderDef_Undefined
        {
            get
            {
                return ResourceManager.GetString("GenderDef_Undefined", resourceCulture);
            }
        }

        internal static string GenderDef_Unknown
        {
            get
            {
                return ResourceManager.GetString("GenderDef_Unknown", resourceCulture);
            }
        }

        internal static string NewDocumentationCreated
        {
            get
            {
                return ResourceManager.GetString("NewDocumentationCreated", resourceCulture);
            }
        }

        internal static string WoundDocFromDate
        {
            get
            {
                return ResourceManager.GetString("WoundDocFromDate", resourceCulture);
            }
        }
    }

    [System.Serializable()]
    public class WoundDiagnosis
    {
        private bool _Neurogenetic;
        private bool _Arterial;
        private bool _Venous;
        private bool _InjuryPostOp;
        private bool _Misc;
        private string _MiscText;

        public WoundDiagnosis()
        {
        }

        public WoundDiagnosis( bool neurogenetic, bool arterial, bool venous, bool injuryPostOp, bool misc, string miscText )
        {
            _Neurogenetic = neurogenetic;
            _Arterial = arterial;
            _Venous = venous;
            _InjuryPostOp = injuryPostOp;
            _Misc = misc;
            _MiscText = miscText;
        }

        public bool Neurogenetic
        {
            get
            {
                return _Neurogenetic;
            }
            set
            {
                _Neurogenetic = value;
            }
        }

        public bool Arterial
        {
            get
            {
                return _Arterial;
            }
            set
            {
                _Arterial = value;
            }
        }

        public bool Venous
        {
            get
            {
                return _Venous;
            }
            set
            {
                _Venous = value;
            }
        }

        public bool InjuryPostOp
        {
            get
            {
                return _InjuryPostOp;
            }
            set
            {
                _InjuryPostOp = value;
            }
        }

        public bool Misc
        {
            get
            {
                return _Misc;
            }
            set
            {
                _Misc = value;
            }
        }

        public string MiscText
        {
            get
            {
                return _MiscText;
            }
            set
            {
                _MiscText = value;
            }
        }
    }

    [System.Serializable()]
    public class WoundDoc : Dorrezo.Evlerio.Beo.Phr.AbstractPatientRecordEntryDetail
    {
        private System.Nullable<long> _Id;

        private CareProvider _CurrentCareProvider;
        private Patient _Patient;
        private System.Collections.Generic.List<PhotoDocument> _PhotoList;
        private System.DateTime _DocumentationDate;
        private long _ProtocolNr;
        private Dorrezo.Evlerio.Beo.PatientManagement.Contacts.Contact _FamilyDoctor;

        private WoundDiagnosis _WoundDiagnosis;
        private BasicInjury _BasicInjury;
        private System.DateTime _BeginOfDetension;
        private Hospitalization _Hospitalization;
        private HospitalizationInformation _HospitalizationInformation;
        private System.Collections.Generic.List<FormDiagnosis> _EmergencyDiagnoses;
        private FurtherArrangements _FurtherArrangements;
        private DressingFrequency _DressingFrequency;
        private string _DressingFrequencyMiscText;
        private System.Collections.Generic.List<WoundSpecificDocumentation> _SpecificDocumentations;

        private System.Nullable<long> _CareProviderId;

        private string _PatientAge;
        private string _PatientClubNr;
        private long _PatientRecordEntryId;
        private string _Text;
        private System.Nullable<long> _UserId;
        private System.Nullable<long> _CostCenterId;
        private bool _AllImagesSuccessfullyLoaded;

        public WoundDoc( Dorrezo.Evlerio.Beo.PatientManagement.Patient patient, Dorrezo.Evlerio.Security.CareProvider currentCareProvider )
        {
            if ( patient == null ) throw new System.ArgumentNullException( "patient" );
            if ( (object)currentCareProvider == null ) throw new System.ArgumentNullException( "currentDoctor" );

            this._Patient = patient;
            this._CurrentCareProvider = currentCareProvider;
            this._EmergencyDiagnoses = new System.Collections.Generic.List<FormDiagnosis>();
            this._FurtherArrangements = new FurtherArrangements();
            this._HospitalizationInformation = new HospitalizationInformation();
            this._BasicInjury = new BasicInjury();
            this._WoundDiagnosis = new WoundDiagnosis();
            this._EmergencyDiagnoses = new System.Collections.Generic.List<FormDiagnosis>();
            this._BeginOfDetension = System.DateTime.Now;
            this._DocumentationDate = System.DateTime.Now;
            this._HospitalizationInformation.Begin = System.DateTime.Now;
            this._HospitalizationInformation.End = System.DateTime.Now;
            _SpecificDocumentations = new System.Collections.Generic.List<WoundSpecificDocumentation>();
            _PhotoList = new System.Collections.Generic.List<PhotoDocument>();
            _Text = SR.NewDocumentationCreated;

            _AllImagesSuccessfullyLoaded = true;
        }

        public WoundDoc()
        {
            this._EmergencyDiagnoses = new System.Collections.Generic.List<FormDiagnosis>();
        }

        public System.Nullable<long> Id
        {
            get
            {
                return _Id;
            }
            set
            {
                _Id = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public Dorrezo.Evlerio.Security.CareProvider CurrentDoctor
        {
            get
            {
                return _CurrentCareProvider;
            }
            set
            {
                _CurrentCareProvider = value;
            }
        }

        public System.Nullable<long> DoctorId
        {
            get
            {
                return ((object)_CurrentCareProvider != null ? (System.Nullable<long>)((Dorrezo.Evlerio.Security.Party)_CurrentCareProvider).ID : null);
            }
            set
            {
                _CareProviderId = value;

                if ( value.HasValue ) this._CurrentCareProvider = Dorrezo.Evlerio.Security.CareProvider.FindByID( (long)value );
            }
        }

        public Dorrezo.Evlerio.Beo.PatientManagement.Patient Patient
        {
            get
            {
                return _Patient;
            }
            set
            {
                _Patient = value;
            }
        }

        public System.DateTime DocumentationDate
        {
            get
            {
                return _DocumentationDate;
            }
            set
            {
                _DocumentationDate = value;
            }
        }

        public long ProtocolNr
        {
            get
            {
                return _ProtocolNr;
            }
            set
            {
                _ProtocolNr = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string DoctorNumber
        {
            get
            {
                return null;
            }

        }

        public System.Nullable<long> CostCenterId
        {
            get
            {
                return _CostCenterId;
            }
            set
            {
                _CostCenterId = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string DocumentingDoctor
        {
            get
            {
                return this._CurrentCareProvider.Name;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string PatientName
        {
            get
            {
                return this._Patient.Name;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string PatientFirstName
        {
            get
            {
                return this._Patient.FirstName;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string PatientBirthdate
        {
            get
            {
                return this._Patient.BirthDate;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string PatientInsuranceNumber
        {
            get
            {
                return ( _Patient.KVK != null && !string.IsNullOrEmpty( _Patient.KVK.MembershipID ) ) ? _Patient.KVK.MembershipID : string.Empty;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string PatientAge
        {
            get
            {
                if ( _PatientAge != null )
                    return _PatientAge;

                if ( string.IsNullOrEmpty( this._Patient.BirthDate ) )
                {
                    _PatientAge = string.Empty;
                    return _PatientAge;

                }
                else
                {
                    try
                    {
                        string sYear = this._Patient.BirthDate.Substring( 4 );
                        string sMonth = this._Patient.BirthDate.Substring( 2, 2 );
                        string sDay = this._Patient.BirthDate.Substring( 0, 2 );

                        DateTime dBirthDate = new DateTime( Convert.ToInt32( sYear, CultureInfo.InvariantCulture ), Convert.ToInt32( sMonth, CultureInfo.InvariantCulture ), Convert.ToInt32( sDay, CultureInfo.InvariantCulture ) );

                        System.TimeSpan oDiff = DateTime.Now - dBirthDate;

                        int iAgeInYears = DateTime.Now.Year - dBirthDate.Year;
                        if ( DateTime.Now.Date < dBirthDate.AddYears( iAgeInYears ) ) iAgeInYears--;

                        _PatientAge = Convert.ToString( iAgeInYears, CultureInfo.InvariantCulture );

                        return _PatientAge;

                    }
                    catch ( ArgumentException )
                    {
                        return string.Empty;
                    }
                    catch ( FormatException )
                    {
                        return string.Empty;
                    }
                }

            }
        }

        public string PatientClubNr
        {
            get
            {
                return this._PatientClubNr;
            }
            set
            {
                _PatientClubNr = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string PatientStreetNr
        {
            get
            {
                return this._Patient.Street;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string PatientDomicile
        {
            get
            {
                return ( !string.IsNullOrEmpty( this._Patient.City ) && !string.IsNullOrEmpty( this._Patient.ZipCode ) ) ? string.Format( "{0} {1}", this._Patient.ZipCode, this._Patient.City ) : string.Empty;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string PatientTelefon
        {
            get
            {
                return this._Patient.PhonePrivate;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string PatientGender
        {
            get
            {
                string genderval = string.Empty;
                switch ( this._Patient.Gender )
                {
                    case Dorrezo.Evlerio.Beo.PatientManagement.GenderDef.Male:
                        genderval = SR.GenderDef_Male;
                        break;
                    case Dorrezo.Evlerio.Beo.PatientManagement.GenderDef.Female:
                        genderval = SR.GenderDef_Female;
                        break;
                    case Dorrezo.Evlerio.Beo.PatientManagement.GenderDef.Undefined:
                        genderval = SR.GenderDef_Undefined;
                        break;
                    case Dorrezo.Evlerio.Beo.PatientManagement.GenderDef.Divers:
                        genderval = SR.GenderDef_Divers;
                        break;
                    default:
                        break;
                }
                return genderval;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string FamilyDoctorName
        {
            get
            {
                if ( PatientFamilyDoctor != null )
                {
                    return PatientFamilyDoctor.Name;
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string FamilyDoctorTelefon
        {
            get
            {
                if ( PatientFamilyDoctor != null )
                {
                    return PatientFamilyDoctor.Telephone;
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string FamilyDoctorEmail
        {
            get
            {
                if ( PatientFamilyDoctor != null )
                {
                    return PatientFamilyDoctor.Email;
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string FamilyDoctorFax
        {
            get
            {
                if ( PatientFamilyDoctor != null )
                {
                    return PatientFamilyDoctor.Fax;
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        private Dorrezo.Evlerio.Beo.PatientManagement.Contacts.Contact PatientFamilyDoctor
        {
            get
            {
                if ( _FamilyDoctor != null ) return _FamilyDoctor;
                foreach ( Dorrezo.Evlerio.Beo.PatientManagement.Contacts.TreatmentRelation ctr in ( this._Patient.TreatmentRelations ) )
                {
                    if ( ctr.IsFamilyDoctor )
                    {
                        _FamilyDoctor = ctr.Contact;

                        return _FamilyDoctor;
                    }
                }

                return null;
            }
        }

        public System.DateTime BeginOfDetension
        {
            get
            {
                return _BeginOfDetension;
            }
            set
            {
                _BeginOfDetension = value;
            }
        }

        public WoundDiagnosis WoundDiagnosis
        {
            get
            {
                return _WoundDiagnosis;
            }
            set
            {
                _WoundDiagnosis = value;
            }
        }

        public BasicInjury BasicInjury
        {
            get
            {
                return _BasicInjury;
            }
            set
            {
                _BasicInjury = value;
            }
        }

        public Hospitalization Hospitalization
        {
            get
            {
                return _Hospitalization;
            }
            set
            {
                _Hospitalization = value;
            }
        }

        public HospitalizationInformation HospitalizationInformation
        {
            get
            {
                return _HospitalizationInformation;
            }
            set
            {
                _HospitalizationInformation = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public System.Collections.Generic.List<FormDiagnosis> EmergencyDiagnoses
        {
            get
            {
                return this._EmergencyDiagnoses;
            }
            set
            {
                _EmergencyDiagnoses = value;
            }
        }

        public FurtherArrangements FurtherArrangements
        {
            get
            {
                return _FurtherArrangements;
            }
            set
            {
                _FurtherArrangements = value;
            }
        }

        public DressingFrequency DressingFrequency
        {
            get
            {
                return _DressingFrequency;
            }
            set
            {
                _DressingFrequency = value;
            }
        }

        public string DressingFrequencyMiscText
        {
            get
            {
                return _DressingFrequencyMiscText;
            }
            set
            {
                _DressingFrequencyMiscText = value;
            }
        }

        public System.Collections.Generic.List<WoundSpecificDocumentation> SpecificDocumentations
        {
            get
            {
                return _SpecificDocumentations;
            }
            set
            {
                _SpecificDocumentations = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public override long IdDetail
        {
            get
            {
                return (_Id.HasValue ? _Id.Value : -1);
            }
            set
            {
                _Id = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public override Dorrezo.Evlerio.Beo.Phr.SystemEntryType SystemEntryType
        {
            get
            {
                return Dorrezo.Evlerio.Beo.Phr.SystemEntryType.WoundDocumentation;
            }
            set
            {
            }
        }

        public override string ToPatientRecordString()
        {
            return _Text;
        }

        public override string ToPatientRecordStringShort()
        {
            return this.ToPatientRecordString();
        }

        public string Text
        {
            get
            {
                return _Text;
            }
            set
            {
                _Text = value;
            }
        }


        [System.Xml.Serialization.XmlIgnore()]
        public override bool IsModified
        {
            get
            {
                return false;
            }
        }


        [System.Xml.Serialization.XmlIgnore()]
        public override bool Editable
        {
            get
            {
                return true;
            }
        }

        public override void ShowAndEdit()
        {
        }

        public override Dorrezo.Evlerio.Beo.Phr.AbstractPatientRecordEntryDetail ParseText( string text )
        {
            return null;
        }

        public System.Collections.Generic.List<PhotoDocument> PhotoList
        {
            get
            {
                return _PhotoList;
            }
            set
            {
                _PhotoList = value;
            }
        }

        public long PatientRecordEntryId
        {
            get
            {
                return this._PatientRecordEntryId;
            }
            set
            {
                _PatientRecordEntryId = value;
            }
        }

        public override string ToString()
        {
            return _Text;
        }

        public System.Nullable<long> UserId
        {
            get
            {
                return _UserId;
            }
            set
            {
                _UserId = value;
            }
        }

        public bool AllImagesSuccessfullyLoaded
        {
            get
            {
                return _AllImagesSuccessfullyLoaded;
            }
            set
            {
                _AllImagesSuccessfullyLoaded = value;
            }
        }
    }
}
