namespace Dorrezo.Evlerio.Services.Legacy.Contract.Kinderuntersuchungsheft
{
    using System;
    using System.Xml.Serialization;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Web.Services.Description;
    using Dorrezo.Evlerio.Beo.MutterKindPaket;
    using Dorrezo.Evlerio.Beo.Phr;

    [WebServiceBinding(Name="KinderuntersuchungsheftServiceBinding", Namespace="http://services.example/p4m", ConformsTo=WsiProfiles.None, EmitConformanceClaims=true)]
    public interface IKinderuntersuchungsheftService : System.IDisposable
    {
        [WebMethod]
        KinderuntersuchungsheftBO CreateKinderuntersuchungsheft(long pPatientId);

        [WebMethod]
        KinderuntersuchungsheftBO LoadKinderuntersuchungsheft(long pId, long? pPreFrom);

        [WebMethod]
        long[] SaveKinderuntersuchungsheft(PatientRecordEntry entry);

        [WebMethod]
        long UpdateKinderuntersuchungsheft(PatientRecordEntry entry);

        [WebMethod]
        void DeleteKinderuntersuchungsheft(long pId);

        [WebMethod]
        System.Xml.XmlDocument GetChart(string pName);

        [WebMethod]
        System.Xml.XmlDocument GetCDA(KinderuntersuchungsheftBO doc);

        [WebMethod]
        System.Xml.XmlDocument GetU1CDA(KinderuntersuchungsheftBO doc);

        [WebMethod]
        System.Xml.XmlDocument GetU2CDA(KinderuntersuchungsheftBO doc);

        [WebMethod]
        System.Xml.XmlDocument GetU3CDA(KinderuntersuchungsheftBO doc);

        [WebMethod]
        System.Xml.XmlDocument GetHueftSonoCDA(KinderuntersuchungsheftBO doc);

        [WebMethod]
        System.Xml.XmlDocument GetU4CDA(KinderuntersuchungsheftBO doc);

        [WebMethod]
        System.Xml.XmlDocument GetU5CDA(KinderuntersuchungsheftBO doc);

        [WebMethod]
        System.Xml.XmlDocument GetU6CDA(KinderuntersuchungsheftBO doc);

        [WebMethod]
        System.Xml.XmlDocument GetU7CDA(KinderuntersuchungsheftBO doc);

        [WebMethod]
        System.Xml.XmlDocument GetU8CDA(KinderuntersuchungsheftBO doc);

        [WebMethod]
        System.Xml.XmlDocument GetU9CDA(KinderuntersuchungsheftBO doc);

        [WebMethod]
        System.Xml.XmlDocument GetU10CDA(KinderuntersuchungsheftBO doc);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void CreateKinderuntersuchungsheftCompletedEventHandler(object sender, CreateKinderuntersuchungsheftCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void LoadKinderuntersuchungsheftCompletedEventHandler(object sender, LoadKinderuntersuchungsheftCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void SaveKinderuntersuchungsheftCompletedEventHandler(object sender, SaveKinderuntersuchungsheftCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void UpdateKinderuntersuchungsheftCompletedEventHandler(object sender, UpdateKinderuntersuchungsheftCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void DeleteKinderuntersuchungsheftCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetChartCompletedEventHandler(object sender, GetChartCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetCDACompletedEventHandler(object sender, GetCDACompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetU1CDACompletedEventHandler(object sender, GetU1CDACompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetU2CDACompletedEventHandler(object sender, GetU2CDACompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetU3CDACompletedEventHandler(object sender, GetU3CDACompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetHueftSonoCDACompletedEventHandler(object sender, GetHueftSonoCDACompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetU4CDACompletedEventHandler(object sender, GetU4CDACompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetU5CDACompletedEventHandler(object sender, GetU5CDACompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetU6CDACompletedEventHandler(object sender, GetU6CDACompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetU7CDACompletedEventHandler(object sender, GetU7CDACompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetU8CDACompletedEventHandler(object sender, GetU8CDACompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetU9CDACompletedEventHandler(object sender, GetU9CDACompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetU10CDACompletedEventHandler(object sender, GetU10CDACompletedEventArgs e);
}
