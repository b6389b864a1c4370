using Dorrezo.Evlerio.Services.Dmp.Contract.Dto;

namespace Dorrezo.Evlerio.Services.Dmp.Contract
{
    /// <summary>
    /// Documentation of the skin cancer screening (eHKS), in its two forms: by a dermatologist
    /// ("HKSD") and by a physician who is not one ("HKSND"). Which one a record is follows from its
    /// KBV identifier; every answer is nullable, so "not answered" stays apart from "no". Each
    /// setter announces its property by name.
    /// </summary>
    public class HksDocumentation : DmpDocumentation
    {
        /// <summary>
        /// "HKSD" or "HKSND" by the KBV identifier; null for a record without either (an older
        /// documentation), which no template builder takes.
        /// </summary>
        public override string DocumentationType
        {
            get
            {
                if (KbvIdentifierDmp == (int)DmpKbvIdentifier.HKSD)
                    return "HKSD";
                if (KbvIdentifierDmp == (int)DmpKbvIdentifier.HKSND)
                    return "HKSND";
                return null;
            }
        }

        private bool? _MalignesMelanom;
        private bool? _Basalzellkarzinom;
        private bool? _SpinozellulaeresKarzinom;
        private bool? _VerdachtAndererHautkrebs;
        private bool? _SonstigerAbklaerungsbeduerftigerBefund;
        private bool? _UeberweisungAnDermatologen;
        private bool? _CheckUp35;
        private bool? _Ueberweisung;
        private bool? _UeberweiserHatHKSDurchgefuehrt;
        private bool? _MalignesMelanomDerma;
        private bool? _BasalzellkarzinomDerma;
        private bool? _SpinozellulaeresKarzinomDerma;
        private bool? _VDAndererHautkrebsDerma;
        private bool? _Biopsie;
        private int? _AnzahlBiopsien;
        private bool? _AnderweitigeTherapieOderDiagnostik;
        private bool? _DerzeitKeineWeitereTherapieOderDiagnostik;
        private bool? _HistoMalignesMelanom;
        private bool? _MelanomInSitu;
        private bool? _MelanomInvasiv;
        private HksMelanomSize? _MelanomSize;
        private bool? _HistoBasalkarzinom;
        private decimal? _BasalkarzinomHorizontalDiameter;
        private decimal? _BasalkarzinomVerticalDiameter;
        private bool? _HistoSpinozellulaeresKarzinom;
        private bool? _KarzinomInSitu;
        private bool? _KarzinomInvasiv;
        private HksKarzinomSize? _KarzinomSize;
        private bool? _HistoAndererHautkrebs;
        private bool? _HistoAtypischerNN;
        private bool? _HistoJcdAtypischerNN;
        private bool? _HistoAktinischeKeratose;
        private bool? _HistoAndereNRHautveraenderung;

        public bool? MalignesMelanom
        {
            get { return _MalignesMelanom; }
            set { _MalignesMelanom = value; OnPropertyChanged("MalignesMelanom"); }
        }

        public bool? Basalzellkarzinom
        {
            get { return _Basalzellkarzinom; }
            set { _Basalzellkarzinom = value; OnPropertyChanged("Basalzellkarzinom"); }
        }

        public bool? SpinozellulaeresKarzinom
        {
            get { return _SpinozellulaeresKarzinom; }
            set { _SpinozellulaeresKarzinom = value; OnPropertyChanged("SpinozellulaeresKarzinom"); }
        }

        public bool? VerdachtAndererHautkrebs
        {
            get { return _VerdachtAndererHautkrebs; }
            set { _VerdachtAndererHautkrebs = value; OnPropertyChanged("VerdachtAndererHautkrebs"); }
        }

        public bool? SonstigerAbklaerungsbeduerftigerBefund
        {
            get { return _SonstigerAbklaerungsbeduerftigerBefund; }
            set { _SonstigerAbklaerungsbeduerftigerBefund = value; OnPropertyChanged("SonstigerAbklaerungsbeduerftigerBefund"); }
        }

        public bool? UeberweisungAnDermatologen
        {
            get { return _UeberweisungAnDermatologen; }
            set { _UeberweisungAnDermatologen = value; OnPropertyChanged("UeberweisungAnDermatologen"); }
        }

        public bool? CheckUp35
        {
            get { return _CheckUp35; }
            set { _CheckUp35 = value; OnPropertyChanged("CheckUp35"); }
        }

        public bool? Ueberweisung
        {
            get { return _Ueberweisung; }
            set { _Ueberweisung = value; OnPropertyChanged("Ueberweisung"); }
        }

        public bool? UeberweiserHatHKSDurchgefuehrt
        {
            get { return _UeberweiserHatHKSDurchgefuehrt; }
            set { _UeberweiserHatHKSDurchgefuehrt = value; OnPropertyChanged("UeberweiserHatHKSDurchgefuehrt"); }
        }

        public bool? MalignesMelanomDerma
        {
            get { return _MalignesMelanomDerma; }
            set { _MalignesMelanomDerma = value; OnPropertyChanged("MalignesMelanomDerma"); }
        }

        public bool? BasalzellkarzinomDerma
        {
            get { return _BasalzellkarzinomDerma; }
            set { _BasalzellkarzinomDerma = value; OnPropertyChanged("BasalzellkarzinomDerma"); }
        }

        public bool? SpinozellulaeresKarzinomDerma
        {
            get { return _SpinozellulaeresKarzinomDerma; }
            set { _SpinozellulaeresKarzinomDerma = value; OnPropertyChanged("SpinozellulaeresKarzinomDerma"); }
        }

        public bool? VDAndererHautkrebsDerma
        {
            get { return _VDAndererHautkrebsDerma; }
            set { _VDAndererHautkrebsDerma = value; OnPropertyChanged("VDAndererHautkrebsDerma"); }
        }

