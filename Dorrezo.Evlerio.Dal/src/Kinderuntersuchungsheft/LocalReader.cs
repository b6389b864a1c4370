/*
 * Fills an existing child examination booklet object and its per-examination sub-objects from a
 * locally stored XML document. ReadDataFromLocalXML finds the first "Kinderuntersuchungsheft"
 * element and hands its direct children, as one flat list, to a reader method per examination.
 * Each reader looks values up by element name through three helpers that take the string in the
 * element's "value" attribute. GetElementValue and GetDateTimeValue throw KinderUHeftLoadException
 * when a named element is absent, while GetNullableElementValue yields an empty string. A throw
 * stops the load midway, so properties written before it stay changed.
 */
using System;
using System.Xml;
using Dorrezo.Evlerio.Beo.MutterKindPaket;

namespace Dorrezo.Evlerio.Dal.Kinderuntersuchungsheft
{
	/// <summary>
	/// Holds no fields: every method works only on its parameters, so calls share no state and can
	/// run in any order or concurrently on different inputs.
	/// </summary>
	internal static class LocalReader
	{
		/// <summary>
		/// Changes pKinderuntersuchungsheft in place rather than returning a new object. Each
		/// examination sub-object it reaches through the booklet must already exist, because the
		/// readers set properties on it.
		/// </summary>
		internal static void ReadDataFromLocalXML (KinderuntersuchungsheftBO pKinderuntersuchungsheft, XmlDocument pLocalXml)
		{
			// GetElementsByTagName searches the whole document at any depth, so the booklet
			// element need not be the document element. When several match, only the first is
			// read.
			XmlNodeList xmlNodes = pLocalXml.GetElementsByTagName ("Kinderuntersuchungsheft");
			XmlNode xmlRootNode;
			if (xmlNodes.Count > 0)
			{
				xmlRootNode = xmlNodes[0];
				// From here on only the direct children of the booklet element are searched. An
				// element nested one level deeper is not found by any lookup helper.
				xmlNodes = xmlRootNode.ChildNodes;
			}
			else
			{
				// Thrown before any property is touched, so a document without the booklet element
				// leaves the object unchanged.
				throw new KinderUHeftLoadException (SR.LoadException_NoRootNode);
			}

			// GetDateTimeValue runs twice here. It throws if DocumentationDate is absent. If the
			// value cannot be parsed it returns null, so Date keeps whatever it held before.
			if (GetDateTimeValue ("DocumentationDate", xmlNodes).HasValue)
				pKinderuntersuchungsheft.Date = Convert.ToDateTime (GetDateTimeValue ("DocumentationDate", xmlNodes));

			// The readers run in this fixed order over the same child list. If one throws, the
			// sub-objects filled earlier keep their new values and the later ones are left
			// untouched.
			ReadLocalU2Data (xmlNodes, pKinderuntersuchungsheft.U2BOInstanz);
			ReadLocalU3Data (xmlNodes, pKinderuntersuchungsheft.U3BOInstanz);
			ReadLocalU3SonoData (xmlNodes, pKinderuntersuchungsheft.U3HueftsonographieBOInstanz);
			ReadLocalU4Data (xmlNodes, pKinderuntersuchungsheft.U4BOInstanz);
			ReadLocalU5Data (xmlNodes, pKinderuntersuchungsheft.U5BOInstanz);
			ReadLocalU6Data (xmlNodes, pKinderuntersuchungsheft.U6BOInstanz);
			ReadLocalU7Data (xmlNodes, pKinderuntersuchungsheft.U7BOInstanz);
			ReadLocalU8Data (xmlNodes, pKinderuntersuchungsheft.U8BOInstanz);
			ReadLocalU9Data (xmlNodes, pKinderuntersuchungsheft.U9BOInstanz);
			ReadLocalU10J1Data (xmlNodes, pKinderuntersuchungsheft.U10J1BOInstanz);
		}

