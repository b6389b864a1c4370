#region Using directives

using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Diagnostics;
using Dorrezo.Common;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Security;
using System.Xml.Serialization;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.PatientManagement.Contacts;

#endregion

namespace Dorrezo.Evlerio.Beo.Text {
	/// <summary>
	/// A FieldCollection is used to define possible fields in a form or a formular.
	/// Since it contains appropriate methods access the fields in a form or a formular is possible.
	/// </summary>
	[DebuggerDisplay( "FieldCollection-> Patient: {Patient}, CareProvider: {CareProvider}, CostCenter: {CostCenter}" )]
	public class FieldCollection : BaseFieldCollection {
		/// <summary>The associated patient</summary>
		protected Patient Patient;
		/// <summary>The associated care provider</summary>
		protected CareProvider CareProvider;
		/// <summary>The associated cost center</summary>
		protected CostCenterBase CostCenter;

		/// <summary>
		/// Creates a new instance of a FieldCollection object without any associated patient, care provider or cost center.
		/// </summary>
		public FieldCollection() {
			Patient = null;
			CareProvider = null;
			CostCenter = null;

			// The fields list is filled before the patient, care provider and cost center are set.
			// The other constructor calls this one first and assigns them afterwards.
			addFields();
		}

		/// <summary>
		/// Creates a new instance of a FieldCollection object by using a patient, care provider and cost center.
		/// </summary>
		/// <param name="patient">The associated patient</param>
		/// <param name="careProvider">The associated care provider</param>
		/// <param name="costCenter">The associated cost center</param>
		public FieldCollection(Patient patient, CareProvider careProvider, CostCenterBase costCenter)
			: this() {
			// Any of these may be null. The lookups then return empty strings for the affected
			// placeholders.
			CareProvider = careProvider;
			CostCenter = costCenter;
			Patient = patient;
		}

		/// <summary>
		///   Return a reference to the collection of fields
		/// </summary>
		[XmlIgnore]
		public virtual List<Field> Fields {
			// return a reference to the collection
			get {
				return myFields;
			}
		}

