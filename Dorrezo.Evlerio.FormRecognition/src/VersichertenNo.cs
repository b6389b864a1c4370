/*
 * Holds an insured number, parsed into an unsigned 64-bit value, together with its position; both
 * Reset and a failed parse leave the value at 0.
 */
namespace Dorrezo.Evlerio.FormRecognition
{
   using System;

   public class VersichertenNo
   {
   #region Felder
   private ulong    _VersichertenNo;
   private FormPos _pos;
   #endregion

   #region Konstruktoren
   public VersichertenNo(double[] dv, double[] tol)
   {
      _pos = new FormPos(dv, tol);
   }
   #endregion
   
   #region Methoden
   public void Reset()
   {
      _VersichertenNo = 0;
   }
	 
   public void Extract(string str)
   {
      try {
         // Non-digit text resets to 0; an empty or null string also yields 0, and values outside
         // ulong's range reset to 0 as well.
         _VersichertenNo = Convert.ToUInt64(str);
      } catch (FormatException) {
         Reset();
      } catch (OverflowException) {
         Reset();
      }
   }
   #endregion
   
   #region Eigenschaften
   public string Data
   {
      get{
         // The number is written back without leading zeros, so input "0012345" reads back as
         // "12345", and a reset or failed value reads back as "0".
         return _VersichertenNo.ToString();
      }
      set{
         // Unlike Extract, this setter catches nothing, so text that is not a number throws
         // FormatException and an out-of-range value throws OverflowException.
         _VersichertenNo = Convert.ToUInt64(value);
      }
   }
   public FormPos Pos
   {
      get{
         return _pos;
      }
      
   }
   
   public void Dump()
   {
     Pos.Dump();
     Console.WriteLine(": " + Data);
   }
   #endregion
   }
}