		private static void ReadLocalU2Data (XmlNodeList pNodes, U2BO pU2)
		{
			// The three status flags are not wrapped in try blocks. A missing element throws
			// KinderUHeftLoadException, and a value other than "true" or "false" (any letter case)
			// makes Convert.ToBoolean throw FormatException. Either one aborts the whole load.
			pU2.U2BOUntersuchungsstatusMit = Convert.ToBoolean (GetElementValue ("U2BOUntersuchungsstatusMit", pNodes));
			pU2.U2BOUntersuchungsstatusOhne = Convert.ToBoolean (GetElementValue ("U2BOUntersuchungsstatusOhne", pNodes));
			pU2.U2BOUntersuchungsstatusOffen = Convert.ToBoolean (GetElementValue ("U2BOUntersuchungsstatusOffen", pNodes));

			// Unlike the status flags, these finding flags are optional. The bare catch absorbs a
			// missing element, a missing value attribute and an unparsable value alike, and each
			// case stores false. The same pattern repeats for each examination that has finding
			// flags.
			try
			{
				pU2.U2BodyAtemfrequenzstoerung30Min = Convert.ToBoolean (GetElementValue ("U2BodyAtemfrequenzstoerung30Min", pNodes));
			}
			catch
			{
				pU2.U2BodyAtemfrequenzstoerung30Min = false;
			}
			try
			{
				pU2.U2BodyAtemfrequenzstoerung50Min = Convert.ToBoolean (GetElementValue ("U2BodyAtemfrequenzstoerung50Min", pNodes));
			}
			catch
			{
				pU2.U2BodyAtemfrequenzstoerung50Min = false;
			}
			try
			{
				pU2.U2BodyHerzaktionBeschleunigt = Convert.ToBoolean (GetElementValue ("U2BodyHerzaktionBeschleunigt", pNodes));
			}
			catch
			{
				pU2.U2BodyHerzaktionBeschleunigt = false;
			}
			try
			{
				pU2.U2BodyHerzaktionUnregelmaessig = Convert.ToBoolean (GetElementValue ("U2BodyHerzaktionUnregelmaessig", pNodes));
			}
			catch
			{
				pU2.U2BodyHerzaktionUnregelmaessig = false;
			}
			try
			{
				pU2.U2BodyHerzaktionVerlangsamt = Convert.ToBoolean (GetElementValue ("U2BodyHerzaktionVerlangsamt", pNodes));
			}
			catch
			{
				pU2.U2BodyHerzaktionVerlangsamt = false;
			}

			// The diagnosis texts are read only if the sub-object's Date is set and not
			// DateTime.MinValue. Nothing in this class assigns that Date, so it depends on the
			// object's state before the call. Otherwise the existing texts stay as they are.
			if (pU2.Date.HasValue && !(DateTime.MinValue.Equals (pU2.Date)))
			{
				// GetNullableElementValue returns the attribute string or String.Empty, so
				// ToString never sees null. A missing element therefore overwrites an earlier text
				// with "".
				pU2.U2BodyAbzuklaerendeVerdachtsdiagnoseText1 = GetNullableElementValue("U2BodyAbzuklaerendeVerdachtsdiagnoseText1", pNodes).ToString();
				pU2.U2BodyAbzuklaerendeVerdachtsdiagnoseText2 = GetNullableElementValue("U2BodyAbzuklaerendeVerdachtsdiagnoseText2", pNodes).ToString();
				pU2.U2BodyAbzuklaerendeVerdachtsdiagnoseText3 = GetNullableElementValue("U2BodyAbzuklaerendeVerdachtsdiagnoseText3", pNodes).ToString();
				pU2.U2BodyAbzuklaerendeVerdachtsdiagnoseText4 = GetNullableElementValue("U2BodyAbzuklaerendeVerdachtsdiagnoseText4", pNodes).ToString();
			}
		}

