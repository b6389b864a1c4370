/*
 * Moves Schein objects between the domain model and stored procedures through one DbContext, which
 * every helper data-access object created here shares. Writes build a single parameter set per
 * Schein for both insert and update, choosing by whether ScheinId is above zero; IV scheine use
 * their own procedure pair. Reads create the subclass from the ScheinType column through
 * GetSchein, then fill common columns, detail columns, IV participations (cached per call by id)
 * and insurance holders. Batch loaders instead walk multi-result readers in a fixed order into a
 * dictionary keyed by ScheinId. Rule checks, content moves and variant invoice recipient storage
 * run on the same context.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using Dorrezo.Common.Data;
using Dorrezo.Common.DataContainer;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.Constant;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.Accounting.PracticeFeeManagement;
using Dorrezo.Evlerio.Beo.Accounting.ReceiptManagement;
using Dorrezo.Evlerio.Beo.ContractManagement;
using Dorrezo.Evlerio.Dal.Leistungsvergabe;
using Dorrezo.Evlerio.Dal.PatientManagement;
using Dorrezo.Evlerio.Dal.Accounting.PracticeFeeManagement;
using Dorrezo.Evlerio.Dal.Accounting.ReceiptManagement;
using Dorrezo.Evlerio.Dal.Diagnoses;
using Dorrezo.Evlerio.Dal.ContractManagement;
using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.Dal.ScheinManagement
{
	/// ************************************************************************
	/// <summary>
	///      Zugriffsklasse für ScheinManagement
	/// </summary>
	/// ************************************************************************
	public class ScheinDataAccess : IDisposable
	{
		// --- intern
		#region intern

		// der Datenbank Kontext
		private DbContext _Context;
		
		#endregion
		
		
		
		// --- public
		#region public		

		// + ctor
		#region ctor

		/// <summary>Initialisiert eine neue Instanz der ScheinDataAccess-Klasse.</summary>
		public ScheinDataAccess(DbContext ctx)
		{
			// A null context would only surface at the first command; rejecting it here lets every
			// later method use _Context without its own check.
			if(ctx == null)
				throw new ArgumentNullException("ctx");
			// The context is the only state this class keeps. Every method, and every diagnosis,
			// Leistung, fee, receipt, patient and contract data-access object created below, runs
			// its commands through it, so a transaction the caller opened on it covers all of
			// them.
			_Context = ctx;
		}

		#endregion


		// + CreateSchein
		#region CreateSchein

		/// <summary>
		///    Speichert einen neuen Schein in der Datenbank
		/// </summary>
		/// <param name="schein">Der zu speichernde Schein</param>
		/// <param name="scheinDetailId">Die Id des Scheindetailsatzes. Korreliert mit dem Scheintyp.</param>
		/// <returns>Gibt die Id des Scheins zurück.</returns>
		public long CreateSchein(Schein schein, out long scheinDetailId)
		{
			// Both ids start at 0, so on the non-IV path a procedure that returns no row yields 0
			// for the Schein id and for scheinDetailId. The IV path overwrites them with -1 in
			// that case.
			long ret = 0;
			scheinDetailId = 0;
		
			if(schein == null)
				throw new ArgumentNullException("schein");

			// IV scheine go to their own insert procedure and skip the insurance holder step
			// below. Every other subtype shares sp_InsertSchein, and GetScheinParameter picks its
			// values from the runtime type.
			if (schein is IvSchein)
			{
				ret = InsertIvSchein(schein as IvSchein, out scheinDetailId);
			}
			else
			{
				using(var command = _Context.GetStoredProcCommandWrapper("sp_InsertSchein"))
				{
					// For a new schein ScheinId is 0 or below, so GetScheinParameter adds
					// Recoverable and leaves out ScheinId and all the subtype id parameters that
					// only an update sends.
					GetScheinParameter(schein, command);

					using(var reader = _Context.ExecuteReader(command))
					{
						if(reader.Read())
						{
							// Column 0 is the new Schein id and column 1 the id of the subtype
							// detail row. Both are read by position, so the procedure's column
							// order is part of the contract with this code.
							ret = reader.GetInt64(0);
							scheinDetailId = reader.GetInt64(1);
						}
					}
				}
				
				// The holder can only be stored after the insert, because it needs the new
				// ScheinId, which is set on it here before CreateInsuranceHolder sends it.
				if (schein.InsuranceHolder != null)
				{
					schein.InsuranceHolder.ScheinId = ret;
					CreateInsuranceHolder(schein.InsuranceHolder);
				}
			}
			return ret;
		}
		
		
		/// <summary>
		/// Generiert einen DB-Command-wrapper mit den Werten aus schein
		/// </summary>
		/// <param name="schein">der schein, dessen Werte in den DB-Command-Wrapper hinzugefügt werden sollen</param>
		/// <param name="command">der DB-Command-wrapper, dem die Parameter hinzugefügt werden sollen</param>
		private void GetScheinParameter(Schein schein, DBCommandWrapper command)
		{
			// Builds the shared parameter set for sp_InsertSchein and sp_UpdateScheinByID.
			// ScheinId tells the two apart: above zero means update, so ScheinId, ScheinDetailId
			// and every subtype id are added; zero or below means insert, so Recoverable is added
			// instead. Example: a new Ueberweisung with ScheinId 0 sends Recoverable and no
			// UeberweisungId; the same object after insert, with ScheinId 42, sends ScheinId 42
			// and UeberweisungId but no Recoverable.
			if(schein == null)
				throw new ArgumentNullException("schein");
			
			if(command == null)
				throw new ArgumentNullException("command");


			if (schein.ScheinId > 0)
            {
                command.AddInParameter("ScheinId", DbType.Int64, schein.ScheinId);
            }

			command.AddInParameter("FK4101", DbType.Int32, schein.FK4101);
			command.AddInParameter("FK4106", DbType.Int32, (int)schein.FK4106);
			command.AddInParameter("FK4121", DbType.Int32, (int)schein.FK4121);
			command.AddInParameter("FK4122", DbType.Int32, (int)schein.FK4122);
			command.AddInParameter("FK4123", DbType.Int32, (int)schein.FK4123);
			command.AddInParameter("FK4124", DbType.String, schein.FK4124);
			command.AddInParameter("FK4202", DbType.Boolean, schein.FK4202);
			command.AddInParameter("FK4239", DbType.Int32, (int)schein.FK4239);
			command.AddInParameter("ScheinType", DbType.Int32, (int)schein.ScheinType);
			command.AddInParameter("Abgerechnet", DbType.Boolean, schein.Accounted);
			command.AddInParameter("AbrechnungDatum", DbType.DateTime, schein.AccountedDate);
			command.AddInParameter("AbrechnungFehlerLevel", DbType.Int32, (int)schein.AccountedErrorLevel);
			command.AddInParameter("AbrechnungFehlerText", DbType.String, schein.AccountedErrorText);
			command.AddInParameter("Geblockt", DbType.Boolean, schein.Blocked);
			command.AddInParameter("BlockDatum", DbType.DateTime, schein.BlockDate);
			command.AddInParameter("Komplett", DbType.Boolean, schein.Complete);
			command.AddInParameter("deleted", DbType.Boolean, schein.Deleted);
			command.AddInParameter("DiagnoseFehler", DbType.Boolean, schein.DiagnosisError);
			command.AddInParameter("DiagnoseFehlerText", DbType.String, schein.DiagnosisErrorText);
			command.AddInParameter("LeistungFehler", DbType.Boolean, schein.LeistungError);
			command.AddInParameter("LeistungFehlerText", DbType.String, schein.LeistungErrorText);
			command.AddInParameter("KvkFehler", DbType.Boolean, schein.InsuranceError);
			command.AddInParameter("Zurueckgestellt", DbType.Boolean, schein.Postpone);
			command.AddInParameter("PlzValide", DbType.Boolean, schein.ZipValid);
			command.AddInParameter("KvkId", DbType.Int64, schein.KvkId);
			command.AddInParameter("PatientId", DbType.Int64, schein.PatientId);
			command.AddInParameter("PraxisId", DbType.Int64, schein.SurgeryId);
			command.AddInParameter("CreationDate", DbType.DateTime, schein.CreationDate);
			command.AddInParameter("ScheinFehler", DbType.Boolean, schein.ScheinError);
			command.AddInParameter("PrintSkt", DbType.Boolean, schein.PrintSkt);
			command.AddInParameter("ValidFrom", DbType.DateTime, schein.ValidFrom);
			command.AddInParameter("ValidUntil", DbType.DateTime, schein.ValidUntil);
			command.AddInParameter("VaendGCompliant", DbType.Boolean, schein.IsVaendGCompliant);
			// The four fields tied to VermittlungsArt4103 go out only as a group and only when
			// that value is set; otherwise the parameters are left out. SetScheinParameter mirrors
			// this by mapping an absent VermittlungsArt4103 back to null.
			if(schein.VermittlungsArt4103.HasValue)
			{
				command.AddInParameter("VermittlungsArt4103", DbType.Int32, (int)schein.VermittlungsArt4103.Value);
				command.AddInParameter("InfoVermittlungsArt4105", DbType.String, schein.InfoVermittlungsArt4105);
				command.AddInParameter("VermittlungsCode4114", DbType.String, schein.VermittlungsCode4114);
				command.AddInParameter("DatumKontaktAufnahmeZALVINIA4115", DbType.DateTime, schein.DatumKontaktAufnahmeZALVINIA4115);
			}
			// Recoverable belongs only to the insert parameter set; the update call never sends
			// it.
			if(schein.ScheinId <= 0)
			{
				command.AddInParameter("Recoverable", DbType.Boolean, schein.Recoverable);
			}
			if (schein.ScheinId > 0)
            {
                command.AddInParameter("ScheinDetailId", DbType.Int64,  schein.ScheinDetailId);
            }

			// Each subtype block uses an 'as' cast. For any other class the cast gives null and
			// the parameter is still added with a null value, so the parameter list stays the same
			// for every subtype apart from the update-only ids.
			AmbulanteBehandlung ambulanteBehandlung = schein as AmbulanteBehandlung;

			// FK4236 exists only on AmbulanteBehandlung. The nullable cast gives both branches of
			// the conditional one type, so every other subtype sends null.
			command.AddInParameter("FK4236", DbType.Boolean, ambulanteBehandlung == null ? (bool?) null : ambulanteBehandlung.FK4236);
            if (schein.ScheinId > 0)
            {
                command.AddInParameter("AmbulanteBehandlungId", DbType.Int64, ambulanteBehandlung == null ? (long?)null : ambulanteBehandlung.AmbulanteBehandlungId);
            }

			Ueberweisung ueberweisung = schein as Ueberweisung;
            command.AddInParameter("FK4217", DbType.String, ueberweisung == null ? null : ueberweisung.FK4217);
            command.AddInParameter("FK4219", DbType.String, ueberweisung == null ? null : ueberweisung.FK4219);
            command.AddInParameter("FK4220", DbType.String, ueberweisung == null ? null : ueberweisung.FK4220);
            // FK4221 is cast to object because it is an enum and the other branch is null; the
            // boxed enum travels under DbType.Int32.
            command.AddInParameter("FK4221", DbType.Int32, ueberweisung == null ? null : (object)ueberweisung.FK4221);
            command.AddInParameter("FK4222", DbType.Int32, ueberweisung == null ? (int?)null : ueberweisung.FK4222);
            command.AddInParameter("FK4223", DbType.Int32, ueberweisung == null ? (int?)null : ueberweisung.FK4223);
            command.AddInParameter("FK4229", DbType.String, ueberweisung == null ? null : ueberweisung.FK4229);
            command.AddInParameter("FK4241", DbType.String, ueberweisung == null ? null : ueberweisung.FK4241);
            command.AddInParameter("FK4225", DbType.String, ueberweisung == null ? null : ueberweisung.FK4225);
            command.AddInParameter("FK4226", DbType.String,  ueberweisung == null ? null : ueberweisung.FK4226);
            command.AddInParameter("FK4248", DbType.String, ueberweisung == null ? null : ueberweisung.FK4248);
            command.AddInParameter("FK4249", DbType.String, ueberweisung == null ? null : ueberweisung.FK4249);
            if (schein.ScheinId > 0)
            {
                command.AddInParameter("UeberweisungId", DbType.Int64, ueberweisung == null ? (long?)null : ueberweisung.UeberweisungId);
            }
            BelegaerztlicheBehandlung belegaerztlicheBehandlung = schein as BelegaerztlicheBehandlung;
            // FK4233 is a BindingList stored as XML text. SetScheinDetailParameter deserializes
            // the same column back into a list for BelegaerztlicheBehandlung.
            command.AddInParameter("FK4233", DbType.String, belegaerztlicheBehandlung == null ? null : ObjSerializer<BindingList<FK4233>>.SerializeObjectToXml(belegaerztlicheBehandlung.FK4233));
            if (schein.ScheinId > 0)
            {
                command.AddInParameter("BelegaerztlicheBehandlungId", DbType.Int64, belegaerztlicheBehandlung == null ? (long?)null : belegaerztlicheBehandlung.BelegaerztlicheBehandlungId);
            }

			NotfallSchein notfallSchein = schein as NotfallSchein;
            command.AddInParameter("FK4243", DbType.String, notfallSchein == null ? null : notfallSchein.FK4243);
            if (schein.ScheinId > 0)
            {
                command.AddInParameter("NotfallScheinId", DbType.Int64, notfallSchein == null ? (long?)null : notfallSchein.NotfallScheinId);
            }

            // These private, IGel and BG columns are added as null first so every schein sends
            // them. The subtype blocks further down only overwrite values through
            // SetParameterValue and never add a parameter, so this block has to come before them.
            command.AddInParameter("Vertragsart", DbType.Int32,(object) null);
            command.AddInParameter("SteigerungsfaktorAerztlich", DbType.Double, (object) null);
            command.AddInParameter("SteigerungsfaktorTechnisch", DbType.Double, (object) null);
            command.AddInParameter("SteigerungsfaktorLabor", DbType.Double, (object) null);
            command.AddInParameter("Ostabschlag", DbType.Boolean, (object)null);
            command.AddInParameter("MwstSatz", DbType.Double, (object)null);
            command.AddInParameter("Textkennzeichen", DbType.Int32, (object)null);
            command.AddInParameter("AbzugKennzeichen", DbType.Int32, (object)null);
            command.AddInParameter("AufnahmeDatum", DbType.DateTime, (object)null);
            command.AddInParameter("EntlassungsDatum", DbType.DateTime, (object)null);
            command.AddInParameter("Aufenthaltstage", DbType.Int32, (object)null);
            command.AddInParameter("Klasse", DbType.Int32, (object)null);
            command.AddInParameter("Abrechnung", DbType.Int32, (object)null);
            command.AddInParameter("InsuranceHolderId", DbType.Int64, (object)null);
            command.AddInParameter("CareProviderId", DbType.Int64, (object)null);
            command.AddInParameter("PostponedDate", DbType.DateTime, (object)null);
            command.AddInParameter("AccountingInformation", DbType.String, (object)null);
            command.AddInParameter("LaboratoryAccounting", DbType.Boolean, (object)null);

            /* ***************************************
             * PrivatSchein und IGelSchein
             * ***************************************
             */
            var privat = schein as PrivatSchein;
            // A PrivatSchein fills all eighteen placeholders above. GetSchein also creates a
            // PrivatSchein for PrivatRezept, so those scheine take this branch too.
            if (privat != null)
            {
                command.SetParameterValue("Vertragsart", privat.Vertragsart);
                command.SetParameterValue("SteigerungsfaktorAerztlich",privat.SteigerungsfaktorAerztlich);
                command.SetParameterValue("SteigerungsfaktorTechnisch",privat.SteigerungsfaktorTechnisch);
                command.SetParameterValue("SteigerungsfaktorLabor",privat.SteigerungsfaktorLabor);
                command.SetParameterValue("Ostabschlag",privat.Ostabschlag);
                command.SetParameterValue("MwstSatz",privat.MwstSatz);
                command.SetParameterValue("Textkennzeichen",privat.Textkennzeichen);
                command.SetParameterValue("AbzugKennzeichen",privat.Abzugskennzeichen);
                command.SetParameterValue("AufnahmeDatum",privat.AufnahmeDatum);
                command.SetParameterValue("EntlassungsDatum",privat.EntlassungsDatum);
                command.SetParameterValue("Aufenthaltstage",privat.Aufenthaltstage);
                command.SetParameterValue("Klasse",privat.Klasse);
                // RechnungsStellung goes out under the parameter name Abrechnung;
                // SetScheinDetailParameter maps the Abrechnung column back to it.
                command.SetParameterValue("Abrechnung",privat.RechnungsStellung);
                command.SetParameterValue("InsuranceHolderId",privat.InsuranceHolderId);
                command.SetParameterValue("CareProviderId",privat.CareProviderId);
                command.SetParameterValue("PostponedDate", privat.PostponedDate);
                command.SetParameterValue("AccountingInformation",privat.AccountingInformation);
                command.SetParameterValue("LaboratoryAccounting",privat.LaboratoryAccounting);
            }
            if (schein.ScheinId > 0)
            {
                command.AddInParameter("PrivatScheinId", DbType.Int64, privat == null ? (long?)null : privat.PrivatScheinId);
            }

            var igel = schein as IGELSchein;
            // IGELSchein sets only nine of the placeholders. Vertragsart, Ostabschlag,
            // Textkennzeichen, AbzugKennzeichen, both stay dates, Aufenthaltstage, Klasse and
            // LaboratoryAccounting keep their null values for it.
            if (igel != null)
            {
                command.SetParameterValue("SteigerungsfaktorAerztlich",igel.SteigerungsfaktorAerztlich);
                command.SetParameterValue("SteigerungsfaktorTechnisch",igel.SteigerungsfaktorTechnisch);
                command.SetParameterValue("SteigerungsfaktorLabor",igel.SteigerungsfaktorLabor);
                command.SetParameterValue("MwstSatz",igel.MwstSatz);
                command.SetParameterValue("Abrechnung",igel.RechnungsStellung);
                command.SetParameterValue("InsuranceHolderId",igel.InsuranceHolderId);
                command.SetParameterValue("CareProviderId",igel.CareProviderId);
                command.SetParameterValue("PostponedDate", igel.PostponedDate);
                command.SetParameterValue("AccountingInformation",igel.AccountingInformation);
            }
            if (schein.ScheinId > 0)
            {
                command.AddInParameter("IGELScheinId", DbType.Int64, igel == null ? (long?)null : igel.IGELScheinId);
            }

            /* ***************************************
             * BGSchein
             * ***************************************
             */
            var bg = schein as BGSchein;
            // BG columns are added directly, with null for other subtypes; the two enums go out as
            // int.
            command.AddInParameter("AbrechnungsArt", DbType.Int32, bg == null ? (int?)null : (int)bg.Abrechnungsart);
            command.AddInParameter("BehandlungsArt", DbType.Int32, bg == null ? (int?)null : (int)bg.Behandlungsart);
            // Employer and BG ids of zero or below are sent as null rather than 0. The read side
            // passes 0 as the default for both columns, so an unset id comes back as 0.
            command.AddInParameter("EmployerId", DbType.Int64, bg == null || bg.EmployerId <= 0 ? null : (long?)bg.EmployerId);
            command.AddInParameter("BG_ID", DbType.Int64, bg == null || bg.BG_ID <= 0 ? null : (long?)bg.BG_ID);
            command.AddInParameter("EmployedSince", DbType.Date, bg == null ? (DateTime?)null : bg.EmployedSince);
            command.AddInParameter("EmployedAs", DbType.String, bg == null ? null : bg.EmployedAs);
            command.AddInParameter("Nationality", DbType.String, bg == null ? null : bg.Nationality);
            command.AddInParameter("DayOfAccident", DbType.DateTime, bg == null ? (DateTime?)null : bg.DayOfAccident);
            command.AddInParameter("TimeOfAccident", DbType.DateTime, bg == null ? (DateTime?)null : bg.TimeOfAccident);
            command.AddInParameter("DayArrivedOn", DbType.DateTime, bg == null ? (DateTime?)null : bg.DayArrivedOn);
            command.AddInParameter("TimeArrivedOn", DbType.DateTime, bg == null ? (DateTime?)null : bg.TimeArrivedOn);
            command.AddInParameter("StartWorkingTime", DbType.DateTime, bg == null ? (DateTime?)null : bg.StartWorkingTime);
            command.AddInParameter("StopWorkingTime", DbType.DateTime, bg == null ? (DateTime?)null : bg.StopWorkingTime);
            command.AddInParameter("PlaceOfAccident", DbType.String, bg == null ? null : bg.PlaceOfAccident);
            command.AddInParameter("StaffAccident", DbType.Boolean, bg == null ? (bool?)null : bg.StaffAccident);
            command.AddInParameter("ReferenceNumber", DbType.String, bg == null ? null : bg.ReferenceNumber);
            // BGSchein also uses the shared Abrechnung placeholder. This write runs after the
            // private and IGel blocks, so for a BGSchein it is the value that is sent.
            if (bg != null)
            {
                command.SetParameterValue("Abrechnung", bg.RechnungsStellung);
            }
            if (schein.ScheinId > 0)
            {
                command.AddInParameter("BGScheinId", DbType.Int64, bg == null ? (long?)null : bg.BGScheinId);
            }

            // These columns are shared by AmbulanteBehandlung, Ueberweisung,
            // BelegaerztlicheBehandlung and NotfallSchein, and each fills only its own subset
            // below. They are added as null first for the same reason as the private block.
            command.AddInParameter("FK4102", DbType.DateTime, (object)null);
            command.AddInParameter("FK4125Von", DbType.DateTime, (object)null);
            command.AddInParameter("FK4125Bis", DbType.DateTime, (object)null);
            command.AddInParameter("FK4204", DbType.Boolean, (object)null);
            command.AddInParameter("FK4205", DbType.String, (object)null);
            command.AddInParameter("FK4207", DbType.String, (object)null);
            command.AddInParameter("FK4208", DbType.String, (object)null);
            command.AddInParameter("FK4209", DbType.String, (object)null);
            command.AddInParameter("FK4218", DbType.String, (object)null);
            command.AddInParameter("FK4242", DbType.String, (object)null);
            command.AddInParameter("FK4234", DbType.Boolean, (object)null);
            command.AddInParameter("FK4235", DbType.String, (object)null);
            command.AddInParameter("FK4126", DbType.String, (object)null);

            /* ***************************************
             * AmbulanteBehandlung
             * ***************************************
             */
            if (ambulanteBehandlung != null)
            {
                // FK4235 is a BindingList serialized to XML here and for Ueberweisung. On reading,
                // a null deserialization result is replaced by an empty list.
                command.SetParameterValue("FK4102", ambulanteBehandlung.FK4102);
                command.SetParameterValue("FK4125Von", ambulanteBehandlung.FK4125Von);
                command.SetParameterValue("FK4125Bis", ambulanteBehandlung.FK4125Bis);
                command.SetParameterValue("FK4204", ambulanteBehandlung.FK4204);
                command.SetParameterValue("FK4234", ambulanteBehandlung.FK4234);
                command.SetParameterValue("FK4235",
                                          ObjSerializer<BindingList<FK4235>>.SerializeObjectToXml(
                                              ambulanteBehandlung.FK4235));
                command.SetParameterValue("FK4126", ambulanteBehandlung.FK4126);
            }

			/* ***************************************
			 * Überweisung
			 * ***************************************
			 */
			if (ueberweisung != null)
			{
                command.SetParameterValue("FK4102", ueberweisung.FK4102);
                command.SetParameterValue("FK4125Von", ueberweisung.FK4125Von);
                command.SetParameterValue("FK4125Bis", ueberweisung.FK4125Bis);
                command.SetParameterValue("FK4204", ueberweisung.FK4204);
                // FK4205, FK4207 and FK4208 share the FKXML2STR type and FK4209 has its own. All
                // four are stored as XML strings and deserialized again in
                // SetScheinDetailParameter.
                command.SetParameterValue("FK4205", ObjSerializer<FKXML2STR>.SerializeObjectToXml(ueberweisung.FK4205));
                command.SetParameterValue("FK4207", ObjSerializer<FKXML2STR>.SerializeObjectToXml(ueberweisung.FK4207));
                command.SetParameterValue("FK4208", ObjSerializer<FKXML2STR>.SerializeObjectToXml(ueberweisung.FK4208));
                command.SetParameterValue("FK4209", ObjSerializer<FK4209>.SerializeObjectToXml(ueberweisung.FK4209));

                command.SetParameterValue("FK4218", ueberweisung.FK4218);

				command.SetParameterValue("FK4242", ueberweisung.FK4242);
                command.SetParameterValue("FK4234", ueberweisung.FK4234);
                command.SetParameterValue("FK4235",
                    ObjSerializer<BindingList<FK4235>>.SerializeObjectToXml(
                        ueberweisung.FK4235));
                command.SetParameterValue("FK4126", ueberweisung.FK4126);
			}
			
			/* ***************************************
			 * BelegaerztlicheBehandlung
			 * ***************************************
			 */
			if(belegaerztlicheBehandlung != null)
			{
                // BelegaerztlicheBehandlung sets neither FK4125Von/FK4125Bis nor FK4234/FK4235, so
                // those keep their null values for it.
                command.SetParameterValue("FK4102", belegaerztlicheBehandlung.FK4102);
				command.SetParameterValue("FK4204", belegaerztlicheBehandlung.FK4204);
                command.SetParameterValue("FK4205", ObjSerializer<FKXML2STR>.SerializeObjectToXml(belegaerztlicheBehandlung.FK4205));
                command.SetParameterValue("FK4207", ObjSerializer<FKXML2STR>.SerializeObjectToXml(belegaerztlicheBehandlung.FK4207));
                command.SetParameterValue("FK4208", ObjSerializer<FKXML2STR>.SerializeObjectToXml(belegaerztlicheBehandlung.FK4208));
                command.SetParameterValue("FK4209", ObjSerializer<FK4209>.SerializeObjectToXml(belegaerztlicheBehandlung.FK4209));
				command.SetParameterValue("FK4218", belegaerztlicheBehandlung.FK4218);
				command.SetParameterValue("FK4242", belegaerztlicheBehandlung.FK4242);
                command.SetParameterValue("FK4126", belegaerztlicheBehandlung.FK4126);
			}

			/* ***************************************
			 * NotfallSchein
			 * ***************************************
			 */
			if(notfallSchein != null)
			{
				// A NotfallSchein fills only the date range and FK4126 here; its FK4243 was
				// already added with the other subtype columns.
				command.SetParameterValue("FK4125Von", notfallSchein.FK4125Von);
				command.SetParameterValue("FK4125Bis", notfallSchein.FK4125Bis);
				command.SetParameterValue("FK4126", notfallSchein.FK4126);
			}
		}

		/// <summary>
		/// Fills the columns common to every schein from the current row of drh and returns the
		/// same instance. The caller must already have called Read and created the right subclass;
		/// subtype columns are left for SetScheinDetailParameter. Several reads pass explicit
		/// defaults: -1 for PraxisId, DateTime.MinValue for CreationDate and the validity dates,
		/// false for a few flags.
		/// </summary>
		public Schein SetScheinParameter(Schein schein, DataReaderHelper drh)
		{
			if(schein == null)
				throw new ArgumentNullException("schein");

			if(drh == null)
				throw new ArgumentNullException("drh");
			
			// Schein
            schein.ScheinId = drh.GetInt64("ScheinId");
			// Enum columns are stored as int and cast back. A C# cast to an enum checks no range,
			// so an int with no named member still becomes that enum value.
			schein.FK4101 = drh.GetInt32("FK4101");
			schein.FK4106 = (Ktab)drh.GetInt32("FK4106");
			schein.FK4121 = (GebuehrenOrdnung)drh.GetInt32("FK4121");
			schein.FK4122 = (AbrechnungsGebiet)drh.GetInt32("FK4122");
			schein.FK4123 = (PersonenKreis)drh.GetInt32("FK4123");
			schein.FK4124 = drh.GetString("FK4124");
			schein.FK4202 = drh.GetBoolean("FK4202");
			schein.FK4239 = (ScheinUntergruppe)drh.GetInt32("FK4239");
            schein.ScheinDetailId = drh.GetInt64("ScheinDetailId");
            // ScheinType is taken from the row here, replacing any value GetSchein set.
            // PrivatSchein and PrivatRezept share one class, so this property alone tells them
            // apart later.
            schein.ScheinType = (ScheinType)drh.GetInt32("ScheinType");
            schein.Accounted = drh.GetBoolean("Abgerechnet");
            schein.AccountedDate = drh.GetDateTime("AbrechnungDatum");
			schein.AccountedErrorLevel = (ErrorLevel)drh.GetInt32("AbrechnungFehlerLevel");
            schein.AccountedErrorText = drh.GetString("AbrechnungFehlerText");
            schein.Blocked = drh.GetBoolean("Geblockt");
            schein.BlockDate = drh.GetDateTime("BlockDatum");
            schein.Complete = drh.GetBoolean("Komplett");
            schein.Deleted = drh.GetBoolean("deleted");
            schein.DiagnosisError = drh.GetBoolean("DiagnoseFehler");
            schein.DiagnosisErrorText = drh.GetString("DiagnoseFehlerText");
            schein.LeistungError = drh.GetBoolean("LeistungFehler");
            schein.LeistungErrorText = drh.GetString("LeistungFehlerText");
            schein.InsuranceError = drh.GetBoolean("KvkFehler");
            schein.Postpone = drh.GetBoolean("Zurueckgestellt");
            schein.ZipValid = drh.GetBoolean("PlzValide");
            schein.KvkId = drh.GetInt64("KvkId");
            schein.PatientId = drh.GetInt64("PatientId");
            schein.SurgeryId = drh.GetInt64("PraxisId", -1);
            schein.CreationDate = drh.GetDateTime("CreationDate", DateTime.MinValue);
			schein.ScheinError = drh.GetBoolean("ScheinFehler", false);
			schein.PrintSkt = drh.GetBoolean("PrintSkt", false);
			schein.Recoverable = drh.GetBoolean("Recoverable");
			schein.ValidFrom = drh.GetDateTime("ValidFrom", DateTime.MinValue);
			schein.ValidUntil = drh.GetDateTime("ValidUntil", DateTime.MinValue);
			schein.IsVaendGCompliant = drh.GetBoolean("VaendGCompliant", false);
			// VermittlungsArt4103 is read as a nullable int, so a row without it leaves the
			// property null instead of the enum's zero member.
			int? vermittlungsArt = drh.GetInt32("VermittlungsArt4103", (int?)null);
			if(vermittlungsArt.HasValue)
				schein.VermittlungsArt4103 = (Scheinvermittlungsart)vermittlungsArt.Value;
			else
				schein.VermittlungsArt4103 = null;
			schein.InfoVermittlungsArt4105 = drh.GetString("InfoVermittlungsArt4105");
			schein.VermittlungsCode4114 = drh.GetString("VermittlungsCode4114");
			// The contact date is handled the same way: an absent value stays null.
			DateTime? datumKontaktAufnahmeZalvinia4115 = drh.GetDateTime("DatumKontaktAufnahmeZALVINIA4115");
			if(datumKontaktAufnahmeZalvinia4115.HasValue)
				schein.DatumKontaktAufnahmeZALVINIA4115 = datumKontaktAufnahmeZalvinia4115.Value;
			else
				schein.DatumKontaktAufnahmeZALVINIA4115 = null;
			return schein;
		}

		/// <summary>
		/// Fills subtype detail columns by switching on ScheinType and casting the instance to the
		/// class GetSchein creates for that type. ScheinType and runtime class must agree, or the
		/// cast throws InvalidCastException. GetScheinDetails uses this for single reads and
		/// ExtractScheinDetailParameter for batch reads. A null schein is returned as is, and types
		/// without a case, such as Communication, Ambulanteoperation and DmpKostenerstattung, come
		/// back unchanged.
		/// </summary>
		public Schein SetScheinDetailParameter(Schein schein, DataReaderHelper drh)
		{
			if (schein == null)
				return schein;

			switch (schein.ScheinType)
			{
				#region AmbulanteBehandlung
				
				case ScheinType.AmbulanteBehandlung:
					{
						var ambul = (AmbulanteBehandlung)schein;		
				
						ambul.AmbulanteBehandlungId = drh.GetInt64("AmbulanteBehandlungId");
                        ambul.FK4102 = drh.GetDateTime("FK4102");
                        ambul.FK4125Von = drh.GetDateTime("FK4125Von", (DateTime?)null);
                        ambul.FK4125Bis = drh.GetDateTime("FK4125Bis", (DateTime?)null);
                        ambul.FK4204 = drh.GetBoolean("FK4204");
                        ambul.FK4234 = drh.GetBoolean("FK4234");
                        // A null deserialization result becomes an empty list, so callers can
                        // enumerate FK4235 without a null check.
                        ambul.FK4235 =   ObjSerializer<BindingList<FK4235>>.DeserializeObjectFromXml(drh.GetString("FK4235"))?? new BindingList<FK4235>();
                        ambul.FK4236 = drh.GetBoolean("FK4236");
                        // String detail fields here pass string.Empty as their default; FK4126 is
                        // read the same way in every branch that has it.
                        ambul.FK4126 = drh.GetString("FK4126", string.Empty);
                        return ambul;
					}
				#endregion
				
				#region Ueberweisung
				
				case ScheinType.Ueberweisung:
					{
						var ueber = (Ueberweisung)schein;
						ueber.UeberweisungId = drh.GetInt64("UeberweisungId");
                        ueber.FK4102 = drh.GetDateTime("FK4102");
                        ueber.FK4125Von = drh.GetDateTime("FK4125Von", (DateTime?)null);
                        ueber.FK4125Bis = drh.GetDateTime("FK4125Bis", (DateTime?)null);
                        ueber.FK4204 = drh.GetBoolean("FK4204");
                        // Each XML column is deserialized, and a new empty object is substituted
                        // when the result is null. FK4205 through FK4209 are therefore never null
                        // on an Ueberweisung read here.
                        ueber.FK4205 =
                            ObjSerializer<FKXML2STR>.DeserializeObjectFromXml(drh.GetString("FK4205")) ??
                            new FKXML2STR();
                        ueber.FK4207 =
                            ObjSerializer<FKXML2STR>.DeserializeObjectFromXml(drh.GetString("FK4207")) ??
                            new FKXML2STR();
                        ueber.FK4208 =
                            ObjSerializer<FKXML2STR>.DeserializeObjectFromXml(drh.GetString("FK4208")) ??
                            new FKXML2STR();
                        ueber.FK4209 =
                            ObjSerializer<FK4209>.DeserializeObjectFromXml(drh.GetString("FK4209")) ??
                            new FK4209();
                        ueber.FK4217 = drh.GetString("FK4217", string.Empty);
                        ueber.FK4218 = drh.GetString("FK4218", string.Empty);
                        ueber.FK4219 = drh.GetString("FK4219");
                        ueber.FK4220 = drh.GetString("FK4220");
                        // FK4221 is cast straight to UeberweisungsArt. FK4222 and FK4223 pass -1
                        // as their default, while the string fields pass an empty string.
                        ueber.FK4221 = (UeberweisungsArt)drh.GetInt32("FK4221");
                        ueber.FK4222 = drh.GetInt32("FK4222", -1);
                        ueber.FK4223 = drh.GetInt32("FK4223", -1);
                        ueber.FK4229 = drh.GetString("FK4229", string.Empty);
                        ueber.FK4234 = drh.GetBoolean("FK4234");
                        ueber.FK4235 =
                            ObjSerializer<BindingList<FK4235>>.DeserializeObjectFromXml(drh.GetString("FK4235")) ??
                            new BindingList<FK4235>();
                        ueber.FK4241 = drh.GetString("FK4241", string.Empty);
                        ueber.FK4242 = drh.GetString("FK4242", string.Empty);
                        ueber.FK4126 = drh.GetString("FK4126", string.Empty);
                        ueber.FK4225 = drh.GetString("FK4225", string.Empty);
                        ueber.FK4226 = drh.GetString("FK4226", string.Empty);
                        ueber.FK4248 = drh.GetString("FK4248", string.Empty);
                        ueber.FK4249 = drh.GetString("FK4249", string.Empty);
                        return ueber;
					}
				#endregion
				
				#region BelegaerzlicheBehandlung
				
				case ScheinType.BelegaerztlicheBehandlung:
					{
						var baer = (BelegaerztlicheBehandlung)schein;
						baer.BelegaerztlicheBehandlungId = drh.GetInt64("BelegaerztlicheBehandlungId");

                        baer.FK4102 = drh.GetDateTime("FK4102");
					    baer.FK4204 = drh.GetBoolean("FK4204");
                        // This branch uses ContainerTools instead of ObjSerializer. It passes the
                        // XML of a newly constructed empty object as the GetString default, so the
                        // fallback is itself XML the deserializer can read.
                        baer.FK4205 = ContainerTools.DeserializeObjectFromXml<FKXML2STR>(drh.GetString("FK4205", ContainerTools.SerializeObjectToXml(new FKXML2STR())));
                        baer.FK4207 = ContainerTools.DeserializeObjectFromXml<FKXML2STR>(drh.GetString("FK4207", ContainerTools.SerializeObjectToXml(new FKXML2STR())));
                        baer.FK4208 = ContainerTools.DeserializeObjectFromXml<FKXML2STR>(drh.GetString("FK4208", ContainerTools.SerializeObjectToXml(new FKXML2STR())));
                        baer.FK4209 = ContainerTools.DeserializeObjectFromXml<FK4209>(drh.GetString("FK4209", ContainerTools.SerializeObjectToXml(new FK4209())));
                        baer.FK4218 = drh.GetString("FK4218", string.Empty);
                        // FK4233 uses the untyped deserializer overload with an explicit cast to
                        // BindingList<FK4233>; it reads back the ObjSerializer write in
                        // GetScheinParameter.
                        baer.FK4233 = (BindingList<FK4233>)ContainerTools.DeserializeObjectFromXml(drh.GetString("FK4233", ContainerTools.SerializeObjectToXml(new BindingList<FK4233>())), typeof(BindingList<FK4233>));
                        baer.FK4242 = drh.GetString("FK4242", string.Empty);
                        baer.FK4126 = drh.GetString("FK4126", string.Empty);
						return baer;
					}
				#endregion
				
				#region NotfallSchein
				
				case ScheinType.Notfallschein:
					{
						var noti = (NotfallSchein)schein;		
						noti.NotfallScheinId = drh.GetInt64("NotfallScheinId");
						noti.FK4243 = drh.GetString("FK4243");
                        noti.FK4125Von = drh.GetDateTime("FK4125Von", (DateTime?)null);
                        noti.FK4125Bis = drh.GetDateTime("FK4125Bis", (DateTime?)null);
                        noti.FK4126 = drh.GetString("FK4126", string.Empty);
						return noti;
					}
				#endregion
				#region PrivatSchein

				// PrivatRezept shares PrivatSchein's class and detail columns, so both types take
				// this branch.
				case ScheinType.PrivatSchein:
				case ScheinType.PrivatRezept:
					{
						var priv = (PrivatSchein) schein;

						priv.PrivatScheinId = drh.GetInt64("PrivatScheinId");
                        priv.Vertragsart = (VertragsartPrivat)drh.GetInt32("Vertragsart");
                        // The factors are stored as double and held as float. The three factors
                        // default to 1 and MwstSatz defaults to 0.
                        priv.SteigerungsfaktorAerztlich = (float)drh.GetDouble("SteigerungsfaktorAerztlich", 1d);
                        priv.SteigerungsfaktorTechnisch = (float)drh.GetDouble("SteigerungsfaktorTechnisch", 1d);
                        priv.SteigerungsfaktorLabor = (float)drh.GetDouble("SteigerungsfaktorLabor", 1d);
                        priv.Ostabschlag = drh.GetBoolean("Ostabschlag", false);
                        priv.MwstSatz = (float)drh.GetDouble("MwstSatz", 0d);
                        priv.Textkennzeichen = (PrivatTextKennzeichen)drh.GetInt32("Textkennzeichen", 0);
                        priv.Abzugskennzeichen = (PrivatAbzugKennzeichen)drh.GetInt32("AbzugKennzeichen", 0);
                        priv.AufnahmeDatum = drh.GetDateTime("AufnahmeDatum");
                        priv.EntlassungsDatum = drh.GetDateTime("EntlassungsDatum");
                        priv.Aufenthaltstage = drh.GetInt32("Aufenthaltstage", 0);
                        priv.Klasse = (PrivatKlasse)drh.GetInt32("Klasse", 0);
                        priv.RechnungsStellung = (RechnungsStellung)drh.GetInt32("Abrechnung", 0);
                        // InsuranceHolderId and CareProviderId pass -1 as their default, the same
                        // marker SetScheinParameter uses for SurgeryId.
                        priv.InsuranceHolderId = drh.GetInt64("InsuranceHolderId", -1);
                        priv.CareProviderId = drh.GetInt64("CareProviderId", -1);
                        priv.PostponedDate = drh.GetDateTime("PostponedDate");
                        priv.AccountingInformation = drh.GetString("AccountingInformation", string.Empty);
                        priv.LaboratoryAccounting = drh.GetBoolean("LaboratoryAccounting", false);

                        return priv;

					}
				#endregion

				#region IGel

                case ScheinType.IGel:
					{
                        var igel = (IGELSchein)schein;
						
						igel.IGELScheinId = drh.GetInt64("IGELScheinId");
                        // IGel uses the same defaults as the private branch: 1 for each factor, 0
                        // for MwstSatz and Aufenthaltstage.
                        igel.SteigerungsfaktorAerztlich = (float)drh.GetDouble("SteigerungsfaktorAerztlich",1);
                        igel.SteigerungsfaktorTechnisch = (float)drh.GetDouble("SteigerungsfaktorTechnisch",1);
                        igel.SteigerungsfaktorLabor = (float)drh.GetDouble("SteigerungsfaktorLabor",1);
                        igel.MwstSatz = (float)drh.GetDouble("MwstSatz",0);
                        igel.AufnahmeDatum = drh.GetDateTime("AufnahmeDatum");
                        igel.EntlassungsDatum = drh.GetDateTime("EntlassungsDatum");
                        igel.Aufenthaltstage = drh.GetInt32("Aufenthaltstage",0);
                        igel.RechnungsStellung = (RechnungsStellung)drh.GetInt32("Abrechnung",0);
                        igel.InsuranceHolderId = drh.GetInt64("InsuranceHolderId", -1);
                        igel.CareProviderId = drh.GetInt64("CareProviderId", -1);
                        igel.PostponedDate = drh.GetDateTime("PostponedDate");
                        igel.AccountingInformation = drh.GetString("AccountingInformation", string.Empty);
                        return igel;

					}
				#endregion

				#region BGSchein

				case ScheinType.BGSchein:
					{
						var bg = (BGSchein) schein;
						bg.BGScheinId = drh.GetInt64("BGScheinId");
						bg.Abrechnungsart = (AbrechnungsArt) drh.GetInt32("AbrechnungsArt");
						bg.Behandlungsart = (BehandlungsArt) drh.GetInt32("BehandlungsArt");
						// EmployerId and BG_ID use the Safe getters with 0 as default, which pairs
						// with the write side sending ids of zero or below as null.
						bg.EmployerId = drh.GetInt64Safe("EmployerId", 0);
                        bg.BG_ID = drh.GetInt64Safe("BG_ID", 0);
						bg.EmployedSince = drh.GetDateTime("EmployedSince");
						bg.EmployedAs = drh.GetStringSafe("EmployedAs", 0);
						bg.Nationality = drh.GetStringSafe("Nationality", 0);
						bg.DayOfAccident = drh.GetDateTime("DayOfAccident");
						bg.TimeOfAccident = drh.GetDateTime("TimeOfAccident");
						bg.DayArrivedOn = drh.GetDateTime("DayArrivedOn");
						bg.TimeArrivedOn = drh.GetDateTime("TimeArrivedOn");
						bg.StartWorkingTime = drh.GetDateTime("StartWorkingTime");
						bg.StopWorkingTime = drh.GetDateTime("StopWorkingTime");
						bg.PlaceOfAccident = drh.GetStringSafe("PlaceOfAccident", 0);
						bg.StaffAccident = drh.GetBoolean("StaffAccident", false);
						bg.CareProviderId = drh.GetInt64("CareProviderId", -1);
						bg.ReferenceNumber = drh.GetString("ReferenceNumber");
                        bg.RechnungsStellung = (RechnungsStellung)drh.GetInt32("Abrechnung");
                        bg.AccountingInformation = drh.GetString("AccountingInformation", string.Empty);
                        return bg;

					}
				#endregion
				
				default:
					break;
			}
			// Reached through the default case; the instance comes back with only its common
			// columns filled.
			return schein;
		}

		/// <summary>
		/// Löschen des Scheins aus der Datenbank (er wird nicht physikalisch gelöscht, sondern nur als gelöscht markiert!)
		/// </summary>
		/// <param name="scheinId">die Referenz-Id des Scheins</param>
		public void DeleteSchein(long scheinId)
		{
			// Unlike RemoveSchein, this only calls the procedure and leaves the schein's receipts
			// alone.
			using(DBCommandWrapper command = _Context.GetStoredProcCommandWrapper("sp_DeleteSchein"))
			{
				command.AddInParameter("ScheinId", DbType.Int64, scheinId);
				_Context.ExecuteNonQuery(command);
			}
		}

		/// <summary>
		/// Setzt einen Schein auf zurückgestellt
		/// </summary>
		/// <param name="scheinId">Die Id des Scheins</param>
		public void SetScheinPostponed(long scheinId)
		{ 
			// Only the id is sent; the Postpone flag of any Schein object in memory is not changed
			// by this call.
			using(DBCommandWrapper command = _Context.GetStoredProcCommandWrapper("sp_SetScheinPostponed"))
			{
				 command.AddInParameter("ScheinId", DbType.Int64, scheinId);
				_Context.ExecuteNonQuery(command);
			}
		}

		/// <summary>
		/// Gibt alle Schein eines Patienten zurück.
		/// </summary>
		/// <param name="patientId">die Id des Patienten</param>
		/// <param name="deleted">Flag, ob auch gelöschte Scheine zurück gegeben werden soll</param>
		/// <param name="sdtl">Aufzählung legt fest welche Daten mitgeladen werden</param>
		/// <returns>eine Liste von Scheinen</returns>
		public List<Schein> GetAllScheineByPatient(long patientId, bool deleted, ScheinDataToLoad sdtl = ScheinDataToLoad.All)
		{
			// sdtl is a flag set. None is treated as All, and DORREZO always brings SciPhoxDetails
			// with it, because IV participations can only be cached once the IV details have been
			// loaded.
			List<Schein> list = new List<Schein>();

			if (sdtl == ScheinDataToLoad.None)
				sdtl = ScheinDataToLoad.All;

			// The deleted flag is handed to the procedure as it is; no rows are filtered on it in
			// this method.
			using(DBCommandWrapper command = _Context.GetStoredProcCommandWrapper("sp_GetAllScheineOfPatient"))
			{
				command.AddInParameter("PatientId", DbType.Int64, patientId);
				command.AddInParameter("deleted", DbType.Boolean, deleted);
				if ((sdtl & ScheinDataToLoad.DORREZO) == ScheinDataToLoad.DORREZO)
					sdtl |= ScheinDataToLoad.SciPhoxDetails;

				using(var reader = _Context.ExecuteReader(command))
				{
					DataReaderHelper drh = new DataReaderHelper(reader);

					// dicPP lives for this one call. Each IV participation is added after its
					// schein is read, so later scheine with the same PatientParticipationId reuse
					// that object instead of loading it again.
					Dictionary<Int64, PatientParticipation> dicPP = new Dictionary<long, PatientParticipation>();
					while(reader.Read())
					{
						// GetSchein maps the ScheinType column to a new, empty subclass.
						// CommunicationSchein rows are skipped and never appear in the returned
						// list.
						Schein schein = GetSchein((ScheinType) drh.GetInt32("ScheinType"));
						if (schein is CommunicationSchein)
							continue;
						else
                            schein = SetScheinParameter(schein, drh);
						
						// Details load per row while the outer reader is still open, so each
						// schein costs one more procedure call.
						if((sdtl & ScheinDataToLoad.SciPhoxDetails) == ScheinDataToLoad.SciPhoxDetails)
							schein = GetScheinDetails(schein, dicPP);

						if ((sdtl & ScheinDataToLoad.DORREZO) == ScheinDataToLoad.DORREZO)
							if (schein is IvSchein)
							{
								// ContainsKey guards Add, because Dictionary.Add throws on a
								// duplicate key and several IV scheine can share one
								// participation.
								if ((schein as IvSchein).PatientParticipation != null && !dicPP.ContainsKey((schein as IvSchein).PatientParticipation.PatientParticipationId))
									dicPP.Add((schein as IvSchein).PatientParticipation.PatientParticipationId, (schein as IvSchein).PatientParticipation);
							}
						
						list.Add(schein);
					}
				}
			}

			// Insurance holders are fetched after the reader is closed, one get_insurance_holder
			// call per schein. Without that flag, InsuranceHolder is not assigned by this method.
			if ((sdtl & ScheinDataToLoad.InsuranceHolder) == ScheinDataToLoad.InsuranceHolder)
			{
				foreach (Schein s in list)
				{
					s.InsuranceHolder = GetInsuranceHolder(s.ScheinId);
				}
			}

            return list;
		}
			
		/// <summary>
		///    Holt alle SciPhoxdetails des Scheins (-detailstabelle) und füllt diese in den Schein
		/// </summary>
		/// <param name="schein">Der Schein, in den die Daten gefüllt werden sollen</param>
		/// <param name="dicPP">Dictionary mit bereits beim Laden ermittelten Patientenbeteiligungen</param>
		public Schein GetScheinDetails(Schein schein, Dictionary<long, PatientParticipation> dicPP)
		{
			// IV scheine load their details and participation through GetIvScheinDetails. dicPP
			// may be null there, as GetScheinById passes it.
			if (schein is IvSchein)
			{
				schein = GetIvScheinDetails(schein as IvSchein, dicPP);
			}
			else
			{
				// Other subtypes are looked up by ScheinType and ScheinDetailId. If no row comes
				// back, the schein is returned with only its common columns filled.
				using(var command = _Context.GetStoredProcCommandWrapper("sp_GetScheinDetails"))
				{	
					command.AddInParameter("ScheinType", DbType.Int32, schein.ScheinType);
					command.AddInParameter("ScheinDetailId", DbType.Int64, schein.ScheinDetailId);
					using(var reader = _Context.ExecuteReader(command))
					{
						var drh = new DataReaderHelper(reader);

						if (reader.Read())
						{
							// The returned object is the same instance, so callers that ignore the
							// return value, as GetScheinById does, still see the details.
							schein = SetScheinDetailParameter(schein, drh);
						}
					}
				}
			}

			return schein;
		}

		/// <summary>
		///    Aktualisiert Schein und ScheinDetail
		/// </summary>
		/// <param name="schein">Der zu aktualisierende Schein</param>
		public void UpdateSchein(Schein schein)
		{
			// IV scheine update through sp_UpdateIvSchein and their insurance holder is left as
			// stored. Other subtypes reuse GetScheinParameter, which for ScheinId above zero adds
			// every id parameter the update procedure takes.
			if (schein is IvSchein)
			{
				UpdateIvSchein(schein as IvSchein);
			}
			else
			{
				using(var command = _Context.GetStoredProcCommandWrapper("sp_UpdateScheinByID"))
				{
					GetScheinParameter(schein, command);
					_Context.ExecuteNonQuery(command);
				}

                // The stored holder follows the object: a holder on the schein is sent again
                // through create_insurance_holder with this ScheinId, and a null holder deletes
                // whatever is stored for the schein.
                if (schein.InsuranceHolder != null)
                {
                    schein.InsuranceHolder.ScheinId = schein.ScheinId;
                    CreateInsuranceHolder(schein.InsuranceHolder);
                }
                else
                {
                    DeleteInsuranceHolder(schein.ScheinId);
                }
			}
		}
        
		/// <summary>
		///    Gibt alle nicht abgerechneten Scheine eines Patienten zurück 
		/// </summary>
		/// <param name="patientId">Die ID des Patienten</param>
		/// <returns>die nicht abgerechneten Scheine</returns>
		public List<Schein> GetNonAccountedScheineByPatient(long patientId, bool withAccountingPsych = false)
		{
			// Works in two passes. The first reads every row and fills the common columns while
			// the reader is open. The second runs after the reader is closed: it loads details,
			// caches IV participations in dicPP and fetches each insurance holder.
			List<Schein> retList = new List<Schein>();
			using(var command = _Context.GetStoredProcCommandWrapper("sp_GetNonAccountedScheineOfPatient"))
			{
				command.AddInParameter("PatientId", DbType.Int64, patientId);
				command.AddInParameter("WithAccountingPsych", DbType.Boolean, withAccountingPsych);
				using(var reader = _Context.ExecuteReader(command))
				{
					DataReaderHelper drh = new DataReaderHelper(reader);

					while(reader.Read())
					{
						Schein schein = GetSchein((ScheinType)drh.GetInt32("ScheinType"));
						if (schein is CommunicationSchein)
							continue;
						
                        // The return value is not needed because SetScheinParameter fills and
                        // returns the same instance.
                        SetScheinParameter(schein, drh);

						retList.Add(schein);
					}
				}
			}

			Dictionary<long,PatientParticipation> dicPP = new Dictionary<long, PatientParticipation>();
			for (int i = 0; i < retList.Count; i++)
			{
				retList[i] = GetScheinDetails(retList[i], dicPP);

				if (retList[i] is IvSchein)
				{
					if ((retList[i] as IvSchein).PatientParticipation != null && !dicPP.ContainsKey((retList[i] as IvSchein).PatientParticipation.PatientParticipationId))
						dicPP.Add((retList[i] as IvSchein).PatientParticipation.PatientParticipationId, (retList[i] as IvSchein).PatientParticipation);
				}

				// The holder is always loaded here, unlike GetAllScheineByPatient, where it
				// depends on the ScheinDataToLoad flag.
				retList[i].InsuranceHolder = GetInsuranceHolder(retList[i].ScheinId);
			}

			return retList;
		}
		
		/// <summary>
		///    Gibt alle nicht abgerechneten Scheine eines Patienten zurück 
		/// </summary>
		/// <param name="patientId">Die ID des Patienten</param>
		/// <param name="onlyGkvSchein">Flag, ob nur GKV-Scheine gültig sind(true) oder auch PKV-Scheine (false)</param>
		/// <returns>die nicht abgerechneten Scheine</returns>
		public List<Schein> GetNonAccountedScheineByPatient(long patientId,bool onlyGkvSchein, bool withAccountingPsych = false)
		{
			// Both overloads accept (long, bool), and C# prefers the candidate that needs no
			// omitted optional argument. This call therefore reaches the two-parameter version
			// with withAccountingPsych. For the same reason, an outside call
			// GetNonAccountedScheineByPatient(id, true) means withAccountingPsych, not
			// onlyGkvSchein.
			List<Schein> retList = GetNonAccountedScheineByPatient(patientId,withAccountingPsych);
			if (onlyGkvSchein)
			{
				for (int i = 0; i < retList.Count; i++)
				{
				    // Only AmbulanteBehandlung, BelegaerztlicheBehandlung, Ueberweisung and
				    // Notfallschein survive when onlyGkvSchein is true; every other type is
				    // removed.
				    if (retList[i].ScheinType != ScheinType.AmbulanteBehandlung
				        && retList[i].ScheinType != ScheinType.BelegaerztlicheBehandlung
				        && retList[i].ScheinType != ScheinType.Ueberweisung
                        && retList[i].ScheinType != ScheinType.Notfallschein)
				    {
				        // RemoveAt(i--) steps the index back, so the element that slides into slot
				        // i is tested next. Example: with [Privat, Ueberweisung] and i = 0, Privat
				        // is removed and i becomes -1. The loop's i++ makes it 0 again, and
				        // Ueberweisung is checked.
				        retList.RemoveAt(i--);
				    }
				}
			}
			return retList;
		}

		/// <summary>
		/// Ruft einen Schein aus der Datenbank anhand seiner Id ab.
		/// </summary>
		/// <param name="scheinId">Die Id des Scheins</param>
		/// <returns>der Schein mit der entsprechenden Id oder null</returns>
		public Schein GetScheinById(long scheinId)
		{
			// Returns null when no row matches; only the first row is used.
			Schein retSchein = null;
			using(var command = _Context.GetStoredProcCommandWrapper("sp_GetScheinById"))
			{
				command.AddInParameter("ScheinId", DbType.Int64, scheinId);
				using(var reader = _Context.ExecuteReader(command))
				{
					DataReaderHelper drh = new DataReaderHelper(reader);
					if(reader.Read())
					{
						// GetSchein returns null for a ScheinType it has no case for, and
						// SetScheinParameter then throws ArgumentNullException.
						retSchein = GetSchein((ScheinType)drh.GetInt32("ScheinType"));
                        SetScheinParameter(retSchein, drh);
					}
				}
			}	
			
			if(retSchein != null)
            {
                // Details and holder load after the reader is closed. dicPP is null because a
                // single schein has no participations to share.
                GetScheinDetails(retSchein,null);
                retSchein.InsuranceHolder = GetInsuranceHolder(retSchein.ScheinId);
            }

			return retSchein;
		}

		/// <summary>
		/// Gibt alle Scheine zu einem Patienten mit dieser ID vom angegebenen Datum zurück.
		/// </summary>
		/// <param name="patientID">die Id des Patienten</param>
		/// <param name="scheinType">der Scheintyp</param>
		/// <param name="date">das Datum, für welches der Schein gelten soll</param>
		/// <returns>Liste von Scheinen</returns>
        public List<Schein> GetScheineByPatientID(long patientID, int scheinType, DateTime date)
		{
			List<Schein> retList = new List<Schein>();
			using(var command = _Context.GetStoredProcCommandWrapper("sp_getscheinbypatientid"))
			{
				command.AddInParameter("PatientId", DbType.Int64, patientID);
				// A negative scheinType and DateTime.MinValue both mean no filter, and the
				// parameter is then not added at all.
				if (scheinType >= 0)
					command.AddInParameter("ScheinType", DbType.Int32, scheinType);
				if (!date.Equals(DateTime.MinValue))
					command.AddInParameter("Date", DbType.DateTime, date);
				using(var reader = _Context.ExecuteReader(command))
				{
					DataReaderHelper drh = new DataReaderHelper(reader);

					// Here details are always loaded, with no flag to check, and IV participations
					// are cached per call as in GetAllScheineByPatient.
					Dictionary<Int64, PatientParticipation> dicPP = new Dictionary<long, PatientParticipation>();
					while(reader.Read())
					{
						Schein schein = GetSchein((ScheinType)drh.GetInt32("ScheinType"));
						if (schein is CommunicationSchein)
							continue;
                        
                        SetScheinParameter(schein, drh);

                        schein = GetScheinDetails(schein, dicPP);

                        if (schein is IvSchein)
                        {
                            if ((schein as IvSchein).PatientParticipation != null && !dicPP.ContainsKey((schein as IvSchein).PatientParticipation.PatientParticipationId))
                                dicPP.Add((schein as IvSchein).PatientParticipation.PatientParticipationId, (schein as IvSchein).PatientParticipation);
                        }

						retList.Add(schein);
					}
				}
			}
			
			// Insurance holders are read only after the reader's using block has closed it, one
			// call per schein.
			foreach (var s in retList)
			{
				s.InsuranceHolder = GetInsuranceHolder(s.ScheinId);
			}

			return retList;
		}
		
		
		/// <summary>
		/// Prüft, ob der Patient zum angegebenen Datum einen Schein des angegebenen Typs hat.
		/// </summary>
		/// <param name="patientID">die Id des Patienten</param>
		/// <param name="date">das Datum, für welches der Schein gelten soll</param>
		/// <param name="st">der Scheintyp</param>
		/// <returns>true, wenn ein solcher Schein existiert</returns>
		public bool GetPatientHasScheinOf(long patientID,DateTime date,ScheinType st)
		{
			bool ret = false;
			using(var command = _Context.GetStoredProcCommandWrapper("sp_GetPatientHasScheinOf"))
			{
				command.AddInParameter("PatientId", DbType.Int64, patientID);
				command.AddInParameter("Date", DbType.DateTime, date);
				// ScheinType goes out as Int64 here; the other methods send it as Int32.
				command.AddInParameter("ScheinType", DbType.Int64, st);
				using(var reader = _Context.ExecuteReader(command))
				{
					// Any row at all counts as a match; its columns are not read.
					if(reader.Read())
					{
						ret = true;
					}
				}
			}

			return ret;
		}

		/// <summary>
		/// Ruft einen Schein aus der Datenbank anhand der Id des Patientenaufenthalts ab.
		/// </summary>
		/// <param name="patientVisitId">die Id des Patientenaufenthaltes</param>
		/// <returns>der Schein, welcher mit dem angegebenen Aufenthalt verknüpft ist, oder null</returns>
		public Schein GetScheinByIdPatientVisit(long patientVisitId)
		{
			Schein retSchein = null;
			using(var command = _Context.GetStoredProcCommandWrapper("sp_GetScheinByIdPatientVisit"))
			{
				// Same flow as GetScheinById, looked up by patient visit id; null when no row
				// matches.
				command.AddInParameter("IDPatientVisit", DbType.Int64, patientVisitId);
				using(var reader = _Context.ExecuteReader(command))
				{
					DataReaderHelper drh = new DataReaderHelper(reader);
					if(reader.Read())
					{
						retSchein = GetSchein((ScheinType)drh.GetInt32("ScheinType"));
                        SetScheinParameter(retSchein, drh);
					}
				}
			}

            if (retSchein != null)
            {
                GetScheinDetails(retSchein,null);
                retSchein.InsuranceHolder = GetInsuranceHolder(retSchein.ScheinId);
            }

			return retSchein;
		}

		/// <summary>Gibt eine neue Instanz der Scheintypen-Klasse im Scheintypen-Namespace zurück.</summary>
		/// <param name="scheinType">Der Scheintyp.</param>
		/// <returns>Gibt eine neue Instanz entsprechend der angegebenen Scheintyps zurück.</returns>
		internal Schein GetSchein(ScheinType scheinType)
		{
			// Factory for empty subclasses keyed by ScheinType; an unmapped value returns null.
			// PrivatSchein and PrivatRezept both get a PrivatSchein, so the ScheinType assignment
			// is what separates them. IGel and BGSchein also get their type set here rather than
			// left to the constructor.
			Schein schein = null;

			switch (scheinType)
			{
				case ScheinType.AmbulanteBehandlung:
					schein = new AmbulanteBehandlung();
					break;
				case ScheinType.Ueberweisung:
					schein = new Ueberweisung();	
					break;
				case ScheinType.BelegaerztlicheBehandlung:
					schein = new BelegaerztlicheBehandlung();
					break;
				case ScheinType.Notfallschein:
					schein = new NotfallSchein();
					break;
				case ScheinType.PrivatSchein:
					schein = new PrivatSchein();
					schein.ScheinType = ScheinType.PrivatSchein;
					break;
				case ScheinType.IGel:
					schein = new IGELSchein();
					schein.ScheinType = ScheinType.IGel;
					break;
				case ScheinType.PrivatRezept:
					schein = new PrivatSchein();
					schein.ScheinType = ScheinType.PrivatRezept;
					break;
				case ScheinType.BGSchein:
					schein = new BGSchein();
					schein.ScheinType = ScheinType.BGSchein;
					break;				
				// CommunicationSchein is created so that list readers can recognise the row and
				// skip it.
				case ScheinType.Communication:
					schein = new CommunicationSchein();
					break;
                // Ambulanteoperation maps to IvSchein, the class every IV-specific path in this
                // file tests for.
                case ScheinType.Ambulanteoperation:
					schein = new IvSchein();
					break;
				case ScheinType.DmpKostenerstattung:
					schein = new DmpKostenerstattung();
					break;
				default:
					break;
			}
			return schein;
		}
			
		/// <summary>
		/// Reaktiviert einen geblockten Schein, d.h. er wird wieder aktiv
		/// </summary>
		/// <param name="scheinId">die Referenz-Id des Scheins</param>
		public void ReactivateSchein(long scheinId)
		{
			// Only the id is sent; the Blocked flag of a Schein in memory is not changed by this
			// call.
			using(DBCommandWrapper command = _Context.GetStoredProcCommandWrapper("sp_ReactivateSchein"))
			{
				command.AddInParameter("ScheinId", DbType.Int64, scheinId);
				_Context.ExecuteNonQuery(command);
			}
		}

		/// <summary>
		/// Moves diagnoses, Leistungen, practice fee and DMP links from the source schein to the
		/// destination, deletes the source's permanent diagnoses and finally removes the source.
		/// Each step is a separate call on the shared context and no transaction is opened here. If
		/// a step throws, the earlier ones stay in effect unless the caller's context is in a
		/// transaction.
		/// </summary>
		public void MoveScheinContentToSchein(long patientId, long sourceScheinID, long destinationScheinID)
		{	
			// 1. Belegdiagnosen verschieben
			ScheinDiagnosisData diagData = new ScheinDiagnosisData(_Context);
			// Diagnoses and Leistungen have to move before the last step, because RemoveSchein
			// removes the source schein.
			diagData.MoveDiagnosesToSchein(sourceScheinID, destinationScheinID);

			// 2. Belegleistungen verschieben
			DataAccessBezifferung bezifferungData = new DataAccessBezifferung(_Context);
			bezifferungData.MoveLeistungenToSchein(sourceScheinID, destinationScheinID);

			// 3. Dauerdiagnosen des Quellscheins löschen
			PermanentDiagnosisData permDiagData = new PermanentDiagnosisData(_Context);
			var permDiag = permDiagData.GetPermanentDiagnosesOfSchein(sourceScheinID);
			// Permanent diagnoses are not moved but deleted together with their patient record
			// entries. A source without any gives an empty id array.
			long[] permScheinDiagIDs = new long[permDiag.Count];

			for (int i = 0; i <= permDiag.Count - 1; i++)
			{
				permScheinDiagIDs[i] = permDiag[i].PermanentScheinDiagnosisId;
			}

			permDiagData.DeletePermanentScheinDiagnosisAndPatientRecordEntry(permScheinDiagIDs);


			// 4. Honorarposition verschieben
			DataAccessPracticeFee accessPracticeFee = new DataAccessPracticeFee(_Context);
			PracticeFee fee = accessPracticeFee.GetPracticeFeeForSchein(sourceScheinID);

			if (fee != null)
			{

				// A source without a practice fee skips this step; otherwise the same fee record
				// is pointed at the destination and saved. DMP links then move through
				// MoveDMPToSchein before the source is removed.
				fee.ScheinId = destinationScheinID;
				accessPracticeFee.UpdatePracticeFee(fee);
			}


			// 5. DMP-Zuordnungen verschieben
			MoveDMPToSchein(sourceScheinID, destinationScheinID);


			// 6. Schein löschen
			RemoveSchein(sourceScheinID);
		}

		/// <summary>
		/// Removes a schein through sp_RemoveSchein after deleting its patient receipts. This is
		/// the removing counterpart of DeleteSchein, which only marks, and it is the last step of
		/// MoveScheinContentToSchein.
		/// </summary>
		public void RemoveSchein(long scheinID)
		{
			using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper("sp_RemoveSchein"))
			{
				// 0. Patientenquittungen des Scheins löschen
				Dorrezo.Evlerio.Dal.Accounting.ReceiptManagement.ReceiptDatabaseAccess ra =
					new Dorrezo.Evlerio.Dal.Accounting.ReceiptManagement.ReceiptDatabaseAccess(_Context);
				// The filter selects this schein's receipts with ReceiptType.ReceiptPatient as
				// DateFilterType.
				var rf = new ReceiptManagementSearchFilter
				{
					ScheinID = scheinID,
					DateFilterType = ReceiptType.ReceiptPatient
				};

				var receiptManagementSearchResults = ra.GetPatientReceiptsByFilter(rf);
				// A null search result skips the deletion loop; each found receipt is deleted by
				// its PatientReceiptID.
				if (receiptManagementSearchResults != null)
					foreach (var rm in receiptManagementSearchResults)
					{
						ra.DeletePatientReceipt(rm.PatientReceipt.PatientReceiptID);
					}

				// The command was created first but runs only after every receipt deletion has
				// returned.
				command.AddInParameter("ScheinId", DbType.Int64, scheinID);
				_Context.ExecuteNonQuery(command);
			}
		}

		/// <summary>
		/// Points DMP assignments from sourceId at destId through SM_MoveDMPToSchein. It is public
		/// and also step 5 of MoveScheinContentToSchein.
		/// </summary>
		public void MoveDMPToSchein(long sourceId, long destId)
		{
			using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper("SM_MoveDMPToSchein"))
			{
				command.AddInParameter("sourceId", DbType.Int64, sourceId);
				command.AddInParameter("destId", DbType.Int64, destId);

				_Context.ExecuteNonQuery(command);

			}
		}
		
		/// <summary>
		/// Prüft Scheinabrechnungsregeln.
		/// </summary>
		/// <param name="scheinToCheck">Der zu prüfende Schein. </param>
		/// <param name="kvk">Die zu prüfende KVK, welche mit dem Schein verknüpft ist. </param>
		/// <returns>Liste von ErrorMessages. </returns>
		public List<ErrorMessage> CheckRuleComplianceOfSchein(Schein scheinToCheck, KVK kvk)
		{
			// Same check without a cost center held only in memory, so the cost center is looked
			// up by SurgeryId.
			return CheckRuleComplianceOfSchein(scheinToCheck, kvk, null);
		}

		/// <summary>
		/// Prüft Scheinabrechnungsregeln.
		/// </summary>
		/// <param name="scheinToCheck">Der zu prüfende Schein. </param>
		/// <param name="kvk">Die zu prüfende KVK, welche mit dem Schein verknüpft ist. </param>
		/// <param name="_costCenter">eventuell zum Zeitpunkt nur lokal vorhandene CostCenter </param>
		/// <returns>Liste von ErrorMessages. </returns>
		public List<ErrorMessage> CheckRuleComplianceOfSchein(Schein scheinToCheck, KVK kvk, Dorrezo.Evlerio.Security.CostCenter _costCenter)
		{
			// Collects errors in stages: subtype rules from Schein.CheckRules, a quarter-gated
			// card-read error, a missing-approval error, a missing-address error and, for an
			// approved card that was never read and carries Ktab.Kein_K_Tab, zip code lookups. The
			// result is never null. DmpKostenerstattung returns an empty list before any card
			// check, and a type not listed throws NotSupportedException.
			if (scheinToCheck == null)
			{
				throw new ArgumentNullException("scheinToCheck");
			}

			if (kvk == null)
			{
				throw new ArgumentNullException("kvk");
			}

			List<ErrorMessage> errorMessages = null;
			switch (scheinToCheck.ScheinType)
			{
				#region AmbulanteBehandlung
				case ScheinType.AmbulanteBehandlung:
				case ScheinType.Ueberweisung:
				case ScheinType.BelegaerztlicheBehandlung:
				case ScheinType.Notfallschein:
				case ScheinType.BGSchein:
                case ScheinType.Ambulanteoperation:
					{
						// Passes the card's LastRead, BesPersonengruppe and DmpKennzeichen. A null
						// result is replaced by an empty list further down.
						errorMessages = scheinToCheck.CheckRules(kvk.LastRead, kvk.BesPersonengruppe, kvk.DmpKennzeichen);
					}
					break;
				#endregion

				#region Private Scheine
				case ScheinType.PrivatSchein:
				case ScheinType.IGel:
				case ScheinType.Communication:
				case ScheinType.PrivatRezept:
					{
						// liefert keine ErrorMessages
						errorMessages = null;
					}
					break;
				#endregion
				
				case ScheinType.DmpKostenerstattung:
					return new List<ErrorMessage>();
				default:
					throw new NotSupportedException();
			}

			if (errorMessages == null)
			{
				errorMessages = new List<ErrorMessage>();
			}

			// Prüfung, ob die KVK eingelesen wurde
			if (kvk.IsKVK_of_GKV && kvk.LastRead != null)
			{
				// The rule applies only from a fixed quarter on: a schein whose FK4101 quarter
				// compares greater than or equal to it, with a card that has IsKVK_of_GKV and a
				// LastRead value, gets the error.
				Quarter approvalTime = new Quarter(QuarterIndex.First, 2015);
				Quarter scheinTime = new Quarter(scheinToCheck.FK4101);
				if(scheinTime >= approvalTime )
				{
					errorMessages.Add(new ErrorMessage(ErrorMessageTypes.ScheinRuleCheckMessage, ErrorSeverity.Error, 0, SR.RuleCheck_Rule790_KVKWasRead));
				}
			}
			
			string ktabString = ((int)scheinToCheck.FK4106).ToString().PadLeft(2, '0');
			CostCenter costCenter;
			// A cost center passed in wins over the lookup by SurgeryId. If neither yields one,
			// the check stops with a plain Exception.
			if (_costCenter != null)
				costCenter = _costCenter;
			else
				costCenter = CostCenter.FindByID(scheinToCheck.SurgeryId);
			
			if (costCenter == null)
			{
				throw new Exception("CostCenter not available");
			}

			// K016: Bestätigung der Versichertenangaben fehlt

			if (scheinToCheck.ScheinType != ScheinType.PrivatSchein
				&& scheinToCheck.ScheinType != ScheinType.BGSchein
				&& scheinToCheck.ScheinType != ScheinType.IGel
				&& !kvk.IsApproved)
			{
				// Missing approval is an error for every type except PrivatSchein, BGSchein and
				// IGel; PrivatRezept and Communication are not exempt.
				errorMessages.Add(new ErrorMessage(ErrorMessageTypes.ScheinRuleCheckMessage, ErrorSeverity.Error, 4109,
													SR.RuleCheck_KvkApprovalMissing));
			}

			// K027: Adresse fehlt.
			if (!(!string.IsNullOrEmpty(kvk.WLC)
				&& !kvk.WLC.Equals("D", StringComparison.InvariantCultureIgnoreCase)) || kvk.LastRead == null)
			{	
				// This block runs when WLC is empty or equals "D" ignoring case, or when the card
				// was never read. Example: WLC "A" with LastRead set skips it, while WLC "d" or
				// LastRead null enters it. Inside, the error is added only if ZipCode,
				// ZipCodeSubstitute and PostfachZipCode are all empty.
				if (string.IsNullOrEmpty(kvk.ZipCode)
					&& string.IsNullOrEmpty(kvk.ZipCodeSubstitute)
					&& string.IsNullOrEmpty(kvk.PostfachZipCode))
				{
					errorMessages.Add(new ErrorMessage(
						ErrorMessageTypes.ScheinRuleCheckMessage, ErrorSeverity.Error, 0,
						SR.RuleCheck_3112Missing
						)
					);
				}
			};

			// The lookups below run only for an approved card with no LastRead and FK4106 equal to
			// Ktab.Kein_K_Tab; a card that was read skips them all.
			bool isKvkApprovedAndC0 = kvk.IsApproved && kvk.LastRead == null && scheinToCheck.FK4106 == Ktab.Kein_K_Tab;
			if (isKvkApprovedAndC0)
			{
				bool addValidZipCode = false;
				// DataAccessPatient is built with the organisation id from
				// World.Instance.CurrentUser, so this path reads the current user.
				DataAccessPatient patientAccess = new DataAccessPatient(_Context, World.Instance.CurrentUser.Organisation.ID);
				if (!string.IsNullOrEmpty(kvk.ZipCode))
				{
					// Home zip cases: without a substitute, a zip not found warns only when WLC is
					// "D", and a zip found raises nothing. With a substitute, only the substitute
					// is looked up, and a warning follows if it is not found.
					if (string.IsNullOrEmpty(kvk.ZipCodeSubstitute))
					{
						// wenn kein PLZ-Ersatz gesetzt ist, wird die PLZ gesucht
						if (!patientAccess.FindZipCode(kvk.ZipCode))
						{
							// PLZ nicht gefunden und kein Ersatz vorhanden
							if (!string.IsNullOrEmpty(kvk.WLC) && kvk.WLC.Equals("D", StringComparison.InvariantCultureIgnoreCase))
							{
								if (errorMessages == null)
									errorMessages = new List<ErrorMessage>();

								errorMessages.Add(
									new ErrorMessage(
										ErrorMessageTypes.ScheinRuleCheckMessage,
										ErrorSeverity.Warning,
										0,
										SR.RuleCheck_InvalidZipCodeNoSubstitute
										)
									);
							}
						}
						else
							addValidZipCode = (!string.IsNullOrEmpty(kvk.WLC) && kvk.WLC.Equals("D", StringComparison.InvariantCultureIgnoreCase));
					}
					else
					{
						// PLZ-Ersatz gesetzt: diesen prüfen
						if (!patientAccess.FindZipCode(kvk.ZipCodeSubstitute))
						{
							// PLZ und Substitut nicht gefunden
							errorMessages.Add(
								new ErrorMessage(
									ErrorMessageTypes.ScheinRuleCheckMessage,
									ErrorSeverity.Warning,
									0,
									SR.RuleCheck_InvalidZipCodeAndSubstitute
									)
								);
						}
					}
				}

				// The post-box zip is checked only when PostfachWLC is "D". When it is not found,
				// the warning text depends only on whether a substitute is set, not on whether
				// that substitute was valid.
				if (!string.IsNullOrEmpty(kvk.PostfachZipCode) && string.Equals(kvk.PostfachWLC, "D", StringComparison.InvariantCultureIgnoreCase))
				{
					if (!patientAccess.FindZipCode(kvk.PostfachZipCode))
					{
						if (string.IsNullOrEmpty(kvk.ZipCodeSubstitute))
							errorMessages.Add(
								new ErrorMessage(
									ErrorMessageTypes.ScheinRuleCheckMessage,
									ErrorSeverity.Warning,
									0,
									SR.RuleCheck_InvalidPostBoxZipCodeNoSubstitute
									)
								);
						else
							errorMessages.Add(
								new ErrorMessage(
									ErrorMessageTypes.ScheinRuleCheckMessage,
									ErrorSeverity.Warning,
									0,
									SR.RuleCheck_InvalidPostBoxZipCodeAndSubstitute
									)
								);
					}
				}
			}

			return errorMessages;
		}
		

		/// <summary>
		/// Prüft die Abrechnungsregeln fuer einen SCHEIN (ohne die Abrechenegeln für die Leistungen zu prüfen).
		/// </summary>
		/// <param name="scheinToCheck">der Schein, auf dessen Regeln überprüft werden soll</param>
		/// <param name="kvk">die KVK, welche mit dem Schein verknüpft ist</param>
		/// <param name="scheinId">der out-Parameter, welcher die Id des Scheines enthalten wird</param>
		/// <returns>eine Liste von ErrorMessages</returns>
		public List<ErrorMessage> CheckCompleteScheinRules(Schein scheinToCheck, KVK kvk, out long scheinId)
		{
			// Runs the schein-level checks and, for the six classes tested below, a deeper pass
			// over Leistungen and diagnoses that adds summary errors. Any other class gets only
			// the schein-level messages, without the ScheinId appended. scheinId simply echoes
			// scheinToCheck.ScheinId.
			List<ErrorMessage> messages = new List<ErrorMessage>();
			scheinId = scheinToCheck.ScheinId;

			// This cost center is passed to CheckRuleComplianceOfSchein and also decides the AKR
			// check. If it is null, CheckRuleComplianceOfSchein looks it up again and throws when
			// that lookup fails too.
			CostCenter center = CostCenter.FindByID(scheinToCheck.SurgeryId);

			messages = CheckRuleComplianceOfSchein(scheinToCheck, kvk, center);

			// Nochmal alle Leistungen durchgehen - deepvalidation
			if (scheinToCheck is AmbulanteBehandlung ||
				scheinToCheck is BelegaerztlicheBehandlung ||
				scheinToCheck is Ueberweisung ||
				scheinToCheck is NotfallSchein ||
				scheinToCheck is PrivatSchein ||
                scheinToCheck is IGELSchein)
			{

				DataAccessPatient dataPatient = new DataAccessPatient(_Context, World.Instance.CurrentUser.Organisation.ID);
				Patient patient = dataPatient.GetPatientByID(scheinToCheck.PatientId);

                var dataBezifferung = new DataAccessBezifferung(_Context);
                Leistung[] leistungen = dataBezifferung.GetLeistungByScheinId(scheinToCheck.ScheinId);

				List<ErrorMessage> leistungMessages = null;
				// A failing Leistung rule check is traced and counted as a Leistung rule error.
				try
				{
					// Runs every rule check for this one schein under its FK4121. An exception is
					// traced and turned into a single GnrRuleCheckMessages error carrying its
					// message, so it counts as a Leistung rule error below.
					leistungMessages = dataBezifferung.DoRuleCheckForSchein(new long[] { scheinToCheck.ScheinId }, RuleChecks.Alle, scheinToCheck.FK4121);
				}
				catch (Exception ex)
				{
					System.Diagnostics.Trace.TraceError(ex.Message);
					leistungMessages = new List<ErrorMessage>();
					leistungMessages.Add(new ErrorMessage(ErrorMessageTypes.GnrRuleCheckMessages, ErrorSeverity.Error, 0, ex.Message));
				}

				// nur Fehler berücksichtigen
				if (leistungMessages != null && leistungMessages.Count > 0)
				{
					// Walking backwards keeps RemoveAt from skipping items. Everything but Error
					// severity is dropped, so only errors decide the summary message.
					for (int i = leistungMessages.Count - 1; i >= 0; i--)
					{
						if (leistungMessages[i].Serverity != ErrorSeverity.Error)
						{
							leistungMessages.RemoveAt(i);
						}
					}
				}

				#region Pseudo-LANR
				// At most one pseudo-LANR message is added: the loop breaks at the first Leistung
				// whose Lanr equals CareProviderNumberData.PhysicianNeedsNoNumber. Its
				// AdditionalInfos hold LeistungId, "0", FK5001, ScheinId and Date, in that order.
				foreach (Leistung leist in leistungen)
				{
            		if (!string.IsNullOrEmpty(leist.Lanr))
            		{
            			if (leist.Lanr.Equals(CareProviderNumberData.PhysicianNeedsNoNumber))
            			{
							if (leistungMessages == null)
							{
								leistungMessages = new List<ErrorMessage>();
							}
		            		ErrorMessage em = new ErrorMessage(
            					ErrorMessageTypes.GnrRuleCheckMessages,
            					ErrorSeverity.Error,
            					8888,
								SR.RuleCheck_LeistungWithPseudoLANR);
							em.AdditionalInfos.Add(leist.LeistungId.ToString());
		            		em.AdditionalInfos.Add("0");
		            		em.AdditionalInfos.Add(leist.FK5001);
		            		em.AdditionalInfos.Add(leist.ScheinId.ToString());
		            		em.AdditionalInfos.Add(leist.Date.ToString());
		            		leistungMessages.Add(em);
		            		break;
                       	}
					}
				}
				#endregion
			
				// The AKR check follows the cost center's AKR_Aktiv flag and is off when no cost
				// center was found.
				bool includeAKRCheck = (center == null) ? false : center.AKR_Aktiv;

				bool hasScheinDiagnosis = HasScheinDiagnosis(scheinToCheck, includeAKRCheck);

				// No Leistungen at all, or none with IsAbrechenbar, both give NoLeistungen.
				if (leistungen.Length == 0 || !new List<Leistung>(leistungen).Exists(p => p.IsAbrechenbar))
				{
					messages.Add(new ErrorMessage(ErrorMessageTypes.ScheinRuleCheckMessage,
					                              ErrorSeverity.Error, 0,
					                              SR.RuleCheck_NoLeistungen));
				}

				if (!hasScheinDiagnosis)
				{
					messages.Add(new ErrorMessage(ErrorMessageTypes.ScheinRuleCheckMessage,
					                              ErrorSeverity.Error, 0,
					                              SR.RuleCheck_NoDiagnoses));
				}

				// Individual Leistung messages are not returned. When at least one Leistung exists
				// and an error-level message remains, a single LeistungRuleErrors entry stands for
				// them. Example: two warnings and one error filter down to one message, so the
				// entry is added; two warnings alone filter to none, so it is not.
				if (!(leistungen.Length == 0) && leistungMessages != null && leistungMessages.Count > 0)
				{
					messages.Add(new ErrorMessage(ErrorMessageTypes.ScheinRuleCheckMessage,
					                              ErrorSeverity.Error, 0,
					                              SR.RuleCheck_LeistungRuleErrors));
				}

				// Aktuelle Scheinid an den Fehler ranhaengen
				foreach (ErrorMessage message in messages)
				{
					// Every message in the list, including those from CheckRuleComplianceOfSchein,
					// gets the ScheinId appended as its last AdditionalInfos entry.
					message.AdditionalInfos.Add(scheinToCheck.ScheinId.ToString());
				}
			}

			return messages;
		}

		/// <summary>
		/// Diagnosis check without the AKR condition.
		/// </summary>
		private bool HasScheinDiagnosis(Schein scheinToCheck)
		{
			return HasScheinDiagnosis(scheinToCheck, false);
		}

		/// <summary>
		/// True when the schein has at least one acceptable diagnosis: no Error-severity message
		/// from CheckDiagnosisRulesOfSchein names its id and, if includeAKRCheck is set, it is
		/// IsAbrechnungsrelevant. Schein diagnoses are tried first, permanent ones only if none
		/// qualify.
		/// </summary>
		private bool HasScheinDiagnosis(Schein scheinToCheck, bool includeAKRCheck)
		{
			ScheinDiagnosisData diagnosisData = new ScheinDiagnosisData(_Context);
			PermanentDiagnosisData permanentDiagnosisData = new PermanentDiagnosisData(_Context);

			List<ScheinDiagnosis> scheinDiagnosiss = diagnosisData.GetAllDiagnosisOfSchein(scheinToCheck.ScheinId);
			List<PermanentScheinDiagnosis> permanentDiagnosiss = permanentDiagnosisData.GetPermanentDiagnosesOfSchein(scheinToCheck.ScheinId);

			List<ErrorMessage> diagnosisErrors = diagnosisData.CheckDiagnosisRulesOfSchein(scheinToCheck.ScheinId);

			bool hasDiagnosis = false;

			foreach (ScheinDiagnosis diag in scheinDiagnosiss)
			{
				bool isAcceptable = true;

				foreach (ErrorMessage errMsg in diagnosisErrors)
				{
					// The first AdditionalInfos entry of each message is read as a diagnosis id
					// through Convert.ToInt64, so every message needs a numeric id there. Example:
					// an Error for id 17 rules out diagnosis 17, while a Warning for id 17 does
					// not.
					if (Convert.ToInt64(errMsg.AdditionalInfos[0]) == diag.ScheinDiagnosisId && errMsg.Serverity == ErrorSeverity.Error)
					{
						isAcceptable = false;
						break;
					}
					// The flag returns to true after each non-matching message, so it can only end
					// false through the break on a matching error.
					isAcceptable = true;
				}
				if (isAcceptable)
				{
					if (includeAKRCheck)
					{
						if (diag.IsAbrechnungsrelevant)
						{
							hasDiagnosis = true;
							break;
						}
					}
					else
					{
						hasDiagnosis = true;
						break;
					}
				}
			}

			if (hasDiagnosis) return true;

			foreach (PermanentScheinDiagnosis permdiag in permanentDiagnosiss)
			{
				bool isAcceptable = true;

				foreach (ErrorMessage errMsg in diagnosisErrors)
				{
					// Permanent diagnoses are matched against the same message list, by
					// PermanentScheinDiagnosisId.
					if (Convert.ToInt64(errMsg.AdditionalInfos[0]) == permdiag.PermanentScheinDiagnosisId && errMsg.Serverity == ErrorSeverity.Error)
					{
						isAcceptable = false;
						break;
					}
					isAcceptable = true;
				}
				if (isAcceptable)
				{
					if (includeAKRCheck)
					{
						if (permdiag.IsAbrechnungsrelevant)
						{
							hasDiagnosis = true;
							break;
						}
					}
					else
					{
						hasDiagnosis = true;
						break;
					}
				}
			}

			if (hasDiagnosis)
				return true;

			return false;

		}

		#region InsuranceHolder

        /// <summary>
        /// Writes the holder through create_insurance_holder; callers set its ScheinId first. An
        /// empty BirthDate is sent as null, and the other strings go out as they are.
        /// </summary>
        private void CreateInsuranceHolder(InsuranceHolder insuranceHolder)
        {
            using (var command = _Context.GetStoredProcCommandWrapper("create_insurance_holder"))
            {
                command.AddInParameter("ScheinId", DbType.Int64, insuranceHolder.ScheinId);
                command.AddInParameter("Address", DbType.String, insuranceHolder.Address);
                command.AddInParameter("BirthDate", DbType.String, string.IsNullOrEmpty(insuranceHolder.BirthDate) ? null : insuranceHolder.BirthDate);
                command.AddInParameter("City", DbType.String, insuranceHolder.City);
                command.AddInParameter("FirstName", DbType.String, insuranceHolder.FirstName);
                command.AddInParameter("Name", DbType.String, insuranceHolder.Name);
                command.AddInParameter("NameAffix", DbType.String, insuranceHolder.NameAffix);
                command.AddInParameter("Title", DbType.String, insuranceHolder.Title);
                command.AddInParameter("ZipCode", DbType.String, insuranceHolder.ZipCode);

                _Context.ExecuteNonQuery(command);
            }
        }

        /// <summary>
        /// Returns null when the procedure yields no row; only the first row is mapped.
        /// </summary>
        public InsuranceHolder GetInsuranceHolder(long scheinId)
        {
            InsuranceHolder insuranceHolder = null;
            using (var command = _Context.GetStoredProcCommandWrapper("get_insurance_holder"))
            {
                command.AddInParameter("ScheinId", DbType.Int64, scheinId);

                using (var reader = _Context.ExecuteReader(command))
                {
                    if (reader.Read())
                    {
                        DataReaderHelper drh = new DataReaderHelper(reader);
                        insuranceHolder = new InsuranceHolder();
                        SetInsuranceHolderData(insuranceHolder, drh);
                    }
                }
            }
            return insuranceHolder;
        }

        /// <summary>
        /// Shared column mapping for GetInsuranceHolder, GetAllActivInsuranceHolderOfPatient and
        /// ExtractInsuranceHolder, so all three result sets need these column names.
        /// </summary>
        private void SetInsuranceHolderData(InsuranceHolder insuranceHolder, DataReaderHelper drh)
        {
            insuranceHolder.InsuranceHolderId = drh.GetInt64("InsuranceHolderId");
            insuranceHolder.ScheinId = drh.GetInt64("ScheinId");
            insuranceHolder.Name = drh.GetString("Name");
            insuranceHolder.FirstName = drh.GetString("FirstName");
            insuranceHolder.Title = drh.GetString("Title");
            insuranceHolder.NameAffix = drh.GetString("NameAffix");
            insuranceHolder.BirthDate = drh.GetString("BirthDate");
            insuranceHolder.Address = drh.GetString("Address");
            insuranceHolder.City = drh.GetString("City");
            insuranceHolder.ZipCode = drh.GetString("ZipCode");
        }

        /// <summary>
        /// UpdateSchein calls this when the schein no longer carries a holder.
        /// </summary>
        private void DeleteInsuranceHolder(long scheinId)
        {
            using (var command = _Context.GetStoredProcCommandWrapper("delete_insurance_holder"))
            {
                command.AddInParameter("ScheinId", DbType.Int64, scheinId);
                _Context.ExecuteNonQuery(command);
            }
        }


        /// <summary>
        /// Maps every row of sp_GetAllActivInsuranceHolderOfPatient; an empty result gives an empty
        /// list, not null.
        /// </summary>
        public List<InsuranceHolder> GetAllActivInsuranceHolderOfPatient(long patientId)
        {
            List<InsuranceHolder> retList = new List<InsuranceHolder>();
            using (var command = _Context.GetStoredProcCommandWrapper("sp_GetAllActivInsuranceHolderOfPatient"))
            {
                command.AddInParameter("PatientId", DbType.Int64, patientId);
                using (var reader = _Context.ExecuteReader(command))
                {
                    DataReaderHelper drh = new DataReaderHelper(reader);
                    while (reader.Read())
                    {
                        InsuranceHolder insuranceHolder = new InsuranceHolder();
                        SetInsuranceHolderData(insuranceHolder, drh);

                        retList.Add(insuranceHolder);
                    }
                }
            }

            return retList;
        }
        
        #endregion

        #region VariantInvoiceRecipient

        /// <summary>
        /// Maps one row to a recipient. The Street, ZIP and Affix columns fill Address, ZipCode and
        /// NameAffix, and the ids default to -1. Usage is read as a byte and cast to its enum,
        /// matching the DbType.Byte write in FillVariantInvoiceRecipientParameters.
        /// </summary>
        private void SetVariantInvoiceReceiptData(VariantInvoiceRecipient receipt, DataReaderHelper drh)
		{
			if (receipt == null)
			{
				throw new ArgumentNullException("receipt");
			}
			if (drh == null)
			{
				throw new ArgumentNullException("drh");
			}
			
			receipt.VariantInvoiceReceiptID = drh.GetInt64("SM_VariantInvoiceRecipientID", -1);
			receipt.Salutation = drh.GetString("Salutation");
			receipt.Title = drh.GetString("Title");
			receipt.NameAffix = drh.GetString("Affix");
			receipt.Name = drh.GetString("Name");
			receipt.FirstName = drh.GetString("FirstName");
			receipt.Address = drh.GetString("Street");
			receipt.ZipCode = drh.GetString("ZIP");
			receipt.City = drh.GetString("City");
			receipt.PatientID = drh.GetInt64("PatientID", -1);
			receipt.ScheinId = drh.GetInt64("ScheinID", -1);
			receipt.Usage = (VariantInvoiceRecipientUsageType) drh.GetByte("Usage");
		}

		/// <summary>Sucht alle ScheinManagement.VariantInvoiceRecipient, die den gegebenen Filterkriterien entsprechen.</summary>
		/// <param name="filter">Filterkriterien.</param>
		/// <returns>Liste mit ScheinManagement.VariantInvoiceRecipient.</returns>
		public List<VariantInvoiceRecipient> GetVariantInvoiceRecipientByFilter(VariantInvoiceRecipientSearchFilter filter)
		{
			if(filter == null)
			{
				throw new ArgumentNullException("filter");
			}

			using(var command = _Context.GetStoredProcCommandWrapper("SM_SelectVariantInvoiceRecipientByFilter"))
			{
				List<VariantInvoiceRecipient> retList = new List<VariantInvoiceRecipient>();

				// The filter criteria go to the procedure as one XML document, not as separate
				// parameters.
				command.AddInParameter("filter", DbType.Xml, Dorrezo.Evlerio.Beo.Common.ContainerTools.SerializeObjectToXml(filter));
				using(var reader = _Context.ExecuteReader(command))
				{
					DataReaderHelper drh = new DataReaderHelper(reader);
					while(reader.Read())
					{
						VariantInvoiceRecipient receipt = new VariantInvoiceRecipient();
						SetVariantInvoiceReceiptData(receipt, drh);
				
						retList.Add(receipt);
					}
				}
				return retList;
			}
		}
		
		/// <summary>Löscht eine SCheinManagement.VariantInvoiceRecipient</summary>
		/// <param name="recipientID">ID der SCheinManagement.VariantInvoiceRecipient</param>
		public void DeleteVariantInvoiceRecipient(Int64 recipientID)
		{
			using(var command = _Context.GetStoredProcCommandWrapper("SM_DeleteVariantInvoiceRecipientByID"))
			{
				// Deletes by id alone; the object is not loaded first.
				command.AddInParameter("SM_VariantInvoiceRecipientID", DbType.Int64, recipientID);
				_Context.ExecuteNonQuery(command);
			}
		}

		/// <summary>Updated einer ScheinManagement.VariantInvoiceRecipient.</summary>
		/// <param name="recipient">Aktualisiert Container der ScheinManagement.VariantInvoiceRecipient.</param>
		public void UpdateVariantInvoiceRecipient(VariantInvoiceRecipient recipient)
		{
			if(recipient == null)
				throw new ArgumentNullException("recipient");

			//Update des Recipient
			using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper("SM_UpdateVariantInvoiceRecipientByID"))
			{
				// Felder für den Datensatz füllen
				FillVariantInvoiceRecipientParameters(recipient, command, true);

				// The update sends the id, so the parameters were filled with includeID true.
				_Context.ExecuteNonQuery(command);
			}
		}
		
		/// <summary>
		/// Fügt eine neue ScheinManagement.VariantInvoiceRecipient mit in der DB ein
		/// </summary>
		/// <param name="recipient">neue ScheinManagement.VariantInvoiceRecipient</param>
		public long InsertVariantInvoiceRecipient(VariantInvoiceRecipient recipient)
		{
			if(recipient == null)
			{
				throw new ArgumentNullException("recipient");
			}
			
			using(DBCommandWrapper command =_Context.GetStoredProcCommandWrapper("SM_InsertVariantInvoiceRecipient"))
            {
				// The insert leaves the id out. The scalar result is converted to long and written
				// back to recipient, so the caller's object carries the new id as well as the
				// return value.
				FillVariantInvoiceRecipientParameters(recipient, command, false);

                recipient.VariantInvoiceReceiptID = Convert.ToInt64(_Context.ExecuteScalar(command));

                return recipient.VariantInvoiceReceiptID;
            }
		}
		
		/// <summary>
		///    Füllt die Parameter für ScheinManagement.VariantInvoiceRecipient;
		/// </summary>
		/// <param name="recipient">ScheinManagement.VariantInvoiceRecipient</param>
		/// <param name="wrapper">DB-Command-Wrapper</param>
		/// <param name="includeID">soll mit der ID eingefügt werden (bei Update)</param>
		public void FillVariantInvoiceRecipientParameters(VariantInvoiceRecipient recipient, DBCommandWrapper wrapper, bool includeID)
		{
			if(recipient == null)
			{
				throw new ArgumentNullException("recipient");
			}
			if(wrapper == null)
			{
				throw new ArgumentNullException("wrapper");
			}

			// includeID is true only for updates. The parameter names match the columns
			// SetVariantInvoiceReceiptData reads back, and the text values go as AnsiString.
			if(includeID)
			{
				wrapper.AddInParameter("SM_VariantInvoiceRecipientID", DbType.Int64, recipient.VariantInvoiceReceiptID);
			}
			wrapper.AddInParameter("Salutation", DbType.AnsiString, recipient.Salutation);
			wrapper.AddInParameter("Title", DbType.AnsiString, recipient.Title);
			wrapper.AddInParameter("Affix", DbType.AnsiString, recipient.NameAffix);
			wrapper.AddInParameter("Name", DbType.AnsiString, recipient.Name);
			wrapper.AddInParameter("FirstName", DbType.AnsiString, recipient.FirstName);
			wrapper.AddInParameter("Street", DbType.AnsiString, recipient.Address);
			wrapper.AddInParameter("ZIP", DbType.AnsiString, recipient.ZipCode);
			wrapper.AddInParameter("City", DbType.AnsiString, recipient.City);
			wrapper.AddInParameter("PatientID", DbType.Int64, recipient.PatientID);
			wrapper.AddInParameter("ScheinID", DbType.Int64, recipient.ScheinId);
			wrapper.AddInParameter("Usage", DbType.Byte, recipient.Usage);
		}

	    #endregion

	    /// <summary>
		/// Mit einem SP alle Scheine für einen Patienten holen (nach Filtermode - alle, nur abgerechnete, nur nicht abgerechnete)
		/// Auch die Details in einem Rutsch.
		/// </summary>
		/// <param name="patientId">Die PatientenID</param>
		/// <param name="costCenterId">Die KostenstellenID</param>
		/// <param name="filterMode">Der FilterMode</param>
		/// <returns>die gefilterten Scheindaten</returns>
		public List<ScheinData> GetFilteredScheine(long patientId, long costCenterId, int filterMode, int accountingMode, int? quarter, DateTime? minDate, DateTime? maxDate)
		{
			// Loads all matching scheine and their related data in one procedure call that returns
			// many result sets, joined by ScheinId through dict. Quarter, MinDate and MaxDate are
			// added only when they have a value.
			Dictionary<Int64, ScheinData> dict = new Dictionary<long, ScheinData>();

			using(var command = _Context.GetStoredProcCommandWrapper("sp_GetFilteredScheinList"))
			{
				command.AddInParameter("PatientId", DbType.Int64, patientId);
				command.AddInParameter("CostCenterId", DbType.Int64, costCenterId);
				command.AddInParameter("ScheinFilterMode", DbType.Int32, filterMode);
				command.AddInParameter("AccountingMode", DbType.Int32, accountingMode);
				if (quarter.HasValue)
				{
					command.AddInParameter("Quarter", DbType.Int32, quarter.Value);
				}
				if (minDate.HasValue )
				{
					command.AddInParameter("MinDate", DbType.DateTime, minDate.Value);
				}
				if (maxDate.HasValue )
				{
					command.AddInParameter("MaxDate", DbType.DateTime, maxDate.Value);
				}
				using(var reader = _Context.ExecuteReader(command))
				{
					DataReaderHelper drh = new DataReaderHelper(reader);

					while (reader.Read())
					{
						ScheinData schein = new ScheinData();
						Schein sch = GetSchein((ScheinType)drh.GetInt32("ScheinType"));
						if (sch is CommunicationSchein)
							continue;
						
						SetScheinParameter(sch, drh);
						schein.Schein = sch;

						// Dictionary.Add throws if the procedure returns the same ScheinId twice;
						// CommunicationSchein rows never get this far.
						dict.Add(sch.ScheinId, schein);
					}

					// ein Ergebnis je Scheindetailtabelle
					for (int i = 0; i < 7; i++)
					{
						// Seven detail result sets follow. Each row is applied to the schein with
						// its ScheinId through SetScheinDetailParameter, which picks columns by
						// that schein's own type. The procedure fixes the order, so a change to
						// its sets means changing this count and the calls below.
						if (reader.NextResult())
							ExtractScheinDetailParameter(reader, dict);
					}

					// After the detail sets come, in order: IV details, patient participations,
					// insurance holders, KVK, practice fee, contract name, schein diagnoses and
					// permanent diagnoses. Once NextResult returns false, every later step is
					// skipped.
					if (reader.NextResult())
						ExtractIvScheinDetailParameter(reader, dict);

					if (reader.NextResult())
						ExtractPatientParticipations(reader, dict);

					if (reader.NextResult())
						ExtractInsuranceHolder(reader, dict);

					if (reader.NextResult())
						ExtractKvk(reader, dict);
					
					if (reader.NextResult())
						ExtractPracticeFee(reader, dict);

					if (reader.NextResult())
						ExtractContractName(reader, dict);
					
					if (reader.NextResult())
						ExtractScheinDiagnsois(reader, dict);
					
					if (reader.NextResult())
						ExtractPermanentDiagnosis(reader, dict);

					// ExtractLeistungen advances the reader itself and takes the next two sets as
					// Leistungen and their Zusaetze, so no NextResult comes before it.
					ExtractLeistungen(reader, dict);
				}
			}

			return new List<ScheinData>(dict.Values);
		}

		/// <summary>
		/// Alle zusätzlich benötigten Daten für einen Schein zusammenholen.
		/// Scheinabruf aus der Datenbank ist vorausgesetzt.
		/// Alle benötigten ID's sind im Schein gesetzt.
		/// </summary>
		/// <param name="schein">Schein ohne Detaildaten.</param>
		/// <returns>vollständiger Scheinsatz mit allen Detailangaben.</returns>
		public ScheinData GetCompleteScheinData(Schein schein)
		{
			// Needs ScheinId, PatientId, KvkId and CreationDate set on schein. The single-entry
			// dict lets the shared Extract helpers serve one schein.
			Dictionary<Int64, ScheinData> dict = new Dictionary<long, ScheinData>();
			ScheinData sd = new ScheinData();
			sd.Schein = schein;
			dict.Add(schein.ScheinId, sd);


			using(var command = _Context.GetStoredProcCommandWrapper("sp_GetCompleteScheinData"))
			{
				// Fügt benötigte Parameter hinzu
				command.AddInParameter("PatientId", DbType.Int64, schein.PatientId);
				command.AddInParameter("KvkId", DbType.Int64, schein.KvkId);
				command.AddInParameter("ScheinId", DbType.Int64, schein.ScheinId);
				// IdentifyingName comes from the IV participation for IV scheine and is empty for
				// every other type.
				command.AddInParameter("IdentifyingName", DbType.String, schein is IvSchein ? (schein as IvSchein).PatientParticipation.IdentifyingContractName : string.Empty);
				command.AddInParameter("CreationDate", DbType.DateTime, schein.CreationDate);
				
				using(var reader = _Context.ExecuteReader(command))
				{
					// The first result set is the KVK and is read without NextResult. With several
					// rows each replaces the previous KVK, so the last row wins.
					while(reader.Read())
					{
						dict[schein.ScheinId].Kvk = new KVK();	
						dict[schein.ScheinId].Kvk.SetKVKData(reader);
						
					}

					if(reader.NextResult())
						ExtractPracticeFee(reader, dict);

					if(reader.NextResult())
					{
						DataReaderHelper drh = new DataReaderHelper(reader);

						while(reader.Read())
						{
							// The contract name is set here for any schein type, whereas
							// ExtractContractName sets it only for IV scheine.
							dict[schein.ScheinId].ContractName = drh.GetString("ContractName", String.Empty);
						}
					}
					
					if (reader.NextResult())
					{
						var dataDiagScheinDiagnosis = new ScheinDiagnosisData(_Context);
						DataReaderHelper drh = new DataReaderHelper(reader);
						while (reader.Read())
							dict[schein.ScheinId].Diagnosis.Add(dataDiagScheinDiagnosis.GetScheinDiagnosisByData(drh, true, 0));
					}

				    if (reader.NextResult())
				        ExtractPermanentDiagnosis(reader, dict);

					// As in GetFilteredScheine, the Leistungen helper moves to its own two result
					// sets.
					ExtractLeistungen(reader, dict);
				}
			}

			return dict[schein.ScheinId];
		}

		/// <summary>
		/// Alle zusätzlich benötigten Daten für die übergebenen Scheine zusammenholen.
		/// Scheinabruf aus der Datenbank ist vorausgesetzt.
		/// Alle benötigten ID's sind in den Scheinen gesetzt.
		/// </summary>
		/// <param name="scheine">Scheine ohne Detaildaten.</param>
		/// <returns>vollständige Scheinsätze mit allen Detailangaben.</returns>
		public List<ScheinData> GetCompleteScheinDatas(Schein[] scheine)
		{
			// Batch form of GetCompleteScheinData. The ids go to the procedure as one XML list,
			// and a duplicate ScheinId in scheine throws at dict.Add before any query runs.
			Dictionary<Int64, ScheinData> dict = new Dictionary<long, ScheinData>();	
			List<long> scheinIds = new List<long>();
			foreach(var scheinT in scheine)
			{
				scheinIds.Add(scheinT.ScheinId);
				ScheinData sd = new ScheinData();
				sd.Schein = scheinT;
				dict.Add(scheinT.ScheinId, sd);
			}

			using(var command = _Context.GetStoredProcCommandWrapper("sp_GetCompleteScheinDatas"))
			{
				command.AddInParameter("ScheinIds", DbType.Xml, ObjSerializer<List<Int64>>.SerializeObjectToXml(scheinIds));
				using(var reader = _Context.ExecuteReader(command))
				{
					// Here the KVK set comes first and goes through ExtractKvk, which matches rows
					// by their ScheinId column.
					ExtractKvk(reader, dict);

					if(reader.NextResult())
						ExtractPracticeFee(reader, dict);
					
					if(reader.NextResult())
					{
						ExtractContractName(reader, dict);
					}

					if (reader.NextResult())
						ExtractScheinDiagnsois(reader, dict);
					
					if (reader.NextResult())
						ExtractPermanentDiagnosis(reader, dict);
					
					ExtractLeistungen(reader, dict);
				}
			}
			
			return new List<ScheinData>(dict.Values);
		}

		/// <summary>
		/// Abgerechnet Flag im Schein setzen
		/// </summary>
		/// <param name="scheinId">Die ID des Scheins</param>
		/// <returns>das Ergebnis der Datenbank</returns>
		public bool SetScheinAccounted(long scheinId)
		{
			// Returns the Boolean in column 0 of the first row, or false when the procedure
			// returns no row.
			bool retval = false;
			using(DBCommandWrapper command = _Context.GetStoredProcCommandWrapper("SM_SetScheinAccounted"))
			{
				command.AddInParameter("ScheinId", DbType.Int64, scheinId);
				using(var reader = _Context.ExecuteReader(command))
				{
					if(reader.Read())
					{
						retval = reader.GetBoolean(0);
					}
				}
			}
			return retval;
		}
		
		#region SciPhoxDaten

		#region IV-Schein einfuegen

		/// <summary>
		/// Einen neuen Schein mit IVEntryDetails einfuegen und beide IDs zurueckgeben
		/// </summary>
		/// <param name="schein">der IV-schein</param>
		/// <param name="weldelorScheinId">liefert die Id des WELDELOR-Scheinsatzes</param>
		/// <returns>Primaere ScheinId</returns>
		private Int64 InsertIvSchein(IvSchein schein, out Int64 weldelorScheinId)
		{
			// Both ids start at -1, so an IV insert that returns no row yields -1, where the
			// non-IV path in CreateSchein yields 0.
			long retVal = -1;
			weldelorScheinId = -1;
			using(DBCommandWrapper command = _Context.GetStoredProcCommandWrapper("sp_InsertIvSchein"))
			{
				GetIvScheinParameter(schein, command);
			
				using(var reader = _Context.ExecuteReader(command))
				{
					if(reader.Read())
					{
						// Same column order as sp_InsertSchein: Schein id first, then the detail
						// id that CreateSchein passes back as scheinDetailId.
						retVal = reader.GetInt64(0);
						weldelorScheinId = reader.GetInt64(1);
					}
				}
			}

			return retVal;
		}

		/// <summary>
		/// Fügt alle Felder eines IV-Scheines dem Command als Parameter hinzu.
		/// </summary>
		/// <param name="schein">der IV-Schein</param>
		/// <param name="command">der Command</param>
		private void GetIvScheinParameter(IvSchein schein, DBCommandWrapper command)
		{
			// Same common columns and ScheinId rules as GetScheinParameter, plus the IV detail
			// fields. None of the other subtypes' placeholders are added, because the IV
			// procedures take their own parameter set.
			if(schein == null)
				throw new ArgumentNullException("schein");

			if(command == null)
				throw new ArgumentNullException("command");


			if (schein.ScheinId > 0)
            {
				command.AddInParameter("ScheinId", DbType.Int64, schein.ScheinId);
            }

			command.AddInParameter("FK4101", DbType.Int32, schein.FK4101);
			command.AddInParameter("FK4106", DbType.Int32, (int)schein.FK4106);
			command.AddInParameter("FK4121", DbType.Int32, (int)schein.FK4121);
			command.AddInParameter("FK4122", DbType.Int32, (int)schein.FK4122);
			command.AddInParameter("FK4123", DbType.Int32, (int)schein.FK4123);
			command.AddInParameter("FK4124", DbType.String, schein.FK4124);
			command.AddInParameter("FK4202", DbType.Boolean, schein.FK4202);
			command.AddInParameter("FK4239", DbType.Int32, (int)schein.FK4239);
			command.AddInParameter("ScheinType", DbType.Int32, (int)schein.ScheinType);
			command.AddInParameter("Abgerechnet", DbType.Boolean, schein.Accounted);
			command.AddInParameter("AbrechnungDatum", DbType.DateTime, schein.AccountedDate);
			command.AddInParameter("AbrechnungFehlerLevel", DbType.Int32, (int)schein.AccountedErrorLevel);
			command.AddInParameter("AbrechnungFehlerText", DbType.String, schein.AccountedErrorText);
			command.AddInParameter("Geblockt", DbType.Boolean, schein.Blocked);
			command.AddInParameter("BlockDatum", DbType.DateTime, schein.BlockDate);
			command.AddInParameter("Komplett", DbType.Boolean, schein.Complete);
			command.AddInParameter("deleted", DbType.Boolean, schein.Deleted);
			command.AddInParameter("DiagnoseFehler", DbType.Boolean, schein.DiagnosisError);
			command.AddInParameter("DiagnoseFehlerText", DbType.String, schein.DiagnosisErrorText);
			command.AddInParameter("LeistungFehler", DbType.Boolean, schein.LeistungError);
			command.AddInParameter("LeistungFehlerText", DbType.String, schein.LeistungErrorText);
			command.AddInParameter("KvkFehler", DbType.Boolean, schein.InsuranceError);
			command.AddInParameter("Zurueckgestellt", DbType.Boolean, schein.Postpone);
			command.AddInParameter("PlzValide", DbType.Boolean, schein.ZipValid);
			command.AddInParameter("KvkId", DbType.Int64, schein.KvkId);
			command.AddInParameter("PatientId", DbType.Int64, schein.PatientId);
			command.AddInParameter("PraxisId", DbType.Int64, schein.SurgeryId);
			command.AddInParameter("CreationDate", DbType.DateTime, schein.CreationDate);
			command.AddInParameter("ScheinFehler", DbType.Boolean, schein.ScheinError);
			command.AddInParameter("PrintSkt", DbType.Boolean, schein.PrintSkt);
			command.AddInParameter("ValidFrom", DbType.DateTime, schein.ValidFrom);
			command.AddInParameter("ValidUntil", DbType.DateTime, schein.ValidUntil);
			command.AddInParameter("VaendGCompliant", DbType.Boolean, schein.IsVaendGCompliant);
			if(schein.VermittlungsArt4103.HasValue)
			{
				command.AddInParameter("VermittlungsArt4103", DbType.Int32, (int)schein.VermittlungsArt4103.Value);
				command.AddInParameter("InfoVermittlungsArt4105", DbType.String, schein.InfoVermittlungsArt4105);
				command.AddInParameter("VermittlungsCode4114", DbType.String, schein.VermittlungsCode4114);
				command.AddInParameter("DatumKontaktAufnahmeZALVINIA4115", DbType.DateTime, schein.DatumKontaktAufnahmeZALVINIA4115);
			}
			if(schein.ScheinId <= 0)
			{
				command.AddInParameter("Recoverable", DbType.Boolean, schein.Recoverable);
			}
			if (schein.ScheinId > 0)
			{
				command.AddInParameter("ScheinDetailId", DbType.Int64, schein.ScheinDetailId);
			}
			// PatientContractId is taken from PatientParticipation, so an IV schein needs a
			// participation set before insert or update.
			command.AddInParameter("PatientContractId", DbType.Int64, schein.PatientParticipation.PatientParticipationId);
			command.AddInParameter("CareProviderSwap", DbType.Boolean, schein.CareProviderSwap);
			command.AddInParameter("FollowUpExamination", DbType.Boolean, schein.FollowUpExamination);
			command.AddInParameter("LANR", DbType.String, schein.LANR);
			command.AddInParameter("AccidentAttribute", DbType.Boolean, schein.AccidentAttribute);
			command.AddInParameter("RefererLANr", DbType.String, schein.RefererLANR);
			command.AddInParameter("RefererBSNR", DbType.String, schein.RefererBSNR);
			command.AddInParameter("PreventiveTherapy", DbType.Boolean, schein.PreventiveTherapy);
         if (schein.ScheinId > 0)
         {
            // IvScheinId joins the other update-only ids, sent only when ScheinId is above zero.
            command.AddInParameter("IvScheinId", DbType.Int64, schein.IvScheinId);
         }
		}
		
		/// <summary>
		/// Aktualisiert Schein und IvScheinDetail
		/// </summary>
		/// <param name="schein">der IV-Schein</param>
		private void UpdateIvSchein(IvSchein schein)
		{
			// Common columns and IV details go in one call; this path does no insurance holder
			// handling.
			using(DBCommandWrapper command = _Context.GetStoredProcCommandWrapper("sp_UpdateIvSchein"))
			{
				GetIvScheinParameter(schein, command);
				_Context.ExecuteNonQuery(command);
			}
		}

		#endregion
		/// <summary>
		///    Veranlasst die Enrichment des IV-Scheins, also die Füllung aller Felder (ohne den Arztstammdatenverweis)
		/// </summary>
		/// <param name="schein">Der Schein, in den die Daten gefüllt werden sollen</param>
		private IvSchein GetIvScheinDetails(IvSchein schein, Dictionary<Int64, PatientParticipation> dicPP)
		{
			// Fills the IV detail fields, which leaves PatientParticipation as a stub holding only
			// its id, then swaps in the full participation: from dicPP when it has that id,
			// otherwise loaded through ContractDataAccess. Inside a caller's transaction the load
			// joins it. Outside one, a transaction is opened, committed after the load, and rolled
			// back before rethrowing on failure.
			using(var command = _Context.GetStoredProcCommandWrapper("sp_GetIvScheinDetails"))
			{
				command.AddInParameter("ScheinDetailId", DbType.Int64, schein.ScheinDetailId);
				using(var reader = _Context.ExecuteReader(command))
				{
					var drh = new DataReaderHelper(reader);

					if (reader.Read())
					{
						schein = SetIvScheinDetailParameter(schein, drh);
					}
				}
			}

			if (_Context.InTransaction)
			{
				// Wenn wir das Dictionary haben dann schauen ob die Patientenbeteiligung bereits geladen wurde
				if (dicPP != null && dicPP.ContainsKey(schein.PatientParticipation.PatientParticipationId))
					schein.PatientParticipation = dicPP[schein.PatientParticipation.PatientParticipationId];
				else schein.PatientParticipation = new ContractDataAccess(_Context).GetPatientParticipation(schein.PatientParticipation.PatientParticipationId);
			}
			else
			{
				try
				{
					// A null participation is logged as a warning with ScheinId and
					// ScheinDetailId, and no load is attempted.
					if (schein != null && schein.PatientParticipation == null)
					{
						Dorrezo.Common.Diagnostics.Log.Warn(string.Format("schein.PatientParticipation is NULL; ScheinId: {0}, ScheinDetailId: {1}", schein.ScheinId.ToString(), schein.ScheinDetailId.ToString()));
					}

					// Wenn wir das Dictionary haben dann schauen ob die Patientenbeteiligung bereits geladen wurde
					if (dicPP != null && schein.PatientParticipation != null && dicPP.ContainsKey(schein.PatientParticipation.PatientParticipationId))
					{
						schein.PatientParticipation = dicPP[schein.PatientParticipation.PatientParticipationId];
					}
					else if (schein.PatientParticipation != null)
					{
						// The load gets its own short transaction on the shared context, committed
						// right after.
						_Context.BeginTransaction();
						schein.PatientParticipation = new ContractDataAccess(_Context).GetPatientParticipation(schein.PatientParticipation.PatientParticipationId);
						_Context.Commit();
					}
				}
				catch (Exception ex)
				{
					// Rollback runs only if a transaction is still open, because the exception may
					// have come before BeginTransaction or after Commit.
					if (_Context.InTransaction)
						_Context.Rollback();
					throw ex;
				}
			}

			return schein;
		}

		/// <summary>
		/// Füllt die Detailfelder des IV-Scheins aus dem DataReader
		/// </summary>
		/// <param name="schein">der Schein (IV)</param>
		/// <param name="drh">der DataReaderHelper</param>
		/// <returns>der befüllte Schein</returns>
		public IvSchein SetIvScheinDetailParameter(IvSchein schein, DataReaderHelper drh)
		{
			// Public mapping of the IV detail columns, also used by
			// ExtractIvScheinDetailParameter. It always replaces PatientParticipation with a new
			// object holding only PatientContractId. Callers that need the full participation
			// replace it afterwards, as GetIvScheinDetails and ExtractPatientParticipations do.
			schein.IvScheinId = drh.GetInt64("IvScheinId");
			schein.PatientParticipation = new PatientParticipation();
			schein.PatientParticipation.PatientParticipationId = drh.GetInt64("PatientContractId");
			schein.SciphoxCompatibleGuid = drh.GetGuid("SciphoxCompatibleGUID", Guid.Empty);
			schein.CareProviderSwap = drh.GetBoolean("CareProviderSwap", false);
			schein.FollowUpExamination = drh.GetBoolean("FollowUpExamination", false);
			schein.LANR = drh.GetString("LANR");
			schein.AccidentAttribute = drh.GetBooleanSafe("AccidentAttribute");
			schein.RefererLANR = drh.GetString("RefererLANr");
			schein.RefererBSNR = drh.GetString("RefererBSNR");
			schein.PreventiveTherapy = drh.GetBooleanSafe("PreventiveTherapy");
			return schein;
		}

		/// <summary>
		/// Gibt alle IV-Scheine eines Patienten zurück.
		/// </summary>
		/// <param name="patientId">Die Id des Patienten</param>
		/// <param name="withAccounted">Flag, ob auch abgerechnete zurück gegeben werden soll</param>
		/// <param name="date">Wann gilt der Patientenstatus</param>
		/// <returns>eine Liste von Scheinen</returns>
		public List<IvSchein> GetAllIvScheineOfPatient(long patientId, bool withAccounted, DateTime? date, ScheinDataToLoad sdtl = ScheinDataToLoad.All)
		{
			// Unlike GetAllScheineByPatient, None is not turned into All here, and every row
			// becomes an IvSchein without reading ScheinType. Date is sent even when it is null.
			List<IvSchein> list = new List<IvSchein>();
			using(DBCommandWrapper command = _Context.GetStoredProcCommandWrapper("sp_GetAllIvScheineOfPatient"))
			{
				command.AddInParameter("PatientId", DbType.Int64, patientId);
				command.AddInParameter("Date", DbType.DateTime, date);

				if ((sdtl & ScheinDataToLoad.DORREZO) == ScheinDataToLoad.DORREZO)
					sdtl |= ScheinDataToLoad.SciPhoxDetails;

				using(var reader = _Context.ExecuteReader(command))
				{
					DataReaderHelper drh = new DataReaderHelper(reader);

					Dictionary<Int64, PatientParticipation> dicPP = new Dictionary<long, PatientParticipation>();
					while(reader.Read())
					{
						IvSchein schein = new IvSchein();
						SetScheinParameter(schein, drh);

						// Without the details flag, the IV fields and PatientParticipation stay
						// unset.
						if((sdtl & ScheinDataToLoad.SciPhoxDetails) == ScheinDataToLoad.SciPhoxDetails)
							schein = GetIvScheinDetails(schein, dicPP);

						if ((sdtl & ScheinDataToLoad.DORREZO) == ScheinDataToLoad.DORREZO)
							if (schein.PatientParticipation != null && !dicPP.ContainsKey(schein.PatientParticipation.PatientParticipationId))
								dicPP.Add(schein.PatientParticipation.PatientParticipationId, schein.PatientParticipation);

						list.Add(schein);
					}

					dicPP = null;
				}
			}

			// Accounted scheine are dropped only after loading, walking backwards so RemoveAt
			// skips nothing; their details have already been fetched by then.
			if(!withAccounted)
			{
				for(int i = list.Count - 1; i >= 0; --i)
				{
					if(list[i].Accounted)
					{
						list.RemoveAt(i);
					}
				}
			}

			return list;
		}

		/// <summary>
		/// Gibt alle IV-Scheine eines Leistungserbringers zurück.
		/// </summary>
		/// <param name="careProviderId">Die Id des Leistungserbringers</param>
		/// <param name="withAccounted">Flag, ob auch abgerechnete zurück gegeben werden soll</param>
		/// <returns>eine Liste von Scheinen</returns>
		public List<IvSchein> GetAllIvScheineOfCareProvider(long careProviderId, bool withAccounted)
		{
            // Details are always loaded and no dicPP is shared, so each row loads its own
            // participation.
            var list = new List<IvSchein>();
            using (var command =
                _Context.GetStoredProcCommandWrapper("sp_GetAllIvScheineOfCareProvider"))
            {
                command.AddInParameter("CareProviderId", DbType.Int64, careProviderId);

                using (var reader = _Context.ExecuteReader(command))
                {
                    var drh = new DataReaderHelper(reader);

                    while (reader.Read())
                    {
                        var schein = new IvSchein();
                        SetScheinParameter(schein, drh);

                        schein = GetIvScheinDetails(schein, null);

                        list.Add(schein);
                    }
                }
            }

			// Accounted scheine are removed after loading, walking backwards as in
			// GetAllIvScheineOfPatient.
			if(!withAccounted)
			{
				for(int i = list.Count - 1; i >= 0; --i)
				{
					if(list[i].Accounted)
					{
						list.RemoveAt(i);
					}
				}
			}

			return list;
		}
		
		/// <summary>
		/// Ruft alle IV-Scheine ab, die einem Patienten und einem Leistungserbringer zugewiesen sind.
		/// </summary>
		/// <param name="patientId">die ID des Patienten</param>
		/// <param name="cpp">die Vertragsteilnahme des Leistungserbringers</param>
		/// <param name="withAccounted">ob auch bereits abgerechnete Scheine geholt werden sollen</param>
		/// <returns>Liste von IvScheinen</returns>
		public List<IvSchein> GetAllIvScheineOfPatientAndCareProviderParticipation(long patientId, Dorrezo.Evlerio.Security.Wrapper.CareProviderParticipation cpp, bool withAccounted)
		{
            // cpp supplies both the care provider id and the contract's identifying name for the
            // lookup.
            var list = new List<IvSchein>();
            using (var command =
                _Context.GetStoredProcCommandWrapper("sp_GetAllIvScheineOfCareProviderPatientAndContract"))
            {
                command.AddInParameter("CareProviderId", DbType.Int64, cpp.CareProviderId);
                command.AddInParameter("PatientId", DbType.Int64, patientId);
                command.AddInParameter("IdentifyingName", DbType.String, cpp.IdentifyingContractName);

                using (var reader = _Context.ExecuteReader(command))
                {
                    DataReaderHelper drh = new DataReaderHelper(reader);

                    while (reader.Read())
                    {
                        IvSchein schein = new IvSchein();
                        SetScheinParameter(schein, drh);

                        // No participation cache is passed, so each IV schein loads its
                        // participation separately.
                        schein = GetIvScheinDetails(schein, null);

                        list.Add(schein);
                    }
                }
            }

			if(!withAccounted)
			{
				for(int i = list.Count - 1; i >= 0; --i)
				{
					if(list[i].Accounted)
					{
                        list.RemoveAt(i);
					}
				}
			}

			return list;
		}

		/// <summary>
		/// Extract die Zusatzinfos zum Schein mit einem DataReader
		/// </summary>
		/// <param name="data">der DataReader</param>
		/// <param name="scheine">die Scheindaten nach ScheinId</param>
		private void ExtractScheinDetailParameter(IDataReader data, Dictionary<Int64, ScheinData> scheine)
		{
			// Rows whose ScheinId is not in the dictionary are ignored. Matching rows are mapped
			// according to the type of the schein already stored under that id.
			DataReaderHelper drh = new DataReaderHelper(data);
			while(data.Read())
			{
				Int64 key = drh.GetInt64("ScheinId");
				if(scheine.ContainsKey(key))
				{
					scheine[key].Schein = SetScheinDetailParameter(scheine[key].Schein, drh);
				}
			}
		}

		/// <summary>
		/// Extract die Zusatzinfos zum IvSchein mit einem DataReader
		/// </summary>
		/// <param name="data">der DataReader</param>
		/// <param name="scheine">die Scheindaten nach ScheinId</param>
		private void ExtractIvScheinDetailParameter(IDataReader data, Dictionary<Int64, ScheinData> scheine)
		{
			DataReaderHelper drh = new DataReaderHelper(data);
			while(data.Read())
			{
				long key = drh.GetInt64("ScheinId");
                // Only IvSchein entries are filled. The stub participation this leaves is replaced
                // from the participation result set that GetFilteredScheine reads next.
                if (scheine.ContainsKey(key) && scheine[key].Schein is IvSchein)
                {
                    scheine[key].Schein = SetIvScheinDetailParameter(scheine[key].Schein as IvSchein, drh);
                }
			}
		}

		/// <summary>
		/// The raw reader, not drh, goes to ExtractPatientParticipationData, which maps the current
		/// row. Rows for scheine that are absent or not IV are skipped.
		/// </summary>
		private void ExtractPatientParticipations(IDataReader data, Dictionary<Int64, ScheinData> scheine)
		{
			DataReaderHelper drh = new DataReaderHelper(data);
			while(data.Read())
			{
				long key = drh.GetInt64("ScheinId");
                if (scheine.ContainsKey(key) && scheine[key].Schein is IvSchein)
                {
                    ((IvSchein) scheine[key].Schein).PatientParticipation = new ContractDataAccess(_Context).ExtractPatientParticipationData(data);
                }
			}
		}

		/// <summary>
		/// Holders are matched by the ScheinId they carry; a holder for a schein not in the
		/// dictionary is built and discarded.
		/// </summary>
		private void ExtractInsuranceHolder(IDataReader data, Dictionary<Int64, ScheinData> scheine)
		{
			DataReaderHelper drh = new DataReaderHelper(data);
			while(data.Read())
			{
				InsuranceHolder insuranceHolder = new InsuranceHolder();
				SetInsuranceHolderData(insuranceHolder, drh);

				if(scheine.ContainsKey(insuranceHolder.ScheinId))
				{
					scheine[insuranceHolder.ScheinId].Schein.InsuranceHolder = insuranceHolder;
				}
			}
		}

		/// <summary>
		/// SetKVKData maps the current row of the raw reader. A later row for the same ScheinId
		/// replaces the earlier KVK.
		/// </summary>
		private void ExtractKvk(IDataReader data, Dictionary<Int64, ScheinData> scheine)
		{
			DataReaderHelper drh = new DataReaderHelper(data);
			while(data.Read())
			{
				Int64 key = drh.GetInt64("ScheinId");
				if(scheine.ContainsKey(key))
				{
					scheine[key].Kvk = new KVK();
					scheine[key].Kvk.SetKVKData(data);
				}
			}
		}

		/// <summary>
		/// PracticeFee.ScheinId is nullable. Fees without one are skipped, and the last fee per
		/// schein wins.
		/// </summary>
		private void ExtractPracticeFee(IDataReader data, Dictionary<Int64, ScheinData> scheine)
		{
			while(data.Read())
			{
				PracticeFee pf = DataAccessPracticeFee.SetPracticeFeeData(new PracticeFee(), data);
				if (pf.ScheinId != null && scheine.ContainsKey(pf.ScheinId.Value))
				{
					scheine[pf.ScheinId.Value].PracticeFee = pf;
				}
			}
		}

		private void ExtractContractName(IDataReader data, Dictionary<Int64, ScheinData> scheine)
		{
			DataReaderHelper drh = new DataReaderHelper(data);

			while(data.Read())
			{
				Int64 key = drh.GetInt64("ScheinId");
				if(scheine.ContainsKey(key))
				{
					// Only IV scheine receive a contract name from this set.
					if(scheine[key].Schein is IvSchein)
						scheine[key].ContractName = drh.GetString("ContractName", String.Empty);
				}
			}
		}

		/// <summary>
		/// Each row becomes a diagnosis through GetScheinDiagnosisByData with true and 0, as in
		/// GetCompleteScheinData, and is added to its schein's list.
		/// </summary>
		private void ExtractScheinDiagnsois(IDataReader data, Dictionary<Int64, ScheinData> scheine)
		{
			var dataDiagScheinDiagnosis = new ScheinDiagnosisData(_Context);
			DataReaderHelper drh = new DataReaderHelper(data);
			while (data.Read())
			{
				long key = drh.GetInt64("ScheinId");
				if (scheine.ContainsKey(key))
					scheine[key].Diagnosis.Add(dataDiagScheinDiagnosis.GetScheinDiagnosisByData(drh, true, 0));
			}
		}

		private void ExtractPermanentDiagnosis(IDataReader data, Dictionary<Int64, ScheinData> scheine)
		{
			PermanentDiagnosisData pddal = new PermanentDiagnosisData(_Context);
			DataReaderHelper drh = new DataReaderHelper(data);
			while(data.Read())
			{
				PermanentScheinDiagnosis psd = pddal.GetPermanentScheinDiagnosisData(drh);
				if(scheine.ContainsKey(psd.ScheinId))
				{
					// Permanent diagnoses accumulate per schein, matched by the ScheinId each one
					// carries.
					scheine[psd.ScheinId].PermanentDiagnosis.Add(psd);
				}
			}
		}

		/// <summary>
		/// Reads the next two result sets itself: Leistungen into an Int64-keyed index, then
		/// Zusaetze attached through that index. Each indexed Leistung is then added to its schein
		/// by ScheinId. Callers must not call NextResult before this, or a set is skipped.
		/// </summary>
		private void ExtractLeistungen(IDataReader data, Dictionary<Int64, ScheinData> scheine)
		{
            var leistungData = new DataAccessBezifferung(_Context);

            List<Leistung> lstLeistungen = new List<Leistung>();
            Dictionary<Int64, Leistung> dicIdx = new Dictionary<Int64, Leistung>();
            if (data.NextResult()) leistungData.AddLeistungen(data, lstLeistungen, dicIdx);
            if (data.NextResult()) leistungData.AddZusaetzeToLeistungen(data, dicIdx);
     
            foreach (var lstung in dicIdx.Values)
            {
                // A Leistung whose ScheinId is not in the dictionary is dropped.
                if (scheine.ContainsKey(lstung.ScheinId))
                    scheine[lstung.ScheinId].Leistungen.Add(lstung);
            }

		}

		#endregion

		#endregion

		#endregion

		#region IDisposable Member

		/// <summary>
		/// Only drops the reference to the context; the context is neither closed nor disposed, so
		/// its owner stays responsible for it. Any later call on this instance then throws
		/// NullReferenceException at its first _Context use.
		/// </summary>
		public void Dispose()
		{
			try
			{
				_Context = null;
			}
			catch(Exception exc)
			{
				System.Diagnostics.Trace.WriteLine(string.Format("Fehler beim Dispose von Dal.ScheinManagement.ScheinDataAccess: {0}", exc.Message));
			}
		}

		#endregion
		
	}
}
