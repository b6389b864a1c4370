/*
 * Converts lengths between mils (thousandths of an inch) and millimeters using the fixed factor of
 * 0.0254 mm per mil.
 */
namespace Dorrezo.Fxr.WinForms {


    public static class MilsConverter {

        const float _MillimeterInMils = 0.0254f;

        public static float CovertMilsToMillimeters(float mils) {
            return mils * _MillimeterInMils;
        }

        public static float CovertMillimetersToMils(float millimeter) {
            return millimeter / _MillimeterInMils;
        }


    }
}