		/// <summary>
		/// Returns the static associated data based on a given static field.
		/// </summary>
		/// <param name="f">The element the static data should be determined for</param>
		/// <param name="htmlCoding">Indicates if the resulting text should contain &lt;br&gt; tags instead of linefeeds for HTML purposes</param>
		/// <returns>The method return the static data for a static field.</returns>
		public override string getStaticFieldData(Field f, bool htmlCoding) {
			// Fields outside TextStatic, and fields in the PatientRecord region, always resolve to
			// an empty string. So do addressee fields, since they match no case in this method.
			string Break = htmlCoding ? "<br/>" : System.Environment.NewLine;
			if( ( f.Type == FieldType.TextStatic ) && ( f.Region != FieldRegion.PatientRecord ) ) {
				switch( f.Data ) {
#region General

					case FieldData.GeneralActualDate:
						// The date and time come from the local clock at the moment of parsing,
						// and the date uses the current culture's short date format.
						return System.DateTime.Today.ToShortDateString();

					case FieldData.GeneralActualTime:
						return System.DateTime.Now.ToString( "HH:mm" );

					case FieldData.GeneralCareProvider:
						return ( CareProvider != null ? CareProvider.ToString( "t A L" ) : string.Empty );

					case FieldData.GeneralCareProviderTitleFirstNameName:
						return ( CareProvider != null ? CareProvider.ToString( "t F A L" ) : string.Empty );

					case FieldData.GeneralCareProviderWELDELORMediID:
						return CareProvider != null ? ( ( CareProvider.HAEV_MediID != null ) && ( CareProvider.HAEV_MediID.Length > 0 ) ? CareProvider.HAEV_MediID : string.Empty ) : string.Empty;

					case FieldData.GeneralCareProviderWELDELORNumber:
						return CareProvider != null ? ( ( CareProvider.HAEV_Mitgliedsnummer != null ) && ( CareProvider.HAEV_Mitgliedsnummer.Length > 0 ) ? CareProvider.HAEV_Mitgliedsnummer : string.Empty ) : string.Empty;

					case FieldData.GeneralCareProviderHAEVGVPID_F:
						return CareProvider != null ? ( ( CareProvider.VPID_F != null ) && ( CareProvider.VPID_F.Length > 0 ) ? CareProvider.VPID_F : string.Empty ) : string.Empty;

					case FieldData.GeneralCareProviderHAEVGVPID_H:
						return CareProvider != null ? ( ( CareProvider.VPID_H != null ) && ( CareProvider.VPID_H.Length > 0 ) ? CareProvider.VPID_H : string.Empty ) : string.Empty;

					case FieldData.GeneralCareProviderLANR:
						// Only the first number in the list is used. An empty list yields an empty
						// string.
						return CareProvider != null ? ( ( CareProvider.CareProviderNumbers != null ) && ( CareProvider.CareProviderNumbers.Items.Count > 0 ) ? CareProvider.CareProviderNumbers.Items[0] : string.Empty ) : string.Empty;

					case FieldData.GeneralCostCenter:
						return ( CostCenter != null ? CostCenter.Name : string.Empty );

					case FieldData.GeneralCostCenterBSNR:
						return CostCenter != null ? CostCenter.BSNR : string.Empty;

					case FieldData.GeneralCostCenterIKNumber:
						return CostCenter != null ? CostCenter.IKAbrechnungsnummer : string.Empty;

					case FieldData.GeneralCostCenterKVNumber:
						return CostCenter != null ? CostCenter.KVAbrechnungsnummer : string.Empty;

					case FieldData.GeneralWithGreetings:
						return SR.GeneralWithGreetings;

#endregion
				}

				// Patient fields resolve only when a patient is set. Without one, they become
				// empty strings rather than staying in the text.
				if( Patient != null ) {
					switch( f.Data ) {
#region Patient

						case FieldData.PatientAddress:
							// Empty parts and their separators are left out. For example, an empty
							// street gives just "12345 Stadt", and an empty zip gives just the
							// city.
							return ( ( Patient.Street.Length > 0 ? Patient.Street + System.Environment.NewLine : string.Empty ) + ( Patient.ZipCode.Length > 0 ? Patient.ZipCode + " " : string.Empty ) + Patient.City );

						case FieldData.PatientAge:
							// The age is computed against today's date, so the same letter can
							// show a different age on another day.
							return Patient.GetAgeAtSpecificDate( DateTime.Today ).ToString();

						case FieldData.PatientFirstname:
							return Patient.FirstName;

						case FieldData.PatientFormOfAddress:
							// Only male and female get a form of address. Any other gender yields
							// an empty string, so surrounding text should not depend on it.
							switch( Patient.Gender ) {
								case GenderDef.Male:
									return "Herr";
								case GenderDef.Female:
									return "Frau";

								default:
									return string.Empty;
							}

						case FieldData.PatientFullName:
							return Patient.NameFirstname;

						case FieldData.PatientFullNameBirthdate:
							return Patient.NameFirstnameBirthDate;

						case FieldData.PatientGender:
							switch( Patient.Gender ) {
								case GenderDef.Male:
									return "männlich";
								case GenderDef.Female:
									return "weiblich";
								case GenderDef.Undefined:
									return "undefiniert";
								case GenderDef.Divers:
									return "divers";
								default:
									return "unbekannt";
							}

						case FieldData.PatientName:
							return Patient.Name;

						case FieldData.PatientSalutation:
							// Any gender other than male or female falls back to the general
							// salutation.
							switch( Patient.Gender ) {
								case GenderDef.Male:
									return "Sehr geehrter Herr";
								case GenderDef.Female:
									return "Sehr geehrte Frau";

								default:
									return "Sehr geehrte Damen und Herren";
							}

						case FieldData.PatientSalutationGeneral:
							return "Sehr geehrte Damen und Herren";

						case FieldData.PatientTitleFullName:
							return Patient.TitleFullName;

						case FieldData.PatientTitleName:
							return Patient.TitleName;

						case FieldData.PatientCity:
							return !string.IsNullOrEmpty( Patient.City ) ? Patient.City : string.Empty;

						case FieldData.PatientBirthdate:
							return Patient.FormattedBirthDate;

						case FieldData.PatientStreet:
							return !string.IsNullOrEmpty( Patient.Street ) ? Patient.Street : string.Empty;

						case FieldData.PatientZip:
							return !string.IsNullOrEmpty( Patient.ZipCode ) ? Patient.ZipCode : string.Empty;

						case FieldData.PatientZipCity:
							return ( Patient.ZipCode.Length > 0 ? Patient.ZipCode + " " : string.Empty ) + Patient.City;

						case FieldData.PatientPhoneNumber:
							return !string.IsNullOrEmpty( Patient.PhonePrivate ) ? Patient.PhonePrivate : string.Empty;

						case FieldData.PatientMobileNumber:
							return !string.IsNullOrEmpty( Patient.PhoneMobile ) ? Patient.PhoneMobile : string.Empty;

						case FieldData.PatientEMail:
							return !string.IsNullOrEmpty( Patient.EmailPrivate ) ? Patient.EmailPrivate : string.Empty;

						case FieldData.PatientId:
							return Patient.PatientID.ToString();

						case FieldData.PatientNumber:
							return !string.IsNullOrEmpty( Patient.PatientNumber.ToString() ) ? Patient.PatientNumber.ToString() : string.Empty;

						case FieldData.PatientPEDVNumber:
							// Only the default key counts, and both a missing key and a missing
							// default produce an empty string.
							if( Patient.ExternalPatientKeys.HasPatientKeys ) {
								ExternalPatientKey key = Patient.ExternalPatientKeys.GetDefaultPatientKey( true );
								if( key == null ) {
									return string.Empty;
								} else {
									return key.ExternalPatientKeyValue;
								}
							} else {
								return string.Empty;
							}

						case FieldData.PatientKrankenkassenName:
							// The name comes only from the latest card. Older cards are ignored,
							// and with no card the result is an empty string.
							KVK kvk = Patient.GetLatestKvk();

							if( kvk != null ) {
								return kvk.KVName;
							} else {
								return string.Empty;
							}

#endregion
					}
				}
			}

			return string.Empty;
		}

