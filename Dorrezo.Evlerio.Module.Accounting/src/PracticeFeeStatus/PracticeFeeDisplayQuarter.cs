/*
 * Pairs a Quarter key with the text shown for it, so a displayed list can hand back the key; both
 * values stay replaceable through the setters.
 */
using Dorrezo.Evlerio.Beo.Common;

namespace Dorrezo.Evlerio.Module.Accounting.PracticeFeeStatus
{
   public class PracticeFeeDisplayQuarter
   {
      private Quarter _QuarterKey;

      private string _QuarterDisplay;

      #region Constructor, Member
      public PracticeFeeDisplayQuarter(
         Quarter quarterKey,
         string quarterDisplay)
      {
         // Nothing is checked here, so null text or key is kept as given.
         _QuarterDisplay = quarterDisplay;
         _QuarterKey = quarterKey;
      }

      public Quarter QuarterKey
      {
         get { return _QuarterKey; }
         set { _QuarterKey = value; }
      }

      public string QuarterDisplay
      {
         get { return _QuarterDisplay; }
         set { _QuarterDisplay = value; }
      }
      #endregion
   }
}