		/// <summary>
		/// Same scheme as the U2 reader, but it has only the three heart-action flags as optional,
		/// false-defaulting values.
		/// </summary>
		private static void ReadLocalU3Data (XmlNodeList pNodes, U3BO pU3)
		{
			pU3.U3BOUntersuchungsstatusMit = Convert.ToBoolean (GetElementValue ("U3BOUntersuchungsstatusMit", pNodes));
			pU3.U3BOUntersuchungsstatusOhne = Convert.ToBoolean (GetElementValue ("U3BOUntersuchungsstatusOhne", pNodes));
			pU3.U3BOUntersuchungsstatusOffen = Convert.ToBoolean (GetElementValue ("U3BOUntersuchungsstatusOffen", pNodes));
			try
			{
				pU3.U3BodyHerzaktionBeschleunigt = Convert.ToBoolean (GetElementValue ("U3BodyHerzaktionBeschleunigt", pNodes));
			}
			catch
			{
				pU3.U3BodyHerzaktionBeschleunigt = false;
			}
			try
			{
				pU3.U3BodyHerzaktionUnregelmaessig = Convert.ToBoolean (GetElementValue ("U3BodyHerzaktionUnregelmaessig", pNodes));
			}
			catch
			{
				pU3.U3BodyHerzaktionUnregelmaessig = false;
			}
			try
			{
				pU3.U3BodyHerzaktionVerlangsamt = Convert.ToBoolean (GetElementValue ("U3BodyHerzaktionVerlangsamt", pNodes));
			}
			catch
			{
				pU3.U3BodyHerzaktionVerlangsamt = false;
			}

			// Same date gate as in the other readers. Example: a Date of DateTime.MinValue counts
			// as unset, and the four texts keep their prior values.
			if (pU3.Date.HasValue && !(DateTime.MinValue.Equals (pU3.Date)))
			{
				pU3.U3BodyAbzuklaerendeVerdachtsdiagnoseText1 = GetNullableElementValue("U3BodyAbzuklaerendeVerdachtsdiagnoseText1", pNodes).ToString();
				pU3.U3BodyAbzuklaerendeVerdachtsdiagnoseText2 = GetNullableElementValue("U3BodyAbzuklaerendeVerdachtsdiagnoseText2", pNodes).ToString();
				pU3.U3BodyAbzuklaerendeVerdachtsdiagnoseText3 = GetNullableElementValue("U3BodyAbzuklaerendeVerdachtsdiagnoseText3", pNodes).ToString();
				pU3.U3BodyAbzuklaerendeVerdachtsdiagnoseText4 = GetNullableElementValue("U3BodyAbzuklaerendeVerdachtsdiagnoseText4", pNodes).ToString();
			}
		}

		/// <summary>
		/// Mirrors the U3 reader with U4-prefixed element names; status flags are required,
		/// heart-action flags default to false.
		/// </summary>
		private static void ReadLocalU4Data (XmlNodeList pNodes, U4BO pU4)
		{
			pU4.U4BOUntersuchungsstatusMit = Convert.ToBoolean (GetElementValue ("U4BOUntersuchungsstatusMit", pNodes));
			pU4.U4BOUntersuchungsstatusOhne = Convert.ToBoolean (GetElementValue ("U4BOUntersuchungsstatusOhne", pNodes));
			pU4.U4BOUntersuchungsstatusOffen = Convert.ToBoolean (GetElementValue ("U4BOUntersuchungsstatusOffen", pNodes));
			try
			{
				pU4.U4BodyHerzaktionBeschleunigt = Convert.ToBoolean (GetElementValue ("U4BodyHerzaktionBeschleunigt", pNodes));
			}
			catch
			{
				pU4.U4BodyHerzaktionBeschleunigt = false;
			}
			try
			{
				pU4.U4BodyHerzaktionUnregelmaessig = Convert.ToBoolean (GetElementValue ("U4BodyHerzaktionUnregelmaessig", pNodes));
			}
			catch
			{
				pU4.U4BodyHerzaktionUnregelmaessig = false;
			}
			try
			{
				pU4.U4BodyHerzaktionVerlangsamt = Convert.ToBoolean (GetElementValue ("U4BodyHerzaktionVerlangsamt", pNodes));
			}
			catch
			{
				pU4.U4BodyHerzaktionVerlangsamt = false;
			}

			if (pU4.Date.HasValue && !(DateTime.MinValue.Equals (pU4.Date)))
			{
				pU4.U4BodyAbzuklaerendeVerdachtsdiagnoseText1 = GetNullableElementValue("U4BodyAbzuklaerendeVerdachtsdiagnoseText1", pNodes).ToString();
				pU4.U4BodyAbzuklaerendeVerdachtsdiagnoseText2 = GetNullableElementValue("U4BodyAbzuklaerendeVerdachtsdiagnoseText2", pNodes).ToString();
				pU4.U4BodyAbzuklaerendeVerdachtsdiagnoseText3 = GetNullableElementValue("U4BodyAbzuklaerendeVerdachtsdiagnoseText3", pNodes).ToString();
				pU4.U4BodyAbzuklaerendeVerdachtsdiagnoseText4 = GetNullableElementValue("U4BodyAbzuklaerendeVerdachtsdiagnoseText4", pNodes).ToString();
			}
		}

