/*
 * Holds the header data of a DMP document as strings and small nested objects, and each string
 * setter passes its value through SecurityElement.Escape so the stored text can go into XML markup
 * without further encoding. The outer class carries the document, provider, patient, insurance and
 * software details. Person, Versicherung, DocumentAmendment and CareProviderFunction group related
 * values and reuse the outer class's private EscapeXML helper. Escaping happens only on
 * assignment, so getters return already-encoded text. Objects assigned to the reference-typed
 * properties are kept as given and rely on their own setters for escaping.
 */
using System.Collections.Generic;
using System.Security;

namespace Dorrezo.Evlerio.Services.Dmp.Contract.Xml.Data
{
	/// <summary>
	/// There is no constructor, so every value starts as null and only becomes text once its setter
	/// runs.
	/// </summary>
	public class HeaderElementPreQ42014
	{
		#region Attributes
		/// <summary>
		/// Backing fields hold the already-escaped form; assigning a field directly inside this
		/// class would skip EscapeXML, so go through the property.
		/// </summary>
		private string _DocumentationTypeKey;
		private string _DocumentationTypeText;
		private string _Id;
		private string _SetId;
		private string _BSNR;
		private string _LANR;
		private string _KrankenhausIK;
		private string _BetriebsstaettenNr;
		private string _VersionsNr;
		private string _CreationDate;
		private string _SignatureDate;
		private string _Hospital;
		private string _HospitalDepartment;
		private Person _Provider;
		private string _DmpFallNr;
		private Person _Patient;
		private string _PatientBirthdate;
		private string _PatientGender;
		private Versicherung _Gkv;
		private string _KbvPruefnummer;
		private string _SoftwareProduct;
		private string _SoftwareVersion;
		private string _XsdSoftwareName;
		private string _XsdSoftwareVersion;
		private string _XpmSoftwareName;
		private string _XpmSoftwareVersion;
		private string _XsdSoftwareType;
		private string _XpmSoftwareType;
		private DocumentAmendment _Amendment;

		#endregion

        public string DocumentationTypeKey
		{
			get { return _DocumentationTypeKey; }
            // Escaping on set means assigning "A & B" stores "A &amp; B". Assigning that stored
            // value back, for example when copying one header to another, encodes it again to "A
            // &amp;amp; B", so copies should start from raw text.
            set { _DocumentationTypeKey = EscapeXML(value); }
		}

		public string DocumentationTypeText
		{
			get { return _DocumentationTypeText; }
			set { _DocumentationTypeText = EscapeXML(value); }
		}

		public string Id
		{
			get { return _Id; }
			set { _Id = EscapeXML(value); }
		}

		public string SetId
		{
			get { return _SetId; }
			set { _SetId = EscapeXML(value); }
		}

		public string BSNR
		{
			get { return _BSNR; }
			set { _BSNR = EscapeXML(value); }
		}

		public string LANR
		{
			get { return _LANR; }
			set { _LANR = EscapeXML(value); }
		}

		public string KrankenhausIK
		{
			get { return _KrankenhausIK; }
			set { _KrankenhausIK = EscapeXML(value); }
		}

		public string BetriebsstaettenNr
		{
			get { return _BetriebsstaettenNr; }
			set { _BetriebsstaettenNr = EscapeXML(value); }
		}

		public string VersionsNr
		{
			get { return _VersionsNr; }
			set { _VersionsNr = EscapeXML(value); }
		}

		public string CreationDate
		{
			get { return _CreationDate; }
			set { _CreationDate = EscapeXML(value); }
		}

		public string SignatureDate
		{
			get { return _SignatureDate; }
			set { _SignatureDate = EscapeXML(value); }
		}

		public string Hospital
		{
			get { return _Hospital; }
			set { _Hospital = EscapeXML(value); }
		}

		public string HospitalDepartment
		{
			get { return _HospitalDepartment; }
			set { _HospitalDepartment = EscapeXML(value); }
		}

		public Person Provider
		{
			get { return _Provider; }
			// The Person is kept by reference without processing. Its own setters have already
			// escaped its fields, and later changes to that object are visible through this
			// header.
			set { _Provider = value; }
		}

		public string DmpFallNr
		{
			get { return _DmpFallNr; }
			set { _DmpFallNr = EscapeXML(value); }
		}

		public Person Patient
		{
			get { return _Patient; }
			// Patient is handled the same way as Provider and may be null until assigned.
			set { _Patient = value; }
		}

		public string PatientBirthdate
		{
			get { return _PatientBirthdate; }
			set { _PatientBirthdate = EscapeXML(value); }
		}

		public string PatientGender
		{
			get { return _PatientGender; }
			set { _PatientGender = EscapeXML(value); }
		}

		public Versicherung Gkv
		{
			get { return _Gkv; }
			// The insurance object is stored by reference, with escaping left to its own setters.
			set { _Gkv = value; }
		}

		public string KbvPruefnummer
		{
			get { return _KbvPruefnummer; }
			set { _KbvPruefnummer = EscapeXML(value); }
		}

