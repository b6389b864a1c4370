/*
 * Holds a measured value and its unit as text. Value returns the number converted from radians to
 * degrees when the unit is "rad" in any letter case, and returns the text unchanged for every
 * other unit.
 */
using System;

namespace Bellanix.URRMap
{
    public class CDAPhysicalQuantity
    {
        private string value;
        private string unit;

        public CDAPhysicalQuantity(string value, string unit) 
        {
            this.value = value; 
            this.unit = unit;
        }

        public string Unit
        {
            get { return this.unit; }
        }

        public string Value
        {
            get { return this.ToDegrees; }
        }

        public string ToDegrees
        {
            get
            {
                if (this.unit.ToLower() == "rad")
                {
                    try
                    {
                        // The point becomes a comma and this is written back to the field, so the
                        // stored text keeps the comma even when parsing fails. double.Parse then
                        // reads the text using the current culture.
                        value = value.Replace('.', ',');
                        double rad = double.Parse(value);
                        double deg = rad * 180.0 / Math.PI;
                        return deg.ToString();
                    }
                    catch
                    {
                        return value;
                    }
                } 
                else 
                {
                    return value;
                }
            }
        }
    }
}