		/// <summary>
		/// Mirrors the U3 reader with U5-prefixed element names.
		/// </summary>
		private static void ReadLocalU5Data (XmlNodeList pNodes, U5BO pU5)
		{
			pU5.U5BOUntersuchungsstatusMit = Convert.ToBoolean (GetElementValue ("U5BOUntersuchungsstatusMit", pNodes));
			pU5.U5BOUntersuchungsstatusOhne = Convert.ToBoolean (GetElementValue ("U5BOUntersuchungsstatusOhne", pNodes));
			pU5.U5BOUntersuchungsstatusOffen = Convert.ToBoolean (GetElementValue ("U5BOUntersuchungsstatusOffen", pNodes));
			try
			{
				pU5.U5BodyHerzaktionBeschleunigt = Convert.ToBoolean (GetElementValue ("U5BodyHerzaktionBeschleunigt", pNodes));
			}
			catch
			{
				pU5.U5BodyHerzaktionBeschleunigt = false;
			}
			try
			{
				pU5.U5BodyHerzaktionUnregelmaessig = Convert.ToBoolean (GetElementValue ("U5BodyHerzaktionUnregelmaessig", pNodes));
			}
			catch
			{
				pU5.U5BodyHerzaktionUnregelmaessig = false;
			}
			try
			{
				pU5.U5BodyHerzaktionVerlangsamt = Convert.ToBoolean (GetElementValue ("U5BodyHerzaktionVerlangsamt", pNodes));
			}
			catch
			{
				pU5.U5BodyHerzaktionVerlangsamt = false;
			}

			if (pU5.Date.HasValue && !(DateTime.MinValue.Equals (pU5.Date)))
			{
				pU5.U5BodyAbzuklaerendeVerdachtsdiagnoseText1 = GetNullableElementValue("U5BodyAbzuklaerendeVerdachtsdiagnoseText1", pNodes).ToString();
				pU5.U5BodyAbzuklaerendeVerdachtsdiagnoseText2 = GetNullableElementValue("U5BodyAbzuklaerendeVerdachtsdiagnoseText2", pNodes).ToString();
				pU5.U5BodyAbzuklaerendeVerdachtsdiagnoseText3 = GetNullableElementValue("U5BodyAbzuklaerendeVerdachtsdiagnoseText3", pNodes).ToString();
				pU5.U5BodyAbzuklaerendeVerdachtsdiagnoseText4 = GetNullableElementValue("U5BodyAbzuklaerendeVerdachtsdiagnoseText4", pNodes).ToString();
			}
		}

		/// <summary>
		/// Mirrors the U3 reader with U6-prefixed element names.
		/// </summary>
		private static void ReadLocalU6Data (XmlNodeList pNodes, U6BO pU6)
		{
			pU6.U6BOUntersuchungsstatusMit = Convert.ToBoolean (GetElementValue ("U6BOUntersuchungsstatusMit", pNodes));
			pU6.U6BOUntersuchungsstatusOhne = Convert.ToBoolean (GetElementValue ("U6BOUntersuchungsstatusOhne", pNodes));
			pU6.U6BOUntersuchungsstatusOffen = Convert.ToBoolean (GetElementValue ("U6BOUntersuchungsstatusOffen", pNodes));
			try
			{
				pU6.U6BodyHerzaktionBeschleunigt = Convert.ToBoolean (GetElementValue ("U6BodyHerzaktionBeschleunigt", pNodes));
			}
			catch
			{
				pU6.U6BodyHerzaktionBeschleunigt = false;
			}
			try
			{
				pU6.U6BodyHerzaktionUnregelmaessig = Convert.ToBoolean (GetElementValue ("U6BodyHerzaktionUnregelmaessig", pNodes));
			}
			catch
			{
				pU6.U6BodyHerzaktionUnregelmaessig = false;
			}
			try
			{
				pU6.U6BodyHerzaktionVerlangsamt = Convert.ToBoolean (GetElementValue ("U6BodyHerzaktionVerlangsamt", pNodes));
			}
			catch
			{
				pU6.U6BodyHerzaktionVerlangsamt = false;
			}

			if (pU6.Date.HasValue && !(DateTime.MinValue.Equals (pU6.Date)))
			{
				pU6.U6BodyAbzuklaerendeVerdachtsdiagnoseText1 = GetNullableElementValue("U6BodyAbzuklaerendeVerdachtsdiagnoseText1", pNodes).ToString();
				pU6.U6BodyAbzuklaerendeVerdachtsdiagnoseText2 = GetNullableElementValue("U6BodyAbzuklaerendeVerdachtsdiagnoseText2", pNodes).ToString();
				pU6.U6BodyAbzuklaerendeVerdachtsdiagnoseText3 = GetNullableElementValue("U6BodyAbzuklaerendeVerdachtsdiagnoseText3", pNodes).ToString();
				pU6.U6BodyAbzuklaerendeVerdachtsdiagnoseText4 = GetNullableElementValue("U6BodyAbzuklaerendeVerdachtsdiagnoseText4", pNodes).ToString();
			}
		}