		/// <summary>
		/// Returns the static associated data based on a given static field.
		/// This method searches for the value in a contact - the method is used for a physician letter.
		/// </summary>
		/// <param name="f">The element the static data should be determined for</param>
		/// <param name="htmlCoding">Indicates if the resulting text should contain &lt;br&gt; tags instead of linefeeds for HTML purposes</param>
		/// <param name="addressee">The contact the field data should be determined from.</param>
		/// <param name="contacts">List of all contacts</param>
		/// <param name="informationTo">The association part in the physician letter text, if the letter is not only for the selected addressee</param>
		/// <returns>The method return the static data for a static field.</returns>
		public string getStaticFieldData(Field f, bool htmlCoding, Contact addressee, List<string> contacts = null, string informationTo = null) {
			// This general lookup's result is discarded. The method answers only addressee
			// placeholders and returns an empty string for all other fields.
			getStaticFieldData(f, htmlCoding);

			string Break = htmlCoding ? "<br/>" : System.Environment.NewLine;
			if (f.Type == FieldType.TextStatic && f.Region != FieldRegion.PatientRecord) {
				// This if has no braces, so it guards the whole switch. With a null addressee
				// every field falls through to an empty string.
				if (addressee != null)

				switch (f.Data) {
						case FieldData.AddresseeAddress:
							if (htmlCoding) {
								return addressee.Address.Replace(Environment.NewLine, "<br>");
							}
							return addressee.Address;
						case FieldData.AddresseeBSNR:
							if(addressee is ExternalDoctor) {
								return ((ExternalDoctor)addressee).BSNR; 
							}

							if( addressee is GroupPraxis ) {
								return ( (GroupPraxis)addressee ).BSNR;
							} 

							// Only ExternalDoctor and GroupPraxis carry a BSNR. For other contact
							// types the case breaks out and the method returns an empty string.
							break;
						case FieldData.AddresseeCity:
							return addressee.City;
						case FieldData.AddresseeFax:
							return addressee.Fax;
						case FieldData.AddresseeFirstName:
							return addressee.FirstName;
						case FieldData.AddresseeGreetings:
							return addressee.Greetings;
						case FieldData.AddresseeLANR:
							if( addressee is ExternalDoctor ) {
								return ( (ExternalDoctor)addressee ).LANR;
							}

							break;
						case FieldData.AddresseeLetterAddress:
							// A stored letter address wins over the generated one. The generated
							// address is used only when the stored one is null or empty.
							if( !string.IsNullOrEmpty( addressee.LetterAddress ) ) {
								if( htmlCoding ) {
									return addressee.LetterAddress.Replace( Environment.NewLine, "<br>" );
								}

								return addressee.LetterAddress;
							} else {
								if( htmlCoding ) {
									return addressee.CreateLetterAddress().Replace( Environment.NewLine, "<br>" );
								}

								return addressee.CreateLetterAddress();
							}
						case FieldData.AddresseeName:
							return addressee.Name;
						case FieldData.AddresseeSalutation:
							if( !string.IsNullOrEmpty( addressee.LetterSalutation ) ) {
								return addressee.LetterSalutation;
							} else {
								return addressee.CreateLetterSalutation();
							}
						case FieldData.AddresseeSalutationGeneral:
							return "Sehr geehrte Damen und Herren";
						case FieldData.AddresseeStreet:
							return addressee.Street;
						case FieldData.AddresseeTelephone:
							return addressee.Telephone;
						case FieldData.AddresseeTitleFullName:
							return addressee.ToString();
						case FieldData.AddresseeTitleName:
							return addressee.ToStringShort();
						case FieldData.AddresseeZip:
							return addressee.ZipCode;
						case FieldData.AddresseeZipCity:
							return addressee.ZipCity;
						case FieldData.AddresseeAllAddressees:
							string contactsAsText = string.Empty;
							// With one contact or none the list stays empty, because a single
							// addressee is already named elsewhere in the letter.
							if (contacts != null && contacts.Count > 1) {
								foreach (string searchResult in contacts) {
									if (! string.IsNullOrEmpty(contactsAsText))
										contactsAsText += Environment.NewLine;
									contactsAsText += searchResult;
								}
							}

							return contactsAsText;
						case FieldData.AddresseeForInformation:
							// The informationTo text appears only when there are several contacts.
							// Compare the Patient overload, which returns it unconditionally.
							if (contacts != null && contacts.Count > 1)
								return informationTo;

							return string.Empty;
					}
				}

			return string.Empty;
		}

