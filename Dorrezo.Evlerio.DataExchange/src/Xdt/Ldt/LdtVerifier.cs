using System;
using System.Xml;
using System.Xml.XPath;

namespace Dorrezo.Evlerio.DataExchange.Xdt.Ldt
{
	/// <summary>
	/// Summary description for LdtVerifier.
	/// </summary>
	public class LdtVerifier
	{
	    /// <summary>
	    /// Stays null when the default constructor is used, and nothing in this class reads it
	    /// back.
	    /// </summary>
	    private XmlDocument _Rules;
	    /// <summary>
	    /// Boundary between the old and new fee number formats in rule 493: an entry date on or
	    /// after this day uses the newer pattern.
	    /// </summary>
	    private readonly DateTime _CUT_OVER_DATE = new DateTime(2005,4,1);
	  
	    /// <summary>
		/// Default constructor.
		/// </summary>
		public LdtVerifier()
		{
		}

		/// <summary>
		/// Contructor which allows to specify the rules.
		/// </summary>
		/// <param name="rules"></param>
		public LdtVerifier(XmlDocument rules)
		{
			this._Rules = rules;
		}


		/// <summary>
		/// Method that triggers the verification of the ldt against
		/// the configured rules.
		/// </summary>
		/// <param name="ldt">The ldt to be verified</param>
		public void Verify(IXPathNavigable ldt)
		{
			// Builds a navigator over the document, but no rule is run against it, so every
			// document passes without an error.
			XPathNavigator docNav = ldt.CreateNavigator();
		}


		/// <summary>
		/// Reads the rule configuration. Currently this has no effect.
		/// </summary>
		public void ReadRuleConfig()
		{

		}

		private void GetRules()
		{
		} 


		/// <summary>
		/// Matches an empty value against an empty pattern, so the arguments are ignored and the
		/// result is always true.
		/// </summary>
		private bool VerifyRegexRule(string rulenumber, string propertyName, XPathNavigator ldt)
		{
			string value = "";
			string regex = "";

			return System.Text.RegularExpressions.Regex.Match(value,regex).Success;
		}

		/// <summary>
		/// Returns the text of the first node the path selects, or an empty string when nothing
		/// matches, so callers cannot tell a missing field from an empty one.
		/// </summary>
		private string GetValue(string nodeName, XPathNavigator document)
		{
			XPathNavigator node = document.SelectSingleNode(nodeName);
			if( node != null)
			{
				return node.ToString();
			}
			return String.Empty;
		}

		//Kapitel 2.6.5.1

		/// <summary>
		/// überweisung von muss sich von arztnummer unterscheiden.
		/// Rule 319.
		/// </summary>
		/// <param name="ldt"></param>
		/// <returns></returns>
		private bool VerifyRule319(XPathNavigator ldt)
		{
			string ueberweisungvon = GetValue("ueberweisungvon",ldt);
			string arztnummererstveranlasser = GetValue("arztnummererstveranlasser",ldt);

			// A missing value on either side leaves nothing to compare, so the rule counts as
			// passed.
			if(string.IsNullOrEmpty(ueberweisungvon) || string.IsNullOrEmpty(arztnummererstveranlasser))
			{
				return true;
			}
			else 
			{
				// Ordinal, case-sensitive comparison: "a1" and "A1" count as different numbers.
				return !ueberweisungvon.Equals(arztnummererstveranlasser);
			}
		}

		/// <summary>
		/// Einheit Pflicht für Anwenderergebnissätze. 
		/// Rule 378.
		/// </summary>
		/// <param name="ldt"></param>
		/// <returns></returns>
		private bool VerifyRule378(XPathNavigator ldt)
		{
			// Select returns an iterator that has not been moved yet, so Current is the context
			// node and not the "satzart" match. Every Select(...).Current.Value in these rules
			// reads the same context value, whatever the path.
			string satzart = ldt.Select("satzart").Current.Value;
			// The rule applies only to record types 8201 to 8204; any other type passes.
			if(	"8201".Equals(satzart) || "8202".Equals(satzart) || "8203".Equals(satzart) || "8204".Equals(satzart))
			{
				string ergebnis = ldt.Select("ergebniswert").Current.Value;
				string einheit  = ldt.Select("einheit").Current.Value;
				if(!string.IsNullOrEmpty(ergebnis))
				{
					// A result value without a unit fails; with no result value, the unit is not
					// checked.
					return !string.IsNullOrEmpty(einheit);
				}
			}
			return true;
		}