		/// <summary>
		/// Mirrors the U3 reader with U7-prefixed element names.
		/// </summary>
		private static void ReadLocalU7Data (XmlNodeList pNodes, U7BO pU7)
		{
			pU7.U7BOUntersuchungsstatusMit = Convert.ToBoolean (GetElementValue ("U7BOUntersuchungsstatusMit", pNodes));
			pU7.U7BOUntersuchungsstatusOhne = Convert.ToBoolean (GetElementValue ("U7BOUntersuchungsstatusOhne", pNodes));
			pU7.U7BOUntersuchungsstatusOffen = Convert.ToBoolean (GetElementValue ("U7BOUntersuchungsstatusOffen", pNodes));
			try
			{
				pU7.U7BodyHerzaktionBeschleunigt = Convert.ToBoolean (GetElementValue ("U7BodyHerzaktionBeschleunigt", pNodes));
			}
			catch
			{
				pU7.U7BodyHerzaktionBeschleunigt = false;
			}
			try
			{
				pU7.U7BodyHerzaktionUnregelmaessig = Convert.ToBoolean (GetElementValue ("U7BodyHerzaktionUnregelmaessig", pNodes));
			}
			catch
			{
				pU7.U7BodyHerzaktionUnregelmaessig = false;
			}
			try
			{
				pU7.U7BodyHerzaktionVerlangsamt = Convert.ToBoolean (GetElementValue ("U7BodyHerzaktionVerlangsamt", pNodes));
			}
			catch
			{
				pU7.U7BodyHerzaktionVerlangsamt = false;
			}

			if (pU7.Date.HasValue && !(DateTime.MinValue.Equals (pU7.Date)))
			{
				pU7.U7BodyAbzuklaerendeVerdachtsdiagnoseText1 = GetNullableElementValue("U7BodyAbzuklaerendeVerdachtsdiagnoseText1", pNodes).ToString();
				pU7.U7BodyAbzuklaerendeVerdachtsdiagnoseText2 = GetNullableElementValue("U7BodyAbzuklaerendeVerdachtsdiagnoseText2", pNodes).ToString();
				pU7.U7BodyAbzuklaerendeVerdachtsdiagnoseText3 = GetNullableElementValue("U7BodyAbzuklaerendeVerdachtsdiagnoseText3", pNodes).ToString();
				pU7.U7BodyAbzuklaerendeVerdachtsdiagnoseText4 = GetNullableElementValue("U7BodyAbzuklaerendeVerdachtsdiagnoseText4", pNodes).ToString();
			}
		}

