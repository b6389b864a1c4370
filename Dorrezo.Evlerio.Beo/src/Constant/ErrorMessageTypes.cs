/*
 * Numeric codes 0 through 8 for categories of error messages. They are static readonly ints, not
 * consts, so callers read the values at run time instead of compiling them into their own code.
 */
namespace Dorrezo.Evlerio.Beo.Constant
{
   public  sealed  class ErrorMessageTypes
    {
       
        public ErrorMessageTypes()
        {
        }

        public static readonly int Undefined =0;
        public static readonly int GnrRuleCheckMessages=1;
        public static readonly int ScheinRuleCheckMessage=2;
        public static readonly int DiaRuleCheckMessage=3;
        public static readonly int XpmPdtErrorMessage = 4;
        public static readonly int PerDiaRuleCheckMessage = 5;
        public static readonly int LeistungCheckErrorMessage = 6;
        public static readonly int AdviceMessage = 7;
        public static readonly int DiaKRWRuleCheckMessage = 8;
    }
}