		/// <summary>
		/// Returns the static associated data based on a given static field.
		/// This method searches for the value in a contact - the method is used for a physician letter.
		/// </summary>
		/// <param name="f">The element the static data should be determined for</param>
		/// <param name="htmlCoding">Indicates if the resulting text should contain &lt;br&gt; tags instead of linefeeds for HTML purposes</param>
		/// <param name="addressee">The contact the field data should be determined from.</param>
		/// <param name="contacts">List of all contacts</param>
		/// <param name="informationTo">The association part in the physician letter text, if the letter is not only for the selected addressee</param>
		/// <returns>The method return the static data for a static field.</returns>
		public string getStaticFieldData( Field f, bool htmlCoding, Patient addressee, List<string> contacts = null, string informationTo = null ) {
			// Same rules as the Contact overload, but the values come from the patient's
			// alternative address data. BSNR and LANR have no case here, so they resolve to an
			// empty string.
			getStaticFieldData( f, htmlCoding );

			string Break = htmlCoding ? "<br/>" : System.Environment.NewLine;
			if( ( f.Type == FieldType.TextStatic ) && ( f.Region != FieldRegion.PatientRecord ) ) {
				if( addressee != null ) {

					switch( f.Data ) {
						case FieldData.AddresseeAddress:
							if( htmlCoding ) {
								return addressee.Address.Replace( Environment.NewLine, "<br>" );
							}

							return addressee.Address;
						case FieldData.AddresseeCity:
							return addressee.ToCustomString( PatientStringParts.AltCity, CustomStringOrder.NormalOrder );
						case FieldData.AddresseeFax:
							return addressee.FaxPrivate;
						case FieldData.AddresseeFirstName:
							return addressee.ToCustomString( PatientStringParts.AltFirstName, CustomStringOrder.NormalOrder );
						case FieldData.AddresseeGreetings:
							return string.Empty;
						case FieldData.AddresseeLetterAddress:
							if( htmlCoding ) {
								return addressee.LetterAddress.Replace( Environment.NewLine, "<br>" );
							}

							return addressee.LetterAddress;
						case FieldData.AddresseeName:
							return addressee.ToCustomString( PatientStringParts.AltName, CustomStringOrder.NormalOrder );
						case FieldData.AddresseeSalutation:
							return addressee.LetterSalutation;
						case FieldData.AddresseeSalutationGeneral:
							return "Sehr geehrte Damen und Herren";
						case FieldData.AddresseeStreet:
							return addressee.ToCustomString( PatientStringParts.AltStreet, CustomStringOrder.NormalOrder );
						case FieldData.AddresseeTelephone:
							return addressee.PhonePrivate;
						case FieldData.AddresseeTitleFullName:
							return addressee.AltTitleFullName;
						case FieldData.AddresseeTitleName:
							return addressee.AltTitleName;
						case FieldData.AddresseeZip:
							return addressee.ToCustomString( PatientStringParts.AltZiPCode, CustomStringOrder.NormalOrder );
						case FieldData.AddresseeZipCity:
							return addressee.AltZipCodeCity;
						case FieldData.AddresseeAllAddressees:
							string contactsAsText = string.Empty;
							// Unlike the Contact overload, this joins the contacts even when there
							// is only one.
							if( contacts != null ) {
								foreach( string searchResult in contacts ) {
									if( !string.IsNullOrEmpty( contactsAsText ) )
										contactsAsText += Environment.NewLine;
									contactsAsText += searchResult;
								}
							}

							return contactsAsText;
						case FieldData.AddresseeForInformation:
							return informationTo;
					}
				}
			}

			return string.Empty;
		}

		/// <summary>
		/// Returns the dynamic associated data based on a given dynamic field.
		/// The method returns always an empty string, since the FieldCollection class does not implement dynamic fields.
		/// </summary>
		/// <param name="f">The element the dynamic data should be determined for</param>
		/// <param name="htmlCoding">Indicates if the resulting text should contain &lt;br&gt; tags instead of linefeeds for HTML purposes</param>
		/// <returns>The method return the dynamic data for a dynamic field.</returns>
		public override string getDynamicFieldData( Field f, bool htmlCoding ) {
			return string.Empty;
		}

		/// <summary>
		/// Returns all fields as 'List of'.
		/// </summary>
		/// <returns>
		/// The method return a List of all defined fields that could be used for Comboboxes and so forth.
		/// </returns>
		public virtual List<Forms.ComboBoxItem> getListOf() {
			// Each item pairs the display text of the data type with the placeholder inserted into
			// the text.
			List<Forms.ComboBoxItem> Dict = new List<Forms.ComboBoxItem>();

			foreach( Field d in Fields ) {
				Dict.Add( new Forms.ComboBoxItem( ContainerTools.GetDisplayText( d.Data, null ), d.Descriptor ) );
            }

			return Dict;
		}

		/// <summary>
		/// Returns the descriptor for a certain field data type.
		/// For example: pass FieldData.PatientFirstname and the method return "{PatientenVorname}".
		/// </summary>
		/// <param name="fd">The field data type of the element, the descriptor should be determined for</param>
		/// <returns>The method return the descriptor for a certain field data type.</returns>
		public sealed override string getDescriptorBy( FieldData fd ) {
			// Returns the first field with this data type, or an empty string if none was added.
			Field Field = myFields.Find( p => p.Data.Equals( fd ) );

			if( Field != null )
				return Field.Descriptor;

			return string.Empty;
		}

		/// <summary>
		/// Returns the field with a certain descriptor.
		/// </summary>
		/// <param name="descriptor">The descriptor of the field, for example "{PatientenVorname}"</param>
		/// <returns>The field or null, if no field has the descriptor.</returns>
		public sealed override Field getFieldBy( string descriptor ) {
			// The comparison is exact and case-sensitive, including the braces. It returns the
			// first field added with that descriptor.
			return myFields.Find( p => p.Descriptor.Equals( descriptor ) );
		}