        public bool? Biopsie
        {
            get { return _Biopsie; }
            set { _Biopsie = value; OnPropertyChanged("Biopsie"); }
        }

        public int? AnzahlBiopsien
        {
            get { return _AnzahlBiopsien; }
            set { _AnzahlBiopsien = value; OnPropertyChanged("AnzahlBiopsien"); }
        }

        public bool? AnderweitigeTherapieOderDiagnostik
        {
            get { return _AnderweitigeTherapieOderDiagnostik; }
            set { _AnderweitigeTherapieOderDiagnostik = value; OnPropertyChanged("AnderweitigeTherapieOderDiagnostik"); }
        }

        public bool? DerzeitKeineWeitereTherapieOderDiagnostik
        {
            get { return _DerzeitKeineWeitereTherapieOderDiagnostik; }
            set { _DerzeitKeineWeitereTherapieOderDiagnostik = value; OnPropertyChanged("DerzeitKeineWeitereTherapieOderDiagnostik"); }
        }

        public bool? HistoMalignesMelanom
        {
            get { return _HistoMalignesMelanom; }
            set { _HistoMalignesMelanom = value; OnPropertyChanged("HistoMalignesMelanom"); }
        }

        public bool? MelanomInSitu
        {
            get { return _MelanomInSitu; }
            set { _MelanomInSitu = value; OnPropertyChanged("MelanomInSitu"); }
        }

        public bool? MelanomInvasiv
        {
            get { return _MelanomInvasiv; }
            set { _MelanomInvasiv = value; OnPropertyChanged("MelanomInvasiv"); }
        }

        public HksMelanomSize? MelanomSize
        {
            get { return _MelanomSize; }
            set { _MelanomSize = value; OnPropertyChanged("MelanomSize"); }
        }

        public bool? HistoBasalkarzinom
        {
            get { return _HistoBasalkarzinom; }
            set { _HistoBasalkarzinom = value; OnPropertyChanged("HistoBasalkarzinom"); }
        }

        public decimal? BasalkarzinomHorizontalDiameter
        {
            get { return _BasalkarzinomHorizontalDiameter; }
            set { _BasalkarzinomHorizontalDiameter = value; OnPropertyChanged("BasalkarzinomHorizontalDiameter"); }
        }

        public decimal? BasalkarzinomVerticalDiameter
        {
            get { return _BasalkarzinomVerticalDiameter; }
            set { _BasalkarzinomVerticalDiameter = value; OnPropertyChanged("BasalkarzinomVerticalDiameter"); }
        }

        public bool? HistoSpinozellulaeresKarzinom
        {
            get { return _HistoSpinozellulaeresKarzinom; }
            set { _HistoSpinozellulaeresKarzinom = value; OnPropertyChanged("HistoSpinozellulaeresKarzinom"); }
        }

        public bool? KarzinomInSitu
        {
            get { return _KarzinomInSitu; }
            set { _KarzinomInSitu = value; OnPropertyChanged("KarzinomInSitu"); }
        }

        public bool? KarzinomInvasiv
        {
            get { return _KarzinomInvasiv; }
            set { _KarzinomInvasiv = value; OnPropertyChanged("KarzinomInvasiv"); }
        }

        public HksKarzinomSize? KarzinomSize
        {
            get { return _KarzinomSize; }
            set { _KarzinomSize = value; OnPropertyChanged("KarzinomSize"); }
        }

        public bool? HistoAndererHautkrebs
        {
            get { return _HistoAndererHautkrebs; }
            set { _HistoAndererHautkrebs = value; OnPropertyChanged("HistoAndererHautkrebs"); }
        }

        public bool? HistoAtypischerNN
        {
            get { return _HistoAtypischerNN; }
            set { _HistoAtypischerNN = value; OnPropertyChanged("HistoAtypischerNN"); }
        }

        public bool? HistoJcdAtypischerNN
        {
            get { return _HistoJcdAtypischerNN; }
            set { _HistoJcdAtypischerNN = value; OnPropertyChanged("HistoJcdAtypischerNN"); }
        }

        public bool? HistoAktinischeKeratose
        {
            get { return _HistoAktinischeKeratose; }
            set { _HistoAktinischeKeratose = value; OnPropertyChanged("HistoAktinischeKeratose"); }
        }

        public bool? HistoAndereNRHautveraenderung
        {
            get { return _HistoAndereNRHautveraenderung; }
            set { _HistoAndereNRHautveraenderung = value; OnPropertyChanged("HistoAndereNRHautveraenderung"); }
        }

        /// <summary>
        /// Whether a suspected skin cancer is answered yes in the screening part (melanoma, basal
        /// cell or squamous cell carcinoma, other skin cancer).
        /// </summary>
        public bool HasVerdachtsdiagnoseNoDerma
        {
            get
            {
                return MalignesMelanom == true || Basalzellkarzinom == true || SpinozellulaeresKarzinom == true
                    || VerdachtAndererHautkrebs == true;
            }
        }

        /// <summary>
        /// The referring doctor's suspected diagnoses, which the dermatologist's form shows from
        /// the screening part.
        /// </summary>
        public bool HasVerdachtsdiagnoseUeberweiser
        {
            get { return HasVerdachtsdiagnoseNoDerma; }
        }

        /// <summary>
        /// Whether the dermatologist answers a suspected skin cancer yes.
        /// </summary>
        public bool HasVerdachtsdiagnoseDerma
        {
            get
            {
                return MalignesMelanomDerma == true || BasalzellkarzinomDerma == true
                    || SpinozellulaeresKarzinomDerma == true || VDAndererHautkrebsDerma == true;
            }
        }
    }
}