		public string SoftwareProduct
		{
			get { return _SoftwareProduct; }
			set { _SoftwareProduct = EscapeXML(value); }
		}

		public string SoftwareVersion
		{
			get { return _SoftwareVersion; }
			set { _SoftwareVersion = EscapeXML(value); }
		}

		/// <summary>
		/// Fixed label with no setter and no backing field; it is returned as written because it
		/// contains none of the characters that Escape replaces.
		/// </summary>
		public string KBVPruefnummerText
		{
			get 
			{
				return "KBV-Prüfnummer";
			}
		}

		public string XsdSoftwareName
		{
			get { return _XsdSoftwareName; }
			set { _XsdSoftwareName = EscapeXML(value); }
		}

		public string XsdSoftwareVersion
		{
			get { return _XsdSoftwareVersion; }
			set { _XsdSoftwareVersion = EscapeXML(value); }
		}

		public string XsdSoftwareType
		{
			get { return _XsdSoftwareType; }
			set { _XsdSoftwareType = EscapeXML(value); }
		}

		public string XpmSoftwareName
		{
			get { return _XpmSoftwareName; }
			set { _XpmSoftwareName = EscapeXML(value); }
		}

		public string XpmSoftwareVersion
		{
			get { return _XpmSoftwareVersion; }
			set { _XpmSoftwareVersion = EscapeXML(value); }
		}

		public string XpmSoftwareType
		{
			get { return _XpmSoftwareType; }
			set { _XpmSoftwareType = EscapeXML(value); }
		}

		public DocumentAmendment Amendment
		{
			get { return _Amendment; }
			// A null amendment is accepted and stored as null.
			set { _Amendment = value; }
		}

		/// <summary>
		/// Auto-property without escaping of its own; the values inside a CareProviderFunction are
		/// escaped by that class's setters.
		/// </summary>
		public CareProviderFunction CFunction { get; set; }

		#region methods
		/// <summary>
		/// Shared by the outer class and all nested classes, which may call this private static
		/// member. Null is returned unchanged so unset values stay null; otherwise Escape replaces
		/// &amp;, &lt;, &gt;, double quotes and single quotes with their XML entities.
		/// </summary>
		private static string EscapeXML(string value)
		{
			if (value == null)
			{
				return value;
			}

			return SecurityElement.Escape(value);
		}
		#endregion
		
		/// <summary>
		/// Name, address and contact details used for both Provider and Patient; every string
		/// setter escapes just as the outer class's setters do.
		/// </summary>
		public class Person
		{
			#region Attributes

			private string _City;
			private string _FirstName;
			private string _HouseNo;
			private string _LastName;
			private string _Street;
			private List<string> _Telecom;
			private string _Title;
			private string _NameAffix;
			private string _Zip;
			private string _CountryCode;

			#endregion
			public string FirstName
			{
				get { return _FirstName; }
				set { _FirstName = EscapeXML(value); }
			}

			public string LastName
			{
				get { return _LastName; }
				set { _LastName = EscapeXML(value); }
			}

			public string Title
			{
				get { return _Title; }
				set { _Title = EscapeXML(value); }
			}

			public string NameAffix
			{
				get { return _NameAffix; }
				set { _NameAffix = EscapeXML(value); }
			}

			public string Street
			{
				get { return _Street; }
				set { _Street = EscapeXML(value); }
			}

			public string HouseNo
			{
				get { return _HouseNo; }
				set { _HouseNo = EscapeXML(value); }
			}

			public string Zip
			{
				get { return _Zip; }
				set { _Zip = EscapeXML(value); }
			}

			public string CountryCode
			{
				get { return _CountryCode; }
				set { _CountryCode = EscapeXML(value); }
			}

			public string City
			{
				get { return _City; }
				set { _City = EscapeXML(value); }
			}

			public List<string> Telecom
			{
				// Returns the stored list itself, so entries added through it are kept as given,
				// without escaping.
				get { return _Telecom; }
				// Copies the incoming list first, so the caller's list keeps its raw entries, then
				// escapes each copied entry in place; an entry "a<b" becomes "a&lt;b". A null
				// entry stays null, and assigning null stores null instead of a copy.
				set
				{
					if (value != null)
					{
						_Telecom = new List<string>(value);
						for (int i = 0; i < _Telecom.Count; i++)
						{
							_Telecom[i] = EscapeXML(_Telecom[i]);
						}
					}
					else
					{
						_Telecom = value;
					}
				}
			}
			private string _AnschriftZusatz;
			public string AnschriftZusatz
			{
				get { return _AnschriftZusatz; }
				set { _AnschriftZusatz = EscapeXML(value); }
			}
			private string _PostFach;
			public string PostFach
			{
				get { return _PostFach; }
				set { _PostFach = EscapeXML(value); }
			}
			private string _Vorsatzwort;
			public string Vorsatzwort
			{
				get { return _Vorsatzwort; }
				set { _Vorsatzwort = EscapeXML(value); }
			}

		}

