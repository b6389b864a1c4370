using System;

namespace Dorrezo.Evlerio.Beo.Leistungsvergabe.Goae
{
    /// <summary>
    /// The range of one GOÄ multiplier: MinVal is the rate a private Schein starts with, MaxVal the
    /// highest rate of the tariff.
    /// </summary>
    [Serializable]
    public class SteigerungsFaktorBereich
    {
        public SteigerungsFaktorBereich(double minVal, double maxVal)
        {
            MinVal = minVal;
            MaxVal = maxVal;
        }

        public double MinVal { get; private set; }
        public double MaxVal { get; private set; }
    }

    /// <summary>
    /// The GOÄ multipliers of a private tariff for medical, technical and laboratory services.
    /// </summary>
    [Serializable]
    public abstract class SteigerungsFaktor
    {
        protected SteigerungsFaktor(SteigerungsFaktorBereich medizinisch, SteigerungsFaktorBereich technisch, SteigerungsFaktorBereich labor)
        {
            MedizinischeLeistung = medizinisch;
            TechnischeLeistung = technisch;
            LaborLeistung = labor;
        }

        public SteigerungsFaktorBereich MedizinischeLeistung { get; private set; }
        public SteigerungsFaktorBereich TechnischeLeistung { get; private set; }
        public SteigerungsFaktorBereich LaborLeistung { get; private set; }
    }

    /// <summary>GOÄ for private patients: threshold rates 2.3 / 1.8 / 1.15, highest 3.5 / 2.5 / 1.3.</summary>
    [Serializable]
    public class SteigerungsFaktorPrivat : SteigerungsFaktor
    {
        public SteigerungsFaktorPrivat()
            : base(new SteigerungsFaktorBereich(2.3, 3.5), new SteigerungsFaktorBereich(1.8, 2.5), new SteigerungsFaktorBereich(1.15, 1.3))
        {
        }
    }

    /// <summary>Basistarif: 1.2 / 1.0 / 0.9.</summary>
    [Serializable]
    public class SteigerungsFaktorBasis : SteigerungsFaktor
    {
        public SteigerungsFaktorBasis()
            : base(new SteigerungsFaktorBereich(1.2, 1.2), new SteigerungsFaktorBereich(1.0, 1.0), new SteigerungsFaktorBereich(0.9, 0.9))
        {
        }
    }

    /// <summary>Standardtarif: 1.8 / 1.38 / 1.16.</summary>
    [Serializable]
    public class SteigerungsFaktorStandard : SteigerungsFaktor
    {
        public SteigerungsFaktorStandard()
            : base(new SteigerungsFaktorBereich(1.8, 1.8), new SteigerungsFaktorBereich(1.38, 1.38), new SteigerungsFaktorBereich(1.16, 1.16))
        {
        }
    }

    /// <summary>Krankenversorgung der Bundesbahnbeamten: 2.2 / 1.5 / 1.15.</summary>
    [Serializable]
    public class SteigerungsFaktorKVB : SteigerungsFaktor
    {
        public SteigerungsFaktorKVB()
            : base(new SteigerungsFaktorBereich(2.2, 2.2), new SteigerungsFaktorBereich(1.5, 1.5), new SteigerungsFaktorBereich(1.15, 1.15))
        {
        }
    }

    /// <summary>Postbeamtenkrankenkasse: 2.2 / 1.8 / 1.15.</summary>
    [Serializable]
    public class SteigerungsFaktorPostB : SteigerungsFaktor
    {
        public SteigerungsFaktorPostB()
            : base(new SteigerungsFaktorBereich(2.2, 2.2), new SteigerungsFaktorBereich(1.8, 1.8), new SteigerungsFaktorBereich(1.15, 1.15))
        {
        }
    }
}
