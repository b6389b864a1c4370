/*
 * Pairs an enum code with its display name, and lets derived factories find the first pair in a
 * list whose Code equals a given enum value.
 */
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Services.Communication.TelematicsModule
{
   public class CodeNamePair
   {
      public CodeNamePair() { }

      public CodeNamePair(System.Enum Code, string Name)
      {
         this.Code = Code;
         this.Name = Name;
      }

      public System.Enum Code { get; set; }

      public string Name { get; set; }

      public override string ToString()
      {
         return Name;
      }
   }

   public abstract class CodeFactory
   {
      protected static CodeNamePair InternalFindCodeFromEnum(List<CodeNamePair> list, System.Enum toFind)
      {
         foreach (CodeNamePair pair in list)
         {
            // Enum Equals matches only the same enum type and value, so two enum types that share
            // an underlying number do not match.
            if (pair.Code.Equals(toFind))
            {
               return pair;
            }
         }
         // When nothing matches, the result is an empty pair whose Code and Name are both null,
         // not null itself, so callers must check its fields.
         return new CodeNamePair();
      }
   }
}