		/// <summary>
		/// Insurance data for the patient, referenced through Gkv; each string setter escapes its
		/// value, and all fields start as null.
		/// </summary>
		public class Versicherung
		{
			#region Attributes
			private string _AbrechnungsVKNR;
			private string _BisDatumDerGueltigkeit;
			private string _KostentraegerAbrechnungsbereich;
			private string _Kostentraegerbezeichnung;
			private string _KrankenkassennummerIK;
			private string _KVBereich;
			private string _KVKEinlesedatum;
			private string _Statusergaenzung;
			private string _Versichertennummer;
			private string _VersichertenstatusKVK;
			private string _VersichertenartMFR;
			private string _SKTZusatzangabe;
			#endregion

			public string Kostentraegerbezeichnung
			{
                get { return _Kostentraegerbezeichnung; }
                set { _Kostentraegerbezeichnung = EscapeXML(value); }
			}

			public string KrankenkassennummerIK
			{
				get { return _KrankenkassennummerIK; }
				set { _KrankenkassennummerIK = EscapeXML(value); }
			}

			public string KostentraegerAbrechnungsbereich
			{
				get { return _KostentraegerAbrechnungsbereich; }
				set { _KostentraegerAbrechnungsbereich = EscapeXML(value); }
			}

			public string KVBereich
			{
				get { return _KVBereich; }
				set { _KVBereich = EscapeXML(value); }
			}

			public string AbrechnungsVKNR
			{
				get { return _AbrechnungsVKNR; }
				set { _AbrechnungsVKNR = EscapeXML(value); }
			}

			public string Versichertennummer
			{
				get { return _Versichertennummer; }
				set { _Versichertennummer = EscapeXML(value); }
			}

			public string VersichertenstatusKVK
			{
				get { return _VersichertenstatusKVK; }
				set { _VersichertenstatusKVK = EscapeXML(value); }
			}

			public string VersichertenartMFR
			{
				get { return _VersichertenartMFR; }
				set { _VersichertenartMFR = EscapeXML(value); }
			}

			public string SKTZusatzangabe
			{
				get { return _SKTZusatzangabe; }
				set { _SKTZusatzangabe = EscapeXML(value); }
			}

			public string Statusergaenzung
			{
				get { return _Statusergaenzung; }
				set { _Statusergaenzung = EscapeXML(value); }
			}

			public string BisDatumDerGueltigkeit
			{
				get { return _BisDatumDerGueltigkeit; }
				set { _BisDatumDerGueltigkeit = EscapeXML(value); }
			}
			public string KVKEinlesedatum
			{
				get { return _KVKEinlesedatum; }
				set { _KVKEinlesedatum = EscapeXML(value); }
			}
			private string _WOP;
			public string WOP
			{
				get { return _WOP; }
				set { _WOP = EscapeXML(value); }
			}
			private string _BesPersonengruppe;
			public string BesPersonengruppe
			{
				get { return _BesPersonengruppe; }
				set { _BesPersonengruppe = EscapeXML(value); }
			}
			private string _DMPKennzeichnung;
			public string DMPKennzeichnung
			{
				get { return _DMPKennzeichnung; }
				set { _DMPKennzeichnung = EscapeXML(value); }
			}
			private string _VersicherungsschutzBeginn;
			public string VersicherungsschutzBeginn
			{
				get { return _VersicherungsschutzBeginn; }
				set { _VersicherungsschutzBeginn = EscapeXML(value); }
			}
		}


		/// <summary>
		/// Pairs a document id with an originator string, both escaped on assignment.
		/// </summary>
		public class DocumentAmendment
		{
			#region ctr
			/// <summary>
			/// Leaves both values null.
			/// </summary>
			public DocumentAmendment() { }
			/// <summary>
			/// Assigns through the properties rather than the fields so that both arguments are
			/// escaped; a null argument is stored as null.
			/// </summary>
			public DocumentAmendment(string documentID, string originator)
			{
				DocumentID = documentID;
				Originator = originator;
			}
			#endregion
			#region Attributes
			private string _DocumentID;
			private string _Originator;
			#endregion

			public string DocumentID
			{
				get { return _DocumentID; }
				set { _DocumentID = EscapeXML(value); }
			}
			
			public string Originator
			{
				get { return _Originator; }
				set { _Originator = EscapeXML(value); }
			}
		}

		/// <summary>
		/// Pairs a function value with a second value exposed as DnValue, both escaped on
		/// assignment.
		/// </summary>
		public class CareProviderFunction
		{
			#region ctr
			public CareProviderFunction() { }
			/// <summary>
			/// The parameter named value becomes DnValue; both arguments pass through the escaping
			/// setters.
			/// </summary>
			public CareProviderFunction(string functionValue, string value)
			{
				FunctionValue = functionValue;
				DnValue = value;
			}
			#endregion
			#region Attributes
			private string _FunctionValue;
			private string _DnValue;
			#endregion

			public string FunctionValue
			{
				get { return _FunctionValue; }
                set { _FunctionValue = EscapeXML(value); }
			}

			public string DnValue
			{
				get { return _DnValue; }
				set { _DnValue = EscapeXML(value); }
			}
		}
	}
}
