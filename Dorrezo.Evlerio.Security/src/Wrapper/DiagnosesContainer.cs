using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Diagnostics;

namespace Dorrezo.Evlerio.Security.Wrapper
{
    [Serializable]
    [DebuggerDisplay("DiagnosesContainer -> Diagnoses: {Diagnoses.Count}")]
    public class DiagnosesContainer
    {
        public List<Diagnosis> Diagnoses { get; set; }
        [XmlIgnore]
        public long Count
        {
            get { return Diagnoses.Count; }
        }

        public DiagnosesContainer()
        {
            Diagnoses = new List<Diagnosis>();
        }

        public bool Exists(string code)
        {
            // ungewöhnliches Verhalten: es gibt für die DDD Diagnoseklassen einen Wert (als gültiges Diagnosecode) in der Morbic_RSA Datei, der nicht am Schlüsselsystem OPS, ICD verfügbar ist 
            // defacto in der Gruppe z.B. 053210-, und komiosch in Dia ohne den - "-" Zeichen gespeichert vorliegt (also 053210). Da bei der period. / akt. morbiRSA 
            // überhaupt und bei der archivierten morbiRSA nach diesem Jahr 2004 nur noch ICD, OPS Schlüssel erlaubt sind (auch in der Dia-Diagnose-abspeicherung) wird
            // das "-" Zeichen von evtl. vorhandenen Diagnosecode entfernt (damit die Violation nicht aufgeht... insb. bei der Migration...).
            if (code.EndsWith("-"))
                code = code.Substring(0, code.Length - 1);

            return Diagnoses.Exists(delegate(Diagnosis p) { return p.Code.Equals(code); });
        }
        public List<Diagnosis> FindBy(string code)
        {
            // ungewöhnliches Verhalten: es gibt für die DDD Diagnoseklassen einen Wert (als gültiges Diagnosecode) in der Morbic_RSA Datei, der nicht am Schlüsselsystem OPS, ICD verfügbar ist 
            // defacto in der Gruppe z.B. 053210-, und komiosch in Dia ohne den - "-" Zeichen gespeichert vorliegt (also 053210). Da bei der period. / akt. morbiRSA 
            // überhaupt und bei der archivierten morbiRSA nach diesem Jahr 2004 nur noch ICD, OPS Schlüssel erlaubt sind (auch in der Dia-Diagnose-abspeicherung) wird
            // das "-" Zeichen von evtl. vorhandenen Diagnosecode entfernt (damit die Anfrage nicht scheitert... insb. bei der Migration...).
            if (code.EndsWith("-"))
                code = code.Substring(0, code.Length - 1);

            return Diagnoses.FindAll(delegate(Diagnosis p) { return p.Code.Equals(code); });
        }
        public void Add(Diagnosis v)
        {
            if (!Exists(v.Code) && !Diagnoses.Exists(delegate(Diagnosis p) { return p.Code.Equals(v.Code); }))
                Diagnoses.Add(v);
        }
    }

    [Serializable]
    [XmlRoot(ElementName = "MorbiRSADiagnosis", Namespace="Dorrezo.Evlerio.Security.Wrapper")]
    [DebuggerDisplay("MorbiRSADiagnosis-> Code: {Code}, AgeFrom: {AgeFrom}, AgeUntil: {AgeUntil}, Ambulant: {Ambulant}, Chronic: {Chronic}, Classification: {Classification}, DDD: {DDD}, DXG: {DXG}, Hierarchy: {Hierarchy}, History: {History}, HMG: {HMG}, KRH: {KRH}, Stationary: {Stationary}")]
    public class MorbiRSADiagnosis : Diagnosis
    {
        public int AgeFrom { get; set; }
        public int AgeUntil { get; set; }
        public string Ambulant { get; set; }
        public bool Chronic { get; set; }
        public string Classification { get; set; }
        public string DDD { get; set; }
        public string DXG { get; set; }
        public string Hierarchy { get; set; }
        public string History { get; set; }
        public string HMG { get; set; }
        public string KRH { get; set; }
        public string Stationary { get; set; }
        [XmlIgnore]
        public int HMGAsInt
        {
            get
            {
                int i = 0;
                Int32.TryParse(HMG, out i);
                return i;
            }
        }