		/// <summary>
		/// Has no optional finding flags: only the required status flags and the date-gated
		/// diagnosis texts. The status element names here have no "BO" after the prefix.
		/// </summary>
		private static void ReadLocalU8Data (XmlNodeList pNodes, U8BO pU8)
		{
			pU8.U8UntersuchungsstatusMit = Convert.ToBoolean (GetElementValue ("U8UntersuchungsstatusMit", pNodes));
			pU8.U8UntersuchungsstatusOhne = Convert.ToBoolean (GetElementValue ("U8UntersuchungsstatusOhne", pNodes));
			pU8.U8UntersuchungsstatusOffen = Convert.ToBoolean (GetElementValue ("U8UntersuchungsstatusOffen", pNodes));

			if (pU8.Date.HasValue && !(DateTime.MinValue.Equals (pU8.Date)))
			{
				pU8.U8BodyAbzuklaerendeVerdachtsdiagnoseText1 = GetNullableElementValue("U8BodyAbzuklaerendeVerdachtsdiagnoseText1", pNodes).ToString();
				pU8.U8BodyAbzuklaerendeVerdachtsdiagnoseText2 = GetNullableElementValue("U8BodyAbzuklaerendeVerdachtsdiagnoseText2", pNodes).ToString();
				pU8.U8BodyAbzuklaerendeVerdachtsdiagnoseText3 = GetNullableElementValue("U8BodyAbzuklaerendeVerdachtsdiagnoseText3", pNodes).ToString();
				pU8.U8BodyAbzuklaerendeVerdachtsdiagnoseText4 = GetNullableElementValue("U8BodyAbzuklaerendeVerdachtsdiagnoseText4", pNodes).ToString();
			}
		}

		/// <summary>
		/// Same shape as the U8 reader, but its status element names keep the "BO" infix.
		/// </summary>
		private static void ReadLocalU9Data (XmlNodeList pNodes, U9BO pU9)
		{
			pU9.U9BOUntersuchungsstatusMit = Convert.ToBoolean (GetElementValue ("U9BOUntersuchungsstatusMit", pNodes));
			pU9.U9BOUntersuchungsstatusOhne = Convert.ToBoolean (GetElementValue ("U9BOUntersuchungsstatusOhne", pNodes));
			pU9.U9BOUntersuchungsstatusOffen = Convert.ToBoolean (GetElementValue ("U9BOUntersuchungsstatusOffen", pNodes));

			if (pU9.Date.HasValue && !(DateTime.MinValue.Equals (pU9.Date)))
			{
				pU9.U9BodyAbzuklaerendeVerdachtsdiagnoseText1 = GetNullableElementValue("U9BodyAbzuklaerendeVerdachtsdiagnoseText1", pNodes).ToString();
				pU9.U9BodyAbzuklaerendeVerdachtsdiagnoseText2 = GetNullableElementValue("U9BodyAbzuklaerendeVerdachtsdiagnoseText2", pNodes).ToString();
				pU9.U9BodyAbzuklaerendeVerdachtsdiagnoseText3 = GetNullableElementValue("U9BodyAbzuklaerendeVerdachtsdiagnoseText3", pNodes).ToString();
				pU9.U9BodyAbzuklaerendeVerdachtsdiagnoseText4 = GetNullableElementValue("U9BodyAbzuklaerendeVerdachtsdiagnoseText4", pNodes).ToString();
			}
		}

		/// <summary>
		/// Reads status flags, the two consumption flags and three free-text fields. There is no
		/// date gate and no diagnosis text here.
		/// </summary>
		private static void ReadLocalU10J1Data (XmlNodeList pNodes, U10J1BO pU10J1)
		{
			pU10J1.U10J1UntersuchungsstatusMit = Convert.ToBoolean (GetElementValue ("U10J1UntersuchungsstatusMit", pNodes));
			pU10J1.U10J1UntersuchungsstatusOhne = Convert.ToBoolean (GetElementValue ("U10J1UntersuchungsstatusOhne", pNodes));
			pU10J1.U10J1UntersuchungsstatusOffen = Convert.ToBoolean (GetElementValue ("U10J1UntersuchungsstatusOffen", pNodes));
			// The consumption flag is derived from the amount already stored on the object, which
			// this method never reads from XML. Example: U10J1AlkoholMenge "2" sets
			// U10J1Alkoholkonsum to true even if the XML says "false". Null or "" falls through to
			// the element value.
			if (pU10J1.U10J1AlkoholMenge != null && !(string.Empty.Equals (pU10J1.U10J1AlkoholMenge)))
			{
				pU10J1.U10J1Alkoholkonsum = true;
			}
			else
			{
				// Reached only when no amount is stored. Here the element is required and must
				// hold a valid boolean, or the load aborts.
				pU10J1.U10J1Alkoholkonsum = Convert.ToBoolean (GetElementValue ("U10J1Alkoholkonsum", pNodes));
			}
			// Same amount-over-element rule as for alcohol, applied to U10J1DrogenMenge and
			// U10J1Drogenkonsum.
			if (pU10J1.U10J1DrogenMenge != null && !(string.Empty.Equals (pU10J1.U10J1DrogenMenge)))
			{
				pU10J1.U10J1Drogenkonsum = true;
			}
			else
			{
				pU10J1.U10J1Drogenkonsum = Convert.ToBoolean (GetElementValue ("U10J1Drogenkonsum", pNodes));
			}
			// These three texts are required: a missing element throws rather than giving an empty
			// string. The value arrives as a string already, so Convert.ToString passes it
			// through.
			pU10J1.U10J1WeitereDiagnostik = Convert.ToString (GetElementValue ("U10J1WeitereDiagnostik", pNodes));
			pU10J1.U10J1WeitereBeratung = Convert.ToString (GetElementValue ("U10J1WeitereBeratung", pNodes));
			pU10J1.U10J1Ueberweisung = Convert.ToString (GetElementValue ("U10J1Ueberweisung", pNodes));
		}