		/// <summary>
		/// Returns the field for a certain field data type.
		/// </summary>
		/// <param name="fd">The field data type of the element</param>
		/// <returns>The field or null, if no field has the field data type.</returns>
		public sealed override Field getFieldBy( FieldData fd ) {
			return myFields.Find( p => p.Data.Equals( fd ) );
		}

		/// <summary>
		/// Returns all static fields in the collection.
		/// </summary>
		public List<Field> StaticFields {
			get {
				// The addressee fields are excluded here. StaticFieldsAddressee lists them
				// separately for the physician letter.
				return myFields.FindAll( d => d.Type.Equals( FieldType.TextStatic ) && d.Region != FieldRegion.Addressee );
			}
		}

		/// <summary>
		/// Returns all static fields in the collection for a physician letter text.
		/// </summary>
		public List<Field> StaticFieldsAddressee {
			get {
				return myFields.FindAll( d => d.Type.Equals( FieldType.TextStatic ) && d.Region.Equals( FieldRegion.Addressee ) );
			}
		}

		/// <summary>
		/// Returns all dynamic fields in the collection.
		/// </summary>
		public List<Field> DynamicFields {
			get {
				return myFields.FindAll( d => d.Type.Equals( FieldType.TextDynamic ) );
			}
		}

		/// <summary>
		/// Parses and replaces the field variables in a text, by compiling all static and dynamic data in one call.
		/// </summary>
		/// <param name="text">The text that should be parsed</param>
		/// <param name="htmlCoding">Indicates if the resulting text should contain &lt;br /&gt; tags instead of newline characters</param>
		public sealed override string parseFieldData( string text, bool htmlCoding ) {
			if( text == null ) Guard.ArgumentNotNull( "text is null", "text" );

			// Static fields are replaced first. Individual and dynamic fields then work on the
			// text that is already partly filled.
			text = parseStaticFieldData( text, htmlCoding );
			text = parseIndividualFieldData( text, htmlCoding );
			// Dynamic fields resolve to an empty string in this class, so a placeholder such as
			// "{Freitext}" is removed here. Number interactive fields with getInteractionFields
			// before parsing if they need to survive.
			text = parseDynamicFieldData( text, htmlCoding );

			return text;
		}

		/// <summary>
		/// Parses and replaces the static fields in a text.
		/// </summary>
		/// <param name="text">The text that should be parsed</param>
		/// <param name="htmlCoding">Indicates if the resulting text should contain &lt;br /&gt; tags instead of newline characters</param>
		public sealed override string parseStaticFieldData( string text, bool htmlCoding ) {
			if( text == null ) Guard.ArgumentNotNull( "text is null", "text" );

			// This includes the addressee fields. The two-argument lookup resolves those to an
			// empty string, so a plain parse blanks addressee placeholders instead of filling
			// them.
			List<Field> StaticList = myFields.FindAll( d => d.Type.Equals( FieldType.TextStatic ) );

			foreach( Field Field in StaticList ) {
				// The descriptors include their braces, so "{PatientenPLZ}" never matches inside
				// "{PatientenPLZOrt}". This makes the replacement order irrelevant.
				if( text.Contains( Field.Descriptor ) )
					text = text.Replace( Field.Descriptor, getStaticFieldData( Field, htmlCoding ) );
			}

			return text;
		}

		/// <summary>
		/// Parses and replaces the individual fields in a text. This method is always called by <see cref="FieldCollection.parseFieldData"/>.
		/// </summary>
		/// <param name="text">The text that should be parsed</param>
		/// <param name="htmlCoding">Indicates if the resulting text should contain &lt;br /&gt; tags instead of newline characters</param>
		/// <remarks>The method itself just returns the given text.</remarks>
		public override string parseIndividualFieldData( string text, bool htmlCoding ) {
			if( text == null ) Guard.ArgumentNotNull( "text is null", "text" );

			return text;
		}

		/// <summary>
		/// Parses and replaces the dynamic fields in a text.
		/// </summary>
		/// <param name="text">The text that should be parsed</param>
		/// <param name="htmlCoding">Indicates if the resulting text should contain &lt;br /&gt; tags instead of newline characters</param>
		public sealed override string parseDynamicFieldData( string text, bool htmlCoding ) {
			if( text == null ) Guard.ArgumentNotNull( "text is null", "text" );

			List<Field> DynList = myFields.FindAll( d => d.Type.Equals( FieldType.TextDynamic ) );

			foreach( Field Field in DynList ) {
				if( text.Contains( Field.Descriptor ) )
					text = text.Replace( Field.Descriptor, getDynamicFieldData( Field, htmlCoding ) );
			}

			return text;
		}