        public bool Exist(string code, int age)
        {
            return Code.Equals(code) && (AgeFrom == 0 || (AgeFrom > 0 && AgeFrom <= age)) && (AgeUntil == 0 || (AgeUntil > 0 && age <= AgeUntil));
        }
        public bool Exist(string code, string dxg, string hier, string hmg, string krh)
        {
            return Code.Equals(code) && DXG.Equals(dxg) && Hierarchy.Equals(hier) && HMG.Equals(hmg) && KRH.Equals(krh);
        }
    }

    [Serializable]
    [DebuggerDisplay("MorbiRSADiagnosesContainer -> MorbiRSADiagnoses: {MorbiRSADiagnoses.Count}")]
    public class MorbiRSADiagnosesContainer
    {
        public List<MorbiRSADiagnosis> MorbiRSADiagnoses { get; set; }
        [XmlIgnore]
        public long Count
        {
            get { return MorbiRSADiagnoses.Count; }
        }

        public MorbiRSADiagnosesContainer()
        {
            MorbiRSADiagnoses = new List<MorbiRSADiagnosis>();
        }

        public bool Exists(string code)
        {
            // ungewöhnliches Verhalten: es gibt für die DDD Diagnoseklassen einen Wert (als gültiges Diagnosecode) in der Morbic_RSA Datei, der nicht am Schlüsselsystem OPS, ICD verfügbar ist 
            // defacto in der Gruppe z.B. 053210-, und komiosch in Dia ohne den - "-" Zeichen gespeichert vorliegt (also 053210). Da bei der period. / akt. morbiRSA 
            // überhaupt und bei der archivierten morbiRSA nach diesem Jahr 2004 nur noch ICD, OPS Schlüssel erlaubt sind (auch in der Dia-Diagnose-abspeicherung) wird
            // das "-" Zeichen von evtl. vorhandenen Diagnosecode entfernt (damit die Violation nicht aufgeht... insb. bei der Migration...).
            if (code.EndsWith("-"))
                code = code.Substring(0, code.Length - 1);

            return MorbiRSADiagnoses.Exists(delegate(MorbiRSADiagnosis p) { return p.Code.Equals(code); });
        }
        public bool Exists(string code, int age)
        {
            // ungewöhnliches Verhalten: es gibt für die DDD Diagnoseklassen einen Wert (als gültiges Diagnosecode) in der Morbic_RSA Datei, der nicht am Schlüsselsystem OPS, ICD verfügbar ist 
            // defacto in der Gruppe z.B. 053210-, und komiosch in Dia ohne den - "-" Zeichen gespeichert vorliegt (also 053210). Da bei der period. / akt. morbiRSA 
            // überhaupt und bei der archivierten morbiRSA nach diesem Jahr 2004 nur noch ICD, OPS Schlüssel erlaubt sind (auch in der Dia-Diagnose-abspeicherung) wird
            // das "-" Zeichen von evtl. vorhandenen Diagnosecode entfernt (damit die Violation nicht aufgeht... insb. bei der Migration...).
            if (code.EndsWith("-"))
                code = code.Substring(0, code.Length - 1);

            return MorbiRSADiagnoses.Exists(delegate(MorbiRSADiagnosis p) { return p.Exist(code, age); });
        }
        public bool Exists(string code, string dxg, string hier, string hmg, string krh)
        {
            // ungewöhnliches Verhalten: es gibt für die DDD Diagnoseklassen einen Wert (als gültiges Diagnosecode) in der Morbic_RSA Datei, der nicht am Schlüsselsystem OPS, ICD verfügbar ist 
            // defacto in der Gruppe z.B. 053210-, und komiosch in Dia ohne den - "-" Zeichen gespeichert vorliegt (also 053210). Da bei der period. / akt. morbiRSA 
            // überhaupt und bei der archivierten morbiRSA nach diesem Jahr 2004 nur noch ICD, OPS Schlüssel erlaubt sind (auch in der Dia-Diagnose-abspeicherung) wird
            // das "-" Zeichen von evtl. vorhandenen Diagnosecode entfernt (damit die Violation nicht aufgeht... insb. bei der Migration...).
            if (code.EndsWith("-"))
                code = code.Substring(0, code.Length - 1);

            return MorbiRSADiagnoses.Exists(delegate(MorbiRSADiagnosis p) { return p.Exist(code, dxg, hier, hmg, krh); });
        }
        public List<MorbiRSADiagnosis> FindBy(string code)
        {
            // ungewöhnliches Verhalten: es gibt für die DDD Diagnoseklassen einen Wert (als gültiges Diagnosecode) in der Morbic_RSA Datei, der nicht am Schlüsselsystem OPS, ICD verfügbar ist 
            // defacto in der Gruppe z.B. 053210-, und komiosch in Dia ohne den - "-" Zeichen gespeichert vorliegt (also 053210). Da bei der period. / akt. morbiRSA 
            // überhaupt und bei der archivierten morbiRSA nach diesem Jahr 2004 nur noch ICD, OPS Schlüssel erlaubt sind (auch in der Dia-Diagnose-abspeicherung) wird
            // das "-" Zeichen von evtl. vorhandenen Diagnosecode entfernt (damit die Anfrage nicht scheitert... insb. bei der Migration...).
            if (code.EndsWith("-"))
                code = code.Substring(0, code.Length - 1);

            return MorbiRSADiagnoses.FindAll(delegate(MorbiRSADiagnosis p) { return p.Code.Equals(code); });
        }
        public List<MorbiRSADiagnosis> GetChronicDiagnoses()
        {
            return MorbiRSADiagnoses.FindAll(delegate(MorbiRSADiagnosis p) { return p.Chronic; });
        }
        public List<MorbiRSADiagnosis> GetChronicDiagnoses(string krh)
        {
            return MorbiRSADiagnoses.FindAll(delegate(MorbiRSADiagnosis p) { return p.Chronic && p.KRH.Equals(krh); });
        }

