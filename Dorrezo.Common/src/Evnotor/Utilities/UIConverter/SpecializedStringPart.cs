/*
 * Plain data holder for one piece of text and its formatting and placement settings; it has no
 * logic.
 */
using Dorrezo.Common.Util;

namespace Evnotor.Utilities.UIConverter
{
    public class SpecializedStringPart
    {

        public string StringValue { get; set; }

        public string SeparatorBefore { get; set; }

        public bool IsLineEnd { get; set; }

        public bool Bold { get; set; }

        public SpecializedStringPartPriority Priority { get; set; }

    }
}
