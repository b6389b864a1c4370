/*
 * Turns an HKS documentation for a non-dermatologist into a DMP template context: a header plus a
 * body of three paragraphs. The paragraphs hold the patient's age, the suspected diagnoses and the
 * health check-up flag. BuildContext first loads the care provider, cost center and patient
 * through the base class. It then reads HZV participation into a field that both the documentation
 * type and the identifying name depend on, so neither should be asked for before BuildContext sets
 * it. The diagnosis paragraph uses one of two layouts, chosen by whether the documentation
 * predates Q1 2019.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using Dorrezo.Evlerio.Services.Dmp.Contract;
using Dorrezo.Evlerio.Services.Dmp.Contract.Export;
using Dorrezo.Evlerio.Services.Dmp.Contract.Xml.Attributes;
using Dorrezo.Evlerio.Services.Dmp.Contract.Xml.Data;

namespace Dorrezo.Evlerio.Services.Dmp.Core.Xml
{
	/// <summary>
	///     HksNDTemplateContextBuilder
	/// </summary>
	public class HksNDTemplateContextBuilder : DmpTemplateContextBuilder
	{
		/// <summary>
		/// Set by the constructor and read by every paragraph builder.
		/// </summary>
		private HksDocumentation _Documentation;
		/// <summary>
		/// Stays false until BuildContext sets it, so GetDocumentationType and GetIdentifyingName
		/// report the non-HZV variant if they are called earlier.
		/// </summary>
		private bool _HzvParticipation;

		/// <summary>
		///     Creates a new context builder instance
		/// </summary>
		/// <param name="doc">The documentation to work on and output</param>
		public HksNDTemplateContextBuilder( HksDocumentation doc )
		{
			_Documentation = doc;
		}

		/// <summary>
		///     Checks for documentation compatibility for Q1 2019
		/// </summary>
		private bool IsOldInterfaceVersion
		{
			// Computed from the documentation on each read. It selects the older three-parameter
			// layout in BuildParagraphVerdachtsdiagnose.
			get { return DmpUtilities.IsDocumentationPreQ12019( _Documentation ); }
		}

		/// <summary>
		/// Basic core protocol for building a template context
		/// </summary>
		/// <returns>The DMP template context</returns>
		public override DmpTemplateContext BuildContext()
		{
			//Protocol for building context
			GetCareProvider( _Documentation.CareProviderId );
			GetCostCenter( _Documentation.CareProviderContractId );
			// CreatedDate.Value throws InvalidOperationException when the documentation has no
			// creation date.
			GetPatient( _Documentation.DmpPatientParticipation.PatientId, _Documentation.CreatedDate.Value );
			//intializes the HzvParticipation field
			_HzvParticipation = GetHasHzvParticipation( _Documentation );

			var result = new DmpTemplateContext();

			// Runs after _HzvParticipation is set, so the type is HKSNDEV or HKSND as the
			// participation requires. The same value is kept on the builder and copied into the
			// result.
			DocumentationType = GetDocumentationType();

			result.DocumentationType = DocumentationType;
			result.Header = BuildHeader( _Documentation );
			result.Body = BuildBody();

			return result;
		}

		/// <summary>
		///     Returns the document type
		/// </summary>
		/// <returns>DmpDocumentationTypes.HKSNDEV for nondermatologists participating in HZV, otherwise DmpDocumentationTypes.HKSND</returns>
		protected override DmpDocumentationTypes GetDocumentationType()
		{
			// For example, a participating practice gets HKSNDEV, which VelocityTemplateProcessor
			// maps, like HKSND, to the HKS template file.
			if ( _HzvParticipation )
			{
				return DmpDocumentationTypes.HKSNDEV;
			}
			return DmpDocumentationTypes.HKSND;
		}

		/// <summary>
		///     Returns a more detailed description based on HZV-Participation
		/// </summary>
		/// <returns></returns>
		protected override string GetIdentifyingName()
		{
			if ( _HzvParticipation )
			{
				// The two names differ only by the suffix for supplementary contracts, matching
				// the HKSNDEV/HKSND choice.
				return @"eDokumentation Hautkrebs-Screening - Nicht-Dermatologe - Ergänzende Verträge";
			}

			return @"eDokumentation Hautkrebs-Screening - Nicht-Dermatologe";
		}

		/// <summary>
		///     Returns the Pruefnummer of the reviewing institution in this case
		/// </summary>
		/// <returns>Examination reference number (Pruefnummer)</returns>
		protected override string GetKbvPruefnummer()
		{
			// Fixed for every documentation this builder handles; it does not vary with HZV
			// participation or interface version.
			return "Y/53/2201/36/346";
		}

		/// <summary>
		///     Fetches the name of the primary software product
		/// </summary>
		/// <returns>Software name as string</returns>
		protected override string GetXpmSoftwareName()
		{
			return KBVSoftwareNames.XPM_EHKS;
		}

		/// <summary>
		///     Fetches the version of the primary software product
		/// </summary>
		/// <returns>Software version as string</returns>
		protected override string GetXpmSoftwareVersion()
		{
			// The software names and versions are fixed strings and do not depend on
			// IsOldInterfaceVersion, even though the paragraph layout does.
			return "2.00";
		}

		/// <summary>
		///     Fetches the name of the interface software
		/// </summary>
		/// <returns>Software name as string</returns>
		protected override string GetXsdSoftwareName()
		{
			return KBVSoftwareNames.XSD_EHKS;
		}

		/// <summary>
		///     Fetches the version of the interface software
		/// </summary>
		/// <returns>Software version as string</returns>
		protected override string GetXsdSoftwareVersion()
		{
			return "2.02";
		}

		/// <summary>
		///     Builds the template context body
		/// </summary>
		/// <returns>Template context body</returns>
		protected override BodyElement BuildBody()
		{
			// Paragraphs are added in this order: the unnamed paragraph with the age, then the
			// suspected diagnoses, then the health check-up.
			var body = new BodyElement();

			var paragraphOhneName = BuildParagraphOhneName();
			var paragraphVerdachtsdiagnose = BuildParagraphVerdachtsdiagnose();
			var paragraphGesundheitsuntersuchung = BuildParagraphGesundheitsuntersuchung();

			body.AddParagraphElement( paragraphOhneName );
			body.AddParagraphElement( paragraphVerdachtsdiagnose );
			body.AddParagraphElement( paragraphGesundheitsuntersuchung );

			return body;
		}

		/// <summary>
		/// Builds the unnamed paragraph with a single Alter parameter giving the patient's age in
		/// whole years. The age is 0 whenever no usable birth date exists.
		/// </summary>
		protected SciphoxParagraphElement BuildParagraphOhneName()
		{
			var paragraphOhneName = new SciphoxParagraphElement( Paragraphs.OhneName );

			var element = new SciphoxParameterElement( Parameters.Alter );

			int age = 0;
			// The KVK date is preferred; Patient.BirthDate is used only when the KVK value is null
			// or empty.
			string birthDate = string.IsNullOrEmpty( KVK.DateOfBirth ) ? Patient.BirthDate : KVK.DateOfBirth;
			// A year part of "0000" marks an unknown birth year, and the age then stays 0, as it
			// does when no date exists at all.
			// A value that is not a date in ddMMyyyy form leaves the age at 0 as well.
			DateTime birth;
			if ( !string.IsNullOrEmpty( birthDate ) && !birthDate.EndsWith( "0000" )
				&& DateTime.TryParseExact( birthDate, "ddMMyyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out birth ) )
			{
				DateTime today = DateTime.Today;
				// The year difference comes first, then one year is taken off if the birthday has
				// not yet occurred this year. For example, someone born in June gets the year
				// difference minus 1 in March, while on or after the birthday the full difference
				// stands.
				age = today.Year - birth.Year;
				if ( birth > today.AddYears( -age ) )
				{
					age--;
				}
			}

			// Written even when the age is 0, so the Alter parameter is always present.
			var resultElement = new SciphoxResultElement( age.ToString(), Units.Jahre );
			element.AddResultElement( resultElement );

			paragraphOhneName.AddParameterElement( element );
			return paragraphOhneName;
		}

		/// <summary>
		/// Builds the suspected-diagnosis paragraph in one of two layouts. Parameters whose source
		/// value is null are left out, so in the old layout the paragraph can come back with no
		/// parameters.
		/// </summary>
		protected SciphoxParagraphElement BuildParagraphVerdachtsdiagnose()
		{
			var paragraphVerdachtsdiagnose = new SciphoxParagraphElement( Paragraphs.Verdachtsdiagnose );

			if ( IsOldInterfaceVersion )
			{
				// Old layout: each of the three diagnoses becomes its own parameter, added only
				// when it has a value; a missing one is simply omitted.
				var element = new SciphoxParameterElement( Parameters.MalignesMelanom );
				if ( _Documentation.MalignesMelanom.HasValue )
				{
					var resultElement = new SciphoxResultElement( ConvertBoolToString( _Documentation.MalignesMelanom ) );
					element.AddResultElement( resultElement );
					paragraphVerdachtsdiagnose.AddParameterElement( element );
				}

				element = new SciphoxParameterElement( Parameters.Basalzellkarzinom );
				if ( _Documentation.Basalzellkarzinom.HasValue )
				{
					var resultElement = new SciphoxResultElement( ConvertBoolToString( _Documentation.Basalzellkarzinom ) );
					element.AddResultElement( resultElement );
					paragraphVerdachtsdiagnose.AddParameterElement( element );
				}

				element = new SciphoxParameterElement( Parameters.SpinozellulaeresKarzinom );
				if ( _Documentation.SpinozellulaeresKarzinom.HasValue )
				{
					var resultElement = new SciphoxResultElement( ConvertBoolToString( _Documentation.SpinozellulaeresKarzinom ) );
					element.AddResultElement( resultElement );
					paragraphVerdachtsdiagnose.AddParameterElement( element );
				}
			}
			else
			{
				var element = new SciphoxParameterElement( Parameters.VerdachtsdiagnoseND );
                
                
                // VerdachtsdiagnoseND is true only when all five flags have a value, whatever
                // those values are. For example, five false flags still give true followed by five
                // false detail parameters, while a single null flag gives false and no details.
                if ( _Documentation.MalignesMelanom.HasValue &&
					 _Documentation.Basalzellkarzinom.HasValue &&
					 _Documentation.SpinozellulaeresKarzinom.HasValue &&
					 _Documentation.VerdachtAndererHautkrebs.HasValue &&
					 _Documentation.SonstigerAbklaerungsbeduerftigerBefund.HasValue )
				{
					var resultElement = new SciphoxResultElement( ConvertBoolToString( true ) );
					element.AddResultElement( resultElement );
					paragraphVerdachtsdiagnose.AddParameterElement( element );

					var element1 = new SciphoxParameterElement( Parameters.MalignesMelanom );
					resultElement = new SciphoxResultElement( ConvertBoolToString( _Documentation.MalignesMelanom ) );
					element1.AddResultElement( resultElement );
					paragraphVerdachtsdiagnose.AddParameterElement( element1 );

					element1 = new SciphoxParameterElement( Parameters.Basalzellkarzinom );
					resultElement = new SciphoxResultElement( ConvertBoolToString( _Documentation.Basalzellkarzinom ) );
					element1.AddResultElement( resultElement );
					paragraphVerdachtsdiagnose.AddParameterElement( element1 );

					element1 = new SciphoxParameterElement( Parameters.SpinozellulaeresKarzinom );
					resultElement = new SciphoxResultElement( ConvertBoolToString( _Documentation.SpinozellulaeresKarzinom ) );
					element1.AddResultElement( resultElement );
					paragraphVerdachtsdiagnose.AddParameterElement( element1 );

					element1 = new SciphoxParameterElement( Parameters.andererHautkrebs );
					resultElement = new SciphoxResultElement( ConvertBoolToString( _Documentation.VerdachtAndererHautkrebs ) );
					element1.AddResultElement( resultElement );
					paragraphVerdachtsdiagnose.AddParameterElement( element1 );

					element1 = new SciphoxParameterElement( Parameters.sonstigerAbklaerungsbeduerftigerBefundND );
					resultElement = new SciphoxResultElement( ConvertBoolToString( _Documentation.SonstigerAbklaerungsbeduerftigerBefund ) );
					element1.AddResultElement( resultElement );
					paragraphVerdachtsdiagnose.AddParameterElement( element1 );
				}
				else
				{
					// When any flag is missing, none of the five detail parameters is written, not
					// even those that have values.
					var resultElement = new SciphoxResultElement( ConvertBoolToString( false ) );
					element.AddResultElement( resultElement );
					paragraphVerdachtsdiagnose.AddParameterElement( element );
				}

				// Added after either branch of the new layout, but only when the referral flag has
				// a value.
				var element2 = new SciphoxParameterElement( Parameters.UeberweisungAnDermatologen );
				if ( _Documentation.UeberweisungAnDermatologen.HasValue )
				{
					var resultElement = new SciphoxResultElement( ConvertBoolToString( _Documentation.UeberweisungAnDermatologen ) );
					element2.AddResultElement( resultElement );
					paragraphVerdachtsdiagnose.AddParameterElement( element2 );
				}
			}

			return paragraphVerdachtsdiagnose;
		}

		/// <summary>
		/// Builds the health check-up paragraph. Its single parameter appears only when CheckUp35
		/// has a value; otherwise the paragraph is returned with no parameters.
		/// </summary>
		protected SciphoxParagraphElement BuildParagraphGesundheitsuntersuchung()
		{
			var paragraphGesundheitsuntersuchung = new SciphoxParagraphElement( Paragraphs.Gesundheitsuntersuchung );
			var element = new SciphoxParameterElement( Parameters.Gesundheitsuntersuchung );
			if ( _Documentation.CheckUp35.HasValue )
			{
				var resultElement = new SciphoxResultElement( ConvertBoolToString( _Documentation.CheckUp35 ) );
				element.AddResultElement( resultElement );
				paragraphGesundheitsuntersuchung.AddParameterElement( element );
			}

			return paragraphGesundheitsuntersuchung;
		}

		/// <summary>
		/// These base-class paragraph builders return paragraphs that carry only their name and no
		/// parameters.
		/// </summary>
		protected override SciphoxParagraphElement BuildParagraphAdministrativeData()
		{
			return new SciphoxParagraphElement( Paragraphs.AdministrativeData );
		}

		protected override SciphoxParagraphElement BuildParagraphAnamnesis()
		{
			return new SciphoxParagraphElement( Paragraphs.Anamnese );
		}

		protected override SciphoxParagraphElement BuildParagraphRelevantOccurrences()
		{
			return new SciphoxParagraphElement( Paragraphs.RelevantOccurences );
		}

		protected override SciphoxParagraphElement BuildParagraphMedication()
		{
			return new SciphoxParagraphElement( Paragraphs.Medication );
		}

		protected override SciphoxParagraphElement BuildParagraphTraining()
		{
			return new SciphoxParagraphElement( Paragraphs.Training );
		}

		protected override SciphoxParagraphElement BuildParagraphTreatmentPlan()
		{
			return new SciphoxParagraphElement( Paragraphs.TreatmentPlan );
		}
	}
}
