/*
 * Holds a fee status key and its display text, both fixed once built. ToString gives the enum name
 * rather than the display text, and equality stays by reference.
 */
namespace Dorrezo.Evlerio.Module.Accounting.PracticeFeeStatus
{
   public class PracticeFeeStatus
   {
      private PracticeFeeStatusEnum _KeyValue;
      private string _DisplayValue;

      public PracticeFeeStatus(PracticeFeeStatusEnum keyValue, string displayValue)
      {
         _KeyValue = keyValue;
         _DisplayValue = displayValue;
      }
 

      public PracticeFeeStatusEnum KeyValue
      {
         get { return _KeyValue; }
      }

      public string DisplayValue
      {
         get { return _DisplayValue; }
      }

      public override string ToString()
      {
         return _KeyValue.ToString();
      }
   }
}
