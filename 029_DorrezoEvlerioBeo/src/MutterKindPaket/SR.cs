// Texts of the Mutterpass and Kinder-U checks (the resources the first commit names but does
// not hold), written out in their plainest form.
namespace Dorrezo.Evlerio.Beo.MutterKindPaket
{
    internal class SR
    {
        internal static string Attribute_Fasting { get { return "nüchtern"; } }
        internal static string Attribute_NoFasting { get { return "nicht nüchtern"; } }
        internal static string Attribute_NoFinding { get { return "ohne Befund"; } }
        internal static string Attribute_Path { get { return "pathologisch"; } }
        internal static string Attribute_Yes { get { return "ja"; } }
        internal static string Comment_To_Long { get { return "Der Kommentar ist zu lang."; } }
        internal static string DateCheck_Future { get { return "Das Datum darf nicht in der Zukunft liegen."; } }
        internal static string DateCheck_Past { get { return "Das Datum darf nicht in der Vergangenheit liegen."; } }
        internal static string NewKinderUHeftCreated { get { return "Kinder-Untersuchungsheft angelegt"; } }
        internal static string OtherCheck_Missing { get { return "Die Angabe fehlt."; } }
        internal static string RangeCheck_FirstExam { get { return "Der Wert FirstExam liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_Flow { get { return "Der Wert Flow liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_Pregnancies { get { return "Der Wert Pregnancies liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_RrBlutdruckDiastolisch { get { return "Der Wert RrBlutdruckDiastolisch liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_RrBlutdruckSystolisch { get { return "Der Wert RrBlutdruckSystolisch liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_SSHcg { get { return "Der Wert SSHcg liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_Screening1Bpd { get { return "Der Wert Screening 1: Bpd liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_Screening1Bpd_Cm { get { return "Der Wert Screening 1: Bpd (cm) liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_Screening1Fs { get { return "Der Wert Screening 1: Fs liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_Screening1Fs_Cm { get { return "Der Wert Screening 1: Fs (cm) liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_Screening1Ssl { get { return "Der Wert Screening 1: Ssl liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_Screening1Ssl_Cm { get { return "Der Wert Screening 1: Ssl (cm) liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_Screening1SswKorrigiert { get { return "Der Wert Screening 1: SswKorrigiert liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_Screening2Apd { get { return "Der Wert Screening 2: Apd liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_Screening2Apd_Cm { get { return "Der Wert Screening 2: Apd (cm) liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_Screening2Atd { get { return "Der Wert Screening 2: Atd liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_Screening2Atd_Cm { get { return "Der Wert Screening 2: Atd (cm) liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_Screening2Au { get { return "Der Wert Screening 2: Au liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_Screening2Au_Cm { get { return "Der Wert Screening 2: Au (cm) liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_Screening2Bpd { get { return "Der Wert Screening 2: Bpd liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_Screening2Bpd_Cm { get { return "Der Wert Screening 2: Bpd (cm) liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_Screening2Fl { get { return "Der Wert Screening 2: Fl liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_Screening2Fl_Cm { get { return "Der Wert Screening 2: Fl (cm) liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_Screening2Fod { get { return "Der Wert Screening 2: Fod liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_Screening2Fod_Cm { get { return "Der Wert Screening 2: Fod (cm) liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_Screening2Hl { get { return "Der Wert Screening 2: Hl liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_Screening2Hl_Cm { get { return "Der Wert Screening 2: Hl (cm) liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_Screening2Ku { get { return "Der Wert Screening 2: Ku liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_Screening2Ku_Cm { get { return "Der Wert Screening 2: Ku (cm) liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_Screening2SswKorrigiert { get { return "Der Wert Screening 2: SswKorrigiert liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_Screening3Apd { get { return "Der Wert Screening 3: Apd liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_Screening3Apd_Cm { get { return "Der Wert Screening 3: Apd (cm) liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_Screening3Atd { get { return "Der Wert Screening 3: Atd liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_Screening3Atd_Cm { get { return "Der Wert Screening 3: Atd (cm) liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_Screening3Au { get { return "Der Wert Screening 3: Au liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_Screening3Au_Cm { get { return "Der Wert Screening 3: Au (cm) liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_Screening3Bpd { get { return "Der Wert Screening 3: Bpd liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_Screening3Bpd_Cm { get { return "Der Wert Screening 3: Bpd (cm) liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_Screening3Fl { get { return "Der Wert Screening 3: Fl liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_Screening3Fl_Cm { get { return "Der Wert Screening 3: Fl (cm) liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_Screening3Fod { get { return "Der Wert Screening 3: Fod liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_Screening3Fod_Cm { get { return "Der Wert Screening 3: Fod (cm) liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_Screening3Hl { get { return "Der Wert Screening 3: Hl liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_Screening3Hl_Cm { get { return "Der Wert Screening 3: Hl (cm) liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_Screening3Ku { get { return "Der Wert Screening 3: Ku liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_Screening3Ku_Cm { get { return "Der Wert Screening 3: Ku (cm) liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_SwDays { get { return "Die Tage der Schwangerschaftswoche müssen zwischen 0 und 6 liegen."; } }
        internal static string RangeCheck_ZyklusBlutung { get { return "Der Wert ZyklusBlutung liegt außerhalb des zulässigen Bereichs."; } }
        internal static string RangeCheck_ZyklusDauer { get { return "Der Wert ZyklusDauer liegt außerhalb des zulässigen Bereichs."; } }
        internal static string Result_Negativ { get { return "negativ"; } }
        internal static string Result_Positiv { get { return "positiv"; } }
    }
}
