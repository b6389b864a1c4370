/*
 * Maps ContractType values to fixed text keys and back; both switches list the same five pairs, so
 * each of those values survives a GetText then GetType round trip unchanged.
 */
namespace Dorrezo.Evlerio.Security.Wrapper
{
	public class ContractTypeText
	{
		public static string GetText(ContractType t)
		{
			switch (t)
			{
				case ContractType.FaIv:			return "IntegrierteVersorgungFacharzt";
				case ContractType.FaV:			return "FachaerztlicheVersorgung";
				case ContractType.HaIv:			return "IntegrierteVersorgungHausarzt";
				case ContractType.HzV:			return "HausarztzentrierteVersorgung";
				case ContractType.KvV:			return "KvVertrag";
			}
			return string.Empty;
		}

		public static ContractType GetType(string t)
		{
			switch (t)
			{
				case "IntegrierteVersorgungFacharzt":			return ContractType.FaIv;
				case "FachaerztlicheVersorgung":				return ContractType.FaV;
				case "IntegrierteVersorgungHausarzt":			return ContractType.HaIv;
				case "HausarztzentrierteVersorgung":			return ContractType.HzV;
				case "KvVertrag":								return ContractType.KvV;
			}
			// Any unknown text, including the empty string GetText returns for unlisted values,
			// falls back to HzV.
			return ContractType.HzV;
		}
	}
}