		/// <summary>
		/// Returns the interactive fields in the given text and creates a proper dictionary.
		/// </summary>
		/// <param name="text">A given text that contains interactive fields</param>
		/// <returns>
		/// The method return a dictionary with Field objects (key is the normal descriptor that will be replaced by the data) but he method also modifies the text.
		/// The returned text contains the descriptors:
		/// {Mitarbeiter1}
		/// {Mitarbeiter2}
		/// and so forth.
		/// </returns>
		public sealed override Dictionary<string, Field> getInteractionFields( ref string text ) {
			// Numbers each interactive placeholder in the text and returns the numbered
			// descriptors mapped to clones of their fields. For example "{Freitext} und
			// {Freitext}" becomes "{Freitext1} und {Freitext2}", with the keys "{Freitext1}" and
			// "{Freitext2}". Unknown placeholders and non-interactive ones keep their text and get
			// no number.
			if( text == null ) Guard.ArgumentNotNull( "text is null", "text" );

			Dictionary<string, Field> FieldsDictionary = new Dictionary<string, Field>();

			bool Running = true;

			// number for the fields. Starts normally with 1 only (avoid 0)
			int FieldNumber = 1;

			int IndexDelta = 0;

			string Sent = string.Empty;

			// The inner loop walks every match in one pass and then clears Running, so this loop
			// body runs at most once per call.
			while( text.Contains( "{" ) && text.Contains( "}" ) && Running ) {
				// get all occcurrences ("{xyz}")
				Match M = Regex.Match( text, @"\{([^\{\}]*)\}" );

				// no more '{...}' ?
				if( !M.Success )
					Running = false;
				else {
					// The matches come from the text as it was before any insertion, so their
					// indexes do not move when the text changes. IndexDelta adds back the
					// characters already inserted so that each Remove and Insert hits the right
					// place.
					while( M != null && M.Success ) {
						// Look up, if such a field exists
						Field Field = getFieldBy( M.Value );

						// Field exists and it is interactive?
						if( Field != null && ( Field.Type.Equals( FieldType.CheckBox ) || Field.Type.Equals( FieldType.ComboBox ) || Field.Type.Equals( FieldType.TextDynamic ) ) ) {
							// Remove the found name
							text = text.Remove( M.Index + IndexDelta, M.Length );

							// Insert a custom name, using the original name
							Sent = M.Value.Insert( M.Length - 1, FieldNumber.ToString() );
							// The number goes just before the closing brace, so a renamed
							// descriptor still matches the brace pattern in later runs.
							text = text.Insert( M.Index + IndexDelta, Sent );

							// adjust index-delta, since the string lengths are different
							if( FieldNumber < 10 )
								IndexDelta++;
							else
								IndexDelta += 2;

							// The counter starts at 1 and grows only for interactive fields. That
							// keeps every Sent unique, so the Add below never hits a duplicate
							// key.
							FieldNumber++;

							// Append the information to a new dictionary
							FieldsDictionary.Add( Sent, Field.Clone() );
						}

						// NextMatch continues over the original input string, not over the text
						// being rewritten here.
						M = M.NextMatch();
					}

					// all occurrences are handled
					Running = false;
				}
			}

			return FieldsDictionary;
		}

		/// <summary>
		/// Returns if position fields are existing in the collection of all fields.
		/// </summary>
		public sealed override bool hasPositionFields {
			get {
				// Only the "{Sprungmarke}" field has the Position type among the fields added
				// here. Base fields may add more.
				return Fields.Find( p => p.Type.Equals( FieldType.Position ) ) != null;
			}
		}

		/// <summary>
		/// Returns if in a given text still position fields with data are existing.
		/// </summary>
		/// <param name="text">The text that should be checked</param>
		public sealed override bool hasDataPositionFields( string text ) {
			bool hasPositionFields = false;

			// Returns true as soon as one position descriptor is still in the text.
			foreach( Field Field in myFields.FindAll( d => d.Type.Equals( FieldType.Position ) ) ) {
				if( text.Contains( Field.Descriptor ) ) {
					hasPositionFields = true;
					break;
				}
			}

			return hasPositionFields;
		}

		/// <summary>
		/// Removes the field descriptors from a given text.
		/// </summary>
		/// <param name="text">The text the marks should be removed from</param>
		public sealed override string RemoveFieldDescriptors( string text ) {
			if( text == null ) Guard.ArgumentNotNull( "text is null", "text" );

			// Strips every known descriptor, including position marks. Text in braces that is not
			// a known descriptor stays.
			foreach( Field Field in myFields )
				if( text.Contains( Field.Descriptor ) )
					text = text.Replace( Field.Descriptor, string.Empty );

			return text;
		}