		/// <summary>
		/// Kosten müssen gefüllt sein, wenn bei Gebührennummer 32xxx (Sachkosten) 
		/// der Abrechnungstyp K (Kosten) angegeben wurde. 
		/// Rule 384.
		/// </summary>
		/// <param name="ldt"></param>
		/// <returns></returns>
		private bool VerifyRule384(XPathNavigator ldt)
		{
			string satzart = ldt.Select("satzart").Current.Value;
			if(	"8201".Equals(satzart) || "8202".Equals(satzart) || "8203".Equals(satzart) || "8204".Equals(satzart))
			{
				string gnr = ldt.Select("gnr").Current.Value;
				// Ordinal prefix check, so "32" matches the numbers 32000 to 32999 and also
				// shorter ones such as "32".
				if(!string.IsNullOrEmpty(gnr) && gnr.StartsWith("32", StringComparison.Ordinal))
				{
					string abrechnungstyp = ldt.Select("abrechnungstyp").Current.Value;
					if("K".Equals(abrechnungstyp))
					{
						// Costs are required only when the fee number starts with "32" and the
						// billing type is exactly "K".
						return !string.IsNullOrEmpty(ldt.Select("kosten").Current.Value);
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Abrechnungstyp darf nicht gefüllt sein und GOP muss gefüllt sein, wenn als 
		/// Abrechnung-gsgrundlage G definiert wurde. 
		/// Rule 386.
		/// </summary>
		/// <param name="ldt"></param>
		/// <returns></returns>
		private bool VerifyRule386(XPathNavigator ldt)
		{
			return true;
		}

		/// <summary>
		/// Für GNR einer GOA Pflicht wird GOA als Abrechnungsgrundlage (Feld 6100) angegeben. 
		/// Es müssen im Abrechnungssatz zusätzlich Abrechnungstyp (Feld 6112) und GOP 
		/// (Feld 6113) gefüllt sein.
		/// Rule 387.
		/// </summary>
		/// <param name="ldt"></param>
		/// <returns></returns>
		private bool VerifyRule387(XPathNavigator ldt)
		{
			string gnr = ldt.Select("gnr").Current.Value;
			if(!string.IsNullOrEmpty(gnr))
			{
				string abrechnungstyp = ldt.Select("abrechnungstyp").Current.Value;
				string gebordnung = ldt.Select("gebordnung").Current.Value;
				// Once a fee number is present, both the billing type and the fee schedule are
				// required.
				return !string.IsNullOrEmpty(abrechnungstyp) && !string.IsNullOrEmpty(gebordnung);
			}
			return true;
		}

		/// <summary>
		/// Bei Vorsorgeuntersuchungen darf die Befundart "E" oder "N" sein. In diesem Fall darf die GNR nicht angegeben werden. 
		/// Rule 391.
		/// </summary>
		/// <param name="ldt"></param>
		/// <returns></returns>
		private bool VerifyRule391(XPathNavigator ldt)
		{
			string satzart = ldt.Select("satzart").Current.Value;
			if("8201".Equals(satzart) || "8202".Equals(satzart) || "8203".Equals(satzart) || "8204".Equals(satzart))
			{
				string befund = ldt.Select("befundart").Current.Value;
				// Any result kind other than "E" or "N", including an empty one, requires the fee
				// number to be empty.
				if(!"E".Equals(befund) && !"N".Equals(befund))
				{
					return string.IsNullOrEmpty(ldt.Select("gnr").Current.Value);
				}
			}
			return true;
		}

		/// <summary>
		/// Spezifikation muss angegeben werden, wenn Identifikation und/oder Bezeichnung gefüllt ist. 
		/// Rule 393.
		/// </summary>
		/// <param name="ldt"></param>
		/// <returns></returns>
		private bool VerifyRule393(XPathNavigator ldt)
		{
			string identifikation = ldt.Select("probenmaterialident").Current.Value;
			string bezeichnung = ldt.Select("probenmaterialbezeichnung").Current.Value;
			// Specification is needed only when an identification or a designation is given.
			if(string.IsNullOrEmpty(identifikation) && string.IsNullOrEmpty(bezeichnung))
			{
				return true;
			}
			else
			{
				string spezifikation = ldt.Select("probenmaterialspezifikation").Current.Value;
				return !string.IsNullOrEmpty(spezifikation);
			}
		}

		/// <summary>
		/// Normwert(e) muss(müssen) angegeben werden, sofern ein Ergebnissatz (8215-8218) 
		/// oder ein Anforderungssatz (8219) versendet wird. Normen müssen nicht angegeben 
		/// werden, wenn es sich um eine N-, E-, S-Information baut. 
		/// Rule 394.
		/// </summary>
		/// <param name="ldt"></param>
		/// <returns></returns>
		private bool VerifyRule394(XPathNavigator ldt)
		{
			return true;
		}

		/// <summary>
		/// Wenn GNR gefüllt ist, muss auch die Abrechnungsart angegeben werden. 
		/// Rule 397.
		/// </summary>
		/// <param name="ldt"></param>
		/// <returns></returns>
		private bool VerifyRule397(XPathNavigator ldt)
		{
			return true;
		}

		/// <summary>
		/// Scheinabrechnungszeitpunkt und Art der Leistung (Feld 6111) 
		/// müssen angegeben werden, wenn Gebührennummer (Feld 6112) gefüllt ist. 
		/// Rule 398.
		/// </summary>
		/// <param name="ldt"></param>
		/// <returns></returns>
		private bool VerifyRule398(XPathNavigator ldt)
		{
			return true;
		}

		/// <summary>
		/// Rule 399.
		/// </summary>
		/// <param name="ldt"></param>
		/// <returns></returns>
		private bool VerifyRule399(XPathNavigator ldt)
		{
			return true;
		}

		/// <summary>
		/// Es muss eine Testidentifikation oder ein Anforderungstext gefüllt sein. 
		/// Rule 401.
		/// </summary>
		/// <param name="ldt"></param>
		/// <returns></returns>
		private bool VerifyRule401(XPathNavigator ldt)
		{
			string satzart = ldt.Select("satzart").Current.Value;
			//Ein Satz der Satzart 8203 oder 8204 muss gesendet werden, wenn ein Test gelöscht oder storniert wird. 
			if("8203".Equals(satzart) || "8204".Equals(satzart))
			{
				string testident = ldt.Select("testident").Current.Value;
				string anforderung =  ldt.Select("anforderungen").Current.Value;
				// Either the test ident or the request text is enough.
				return !string.IsNullOrEmpty(testident) || !string.IsNullOrEmpty(anforderung);
			}
			return true;
		}

		/// <summary>
		/// Für GNR einer GOÄ Pflicht wird GOÄ als Abrechnungsgrundlage (Feld 6100) angegeben. 
		/// Rule 402.
		/// </summary>
		/// <param name="ldt"></param>
		/// <returns></returns>
		private bool VerifyRule402(XPathNavigator ldt)
		{
			return true;
		}

		/// <summary>
		/// Für GNR einer KVB-Ziffer Pflicht wird SV6 als Abrechnungsgrundlage (Feld 6100) angegeben. 
		/// Rule 403.
		/// </summary>
		/// <param name="ldt"></param>
		/// <returns></returns>
		private bool VerifyRule403(XPathNavigator ldt)
		{
			return true;
		}

		/// <summary>
		/// Bei einer Mutter-Kindvorsorge muss die kurative/präventive Maßnahme angegeben werden. 
		/// Rule 404.
		/// </summary>
		/// <param name="ldt"></param>
		/// <returns></returns>
		private bool VerifyRule404(XPathNavigator ldt)
		{
			string scheinuntergruppe = ldt.Select("scheinuntergruppe").Current.Value;
			string kurativpraeventiv = ldt.Select("kurativpraeventiv").Current.Value;
			// Subgroup "27" requires the curative/preventive field; every other subgroup requires
			// it to be empty.
			if("27".Equals(scheinuntergruppe))
			{
				return !string.IsNullOrEmpty(kurativpraeventiv);
			}
			else
			{
				return string.IsNullOrEmpty(kurativpraeventiv);
			}
		}

		/// <summary>
		/// Bei der Löschung bzw. der Stornierung muss der Befund identifiziert werden können. 
		/// Es muss also entweder die Berichtsindentifikation oder Patientenname, Patientenvorname und Geburtsdatum im Feldsatz enthalten sein.
		/// Rule 409.
		/// </summary>
		/// <param name="ldt"></param>
		/// <returns></returns>
		private bool VerifyRule409(XPathNavigator ldt)
		{
			string satzart = ldt.Select("satzart").Current.Value;
			//Ein Satz der Satzart 8201 oder 8202 muss gesendet werden, wenn ein Befund gelöscht oder storniert wird.
			if("8201".Equals(satzart) || "8203".Equals(satzart) || "8204".Equals(satzart))
			{
				string berichtsid= ldt.Select("berichtsident").Current.Value;
				string nachname	 = ldt.Select("name").Current.Value;
				string vorname	 = ldt.Select("vorname").Current.Value;
				string geb		 = ldt.Select("geburtsdatum").Current.Value;
				// A report id on its own is enough; without one, surname, first name and birth
				// date must all be present.
				return !string.IsNullOrEmpty(berichtsid) || 
					(!string.IsNullOrEmpty(nachname) && !string.IsNullOrEmpty(vorname) && !string.IsNullOrEmpty(geb));
			}
			return true;
		}

		/// <summary>
		/// Für GNR einer HOZ Pflicht wird HOZ als Abrechnungsgrundlage (Feld 6100) angegeben. 
		/// Rule 422.
		/// </summary>
		/// <param name="ldt"></param>
		/// <returns></returns>
		private bool VerifyRule422(XPathNavigator ldt)
		{
			return true;
		}

		/// <summary>
		/// Wenn GNR gefüllt ist, muss auch die Art der Leistung (Feld 6111) angegeben werden. 
		/// Rule 423.
		/// </summary>
		/// <param name="ldt"></param>
		/// <returns></returns>
		private bool VerifyRule423(XPathNavigator ldt)
		{
			return true;
		}

		/// <summary>
		/// Wenn die LaborNummer nicht angegeben wird, muss Labordaten 
		///(Feldkennung 8321 - 8387) angegeben werden. 
		/// Rule 425.
		/// </summary>
		/// <param name="ldt"></param>
		/// <returns></returns>
		private bool VerifyRule425(XPathNavigator ldt)
		{
			string nummer = ldt.Select("labor").Current.Value;
			string name = ldt.Select("laborname").Current.Value;
			string strasse = ldt.Select("laborstrasse").Current.Value;
			string plz = ldt.Select("laporplz").Current.Value;
			string ort = ldt.Select("laborort").Current.Value;
			// A laboratory number on its own is enough; without one, all four address fields are
			// required.
			return !string.IsNullOrEmpty(nummer) || 
				(!string.IsNullOrEmpty(name) && !string.IsNullOrEmpty(strasse) && !string.IsNullOrEmpty(plz) && !string.IsNullOrEmpty(ort));
		}

		/// <summary>
		/// Leistungen in x-Scheinen müssen immer in Verbindung mit der Art des Ergebnisses (Feld 9202) angegeben werden. 
		/// Rule 429.
		/// </summary>
		/// <param name="ldt"></param>
		/// <returns></returns>
		private bool VerifyRule429(XPathNavigator ldt)
		{
			return true;
		}

		/// <summary>
		/// Bei Vorsorgeuntersuchungen müssen die überweisungsRelevanten Felder gefüllt sein. 
		/// Rule 430.
		/// </summary>
		/// <param name="ldt"></param>
		/// <returns></returns>
		private bool VerifyRule430(XPathNavigator ldt)
		{
			string scheinuntergruppe = ldt.Select("scheinuntergruppe").Current.Value;
			string arztnummerveranlasser = ldt.Select("arztnummererstveranlasser").Current.Value;
			string indikation = ldt.Select("ausnahmeindikation").Current.Value;
			// Subgroup "27" requires both referral fields; for every other subgroup both must be
			// empty.
			if("27".Equals(scheinuntergruppe))
			{
				return (!string.IsNullOrEmpty(arztnummerveranlasser) && !string.IsNullOrEmpty(indikation));
			}
			else
			{
				return (string.IsNullOrEmpty(arztnummerveranlasser) && string.IsNullOrEmpty(indikation));
			}
		}  


		//Kapitel 2.6.5.2


		/// <summary>
		/// Bei 01.1 (Anlage 1) ist das Format der GNR: alpha-numerisch (G-Alphanummerisch). 
		/// K-Alphanummerisch ist alphanummerisch (Zahlen von 0-9, Buchstaben A-Z, Ä, Ö, Ü, aerw). 
		/// Das letzte Zeichen einer Ziffer wird als Leistungsbeschreibung [/LKZ] (= Prüfziffer) 
		/// vergeben. Die Berechnung der Prüfziffer geben Sie bitte im Flussdiagramm (Anhang)
		/// bei 5.2 Prüfziffernberechnung ein. 
		/// 
		/// Rule 492.
		/// </summary>
		/// <param name="ldt"></param>
		/// <returns></returns>
		private bool VerifyRule492(XPathNavigator ldt)
		{
			string gebO = ldt.Select("gebordnung").Current.Value;
			string gnr = ldt.Select("gnr").Current.Value;

			// Only fee schedules "3", "4" and "5" are checked against the pattern; any other value
			// passes.
			if("3".Equals(gebO) || "4".Equals(gebO) || "5".Equals(gebO))
			{
				return System.Text.RegularExpressions.Regex.Match(gnr,@"G-Alpha[n[n[n[n]]]K-alpha[aerw]]][/Lkz]").Success;
			}
			return true;
		}
		
		/// <summary>
		/// GNR von einem Praxiscomputer
		///Wenn 01.2 verwendet wird, sind im Gegensatz zu 01.1 zwei unterschiedliche
		///Gebührenblöcke vorhanden. Im Feldkontext 8310 gibt der Absender an, ob sich dieser
		///Block auf Kassen- oder Privatpatienten bezieht. Da nur ein Gebührenblock erlaubt ist,
		///braucht auch nur der Inhalt diesen Blockes überprüft werden. Der Gebührenblock darf im
		///Ergebnis nur die Ziffern 3 (GOÄ), 4 (GOA) und 5 (SVK)
		/// enthalten. Bei 01.2 (Anlage 2) ist das Format der GNR für SVK : Vor dem 01.04.2005
		/// I-, [A-], I-, [AB-], I/[A/TL/V/Z]-/[ABZ019.#$*<>] und nach dem 01.04.2005
		/// Format I, [A], I, [AB], I, [ABZTV] bzw. I, [A], I, [AB], I/ [ABZTV] für [ABZ019.#$*<>]. 
		/// 
		/// Rule 493
		/// </summary>
		/// <param name="ldt"></param>
		/// <returns></returns>
		private bool VerifyRule493(XPathNavigator ldt)
		{
			string gebO = ldt.Select("gebordnung").Current.Value;
			string gnr = ldt.Select("gnr").Current.Value;

			// Parsed before the schedule check, so the date is read even when the rule does not
			// apply.
			DateTime eingang = Util.ParseDate(ldt.Select("eingangsdatum").Current.Value);

			if("1".Equals(gebO) || "2".Equals(gebO))
			{
				//Format nach dem 01.04.2005
				if(eingang.CompareTo(this._CUT_OVER_DATE) >= 0)
				{
					return System.Text.RegularExpressions.Regex.Match(gnr,@"[0-9]{5}[A-Z]{?}").Success;
				}
					//Format vor dem 01.04.2005
				else 
				{
					return System.Text.RegularExpressions.Regex.Match(gnr,@"[A-Z][0-9]{0, 4}|[0-9]{1, 4}[A-Zabcd]{?}[A-Z1234]{?}[/][ABZ019.#$*<>]").Success;
				}
			}
			return true;
		}
	}
}
