/*
 * Holds a color paired with a float value, both set by the constructor and changeable later
 * through the properties; it does no drawing and no checking of the value.
 */
namespace Dorrezo.Evlerio.Module.Patient.PatientManagement
{
    using System.Drawing;

    public class MarkerLine
    {
        private System.Drawing.Color _MarkColor;
        private float _MarkValue;

        public System.Drawing.Color MarkColor
        {
            get
            {
                return _MarkColor;
            }
            set
            {
                _MarkColor = value;
            }
        }

        public float MarkValue
        {
            get
            {
                return _MarkValue;
            }
            set
            {
                _MarkValue = value;
            }
        }

        public MarkerLine(System.Drawing.Color color, float val)
        {
            _MarkColor = color;
            _MarkValue = val;
        }
    }
}
