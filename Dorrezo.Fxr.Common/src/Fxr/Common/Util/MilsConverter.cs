/*
 * Converts between mils and millimetres with a factor of 0.0254, so 1000 mils give 25.4
 * millimetres and back.
 */
namespace Dorrezo.Fxr.Common.Util
{
    public static class MilsConverter
    {
        private const float _MillimeterInMils = 0.0254f;

        public static float CovertMilsToMillimeters(float mils) => mils * _MillimeterInMils;

        public static float CovertMillimetersToMils(float millimeter) => millimeter / _MillimeterInMils;
    }
}
