/*
 * Holds a key made of five strings and two optional references to parent keys of the same type.
 */
namespace Dorrezo.Common.FHIR.eTerminservice
{
   public class ZALVINIAKey
    {
        public ZALVINIAKey()
        {
        }


        public ZALVINIAKey KeyParentFG { get; set; }
        public ZALVINIAKey KeyParentFR { get; set; }
        public string V { get; set; }
        public string DN { get; set; }
        public string S { get; set; }
        public string SV { get; set; }

        public string R { get; set; }
    }
}
