/*
 * Parameter names pairing a first name with a gender; each constant has a leading underscore that
 * its value lacks.
 */
namespace Dorrezo.Evlerio.Dal.PatientManagement.Library
{
    class GenderParams
    {
        public const string _FirstName = "FirstName";
        public const string _Gender = "Gender";
    }
}