		/// <summary>
		/// Runs between the U3 and U4 readers. It reads three required status flags and one
		/// required text with no date gate, so a file lacking any of these elements fails here.
		/// </summary>
		private static void ReadLocalU3SonoData(XmlNodeList pNodes, U3HueftsonographieBO pU3Hueftsonographie)
		{
			pU3Hueftsonographie.U3SonoUntersuchungsstatusMit = Convert.ToBoolean(GetElementValue("U3SonoUntersuchungsstatusMit", pNodes));
			pU3Hueftsonographie.U3SonoUntersuchungsstatusOhne = Convert.ToBoolean(GetElementValue("U3SonoUntersuchungsstatusOhne", pNodes));
			pU3Hueftsonographie.U3SonoUntersuchungsstatusOffen = Convert.ToBoolean(GetElementValue("U3SonoUntersuchungsstatusOffen", pNodes));
			pU3Hueftsonographie.U3SonoHueftsonographischerVorbefund = Convert.ToString(GetElementValue("U3SonoHueftsonographischerVorbefund", pNodes));
		}


		/// <summary>
		/// Does a linear scan and returns the first child whose Name equals CodeName exactly, with
		/// case-sensitive matching. Name includes any namespace prefix, so "x:Foo" does not match
		/// "Foo". Text and comment nodes have names like "#text" and never match.
		/// </summary>
		private static object GetElementValue (string CodeName, XmlNodeList pNodes)
		{
			foreach (XmlNode currentNode in pNodes)
			{
				if (currentNode.Name == CodeName)
				{
					// The matched element must carry a "value" attribute. Without it,
					// Attributes["value"] is null and the .Value access throws
					// NullReferenceException, which only the try-wrapped finding flags absorb.
					return currentNode.Attributes["value"].Value;
				}
			}

			// SR.LoadException_NoNode is formatted with the element name, so the message
			// identifies which required element was missing.
			throw new KinderUHeftLoadException (String.Format (SR.LoadException_NoNode, CodeName));
		}

		/// <summary>
		/// Same first-match scan as GetElementValue. The only difference is the empty-string result
		/// for a missing element in place of an exception.
		/// </summary>
		private static object GetNullableElementValue (string CodeName, XmlNodeList pNodes)
		{
			foreach (XmlNode currentNode in pNodes)
			{
				if (currentNode.Name == CodeName)
				{
					return currentNode.Attributes["value"].Value;
				}
			}

			return String.Empty;
		}

		/// <summary>
		/// Separates three outcomes: a missing element throws, an unparsable value returns null,
		/// and a parsable value returns the date.
		/// </summary>
		private static DateTime? GetDateTimeValue (string CodeName, XmlNodeList pNodes)
		{
			foreach (XmlNode currentNode in pNodes)
			{
				if (currentNode.Name == CodeName)
				{
					try
					{
						// Convert.ToDateTime(string) parses with the current thread culture. The
						// same stored text can therefore parse, fail, or give a different date
						// depending on the machine's regional settings.
						return Convert.ToDateTime (currentNode.Attributes["value"].Value);
					}
					catch
					{
						// Also reached when the element lacks a "value" attribute, since the null
						// dereference lands in this catch as well.
						return null;
					}
				}
			}

			// Thrown only if no child carries the name. The caller relies on this to make
			// DocumentationDate a required element.
			throw new KinderUHeftLoadException (String.Format (SR.LoadException_NoNode, CodeName));
		}




	}
}
