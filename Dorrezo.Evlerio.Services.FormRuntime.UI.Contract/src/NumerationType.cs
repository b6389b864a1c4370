/*
 * Names four numbering styles, numeric and alphanumeric, each with one variant.
 */
namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Contract {
        public enum NumerationType {
                numeric = 0,
                alphanumeric = 1,
                alphanumericLeadingA = 2,
                numericStartWithZero = 3
        }
}