        public MorbiRSADiagnosis FindBy(string code, int age)
        {
            MorbiRSADiagnosis p = null;

            // ungewöhnliches Verhalten: es gibt für die DDD Diagnoseklassen einen Wert (als gültiges Diagnosecode) in der Morbic_RSA Datei, der nicht am Schlüsselsystem OPS, ICD verfügbar ist 
            // defacto in der Gruppe z.B. 053210-, und komiosch in Dia ohne den - "-" Zeichen gespeichert vorliegt (also 053210). Da bei der period. / akt. morbiRSA 
            // überhaupt und bei der archivierten morbiRSA nach diesem Jahr 2004 nur noch ICD, OPS Schlüssel erlaubt sind (auch in der Dia-Diagnose-abspeicherung) wird
            // das "-" Zeichen von evtl. vorhandenen Diagnosecode entfernt (damit die Anfrage nicht scheitert... insb. bei der Migration...).
            if (code.EndsWith("-"))
                code = code.Substring(0, code.Length - 1);

            List<MorbiRSADiagnosis> sones = MorbiRSADiagnoses.FindAll(delegate(MorbiRSADiagnosis po) { return po.Exist(code, age); });
            if (sones != null && sones.Count > 0)
            {
                // remark: we could have found more than eins, but we take the one with the smallest hmg
                sones.Sort(delegate(MorbiRSADiagnosis p1, MorbiRSADiagnosis p2) { return p1.HMGAsInt.CompareTo(p2.HMGAsInt); });
                p = sones[0];
            }
            return p;
        }
        public MorbiRSADiagnosis FindBy(string code, string dxg, string hier, string hmg, string krh)
        {
            // ungewöhnliches Verhalten: es gibt für die DDD Diagnoseklassen einen Wert (als gültiges Diagnosecode) in der Morbic_RSA Datei, der nicht am Schlüsselsystem OPS, ICD verfügbar ist 
            // defacto in der Gruppe z.B. 053210-, und komiosch in Dia ohne den - "-" Zeichen gespeichert vorliegt (also 053210). Da bei der period. / akt. morbiRSA 
            // überhaupt und bei der archivierten morbiRSA nach diesem Jahr 2004 nur noch ICD, OPS Schlüssel erlaubt sind (auch in der Dia-Diagnose-abspeicherung) wird
            // das "-" Zeichen von evtl. vorhandenen Diagnosecode entfernt (damit die Anfrage nicht scheitert... insb. bei der Migration...).
            if (code.EndsWith("-"))
                code = code.Substring(0, code.Length - 1);

            return MorbiRSADiagnoses.Find(delegate(MorbiRSADiagnosis p) { return p.Exist(code, dxg, hier, hmg, krh); });
        }
        public void Add(MorbiRSADiagnosis v)
        {
            if (!Exists(v.Code, v.DXG, v.Hierarchy, v.HMG, v.KRH) && !MorbiRSADiagnoses.Exists(delegate(MorbiRSADiagnosis p) { return p.Exist(v.Code, v.DXG, v.Hierarchy, v.HMG, v.KRH); }))
                MorbiRSADiagnoses.Add(v);
        }
    }
}