		/// <summary>
		/// Adds fields to the collection.
		/// </summary>
		protected override void addFields() {
			// call base function to initialize base fields
			base.addFields();

			// Add Fields
			myFields.Add( new Field( FieldData.GeneralActualDate, FieldType.TextStatic, FieldArea.General, FieldRegion.General, "{AktuellesDatum}" ) );
			myFields.Add( new Field( FieldData.GeneralActualTime, FieldType.TextStatic, FieldArea.General, FieldRegion.General, "{AktuelleZeit}" ) );
			myFields.Add( new Field( FieldData.GeneralCareProvider, FieldType.TextStatic, FieldArea.General, FieldRegion.General, "{Behandler}" ) );
			myFields.Add( new Field( FieldData.GeneralCareProviderTitleFirstNameName, FieldType.TextStatic, FieldArea.General, FieldRegion.General, "{BehandlerTitelVornameName}" ) );
			myFields.Add( new Field( FieldData.GeneralCareProviderWELDELORMediID, FieldType.TextStatic, FieldArea.General, FieldRegion.General, "{BehandlerHÄVGMediID}" ) );
			myFields.Add( new Field( FieldData.GeneralCareProviderWELDELORNumber, FieldType.TextStatic, FieldArea.General, FieldRegion.General, "{BehandlerHÄVGNummer}" ) );
			myFields.Add( new Field( FieldData.GeneralCareProviderLANR, FieldType.TextStatic, FieldArea.General, FieldRegion.General, "{BehandlerLANR}" ) );
			myFields.Add( new Field( FieldData.GeneralCostCenter, FieldType.TextStatic, FieldArea.General, FieldRegion.General, "{Mandant}" ) );
			myFields.Add( new Field( FieldData.GeneralCostCenterBSNR, FieldType.TextStatic, FieldArea.General, FieldRegion.General, "{MandantBSNR}" ) );
			myFields.Add( new Field( FieldData.GeneralCostCenterIKNumber, FieldType.TextStatic, FieldArea.General, FieldRegion.General, "{MandantIKNummer}" ) );
			myFields.Add( new Field( FieldData.GeneralCostCenterKVNumber, FieldType.TextStatic, FieldArea.General, FieldRegion.General, "{MandantKVNummer}" ) );
			// This is the only interactive field added here. It is what getInteractionFields
			// numbers in the text.
			myFields.Add( new Field( FieldData.GeneralFreeText, FieldType.TextDynamic, FieldArea.General, FieldRegion.General, "{Freitext}" ) );
			myFields.Add( new Field( FieldData.GeneralWithGreetings, FieldType.TextStatic, FieldArea.General, FieldRegion.General, "{MitFreundlichenGrüßen}" ) );
			myFields.Add( new Field( FieldData.GeneralPositionMark, FieldType.Position, FieldArea.General, FieldRegion.Positioning, "{Sprungmarke}" ) );

			myFields.Add( new Field( FieldData.PatientAddress, FieldType.TextStatic, FieldArea.General, FieldRegion.Patient, "{PatientenAdresse}" ) );
			myFields.Add( new Field( FieldData.PatientAge, FieldType.TextStatic, FieldArea.General, FieldRegion.Patient, "{PatientenAlter}" ) );
			myFields.Add( new Field( FieldData.PatientFirstname, FieldType.TextStatic, FieldArea.General, FieldRegion.Patient, "{PatientenVorname}" ) );
			myFields.Add( new Field( FieldData.PatientFormOfAddress, FieldType.TextStatic, FieldArea.General, FieldRegion.Patient, "{PatientenAnrede}" ) );
			myFields.Add( new Field( FieldData.PatientFullName, FieldType.TextStatic, FieldArea.General, FieldRegion.Patient, "{PatientenVollerName}" ) );
			myFields.Add( new Field( FieldData.PatientFullNameBirthdate, FieldType.TextStatic, FieldArea.General, FieldRegion.Patient, "{PatientenVollerNameGeburtsdatum}" ) );
			myFields.Add( new Field( FieldData.PatientGender, FieldType.TextStatic, FieldArea.General, FieldRegion.Patient, "{PatientenGeschlecht}" ) );
			myFields.Add( new Field( FieldData.PatientName, FieldType.TextStatic, FieldArea.General, FieldRegion.Patient, "{PatientenName}" ) );
			myFields.Add( new Field( FieldData.PatientSalutation, FieldType.TextStatic, FieldArea.General, FieldRegion.Patient, "{PatientenBriefanrede}" ) );
			myFields.Add( new Field( FieldData.PatientSalutationGeneral, FieldType.TextStatic, FieldArea.General, FieldRegion.Patient, "{PatientenBriefanredeAllgemein}" ) );
			myFields.Add( new Field( FieldData.PatientTitleFullName, FieldType.TextStatic, FieldArea.General, FieldRegion.Patient, "{PatientenTitelVollerName}" ) );
			myFields.Add( new Field( FieldData.PatientTitleName, FieldType.TextStatic, FieldArea.General, FieldRegion.Patient, "{PatientenTitelName}" ) );
			myFields.Add( new Field( FieldData.PatientBirthdate, FieldType.TextStatic, FieldArea.General, FieldRegion.Patient, "{PatientenGeburtsdatum}" ) );
			myFields.Add( new Field( FieldData.PatientStreet, FieldType.TextStatic, FieldArea.General, FieldRegion.Patient, "{PatientenStraße}" ) );
			myFields.Add( new Field( FieldData.PatientZipCity, FieldType.TextStatic, FieldArea.General, FieldRegion.Patient, "{PatientenPLZOrt}" ) );
			myFields.Add( new Field( FieldData.PatientZip, FieldType.TextStatic, FieldArea.General, FieldRegion.Patient, "{PatientenPLZ}" ) );
			myFields.Add( new Field( FieldData.PatientCity, FieldType.TextStatic, FieldArea.General, FieldRegion.Patient, "{PatientenOrt}" ) );
			myFields.Add( new Field( FieldData.PatientPhoneNumber, FieldType.TextStatic, FieldArea.General, FieldRegion.Patient, "{PatientenTelefonnummer}" ) );
			myFields.Add( new Field( FieldData.PatientMobileNumber, FieldType.TextStatic, FieldArea.General, FieldRegion.Patient, "{PatientenMobilnummer}" ) );
			myFields.Add( new Field( FieldData.PatientEMail, FieldType.TextStatic, FieldArea.General, FieldRegion.Patient, "{PatientenEMail}" ) );
			myFields.Add( new Field( FieldData.PatientId, FieldType.TextStatic, FieldArea.General, FieldRegion.Patient, "{PatientenId}" ) );
			myFields.Add( new Field( FieldData.PatientNumber, FieldType.TextStatic, FieldArea.General, FieldRegion.Patient, "{PatientenNummer}" ) );
			myFields.Add( new Field( FieldData.PatientPEDVNumber, FieldType.TextStatic, FieldArea.General, FieldRegion.Patient, "{PatientenPEDVNummer}" ) );
			myFields.Add( new Field( FieldData.PatientKrankenkassenName, FieldType.TextStatic, FieldArea.General, FieldRegion.Patient, "{PatientKrankenkassenName}" ) );


			// The addressee fields are filled only by the overloads that take a Contact or a
			// Patient as addressee.
			myFields.Add( new Field( FieldData.AddresseeAddress, FieldType.TextStatic, FieldArea.PhysicianLetter, FieldRegion.Addressee, "{EmpfängerAdresse}" ) );
			myFields.Add( new Field( FieldData.AddresseeBSNR, FieldType.TextStatic, FieldArea.PhysicianLetter, FieldRegion.Addressee, "{EmpfängerBSNR}" ) );
			myFields.Add( new Field( FieldData.AddresseeCity, FieldType.TextStatic, FieldArea.PhysicianLetter, FieldRegion.Addressee, "{EmpfängerOrt}" ) );
			myFields.Add( new Field( FieldData.AddresseeFax, FieldType.TextStatic, FieldArea.PhysicianLetter, FieldRegion.Addressee, "{EmpfängerFax}" ) );
			myFields.Add( new Field( FieldData.AddresseeFirstName, FieldType.TextStatic, FieldArea.PhysicianLetter, FieldRegion.Addressee, "{EmpfängerVorname}" ) );
			myFields.Add( new Field( FieldData.AddresseeGreetings, FieldType.TextStatic, FieldArea.PhysicianLetter, FieldRegion.Addressee, "{EmpfängerGrußformel}" ) );
			myFields.Add( new Field( FieldData.AddresseeLANR, FieldType.TextStatic, FieldArea.PhysicianLetter, FieldRegion.Addressee, "{EmpfängerLANR}" ) );
			myFields.Add( new Field( FieldData.AddresseeLetterAddress, FieldType.TextStatic, FieldArea.PhysicianLetter, FieldRegion.Addressee, "{EmpfängerBriefAnschrift}" ) );
			myFields.Add( new Field( FieldData.AddresseeName, FieldType.TextStatic, FieldArea.PhysicianLetter, FieldRegion.Addressee, "{EmpfängerName}" ) );
			myFields.Add( new Field( FieldData.AddresseeSalutation, FieldType.TextStatic, FieldArea.PhysicianLetter, FieldRegion.Addressee, "{EmpfängerBriefanrede}" ) );
			myFields.Add( new Field( FieldData.AddresseeSalutationGeneral, FieldType.TextStatic, FieldArea.PhysicianLetter, FieldRegion.Addressee, "{EmpfängerBriefanredeAllgemein}" ) );
			myFields.Add( new Field( FieldData.AddresseeStreet, FieldType.TextStatic, FieldArea.PhysicianLetter, FieldRegion.Addressee, "{EmpfängerStraße}" ) );
			myFields.Add( new Field( FieldData.AddresseeTelephone, FieldType.TextStatic, FieldArea.PhysicianLetter, FieldRegion.Addressee, "{EmpfängerTelefon}" ) );
			myFields.Add( new Field( FieldData.AddresseeTitleFullName, FieldType.TextStatic, FieldArea.PhysicianLetter, FieldRegion.Addressee, "{EmpfängerTitelVollerName}" ) );
			myFields.Add( new Field( FieldData.AddresseeTitleName, FieldType.TextStatic, FieldArea.PhysicianLetter, FieldRegion.Addressee, "{EmpfängerTitelName}" ) );
			myFields.Add( new Field( FieldData.AddresseeZip, FieldType.TextStatic, FieldArea.PhysicianLetter, FieldRegion.Addressee, "{EmpfängerPLZ}" ) );
			myFields.Add( new Field( FieldData.AddresseeZipCity, FieldType.TextStatic, FieldArea.PhysicianLetter, FieldRegion.Addressee, "{EmpfängerPLZOrt}" ) );
			myFields.Add( new Field( FieldData.AddresseeForInformation, FieldType.TextStatic, FieldArea.PhysicianLetter, FieldRegion.Addressee, "{NachrichtlichAn}" ) );
			myFields.Add( new Field( FieldData.AddresseeAllAddressees, FieldType.TextStatic, FieldArea.PhysicianLetter, FieldRegion.Addressee, "{AlleEmpfänger}" ) );
		}
	}
}
