/*
 * Converts between ProcedureType values and identifier strings made of the prefix ALLG and a
 * number, and looks up a localized display name using a resource key built from the enum member
 * name.
 */
using System;

namespace Dorrezo.Evlerio.Client.Services
{
	public static class ProcedureTypeConverter
	{
		private static readonly string _ResourcePrefix = "pt";
		public static readonly string ProcedureIdent = "ALLG";

		public static ProcedureType TypeFromString(string typeString)
		{
			if (typeString == null)
			{
				return ProcedureType.None;
			}
			// Matching ignores case: the text must start with ALLG, have more after it, and the
			// rest must parse to a defined value; e.g. "allg05" gives value 5 if defined, anything
			// else gives None.
			string typeUpperCase = typeString.ToUpper();
			//check for valid ident
			if (typeUpperCase.IndexOf(ProcedureIdent) == 0 && typeUpperCase.Length > ProcedureIdent.Length)
			{
				//convert number part to ProcedureType
				int val;
				if (int.TryParse(typeUpperCase.Substring(ProcedureIdent.Length), out val) && Enum.IsDefined(typeof(ProcedureType), val))
				{
					return (ProcedureType)val;
				}
			}
			return ProcedureType.None;
		}

		public static string TypeToString(ProcedureType type)
		{
			// The number is zero-padded to two digits, e.g. value 3 becomes ALLG03.
			return string.Format(ProcedureIdent + "{0:D2}", (int)type);
		}

		public static string TypeToHumanReadableString(ProcedureType type)
		{
			// For an undefined value GetName returns null, so the key is just "pt".
			string key = _ResourcePrefix + Enum.GetName(typeof(ProcedureType), type);
			return SR.ResourceManager.GetString(key);
		}
	}
}
