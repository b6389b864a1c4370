/*
 * Builds the KVDT accounting records for a cost center: the ADT0 and CON0 headers with their
 * closing records, the practice-level BESA and RVSA records, and one package per schein through
 * Parse0101 to Parse0104. Each method creates a PackageData, sets its PackageDataType and fills it
 * through the inherited NewPackage, NewOptionalPackage, AddTo and AddChunkedDataToPackage helpers,
 * nesting SubPackageData entries under parent entries. Each schein method first runs
 * ParseCommonPackages, which adds the patient, insurance, service and diagnosis fields. It then
 * adds the fields of its own schein subclass and skips them when the cast to that subclass fails.
 * ParseRvsa opens its own DbContext and reads per-cost-center settings from the property service.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Globalization;
using Dorrezo.Evlerio.Dal.RoundRobin;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.Accounting.KVDT;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.RoundRobin;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.DataExchange.Xdt;
using Dorrezo.Evlerio.DataExchange.Xdt.Enums;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using System.Linq;
using System.Text.RegularExpressions;
using Dorrezo.Common.Data;
using Dorrezo.Common.DataContainer;
using Dorrezo.Common.Util;

#endregion

namespace Dorrezo.Evlerio.ServerModule.Accounting.KVDT
{
	/// <summary>
	/// Declares only constants of its own, and every method creates and returns a new PackageData,
	/// so calls share state only through the configuration and cost center handed to the base
	/// class.
	/// </summary>
	internal class ParserMethod22020 : AbstractParserMethod
	{
		private const string _EgkFlag = "1";
		/// <summary>
		/// Serves two roles below: it is written as the default value when a field has no data, and
		/// it is the numeric format string for ToString, so an enum value of 4 is written as "04".
		/// </summary>
		private const string _EgkKV = "00";

		#region Constructors (1)

		public ParserMethod22020( AccountingConfig config, CostCenter costCenter )
			: base( config, costCenter ) { }

		#endregion Constructors

		#region Methods (18)

# region ParseFirstLines
		/// <summary>
		/// The closing ADT9 record carries no fields of its own; only its type is set.
		/// </summary>
		internal override PackageData ParseAdt9()
		{
			return new PackageData
					   {
						   Type = PackageDataType.Adt9
					   };
		}

		/// <summary>
		/// Fields are copied from adt0Info in a fixed sequence; FK0125, FK0111, FK0131 and FK0132
		/// are added only when they are non-empty, FK9250 and FK9251 go through NewOptionalPackage,
		/// and every other field is added as it is.
		/// </summary>
		internal override PackageData ParseAdt0( Adt0Information adt0Info )
		{
			PackageData info0 = new PackageData();
			info0.Type = PackageDataType.Adt0;
			NewPackage( info0, FieldKey.AbrechnungQuartal, adt0Info.KbvNumber );
			NewPackage( info0, FieldKey.Identifikationsnummer, GetEmpfaenger9102FromBSNR(true) );
			NewPackage( info0, FieldKey.Identifikationmetadaten, adt0Info.FK9212 );
			NewPackage( info0, FieldKey.Softwarefirma, adt0Info.Fk0102 );
			NewPackage( info0, FieldKey.Programmname, adt0Info.Fk0121 );
			NewPackage( info0, FieldKey.Programmversionsnummer, adt0Info.Fk0122 );
			NewPackage( info0, FieldKey.Programmversionsstand, adt0Info.Fk0123 );
			NewPackage( info0, FieldKey.SystemdatumUhrzeit, adt0Info.Fk0124 );
			if (!string.IsNullOrEmpty(adt0Info.Fk0125))
			{
				NewPackage(info0, FieldKey.LaufendeUhrzeit, adt0Info.Fk0125);
			}
			if (!string.IsNullOrEmpty(adt0Info.Fk0111))
			{
				NewPackage(info0, FieldKey.Telephonnummer, adt0Info.Fk0111);
			}
			NewPackage( info0, FieldKey.HardwareHerstellerBezeichnung, adt0Info.Fk0126 );
			NewPackage( info0, FieldKey.HardwareModell, adt0Info.Fk0127 );
			NewPackage( info0, FieldKey.Betriebssystemart, adt0Info.Fk0128 );
			NewPackage( info0, FieldKey.BetriebssystemherstellerBezeichnung, adt0Info.Fk0129 );
			NewPackage( info0, FieldKey.Versionsbezeichnung, adt0Info.Fk0130 );
			if (!string.IsNullOrEmpty(adt0Info.Fk0131))
			{
				NewPackage(info0, FieldKey.Versionsnummer, adt0Info.Fk0131);
			}
			NewPackage( info0, FieldKey.VersionsstandVersionsdatum, adt0Info.Fk0103 );
			if (!string.IsNullOrEmpty(adt0Info.Fk0132))
			{
				NewPackage(info0, FieldKey.LizenzYWert, adt0Info.Fk0132);
			}
			// The creation date is the server's current day, written as yyyyMMdd with the
			// invariant culture so the digits do not depend on the machine locale.
			NewPackage(info0, FieldKey.ErstellungsdatumAdtDatenpaket, DateTime.Today.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			// The accounting quarter comes from the shared configuration, not from adt0Info, and
			// is written with its own ToString.
			NewPackage(info0, FieldKey.AbrechnungsQuartal, CurrentAccountingConfig.Quartal.ToString());
			NewOptionalPackage(info0, FieldKey.NachdruckVomListenUndAbschlussnachweissuche, adt0Info.FK9250);
			NewOptionalPackage(info0, FieldKey.DatenAbForderungDurchGewaehltenLesedienst, adt0Info.FK9251);

			return info0;
		}

		/// <summary>
		/// The container header gets today's date plus the encoding marker and the list of
		/// contained packages, both passed through from the caller unchanged.
		/// </summary>
		internal override PackageData ParseCon0( string destEncodingSign, string containedPackages )
		{
			PackageData info0 = new PackageData();
			info0.Type = PackageDataType.Con0;
			NewPackage( info0, FieldKey.ErstellungDatum, DateTime.Today.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			NewPackage( info0, FieldKey.TextKodierungKennzeichen, destEncodingSign );
			NewPackage( info0, FieldKey.KeyDefinitonen, containedPackages );

			return info0;
		}

		internal override PackageData ParseCon9()
		{
			return new PackageData
					   {
						   Type = PackageDataType.Con9
					   };
		}

		/// <summary>
		/// No package is built for this record type; null is returned.
		/// </summary>
		internal override PackageData ParsePrax()
		{
			return null;
		}

		/// <summary>
		/// Both helpers receive the full scheine list and write into the same BESA package.
		/// </summary>
		internal override PackageData ParseBesa( List<KVKScheinContainer> scheine )
		{
			PackageData packageData = new PackageData();
			packageData.Type = PackageDataType.Besa;

			//Empfänger 0201
			ParseBSNRs0201(packageData, scheine, null);

			//Aufteilungsdaten der Fallzahlen 0213
			ParseBSNRs0213(packageData, scheine);

			return packageData;
		}

		/// <summary>
		/// Returns null when the scheine yield no BSNR entries. Otherwise it builds one
		/// ArztBetriebstaettennummer entry per BSNR that describes RoundRobin participation, and it
		/// throws when a BSNR has no matching cost center.
		/// </summary>
		internal override PackageData ParseRvsa( List<KVKScheinContainer> scheine )
		{
			// Only the keys of this map, the BSNRs, are used below.
			Dictionary<string, Dictionary<string, long>> BSNRLaNrs = CommonParserMethods.GetBSNRLaNr( CurrentCostCenter, scheine );
			PackageData packageData = null;

			if ( BSNRLaNrs.Count > 0 )
			{
			// The context is opened only when at least one BSNR exists and is disposed after every
			// BSNR has been handled, so the certificate queries for all BSNRs share it.
			using (DbContext dbContext = new DbContext())
			{
				RoundRobinData roundRobinData = new RoundRobinData(dbContext);

				long[] lanrnum = new long[1];
				// Certificates are fetched with a cost-center argument of 0; only their GOP values
				// are used, collected into GOPs with each value kept once.
				List<RVCertificate> rvCerts = roundRobinData.GetRVCertificates(0, "", lanrnum, DateTime.MinValue);
				List<string> GOPs = new List<string>();
				foreach (var rvCert in rvCerts)
				{
					if (!GOPs.Contains(rvCert.GOP))
					{
						GOPs.Add(rvCert.GOP);
					}
				}

				// This flag is set when any service on any schein has an FK5001 code contained in
				// GOPs, and the three breaks stop all loops at the first hit. Example: with GOPs
				// {A, B}, a schein holding a service coded B sets the flag at that service.
				bool chargedRVLeistungExists = false;
				foreach (KVKScheinContainer container in scheine)
				{
					foreach (List<Leistung> leistungList in container.Leistung.Values)
					{
						foreach (Leistung leistung in leistungList)
						{
							if (GOPs.Contains(leistung.FK5001))
							{
								chargedRVLeistungExists = true;
								break;
							}
						}
						if (chargedRVLeistungExists)
							break;
					}
					if (chargedRVLeistungExists)
						break;
				}

				// The RVSA package is created even when no service matched; in that case every
				// BSNR with a known cost center gets RoundRobinNutzung "0".
				packageData = new PackageData
				{
					Type = PackageDataType.Rvsa
				};

				foreach ( KeyValuePair<string, Dictionary<string, long>> bsnrLANR in BSNRLaNrs )
				{
					// A BSNR without a resolvable cost center aborts the whole method with
					// InsufficientPrivilegesException, and no partial package is returned.
					var costcenter = FindCostCenterByBSNR( bsnrLANR.Key );
					if ( costcenter != null )
					{
						SubPackageData bsnrPackage = NewPackage( packageData, FieldKey.ArztBetriebstaettennummer, bsnrLANR.Key );
						// The cost center's RoundRobin property container supplies a participation
						// flag, a usage value and a '|'-separated list of material switches.
						string rrKey = UncPathHelper.BuildDbsUncPath( @"/RoundRobin/" );
						IPropertyContainer rRcontainer = PropertyServiceProvider.PropertyService.GetPropertyContainer( costcenter.ID, rrKey, true );
						bool rvParticipation = rRcontainer.GetBoolean( "RV_Participation", false );
						long rvUsage = rRcontainer.GetInt64( "RV_UnitUse", 0 );
						// The material switches are positional: entry n-1 belongs to MaterialID n,
						// and only the value "1" enables it. With "1|0|1", materials 1 and 3 are
						// enabled and material 2 is not.
						string[] materials = rRcontainer.GetString( "RV_Materials", string.Empty ).Split( '|' );
						// Usage details are written only when the cost center participates and at
						// least one charged service matched a RoundRobin GOP; otherwise the BSNR
						// gets "0".
						if ( rvParticipation && chargedRVLeistungExists )
						{
							var rrPackage = NewPackage( bsnrPackage, FieldKey.RoundRobinNutzung, "1" );

							long[] certums = new long[1];
							// This second query uses the current cost center's ID, unlike the GOP
							// query above.
							List<RVCertificate> rvCertificates = roundRobinData.GetRVCertificates( costcenter.ID, "", certums, DateTime.MinValue );

							if ( rvCertificates != null && rvCertificates.Count > 0 )
							{

								// With usage 0 the RoundRobinAblauf entry has no children;
								// otherwise it lists each enabled Typ 2 certificate with its unit
								// type and, below that, its manufacturer.
								if ( rvUsage == 0 )
								{
									NewPackage( rrPackage, FieldKey.RoundRobinAblauf, rvUsage.ToString() );
								}
								else
								{
									SubPackageData materialExistPackage = NewPackage( rrPackage, FieldKey.RoundRobinAblauf, rvUsage.ToString() );
									for ( int material = 0; material < rvCertificates.Count; material++ )
									{
										if ( rvCertificates[ material ].Typ == 2 )
										{
											// The length check keeps the index inside the switch
											// list: MaterialID 4 with only three switches is
											// skipped.
											if ( rvCertificates[ material ].MaterialID <= materials.Length && materials[ rvCertificates[ material ].MaterialID - 1 ] == "1" )
											{
												SubPackageData storedMaterialUnits = NewPackage( materialExistPackage, FieldKey.RoundRobinVerbrauchFertigArzneimittel, rvCertificates[ material ].Unittyp );
												NewPackage( storedMaterialUnits, FieldKey.RoundRobinVerbrauchHersteller, rvCertificates[ material ].Manufacturer );
											}
										}
									}
								}

								// Every certificate gets a RoundRobinNutzungMaterial entry whether
								// its material is enabled or not; only the specification value
								// differs.
								for ( int certificate = 0; certificate < rvCertificates.Count; certificate++ )
								{
									// The specification value is 0 for a disabled material, 0 for
									// an enabled Typ 2 certificate when usage is 0, and the
									// certificate's Typ otherwise. Example: enabled, Typ 2 and
									// usage 3 gives "2"; disabled with Typ 1 gives "0".
									long artzneimittel = 0;
									if ( rvCertificates[ certificate ].MaterialID <= materials.Length && materials[ rvCertificates[ certificate ].MaterialID - 1 ] == "1")
									{
										if ( rvUsage == 0 && rvCertificates[ certificate ].Typ == 2 )
										{
											artzneimittel = 0;
										}
										else
										{
											artzneimittel = rvCertificates[ certificate ].Typ;
										}
									}

									SubPackageData materialPackage = NewPackage( rrPackage, FieldKey.RoundRobinNutzungMaterial, rvCertificates[ certificate ].AnalytID );
									NewPackage( materialPackage, FieldKey.RoundRobinNutzungMaterialSpezifikation, artzneimittel.ToString() );
								}
							}
						}
						else
						{
							NewPackage( bsnrPackage, FieldKey.RoundRobinNutzung, "0" );
						}
					}
					else
					{
						throw new InsufficientPrivilegesException( "Der aktuelle Benutzer hat keinen Zugriff auf die benötigten Mandanten. Bitte wechseln Sie den Benutzer oder ändern Sie seine Zugriffsrechte." );
					}
				}
			}
			}
			return packageData;
		}
# endregion 
# region ParsePhase3

# region Ktab0104
		/// <summary>
		/// Emergency record: the common fields come first, then the treatment period and two
		/// further fields, added only when the schein is a NotfallSchein.
		/// </summary>
		internal override PackageData Parse0104( KVKScheinContainer container )
		{
			PackageData packageO104 = new PackageData();
			ParseCommonPackages( container, packageO104 );

			packageO104.Type = PackageDataType.K0104;
			NotfallSchein nSchein = container.Schein as NotfallSchein;
			if ( nSchein != null )
			{
				// The period is written only when both bounds are set; start and end are each
				// formatted as yyyyMMdd and joined into one 16-character value.
				if ( nSchein.FK4125Von != null )
				{
					if ( nSchein.FK4125Bis != null )
						NewPackage( packageO104, FieldKey.Behandlungszeitraum, nSchein.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + nSchein.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
				}
			}
			if ( nSchein != null )
			{
				NewOptionalPackage( packageO104, FieldKey.UeberweisungAmKiefer, nSchein.FK4126 );
				// DRastrierbarkeit is always added for a NotfallSchein through NewPackage, while
				// UeberweisungAmKiefer goes through the optional variant.
				NewPackage( packageO104, FieldKey.DRastrierbarkeit, nSchein.FK4243 );
			}

			return packageO104;
		}

		/// <summary>
		/// Any schein other than BelegaerztlicheBehandlung ends after the common fields, the issue
		/// date and the newborn date; only a BelegaerztlicheBehandlung continues to the physician
		/// numbers, midwife dates, rejection periods and conversation flag.
		/// </summary>
		internal override PackageData Parse0103( KVKScheinContainer container )
		{
			PackageData packageO103 = new PackageData();
			ParseCommonPackages( container, packageO103 );

			packageO103.Type = PackageDataType.K0103;
			BelegaerztlicheBehandlung bSchein = container.Schein as BelegaerztlicheBehandlung;

			NewPackage( packageO103, FieldKey.AusstellungsdatumDesBuchenden, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			if ( bSchein != null )
				NewOptionalPackage( packageO103, FieldKey.UeberweisungAmKiefer, bSchein.FK4126 );

			// The newborn's birth date comes from the patient, not the schein, so it is added for
			// any schein class whenever it is set.
			if ( container.Patient.DayOfDelivery.HasValue )
			{
				NewPackage( packageO103, FieldKey.GeburtsdatumDesNeugeborenen, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			}
			if ( bSchein == null )
			{
				return packageO103;
			}
			// For the Mitbehandlung subgroup, the three referring-physician numbers and the
			// midwife-help begin/end pair are always written, with the end as a child of the
			// begin; for other subgroups the pair appears only when FK4218 has text.
			if ( bSchein.FK4239 == ScheinUntergruppe.BelegaerztlicheMitbehandlung )
			{
				AddTo( packageO103, FieldKey.ArztnummerVeranlasserErstVeranlasser, bSchein.FK4205, 60 );
				AddTo( packageO103, FieldKey.ArztnummerVeranlasserErstUeberweiser, bSchein.FK4207, 60 );
				AddTo( packageO103, FieldKey.ArztnummerVeranlasserErstEinweiser, bSchein.FK4208, 60 );
				NewPackage( NewPackage( packageO103, FieldKey.DatumHebammenhilfeBeginn, bSchein.FK4218 ), FieldKey.DatumHebammenhilfeEnde, bSchein.FK4242 );
			}
			else if ( !string.IsNullOrEmpty( bSchein.FK4218 ) )
			{
				NewPackage( NewPackage( packageO103, FieldKey.DatumHebammenhilfeBeginn, bSchein.FK4218 ), FieldKey.DatumHebammenhilfeEnde, bSchein.FK4242 );
			}
			// Each rejection period becomes its own AblehnungDatum entry that holds the from-date
			// and the to-date joined together, so two periods give two entries.
			foreach ( FK4233 fk4233Date in bSchein.FK4233 )
			{
				NewPackage( packageO103, FieldKey.AblehnungDatum, fk4233Date.FK4233Von.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + fk4233Date.FK4233Bis.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			}
			// A true FK4204 adds HatGSGespraech with the value "1"; false adds nothing.
			if ( bSchein != null && bSchein.FK4204 )
			{
				NewPackage( packageO103, FieldKey.HatGSGespraech, "1" );
			}

			return packageO103;
		}

		/// <summary>
		/// Referral record, the most branching of the four methods. Without an Ueberweisung schein,
		/// only the common fields, the issue date and the newborn date are written. Otherwise
		/// physician numbers, midwife or acupuncture dates, therapy kind, psychotherapy and the
		/// conversation flag follow, mostly chosen by the subgroup FK4239.
		/// </summary>
		internal override PackageData Parse0102( KVKScheinContainer container )
		{
			PackageData packageO102 = new PackageData();
			ParseCommonPackages( container, packageO102 );

			packageO102.Type = PackageDataType.K0102;

			NewPackage( packageO102, FieldKey.AusstellungsdatumDesBuchenden, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			Ueberweisung ueSchein = container.Schein as Ueberweisung;
			if ( ueSchein != null )
			{
				if ( ueSchein.FK4125Von != null )
				{
					if ( ueSchein.FK4125Bis != null )
						NewPackage( packageO102, FieldKey.Behandlungszeitraum, ueSchein.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + ueSchein.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
				}
			}
			if ( ueSchein != null )
				NewOptionalPackage( packageO102, FieldKey.UeberweisungAmKiefer, ueSchein.FK4126 );
			if ( container.Patient.DayOfDelivery.HasValue )
			{
				NewPackage( packageO102, FieldKey.GeburtsdatumDesNeugeborenen, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			}
			if ( ueSchein == null )
			{
				return packageO102;
			}
			// The Auftragsleistungen and Empfaengnisregelung subgroups always pass FK4205 to AddTo
			// and pass FK4207 and FK4208 only when they are non-null; every other subgroup checks
			// all three for null.
			if ( ueSchein.FK4239 == ScheinUntergruppe.Auftragsleistungen )
			{
				AddTo( packageO102, FieldKey.ArztnummerVeranlasserErstVeranlasser, ueSchein.FK4205, 60 );
				if ( ueSchein.FK4207 != null )
				{
					AddTo( packageO102, FieldKey.ArztnummerVeranlasserErstUeberweiser, ueSchein.FK4207, 60 );
				}
				if ( ueSchein.FK4208 != null )
				{
					AddTo( packageO102, FieldKey.ArztnummerVeranlasserErstEinweiser, ueSchein.FK4208, 60 );
				}
			}
			else if ( ueSchein.FK4239 == ScheinUntergruppe.Empfaengnisregelung )
			{
				AddTo(packageO102, FieldKey.ArztnummerVeranlasserErstVeranlasser, ueSchein.FK4205, 60);
				if (ueSchein.FK4207 != null)
				{
					AddTo(packageO102, FieldKey.ArztnummerVeranlasserErstUeberweiser, ueSchein.FK4207, 60);
				}
				if (ueSchein.FK4208 != null)
				{
					AddTo(packageO102, FieldKey.ArztnummerVeranlasserErstEinweiser, ueSchein.FK4208, 60);
				}
			}
			else
			{
				if ( ueSchein.FK4205 != null )
				{
					AddTo( packageO102, FieldKey.ArztnummerVeranlasserErstVeranlasser, ueSchein.FK4205, 60 );
				}
				if ( ueSchein.FK4207 != null )
				{
					AddTo( packageO102, FieldKey.ArztnummerVeranlasserErstUeberweiser, ueSchein.FK4207, 60 );
				}
				if ( ueSchein.FK4208 != null )
				{
					AddTo( packageO102, FieldKey.ArztnummerVeranlasserErstEinweiser, ueSchein.FK4208, 60 );
				}
			}

			// Three-way choice: if FK4226 and either FK4242 or FK4249 have text, a
			// HebammenUeberstundenJahr entry gets one end-date child, with FK4242 preferred over
			// FK4249; else, if FK4218 has text, a midwife begin/end pair is written; else
			// DatumAkupunkturBeginn gets FK4219.
			if ( !string.IsNullOrWhiteSpace( ueSchein.FK4226 ) && ( !string.IsNullOrWhiteSpace( ueSchein.FK4242 ) || !string.IsNullOrWhiteSpace( ueSchein.FK4249 ) ) )
			{
				var taxAJ252 = NewPackage( packageO102, FieldKey.HebammenUeberstundenJahr, ueSchein.FK4226 );
				if ( !string.IsNullOrWhiteSpace( ueSchein.FK4242 ) )
				{
					NewPackage( taxAJ252, FieldKey.DatumHebammenhilfeEnde, ueSchein.FK4242 );
				}
				else if ( !string.IsNullOrWhiteSpace( ueSchein.FK4249 ) )
				{
					NewPackage( taxAJ252, FieldKey.DatumAkupunkturEnde, ueSchein.FK4249 );
				}
			}
			else if ( !string.IsNullOrEmpty( ueSchein.FK4218 ) )
			{
				NewPackage( NewPackage( packageO102, FieldKey.DatumHebammenhilfeBeginn, ueSchein.FK4218 ), FieldKey.DatumHebammenhilfeEnde, ueSchein.FK4242 );
			}
			else
			{
				NewPackage( packageO102, FieldKey.DatumAkupunkturBeginn, ueSchein.FK4219 );
			}

			if ( !string.IsNullOrEmpty( ueSchein.FK4220 ) )
			{
				NewPackage( packageO102, FieldKey.AnzahlBehandlungsstandMultiplikatorAkupunktur, ueSchein.FK4220 );
			}

			// Therapy kind, the second date block and the report field apply only to the
			// Empfaengnisregelung and Anaesthesie subgroups.
			if ( ueSchein.FK4239 == ScheinUntergruppe.Empfaengnisregelung || ueSchein.FK4239 == ScheinUntergruppe.Anaesthesie )
			{
				// Mapping: Diagnostik gives "4", Konsil "1", Mitbehandlung "2", and
				// Weiterbehandlung "1" under Anaesthesie or "3" otherwise; any other
				// UeberweisungsArt value adds no KennzeichenTherapieart.
				switch ( ueSchein.FK4221 )
				{
					case UeberweisungsArt.Diagnostik:
						NewPackage( packageO102, FieldKey.KennzeichenTherapieart, "4" );
						break;
					case UeberweisungsArt.Konsil:
						NewPackage( packageO102, FieldKey.KennzeichenTherapieart, "1" );
						break;
					case UeberweisungsArt.Mitbehandlung:
						NewPackage( packageO102, FieldKey.KennzeichenTherapieart, "2" );
						break;
					case UeberweisungsArt.Weiterbehandlung:
						if (ueSchein.FK4239 == ScheinUntergruppe.Anaesthesie)
						{
							NewPackage(packageO102, FieldKey.KennzeichenTherapieart, "1");
						}
						else
						{
							NewPackage(packageO102, FieldKey.KennzeichenTherapieart, "3");
						}
						break;
				}

				// This follows the pattern of the FK4226 block, using FK4225 with the end fields
				// FK4241 or FK4248 and FK4217 as the begin fallback, but it has no final
				// acupuncture fallback.
				if ( ueSchein.FK4239 == ScheinUntergruppe.Empfaengnisregelung )
				{
					if ( !string.IsNullOrWhiteSpace( ueSchein.FK4225 ) && ( !string.IsNullOrWhiteSpace( ueSchein.FK4241 ) || !string.IsNullOrWhiteSpace( ueSchein.FK4248 ) ) )
					{
						var taxBJ255 = NewPackage( packageO102, FieldKey.BPJahrUeberstundenHebamme, ueSchein.FK4225 );
						if ( !string.IsNullOrWhiteSpace( ueSchein.FK4241 ) )
						{
							NewPackage( taxBJ255, FieldKey.DatumEndeHebamme, ueSchein.FK4241 );
						}
						else if ( !string.IsNullOrWhiteSpace( ueSchein.FK4248 ) )
						{
							NewPackage( taxBJ255, FieldKey.DatumEndeAkupunktur, ueSchein.FK4248 );
						}
					}
					else if ( !string.IsNullOrEmpty( ueSchein.FK4217 ) )
					{
						NewPackage( NewPackage( packageO102, FieldKey.DatumHebammenhilfeBeginnLlp, ueSchein.FK4217 ), FieldKey.DatumEndeHebamme, ueSchein.FK4241);
					}
				}

				if ( !string.IsNullOrEmpty( ueSchein.FK4229 ) )
				{
					NewPackage( packageO102, FieldKey.AufklaerungGutachten, ueSchein.FK4229 );
				}
			}

			// Psychotherapy data is added when FK4234 is set; ParsePsychoTherapy receives the
			// approval notices from FK4235.
			if ( ueSchein.FK4234 )
			{
				ParsePsychoTherapy( ueSchein.FK4235, packageO102 );
			}
			if ( ueSchein != null && ueSchein.FK4204 )
			{
				NewPackage( packageO102, FieldKey.HatGSGespraech, "1" );
			}

			return packageO102;
		}

		/// <summary>
		/// Besides the common fields and the issue date, this adds the period, jaw referral,
		/// newborn date, psychotherapy, Sprechstundenbedarf and conversation flags. The
		/// schein-specific fields are added only when the cast to AmbulanteBehandlung succeeds, and
		/// each block checks that on its own instead of returning early.
		/// </summary>
		internal override PackageData Parse0101( KVKScheinContainer container )
		{
			PackageData packageO101 = new PackageData();
			ParseCommonPackages( container, packageO101 );

			packageO101.Type = PackageDataType.K0101;
			NewPackage( packageO101, FieldKey.AusstellungsdatumDesBuchenden, container.Schein.CreationDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			AmbulanteBehandlung aSchein = container.Schein as AmbulanteBehandlung;
			if ( aSchein != null )
			{
				// Both bounds must be set; the nesting tests Bis before Von, but the result
				// matches the other parsers.
				if ( aSchein.FK4125Bis != null )
				{
					if ( aSchein.FK4125Von != null )
						NewPackage( packageO101, FieldKey.Behandlungszeitraum, aSchein.FK4125Von.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + aSchein.FK4125Bis.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
				}
			}
			if ( aSchein != null )
				NewOptionalPackage( packageO101, FieldKey.UeberweisungAmKiefer, aSchein.FK4126 );

			if ( container.Patient.DayOfDelivery.HasValue )
			{
				NewPackage( packageO101, FieldKey.GeburtsdatumDesNeugeborenen, container.Patient.DayOfDelivery.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			}

			if ( aSchein != null && aSchein.FK4234 )
			{
				ParsePsychoTherapy( aSchein.FK4235, packageO101 );
			}

			if ( aSchein != null && aSchein.FK4236 )
			{
				NewPackage( packageO101, FieldKey.AuspraegungIsSprechstundenbedarf, "1" );
			}
			if ( aSchein != null && aSchein.FK4204 )
			{
				NewPackage( packageO101, FieldKey.HatGSGespraech, "1" );
			}
			return packageO101;
		}
# endregion
		/// <summary>
		/// Parses psycho therapy package
		/// </summary>
		protected override void ParsePsychoTherapy( BindingList<FK4235> anerkennungsBescheidDatums, PackageData scheinData )
		{
			// A single Zusatzinfo entry with the value "1" is the parent of all notices, so it is
			// added even when the notice list is empty.
			var fk4291 = NewPackage( scheinData, FieldKey.Zusatzinfo, "1" );
			foreach ( FK4235 anerkennungsBescheidDatum in anerkennungsBescheidDatums )
			{
				// Each notice adds an AnerkennungsBescheidDatum entry in yyyyMMdd, with the PT
				// sector and the short-term or palliative date as optional children.
				var AnerkennungsDatum = NewPackage( fk4291, FieldKey.AnerkennungsBescheidDatum, anerkennungsBescheidDatum.FK4235Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

				if ( !string.IsNullOrWhiteSpace( anerkennungsBescheidDatum.FK4299 ) )
				{
					NewPackage( AnerkennungsDatum, FieldKey.KTPAnerkennungsartPtSektor, anerkennungsBescheidDatum.FK4299 );
				}
				if ( anerkennungsBescheidDatum.FK4247 != null )
				{
					NewPackage( AnerkennungsDatum, FieldKey.KTPAnerkennungsartKurzzeitPalliativ, anerkennungsBescheidDatum.FK4247.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
				}

                // A non-empty FK4244 list sends the notice to ParseBewilligteLeistung, and a null
                // or empty one sends it to ParseNewPTFields, so exactly one of the two runs for
                // each notice.
                if (anerkennungsBescheidDatum.FK4244 != null && anerkennungsBescheidDatum.FK4244.Count > 0)
                {
                    ParseBewilligteLeistung(anerkennungsBescheidDatum, AnerkennungsDatum);
                }
                else
                {
                    ParseNewPTFields(anerkennungsBescheidDatum, AnerkennungsDatum);
                }
               
            }
		}

# region ParseCommonPackages
		/// <summary>
		/// Adds the fields shared by all schein records by calling the patient (3000), schein and
		/// insurance (4000), service (5000), diagnosis (6000) and permanent-diagnosis (3670)
		/// parsers in this sequence.
		/// </summary>
		private void ParseCommonPackages( KVKScheinContainer container, PackageData scheinData )
		{
			// The AKR flag is read once and handed to both diagnosis parsers: when it is false
			// every diagnosis is written, and when it is true only the diagnoses marked
			// IsAbrechnungsrelevant are written.
			bool AKRAktiv = CurrentCostCenter.AKR_Aktiv;

			Parse3000( container, scheinData );
			Parse4000( container, scheinData );
			Parse5000( container, scheinData );
			Parse6000( container, scheinData, AKRAktiv );
			Parse3670( container, scheinData, AKRAktiv );
		}

		/// <summary>
		/// Each qualifying permanent diagnosis becomes a 3670 key entry with its sureness as a
		/// child, its side localisation when defined, and its explanation and exception texts
		/// through AddTo.
		/// </summary>
		private static void Parse3670( KVKScheinContainer container, PackageData scheinData, bool AKRAktiv )
		{
			foreach ( PermanentScheinDiagnosis permanentDiagnosis in container.PermanentDiagnoses )
			{
				if ( !AKRAktiv || permanentDiagnosis.IsAbrechnungsrelevant )
				{
					SubPackageData diagnosis3670 = NewPackage( scheinData, FieldKey.DiagnoseschluesselDerGesicherterDiagnose3670, permanentDiagnosis.PermanentDiagnosis.FK3673 );
					NewPackage( diagnosis3670, FieldKey.ArtDerDiagnose3670, DiagnosticSurenessToString( permanentDiagnosis.FK3674 ) );

					if ( permanentDiagnosis.FK3675 != SideLocalization.Undefined )
					{
						NewPackage( diagnosis3670, FieldKey.SeitenlokalisationDerDiagnose3670, SideLocalizationToString( permanentDiagnosis.FK3675 ) );
					}

					AddTo( diagnosis3670, FieldKey.DiagnoseErlaeuterung3670, permanentDiagnosis.FK3676, 60 );
					AddTo( diagnosis3670, FieldKey.DiagnoseAusnahmetatbestand3670, permanentDiagnosis.FK3677, 60 );

				}
			}
		}

		/// <summary>
		/// Each qualifying schein diagnosis becomes a DiagnoseSchluessel entry with optional
		/// sureness and side, plus two label texts through AddTo.
		/// </summary>
		private static void Parse6000( KVKScheinContainer container, PackageData scheinData, bool AKRAktiv )
		{
			foreach ( ScheinDiagnosis diagnosis in container.Diagnoses )
			{
				if ( !AKRAktiv || diagnosis.IsAbrechnungsrelevant )
				{
					SubPackageData package6000 = NewPackage( scheinData, FieldKey.DiagnoseSchluessel, diagnosis.CustomDiagnosis.Diagnosis.FK6001 );

					// Enum.IsDefined also rejects integer values outside the enum, so a stored
					// value with no named member produces no sureness field.
					if ( diagnosis.FK6003 != DiagnosticSureness.Undefined && Enum.IsDefined( typeof( DiagnosticSureness ), diagnosis.FK6003 ) )
					{
						NewPackage( package6000, FieldKey.ArtDerDiagnose340, DiagnosticSurenessToString( diagnosis.FK6003 ) );
					}

					if ( diagnosis.FK6004 != SideLocalization.Undefined )
					{
						NewPackage( package6000, FieldKey.SeitenlokalisationDerDiagnose341, SideLocalizationToString( diagnosis.FK6004 ) );
					}

					AddTo( package6000, FieldKey.DiagnoseAufkleber1, diagnosis.FK6006, 60 );
					AddTo( package6000, FieldKey.DiagnoseAufkleber2, diagnosis.FK6008, 60 );
				}
			}
		}

		/// <summary>
		/// Each visit gets one LeistungsdatumSchluessel entry, and each of its services gets a
		/// LeistungsidentifikationGruppe entry below it. The Zusatzangaben of a service are read in
		/// three passes: joined texts through GetAllZusatztexteForZusatz, a switch over single
		/// entries, and a final assembly that places held packages under their parents.
		/// </summary>
		private void Parse5000( KVKScheinContainer container, PackageData scheinData )
		{
			foreach ( PatientVisit patientVisit in container.Leistung.Keys )
			{
				// The visit date uses the VisitStarts day in yyyyMMdd; the time of day is dropped.
				SubPackageData serviceVisit5000 = NewPackage( scheinData, FieldKey.LeistungsdatumSchluessel, patientVisit.VisitStarts.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

				foreach ( Leistung service in container.Leistung[ patientVisit ] )
				{
					SubPackageData leistung = NewPackage( serviceVisit5000, FieldKey.LeistungsidentifikationGruppe, service.FK5001 );

					// A multiplier is written only for quantities 2 to 999, padded with zeros to
					// three digits: 5 becomes "005" and 12 becomes "012"; a quantity of 1, or of
					// 1000 and above, writes none.
					if ( service.Quantity > 1 && service.Quantity < 1000 )
					{
						NewPackage( leistung, FieldKey.LeistungsMultiplikator, service.Quantity.ToString( CultureInfo.InvariantCulture ).PadLeft( 3, '0' ) );
					}

					// These locals hold packages built with a null parent; they are attached below
					// leistung, or merged into another package, only after the switch, so their
					// output order does not follow the order of the Zusatzangaben.
					SubPackageData package5016 = null;
					SubPackageData package5019 = null;
					SubPackageData package5043 = null;
					SubPackageData package5012 = null;

					SubPackageData package5020 = null;
					SubPackageData package5042 = null;

					List<LeistungsZusatz> package5035Texts = new List<LeistungsZusatz>();
					List<LeistungsZusatz> package5017MRE = new List<LeistungsZusatz>();

					SubPackageData package5070 = null;
					SubPackageData package5072 = null;
					SubPackageData package5071 = null;
					SubPackageData package5073 = null;

					string dmp5074 = null;
					string dmp5075 = null;

					// 5011:
					var package5005Text = GetAllZusatztexteForZusatz( GnrZusatzangabe.EDiagnoseGrundfuerAbrechenbarkeitZusatztext, service.Zusatzangaben );
					// Whitespace-only text counts as absent; the text is kept in package5012 and
					// written only when an Abrechnungsgenehmigung package5019 exists.
					if ( !string.IsNullOrEmpty( package5005Text ) && !string.IsNullOrEmpty( package5005Text.Trim() ) )
					{
						package5012 = NewPackage( (SubPackageData)null, FieldKey.Quartal5012, package5005Text );
					}

					// 5015:
					var package5007Text = GetAllZusatztexteForZusatz( GnrZusatzangabe.EnummerDerSonstigenEinrichtung, service.Zusatzangaben );
					if ( !string.IsNullOrEmpty( package5007Text ) && !string.IsNullOrEmpty( package5007Text.Trim() ) )
					{
						AddChunkedDataToPackage( leistung, FieldKey.SonstigeBSNR, package5007Text, 60 );
					}

					// 5016:
					var package5009Text = GetAllZusatztexteForZusatz( GnrZusatzangabe.EAnforderndeFachrichtung, service.Zusatzangaben );
					if ( !string.IsNullOrEmpty( package5009Text ) && !string.IsNullOrEmpty( package5009Text.Trim() ) )
					{
						AddChunkedDataToPackage( leistung, FieldKey.ArztnummerPartner, package5009Text, 60 );
					}

					// 5009:
					var package5014Text = GetAllZusatztexteForZusatz( GnrZusatzangabe.Rechnungsnummer, service.Zusatzangaben );
					if ( !string.IsNullOrEmpty( package5014Text ) && !string.IsNullOrEmpty( package5014Text.Trim() ) )
					{
						AddChunkedDataToPackage( leistung, FieldKey.Rechnungsnummer, package5014Text, 60 );
					}

					// 5038:
					var package5022Text = GetAllZusatztexteForZusatz( GnrZusatzangabe.MasvKzMDKDiagnoseDaten, service.Zusatzangaben );
					if ( !string.IsNullOrEmpty( package5022Text ) && !string.IsNullOrEmpty( package5022Text.Trim() ) )
					{
						AddChunkedDataToPackage( leistung, FieldKey.BehandlungEndetMit, package5022Text, 60 );
					}

					// 5072 - 5073:
					var package5072Text = GetAllZusatztexteForZusatz( GnrZusatzangabe.MreGesamttherapiedauer, service.Zusatzangaben );
					// Both MRE texts are likewise held back: 5072 is written only under a 5070 DMP
					// entry and 5073 only under a 5071 entry.
					if ( !string.IsNullOrEmpty( package5072Text ) && !string.IsNullOrEmpty( package5072Text.Trim() ) )
					{
						package5072 = NewPackage( (SubPackageData)null, FieldKey.MreGesamttherapiedauer, package5072Text );
					}

					var package5073Text = GetAllZusatztexteForZusatz( GnrZusatzangabe.MreVorbesiedlungGesehen, service.Zusatzangaben );
					if ( !string.IsNullOrEmpty( package5073Text ) && !string.IsNullOrEmpty( package5073Text.Trim() ) )
					{
						package5073 = NewPackage( (SubPackageData)null, FieldKey.MreVorbesiedlungGesehen, package5073Text );
					}

					// In the single-entry pass most tags add a field directly under leistung; the
					// tags whose joined text was read above map to empty cases, so they are not
					// written twice.
					foreach ( LeistungsZusatz zusatzTag in service.Zusatzangaben )
					{
						switch ( zusatzTag.Zusatzangabe )
						{
							case GnrZusatzangabe.MreAufnahmedatum: //5025
								NewPackage( leistung, FieldKey.MasvAeltestesErgAufDemHtab, ReverseDate( zusatzTag.Zusatztext ) );
								break;
							case GnrZusatzangabe.MreMultiresistenterKeim: //5036
								NewPackage( leistung, FieldKey.MasvMrsaNachweis, zusatzTag.Zusatztext );
								break;
							case GnrZusatzangabe.EDiagnoseSicherheit: //5017
								// The diagnosis sureness free text is dropped for
								// SonstigesErmaechtigungsScheinformular scheine.
								if (container.Schein.ScheinType != ScheinType.SonstigesErmaechtigungsScheinformular)
								{
									NewPackage(leistung, FieldKey.ArtDerDiagnoseFreitextfeld, zusatzTag.Zusatztext);
								}
								break;
							case GnrZusatzangabe.Abrechnungsweg: //5018
								NewPackage( leistung, FieldKey.Abrechnungsergaenzung, zusatzTag.Zusatztext );
								break;
							case GnrZusatzangabe.Leistungsdatum: //5008
								NewPackage( leistung, FieldKey.LeistungsDatum, zusatzTag.Zusatztext );
								break;
							case GnrZusatzangabe.MreEntlassungsdatum: //5026
								NewPackage( leistung, FieldKey.MasvVorstationaerNachweisBis, ReverseDate( zusatzTag.Zusatztext ) );
								break;
							case GnrZusatzangabe.Zusatzschluessel38CiToCp: //5019
								NewPackage( leistung, FieldKey.Zusatzschluessel, zusatzTag.Zusatztext );
								break;
							case GnrZusatzangabe.MreNegativnachweis: //5037
								NewPackage( leistung, FieldKey.MasvNachweisDesMrsaNegativ, zusatzTag.Zusatztext );
								break;
							case GnrZusatzangabe.BgDatumDesNachschauberichts: //5023
								NewPackage( leistung, FieldKey.BgDatumDesUnfallaetz, zusatzTag.Zusatztext );
								break;
							case GnrZusatzangabe.BfbgBilimilieDaten: //5021
								// When a tag occurs more than once, each assignment replaces the
								// held package, so only the last one survives; the same holds for
								// 5043, 5012, 5020, 5070 and 5071.
								package5016 = NewPackage( (SubPackageData)null, FieldKey.BfbgBilimilieDaten, zusatzTag.Zusatztext );
								break;
							case GnrZusatzangabe.MreNachverfolgungKolonisation: //5043
								package5042 = NewPackage( (SubPackageData)null, FieldKey.MreNachverfolgungKolonisation, zusatzTag.Zusatztext );
								break;
							case GnrZusatzangabe.Abrechnungsgenehmigung: //5012
								package5019 = NewPackage( (SubPackageData)null, FieldKey.Abrechnungsgenehmigung, zusatzTag.Zusatztext );
								break;
							case GnrZusatzangabe.MreAeltestesIsolierungsdatum: //5034
								NewPackage( leistung, FieldKey.MasvAeltestesErgDatum, ReverseDate( zusatzTag.Zusatztext ) );
								break;
							case GnrZusatzangabe.MreMikrobiologischisch: //5035
								// The 5035 and 5041 entries are collected in lists instead,
								// because they are paired by GroupPosition later.
								package5035Texts.Add( zusatzTag );
								break;
							case GnrZusatzangabe.BgUnfalltag: //5024
								NewPackage( leistung, FieldKey.Unfalltag, zusatzTag.Zusatztext );
								break;
							case GnrZusatzangabe.ZusatzschluesselGebuehrenordnung4: //5013
								NewPackage( leistung, FieldKey.Zusatzschluessel4, zusatzTag.Zusatztext.PadLeft( 3, '0' ) );
								break;
							case GnrZusatzangabe.Diagnosedatum: //5006
								NewPackage( leistung, FieldKey.DiagnoseAktualisierungsDatum, zusatzTag.Zusatztext );
								break;
							case GnrZusatzangabe.ImpfungAblaufdatum: //5002
								NewPackage( leistung, FieldKey.ImpfungVersorgetBisQuartal, zusatzTag.Zusatztext );
								break;
							case GnrZusatzangabe.ImpfungHerstellername: //5003
								NewPackage( leistung, FieldKey.ImpfstoffHersteller, zusatzTag.Zusatztext );
								break;
							case GnrZusatzangabe.MreKreuzresistenz: //5020
								package5020 = NewPackage( (SubPackageData)null, FieldKey.Wiederholungsuntersuchung, zusatzTag.Zusatztext );
								break;
							case GnrZusatzangabe.MreVorstationaerNachweisBis: //5041
								package5017MRE.Add( zusatzTag );
								break;
							case GnrZusatzangabe.MreBisLetztenDokumentierten: //5040
								NewPackage( leistung, FieldKey.MasvBisZumLetztenDokNachweisDesMrsaNegativ, zusatzTag.Zusatztext );
								break;
							case GnrZusatzangabe.MreAeltesterNachweis: //5042
								package5043 = NewPackage( (SubPackageData)null, FieldKey.MreAeltesterNachweis, zusatzTag.Zusatztext );
								break;

							case GnrZusatzangabe.DmpAnforderungsGrundarztHausarztfacharzt: //5070
								// An empty text is replaced by a fixed placeholder value in both
								// DMP entries.
								package5070 = NewPackage( (SubPackageData)null, FieldKey.DmpAnforderungsGrundarztHausarztfacharzt, (string.IsNullOrEmpty( zusatzTag.Zusatztext ) ? "999999" : zusatzTag.Zusatztext) );
								break;
							case GnrZusatzangabe.DmpAnforderungsfachgebietGrundfall: //5071
								package5071 =  NewPackage( (SubPackageData)null, FieldKey.DmpAnforderungsfachgebietGrundfall, (string.IsNullOrEmpty( zusatzTag.Zusatztext ) ? "999999" : zusatzTag.Zusatztext) );
								break;
							case GnrZusatzangabe.ASVIDHospital: // 5074
								// The two ASV hospital values are held as plain strings and used
								// only inside the Abrechnungsgenehmigung block below.
								dmp5074 = zusatzTag.Zusatztext;
								break;
							case GnrZusatzangabe.ASVLANRHospital: // 5075
								dmp5075 = zusatzTag.Zusatztext;
								break;

								// no direct output
							case GnrZusatzangabe.DmpAnforde: //5004
								break;
							case GnrZusatzangabe.DmpAufklae: //5005
								break;
							case GnrZusatzangabe.EinzelüberweisungJnEingeschrGueltig: //5007
								break;
							case GnrZusatzangabe.Rechnungsnummer: //5009
								break;
							case GnrZusatzangabe.FallwertNormalversicherte: //5010
								break;
							case GnrZusatzangabe.EDiagnoseGrundfuerAbrechenbarkeitZusatztext: //5011
								break;
							case GnrZusatzangabe.ReFallwertNormalversicherte: //5014
								break;
							case GnrZusatzangabe.EnummerDerSonstigenEinrichtung: //5015
								break;
							case GnrZusatzangabe.EAnforderndeFachrichtung: //5016
								break;

							case GnrZusatzangabe.EGeplanteBehandlung: //5022
								break;
							case GnrZusatzangabe.BfbgTäglMaximalmengenZur: //5027
								break;
							case GnrZusatzangabe.BfbgTäglKürzeMaximalzeitBzw: //5028
								break;
							case GnrZusatzangabe.BfbgFallbezogenMaximalmengeGeneral: //5029
								break;
							case GnrZusatzangabe.BfbgFallbezogenMaximalmengeEndoskopie: //5030
								break;
							case GnrZusatzangabe.BfbgFallbezogenMaximalmengeErstklinikum: //5031
								break;
							case GnrZusatzangabe.BfbgFallbezogenMaximalmengeZentrum: //5032
								break;
							case GnrZusatzangabe.BfbgFallbezogenMaximalmengeUniversitaetsklinikum: //5033
								break;
							case GnrZusatzangabe.MasvKzMDKDiagnoseDaten: //5038
								break;
							case GnrZusatzangabe.MreEinweisungBzw: //5039
								break;
							case GnrZusatzangabe.MreGesamttherapiedauer: //5072
								break;
							case GnrZusatzangabe.MreVorbesiedlungGesehen: //5073
								break;
								/* End */
						}
					}

					// Everything under package5019 depends on an Abrechnungsgenehmigung tag:
					// without one, neither the 5012 text nor the ASV hospital data is written.
					if ( package5019 != null )
					{
						if ( package5012 != null )
						{
							AddChunkedDataToPackage( package5019, FieldKey.Quartal5012, package5012.Value, 60 );
						}

						// start ASV enhancements
						if( !string.IsNullOrEmpty( service.ASVNr) && !string.IsNullOrEmpty( dmp5074 )  && !string.IsNullOrEmpty( dmp5075))
						{
							// If service.FK5001 (GOP Code) is between 88500 and 88699 always set error flag to true.
							bool errorFlag = false;
							int code = 0;
							// Example: an FK5001 of "88600" parses to 88600, which lies inside the
							// range, so both hospital fields are skipped; "88700", or a code such
							// as "01234A" that TryParse rejects, leaves the flag false.
							if (
								!string.IsNullOrEmpty(service.FK5001) && 
								Int32.TryParse(service.FK5001, out code) &&
								((88500 <= code) && (code <= 88699))
							)
							{
								errorFlag = true;
							}

							if (!errorFlag)
							{
								NewPackage( package5019, FieldKey.ASVIDHospital, dmp5074 );
								NewPackage( package5019, FieldKey.ASVLANRHospital, dmp5075 );
							}
						} // end ASV enhancements

						leistung.SubPackages.AddLast( package5019 );
					}

					// A 5020 package takes the 5016 package as its child, and a 5016 without a
					// 5020 is dropped; 5043 and 5042 follow the same parent-child rule.
					if ( package5020 != null )
					{
						if ( package5016 != null )
						{
							package5020.SubPackages.AddLast( package5016 );
						}

						leistung.SubPackages.AddLast( package5020 );
					}

					if ( package5043 != null )
					{
						if ( package5042 != null )
						{
							package5043.SubPackages.AddLast( package5042 );
						}

						leistung.SubPackages.AddLast( package5043 );
					}

					// The 5070 and 5071 entries receive the 5072 and 5073 texts as chunked
					// children.
					if ( package5070 != null )
					{
						if ( package5072 != null )
						{
							AddChunkedDataToPackage( package5070, FieldKey.MreGesamttherapiedauer, package5072.Value, 60 );
						}

						leistung.SubPackages.AddLast( package5070 );
					}

					if ( package5071 != null )
					{
						if ( package5073 != null )
						{
							AddChunkedDataToPackage( package5071, FieldKey.MreVorbesiedlungGesehen, package5073.Value, 60 );
						}

						leistung.SubPackages.AddLast( package5071 );
					}

					// Each 5035 entry gets at most one MreKreuzresistenz child, the first 5041
					// entry with the same GroupPosition, which is then removed so it cannot be
					// used again. Example: 5035 entries at positions 1 and 2 and one 5041 at
					// position 2 give a child only to the second; unmatched 5041 entries are not
					// written.
					foreach ( LeistungsZusatz leistungsZusatz in package5035Texts )
					{
						SubPackageData package5035 = NewPackage( leistung, FieldKey.MreMikrobiologisch, leistungsZusatz.Zusatztext );

						for ( int i = 0; i < package5017MRE.Count; i++ )
						{
							if ( leistungsZusatz.GroupPosition == package5017MRE[ i ].GroupPosition )
							{
								NewPackage( package5035, FieldKey.MreKreuzresistenz, package5017MRE[ i ].Zusatztext );
								package5017MRE.RemoveAt( i );
								break;
							}
						}
					}


					// The performing BSNR comes from the inherited helper and is written as
					// LaborBsnr unless an ASV hospital IK takes its place.
					string BSNR5 = GetBSNRForLeistung( service );

					// For outpatient, referral and emergency scheine, an ASV hospital IK replaces
					// the BSNR and a hospital pseudo LANR replaces the service's LANR, each on its
					// own; all other schein types always write BSNR and LANR.
					if ( container.Schein.ScheinType == ScheinType.AmbulanteBehandlung || container.Schein.ScheinType == ScheinType.Ueberweisung || container.Schein.ScheinType == ScheinType.Notfall )
					{
						if ( !string.IsNullOrWhiteSpace( service.IKNrASVHospital ) )
						{
							NewPackage( leistung, FieldKey.LaborIk, service.IKNrASVHospital );
						}
						else
						{
							NewPackage( leistung, FieldKey.LaborBsnr, BSNR5 );
						}

						if ( !string.IsNullOrWhiteSpace( service.PseudoLANRHospital ) )
						{
							NewPackage( leistung, FieldKey.LaborPseudoLanr, service.PseudoLANRHospital );
						}
						else
						{
							NewPackage( leistung, FieldKey.LaborLanr, service.Lanr );
						}
					}
					else
					{
						NewPackage( leistung, FieldKey.LaborBsnr, BSNR5 );
						NewPackage( leistung, FieldKey.LaborLanr, service.Lanr );
					}

					if ( !string.IsNullOrEmpty( service.ASVNr ) )
					{
						NewPackage( leistung, FieldKey.ASVTeamNummer, service.ASVNr );
					}
				}
			}
		}

		/// <summary>
		/// Writes the schein and insurance-card fields: quarter, VKNR, Ktab, reader and card dates,
		/// cost-bearer id and name, person group and DMP marks, fee schedule, area, and the
		/// referral kind block.
		/// </summary>
		private void Parse4000( KVKScheinContainer container, PackageData scheinData )
		{
			// cardRead is true exactly when the card has a last-read date; it controls the
			// insurance-start fallback and the cost-bearer name.
			bool cardRead = false;

			NewPackage( scheinData, FieldKey.Quartal, container.Schein.FK4101.ToString( CultureInfo.InvariantCulture ) );
			NewPackage( scheinData, FieldKey.Vertragskassennummer, container.KVK.VKNR );
			NewPackage( scheinData, FieldKey.KostentraegerAbrechnungsbereich, KtabToString( container.Schein.FK4106, container.KVK.BesPersonengruppe, container.KVK.LastRead ) );

			if ( !string.IsNullOrEmpty( container.KVK.ReaderApprovalNumber ) && !string.IsNullOrEmpty( container.KVK.ReaderApprovalNumber.Trim() ) )
			{
				NewPackage( scheinData, FieldKey.ZulassungsnummerLesegeraet, container.KVK.ReaderApprovalNumber.Trim() );
			}

			if ( container.KVK.LastRead.HasValue )
			{
				cardRead = true;
				NewPackage( scheinData, FieldKey.LetzterEinlesetag, container.KVK.LastRead.Value.ToString( "yyyyMMdd", CultureInfo.InvariantCulture ) );
			}

			if ( container.KVK.ValidFrom.HasValue )
			{
				NewPackage( scheinData, FieldKey.VersicherungsschutzBeginn, container.KVK.ValidFrom.Value.ToString( "yyyyMMdd", CultureInfo.InvariantCulture ) );
			}
			else if ( cardRead && !string.IsNullOrEmpty( container.KVK.CDMVersion ) )
			{
				// Fallback insurance start: when ValidFrom is missing but the card was read and
				// has a CDM version, a fixed value is written instead.
				NewPackage( scheinData, FieldKey.VersicherungsschutzBeginn, "20111001" );
			}

			if ( container.KVK.ValidUntil.HasValue )
			{
				NewPackage( scheinData, FieldKey.VersicherungsschutzEnde, container.KVK.ValidUntil.Value.ToString( "yyyyMMdd", CultureInfo.InvariantCulture ) );
			}

			// A seven-character IK gets the prefix "10", so "1234567" becomes "101234567"; other
			// lengths, empty or null values pass through unchanged.
			string ik = container.KVK.IK;
			if ( !string.IsNullOrEmpty( ik ) && ik.Length == 7 )
			{
				ik = "10" + ik;
			}
			NewPackage( scheinData, FieldKey.Kostentraegerkennung, ik );

			if ( cardRead )
			{
				string kvName = container.KVK.OriginalKVName;
				if ( !string.IsNullOrWhiteSpace( kvName ) )
				{
					// The name is trimmed first and then cut to 45 characters.
					if ( kvName.Trim().Length > 45 )
					{
						NewPackage( scheinData, FieldKey.KostentraegerName, kvName.Trim().Substring( 0, 45 ) );
					}
					else
					{
						NewPackage( scheinData, FieldKey.KostentraegerName, kvName.Trim() );
					}
				}
			}

			// The person group and the DMP mark default to "00"; any other enum value is formatted
			// with the same two-digit format, so 7 becomes "07".
			string besonderePersonengruppe = _EgkKV;
			if ( container.KVK.BesPersonengruppe != BesonderePersonengruppe.None )
			{
				besonderePersonengruppe = ( (int)container.KVK.BesPersonengruppe ).ToString( _EgkKV );
			}
			NewPackage( scheinData, FieldKey.BesonderePersonengruppe, besonderePersonengruppe );

			string dmpKennzeichen = _EgkKV;
			if ( container.KVK.DmpKennzeichen != DMPKennzeichen.None )
			{
				dmpKennzeichen = ( (int)container.KVK.DmpKennzeichen ).ToString( _EgkKV );
			}
			NewPackage( scheinData, FieldKey.DmpKennzeichnung, dmpKennzeichen );

			// Fee schedule, area, person circle and subgroup are converted by inherited ToString
			// helpers; the person circle is skipped when it is Undefined.
			NewPackage( scheinData, FieldKey.Gebuehrenordnung, GebOrdToString( container.Schein.FK4121 ) );
			NewPackage( scheinData, FieldKey.Abrechnungsgebiet, AbrechnungsGebietToString( container.Schein.FK4122 ) );

			if ( container.Schein.FK4123 != PersonenKreis.Undefined )
			{
				NewPackage( scheinData, FieldKey.PersonenkreisUntersuchungskategorie, PersonenKreisToString( container.Schein.FK4123 ) );
			}

			if ( !string.IsNullOrEmpty( container.Schein.FK4124 ) )
			{
				// Hyphens are removed from the SKT additional data before output, so "12-34"
				// becomes "1234".
				NewPackage( scheinData, FieldKey.SktZusatzangaben, container.Schein.FK4124.Replace( "-", "" ) );
			}

			// Only a true accident flag writes a field, with the value "1".
			if ( container.Schein.FK4202 )
			{
				NewPackage( scheinData, FieldKey.Unfallfolgen, "1" );
			}

			NewPackage( scheinData, FieldKey.Scheinuntergruppe, ScheinSubGroupToString( container.Schein.FK4239 ) );

			// The referral kind block needs a value other than None; the code and the free-text
			// info are written as its children.
			if ( container.Schein.VermittlungsArt4103.HasValue && container.Schein.VermittlungsArt4103.Value != Scheinvermittlungsart.None )
			{
				Scheinvermittlungsart vermittlungsArt = container.Schein.VermittlungsArt4103.Value;
				SubPackageData vermittlungsPackage = NewPackage( scheinData, FieldKey.Vermittlungsart, ( (int)vermittlungsArt ).ToString() );

				// The referral code is written only for schein quarters at or after the fixed
				// cutoff quarter, and only for the three ZALVINIA kinds.
				Quarter scheinQuarter = new Quarter( container.Schein.FK4101 );
				Quarter codeRequiredFrom = new Quarter( QuarterIndex.Q3, 2020 );
				if ( scheinQuarter >= codeRequiredFrom )
				{
					if ( vermittlungsArt == Scheinvermittlungsart.ZalviniaTerminfall || vermittlungsArt == Scheinvermittlungsart.ZalviniaAkutfall || vermittlungsArt == Scheinvermittlungsart.ZalviniaRoutineTermin )
					{
						NewPackage( vermittlungsPackage, FieldKey.Vermittlungscode, container.Schein.VermittlungsCode4114 );
					}
				}

				// The free-text info is written in chunks for any referral kind, whatever the
				// result of the quarter check.
				if ( !string.IsNullOrWhiteSpace( container.Schein.InfoVermittlungsArt4105 ) )
				{
					AddChunkedDataToPackage( vermittlungsPackage, FieldKey.VermittlungsartZusatzinfo, container.Schein.InfoVermittlungsArt4105, 60 );
				}
			}
		}

		/// <summary>
		/// Writes the patient master data from the card: identifiers, name parts, birth date,
		/// insurance number, address and post-office box, residence markers, insurant kind and
		/// gender. It throws when a non-empty insurance number matches neither accepted pattern.
		/// </summary>
		private static void Parse3000( KVKScheinContainer container, PackageData scheinData )
		{
			/* Patient-Data */
			KVK kvk = container.KVK;

			string patNr;
			patNr = container.Patient.PatientNumber.ToString( CultureInfo.InvariantCulture );
			string scheinId = container.Schein.ScheinId.ToString( CultureInfo.InvariantCulture );
			// Accepted membership formats: KV numbers of 6 to 12 digits, and eGK numbers of one
			// uppercase letter followed by nine digits, such as "A123456789".
			const string kvNumberMatchPattern = @"^\d{6,12}$";
			const string egkNumberMatchPattern = @"^[A-Z]\d{9}$";

			// Set only when an eGK number with a read date and a non-empty result from
			// FixCDMVersion was written; it later allows a linear-coded residence value when the
			// card has no WLC.
			bool doVSDmaybeAvailable = false;

			// The patient number and the schein id are written as invariant-culture strings
			// through NewOptionalPackage.
			NewOptionalPackage( scheinData, FieldKey.PatientNummer, patNr ); // Patientennummer
			NewOptionalPackage( scheinData, FieldKey.KarteikartenNummer, scheinId );

			if ( !string.IsNullOrEmpty( kvk.NameAffix ) && kvk.NameAffix.Trim().Length > 0 )
			{
				// An affix, prefix or title longer than 20 characters is cut to 20 without
				// trimming; shorter affixes and titles are trimmed, while a shorter prefix is
				// written as it is.
				if ( kvk.NameAffix.Length > 20 )
				{
					NewPackage( scheinData, FieldKey.NamensZusatz, kvk.NameAffix.Substring( 0, 20 ) );
				}
				else
				{
					NewPackage( scheinData, FieldKey.NamensZusatz, kvk.NameAffix.Trim() );
				}
			}
			if ( !string.IsNullOrEmpty( kvk.Vorsatzwort ) && kvk.Vorsatzwort.Trim().Length > 0 )
			{
				if ( kvk.Vorsatzwort.Length > 20 )
				{
					NewPackage( scheinData, FieldKey.PraefixVorsatzwort, kvk.Vorsatzwort.Substring( 0, 20 ) );
				}
				else
				{
					NewPackage( scheinData, FieldKey.PraefixVorsatzwort, kvk.Vorsatzwort );
				}
			}

			// Name and FirstName are cut to 45 characters and are not trimmed.
			if ( kvk.Name.Length > 45 )
			{
				NewPackage( scheinData, FieldKey.Nachname, kvk.Name.Substring( 0, 45 ) ); // Nachname des Versicherten
			}
			else
			{
				NewPackage( scheinData, FieldKey.Nachname, kvk.Name ); // Nachname des Versicherten
			}

			if ( kvk.FirstName.Length > 45 )
			{
				NewPackage( scheinData, FieldKey.Vorname, kvk.FirstName.Substring( 0, 45 ) ); // Vorname des Versicherten
			}
			else
			{
				NewPackage( scheinData, FieldKey.Vorname, kvk.FirstName );
			} // Vorname des Versicherten

			NewPackage( scheinData, FieldKey.Geburtsdatum, kvk.DateOfBirthForADT( true ) ); // Geburtsdatum des Versicherten

			if ( !string.IsNullOrEmpty( kvk.Title ) && kvk.Title.Trim().Length > 0 )
			{
				if ( kvk.Title.Length > 20 )
				{
					NewPackage( scheinData, FieldKey.TitelAkademischerGradAdelstaitel, kvk.Title.Substring( 0, 20 ) );
				}
				else
				{
					NewPackage( scheinData, FieldKey.TitelAkademischerGradAdelstaitel, kvk.Title.Trim() );
				}
			}

			// fullName is "Name, FirstName", or whichever part exists, and appears only in the
			// exception message for an invalid insurance number.
			string fullName = string.Empty;
			if ( !string.IsNullOrEmpty( kvk.Name ) )
			{
				fullName = kvk.Name;
			}
			if ( !string.IsNullOrEmpty( kvk.FirstName ) )
			{
				if ( fullName.Length > 0 ) fullName += ", ";
				fullName += kvk.FirstName;
			}

			// With a card type, an eGK-pattern number writes the eGK field plus CDM and VSDM data,
			// a KV-pattern number writes the KV field, and anything else throws; without a card
			// type only the KV pattern is accepted. An empty number writes nothing.
			if ( !string.IsNullOrEmpty( kvk.MembershipID ) )
			{
				if ( kvk.CardType != KVKCardType.NONE )
				{
					if (Regex.IsMatch(kvk.MembershipID, egkNumberMatchPattern))
					{
						NewPackage( scheinData, FieldKey.KrankenversicherungsNummerEgk, kvk.MembershipID );
						// Cdm-Version muss nur angegeben werden wenn egk Daten (Geburtsdatum, Versichertennummer, Nachname) bekannt sind
						if ( kvk.LastRead != null )
						{
							// When the result of FixCDMVersion is not empty, it is written as
							// Cdm_Version and marks VSD data as possibly available.
							string cdmVersion = FixCDMVersion( kvk.CDMVersion, false );
							if ( !string.IsNullOrEmpty( cdmVersion ) )
							{
								NewPackage( scheinData, FieldKey.Cdm_Version, cdmVersion );
								doVSDmaybeAvailable = true;
							}
						}

						// When VSDM update data exist, one container is chosen for the card's
						// quarter; its timestamp in yyyyMMddHHmmss and its status are written,
						// along with an error code above zero and a non-blank checksum.
						if ( kvk.VSDMUpdateData != null && kvk.VSDMUpdateData.Count > 0 )
						{
							eGKVSDMData updateContainer = VSDMDataUtil.GetBestVSDMDataContainerFromList( kvk.VSDMUpdateData, kvk.Quarter, true );
							if ( updateContainer != null )
							{
								SubPackageData updateData = NewPackage( scheinData, FieldKey.Stammdatenabgleich, updateContainer.TimeStampVSDUpdate.ToString( "yyyyMMddHHmmss" ) );

								NewPackage( updateData, FieldKey.Stammdatenabgleich_Status, updateContainer.StatusVSDUpdate.ToString() );

								if ( updateContainer.ErrorCodeVSDUpdate > 0 )
								{
									NewPackage( updateData, FieldKey.Stammdatenabgleich_ErrorCode, updateContainer.ErrorCodeVSDUpdate.ToString() );
								}
								if ( !string.IsNullOrWhiteSpace( updateContainer.CheckSumVSDUpdate ) )
								{
									NewPackage( updateData, FieldKey.Stammdatenabgleich_CheckSum, updateContainer.CheckSumVSDUpdate );
								}
							}
						}
					}
					else if (Regex.IsMatch(kvk.MembershipID, kvNumberMatchPattern))
					{
						NewPackage( scheinData, FieldKey.KrankenversicherungsNummerKv, kvk.MembershipID );
					}
					else
					{
						throw new Exception( string.Format( SR.InvalidKvkMembershipFormatWithPatient, kvk.MembershipID, fullName ) );
					}
				}
				else
				{
					if (Regex.IsMatch(kvk.MembershipID, kvNumberMatchPattern))
					{
						NewPackage( scheinData, FieldKey.KrankenversicherungsNummerKv, kvk.MembershipID );
					}
					else
					{
						throw new Exception( string.Format( SR.InvalidKvkMembershipFormatWithPatient, kvk.MembershipID, fullName ) );
					}
				}
			}

			// The street is cut to 46 characters, the house number to 9 and the address addition
			// to 40; values that fit are trimmed, and overlong ones are cut without trimming.
			if ( !string.IsNullOrEmpty( kvk.StreetOhneHN ) && !string.IsNullOrEmpty( kvk.StreetOhneHN.Trim() ) )
			{
				if ( kvk.StreetOhneHN.Length > 46 )
				{
					NewPackage( scheinData, FieldKey.Strassenanschrift, kvk.StreetOhneHN.Substring( 0, 46 ) );
				}
				else
				{
					NewPackage( scheinData, FieldKey.Strassenanschrift, kvk.StreetOhneHN.Trim() );
				}
			}

			if ( !string.IsNullOrEmpty( kvk.Hausnummer ) && !string.IsNullOrEmpty( kvk.Hausnummer.Trim() ) )
			{
				if ( kvk.Hausnummer.Length > 9 )
				{
					NewPackage( scheinData, FieldKey.HausnummerVersicherter, kvk.Hausnummer.Substring( 0, 9 ) );
				}
				else
				{
					NewPackage( scheinData, FieldKey.HausnummerVersicherter, kvk.Hausnummer.Trim() );
				}
			}

			if ( !string.IsNullOrEmpty( kvk.AnschriftZusatz ) && !string.IsNullOrEmpty( kvk.AnschriftZusatz.Trim() ) )
			{
				if ( kvk.AnschriftZusatz.Length > 40 )
				{
					NewPackage( scheinData, FieldKey.AnschriftenzusatzVersicherter, kvk.AnschriftZusatz.Substring( 0, 40 ) );
				}
				else
				{
					NewPackage( scheinData, FieldKey.AnschriftenzusatzVersicherter, kvk.AnschriftZusatz.Trim() );
				}
			}

			string zipCodeSubstitute = kvk.ZipCodeSubstitute;
			// VerifyZipCodeAndSubstitution receives the substitute by ref and may change it; the
			// substitute is used only for Ktab0Kostenerstattung, and otherwise the card's zip code
			// is written when present.
			VerifyZipCodeAndSubstitution( kvk, container.Schein, ref zipCodeSubstitute );

			if ( !string.IsNullOrEmpty( zipCodeSubstitute ) && !string.IsNullOrEmpty( zipCodeSubstitute.Trim() ) && container.Schein.FK4106 == Ktab.Ktab0Kostenerstattung )
			{
				NewPackage( scheinData, FieldKey.PostleitzahlDesWohnorts, zipCodeSubstitute.Trim() );
			}
			else if ( !string.IsNullOrEmpty( kvk.ZipCode ) )
			{
				NewPackage( scheinData, FieldKey.PostleitzahlDesWohnorts, kvk.ZipCode );
			}

			// A non-blank WLC is written trimmed; without one, a fixed value is written only when
			// VSD data may be available and the card has no post-office-box WLC.
			if ( !string.IsNullOrEmpty( kvk.WLC ) && !string.IsNullOrEmpty( kvk.WLC.Trim() ) )
			{
				NewPackage( scheinData, FieldKey.WohnortangabeLinearCodiert, kvk.WLC.Trim() );
			}
			else if ( doVSDmaybeAvailable )
			{
				if ( string.IsNullOrEmpty( kvk.PostfachWLC ) || string.IsNullOrEmpty( kvk.PostfachWLC.Trim() ) )
				{
					NewPackage( scheinData, FieldKey.WohnortangabeLinearCodiert, "D" );
				}
			}


			if ( !string.IsNullOrEmpty( kvk.City ) )
			{
				if ( kvk.City.Length > 40 )
				{
					NewPackage( scheinData, FieldKey.Wohnort, kvk.City.Substring( 0, 40 ) );
				}
				else
				{
					NewPackage( scheinData, FieldKey.Wohnort, kvk.City );
				}
			}

			if ( !string.IsNullOrEmpty( kvk.PostfachZipCode ) && !string.IsNullOrEmpty( kvk.PostfachZipCode.Trim() ) )
			{
				NewPackage( scheinData, FieldKey.PostleitzahlDesPostfachs, kvk.PostfachZipCode.Trim() );
			}

			if ( !string.IsNullOrEmpty( kvk.PostfachCity ) && !string.IsNullOrEmpty( kvk.PostfachCity.Trim() ) )
			{
				if ( kvk.PostfachCity.Length > 40 )
				{
					NewPackage( scheinData, FieldKey.OrtDesPostfachs, kvk.PostfachCity.Substring( 0, 40 ) );
				}
				else
				{
					NewPackage( scheinData, FieldKey.OrtDesPostfachs, kvk.PostfachCity.Trim() );
				}
			}

			if ( !string.IsNullOrEmpty( kvk.Postfach ) && !string.IsNullOrEmpty( kvk.Postfach.Trim() ) )
			{
				// The post-office box is passed through CleanPostfachString before the cut to 8
				// characters.
				string strPostfach = CleanPostfachString( kvk.Postfach );
				if ( strPostfach.Length > 8 )
				{
					NewPackage( scheinData, FieldKey.Postfach, strPostfach.Substring( 0, 8 ) );
				}
				else
				{
					NewPackage( scheinData, FieldKey.Postfach, strPostfach.Trim() );
				}
			}

			if ( !string.IsNullOrEmpty( kvk.PostfachWLC ) && !string.IsNullOrEmpty( kvk.PostfachWLC.Trim() ) )
			{
				NewPackage( scheinData, FieldKey.WohnortangabeDesPostfachs, kvk.PostfachWLC.Trim() );
			}

			// A residence addition of at most two characters is written as it is; otherwise, when
			// CompareCDMVersion rates the card's CDM version at or above "5.2.0", "00" is written.
			if ( !string.IsNullOrEmpty( container.KVK.WOP ) && !string.IsNullOrEmpty( container.KVK.WOP.Trim() ) && container.KVK.WOP.Trim().Length <= 2 )
			{
				NewPackage( scheinData, FieldKey.Wohnortzusatz, container.KVK.WOP.Trim() );
			}
			else if ( !string.IsNullOrEmpty( container.KVK.CDMVersion ) )
			{
				if ( CompareCDMVersion( container.KVK.CDMVersion, "5.2.0" ) >= 0 )
				{
					NewPackage( scheinData, FieldKey.Wohnortzusatz, _EgkKV );
				}
			}

			// Only three insurant kinds produce a service coding field; any other InsurantTypes
			// value writes none.
			switch ( kvk.InsurantType )
			{
				case InsurantTypes.Direktabrechner:
					NewPackage( scheinData, FieldKey.Versichertenartservicekodierung, "1" ); // Versichertenartservicekodierung
					break;
				case InsurantTypes.Mitglied:
					NewPackage( scheinData, FieldKey.Versichertenartservicekodierung, "3" ); // Versichertenartservicekodierung
					break;
				case InsurantTypes.Rentner:
					NewPackage( scheinData, FieldKey.Versichertenartservicekodierung, "5" ); // Versichertenartservicekodierung
					break;
			}

			// Every gender value writes a field, and values without a case of their own fall back
			// to "U".
			switch ( container.Patient.Gender )
			{
				case GenderDef.Female:
					NewPackage( scheinData, FieldKey.GeschlechtDesVersichertenHierPatienten, "W" );
					break;
				case GenderDef.Male:
					NewPackage( scheinData, FieldKey.GeschlechtDesVersichertenHierPatienten, "M" );
					break;
				case GenderDef.Diverse:
					NewPackage( scheinData, FieldKey.GeschlechtDesVersichertenHierPatienten, "X" );
					break;
				case GenderDef.Unknown1:
					NewPackage( scheinData, FieldKey.GeschlechtDesVersichertenHierPatienten, "D" );
					break;
				default:
					NewPackage( scheinData, FieldKey.GeschlechtDesVersichertenHierPatienten, "U" );
					break;
			}
		}

# endregion

# endregion

		#endregion Methods
	}
}
