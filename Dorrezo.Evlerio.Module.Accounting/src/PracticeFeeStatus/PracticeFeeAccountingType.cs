using System;

namespace Dorrezo.Evlerio.Module.Accounting.PracticeFeeStatus
{
   public class PracticeFeeAccountingType
   {
      private AccountingTypeEnum _AccountingType;
      private string _DisplayValue;

      public PracticeFeeAccountingType(AccountingTypeEnum accountingType, string dislayValue)
      {
         _DisplayValue = dislayValue;
         _AccountingType = accountingType;
      }

      public AccountingTypeEnum AccountingType
      {
         get { return _AccountingType; }
         set { _AccountingType = value; }
      }

      public string DisplayedValue
      {
         get { return _DisplayValue; }
         set { _DisplayValue = value; }
      }

      /// <summary>
      /// Yields the enum name rather than DisplayedValue.
      /// </summary>
      public override string ToString()
      {
         return _AccountingType.ToString();
      }

      /// <summary>
      /// Equality compares AccountingType only; DisplayedValue is ignored, so two items with
      /// different texts but the same key are equal.
      /// </summary>
      public override bool Equals(System.Object obj)
      {
         // If parameter is null return false.
         if ((obj == null) || !(obj is PracticeFeeAccountingType))
         {
            return false;
         }

         // Return true if the fields match:
         if (AccountingType == ((PracticeFeeAccountingType)obj).AccountingType)
         {
            return true;
         }
         else
         {
            return false;
         }
      }

      /// <summary>
      /// Hash comes from AccountingType only, matching Equals, so equal items hash alike in
      /// hashed collections and lookups.
      /// </summary>
      public override int GetHashCode()
      {
         return _AccountingType.GetHashCode();
      }
 
   }
}
