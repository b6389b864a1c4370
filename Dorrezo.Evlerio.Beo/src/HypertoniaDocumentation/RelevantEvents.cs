/*
 * Holds flags for relevant events (percutaneous intervention, bypass operation, laser therapy of
 * the eyes, or none) and counts of stationary and ambulant treatments, all as plain settable
 * properties without validation.
 */
namespace Dorrezo.Evlerio.Beo.HypertoniaDocumentation
{
    public class RelevantEvents 
    {
        private bool _LaserTherapyEyes;
        private bool _ByPassOp;
        private bool _PercutaneIntervention;
        private bool _None;
        public RelevantEvents()
        {
        }

        /// <summary>
        /// None is not a parameter here and stays false whatever the other flags are.
        /// </summary>
        public RelevantEvents(bool percutaneIntervention, bool byPassOp, bool laserTherapyEyes, int amountOfStationaryTreatments, int amountOfAmbulantTreatments)
        {
            _PercutaneIntervention = percutaneIntervention;
            _ByPassOp = byPassOp;
            _LaserTherapyEyes = laserTherapyEyes;
            _AmountOfStationaryTreatments = amountOfStationaryTreatments;
            _AmountOfAmbulantTreatments = amountOfAmbulantTreatments;
        }

        /// <summary>
        /// Independent of the other three flags; setting it changes none of them, and they do not
        /// change it.
        /// </summary>
        public bool None
        {
            get { return _None; }
            set { _None = value; }
        }

        public bool PercutaneIntervention
        {
            get { return _PercutaneIntervention; }
            set { _PercutaneIntervention = value; }
        }

        public bool ByPassOp
        {
            get { return _ByPassOp; }
            set { _ByPassOp = value; }
        }

        public bool LaserTherapyEyes
        {
            get { return _LaserTherapyEyes; }
            set { _LaserTherapyEyes = value; }
        }
        /// <summary>
        /// Both treatment counts accept any int, negatives included, with no range check.
        /// </summary>
        private int _AmountOfStationaryTreatments;

        public int AmountOfStationaryTreatments
        {
            get { return _AmountOfStationaryTreatments; }
            set { _AmountOfStationaryTreatments = value; }
        }

        private int _AmountOfAmbulantTreatments;

        public int AmountOfAmbulantTreatments
        {
            get { return _AmountOfAmbulantTreatments; }
            set { _AmountOfAmbulantTreatments = value; }
        }


    }
}
