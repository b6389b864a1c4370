/*
 * Validates the general section of a DMP documentation one field at a time: ValidateField maps a
 * field name to a private check, and each check returns an empty string when the field is
 * acceptable or a localized message otherwise. All checks read the documentation passed to the
 * constructor. The body height, weight and serum creatinine (mg) checks also rescale those values
 * in place, so validating changes the data. Some rules depend on the patient's other
 * documentations from the same year, fetched through IDmpService, and on DmpDocumentationType,
 * which callers set after construction. The next-planned-date and serum creatinine checks apply
 * only while DmpUtilities.IsPreQ32015() returns true.
 */
using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Services.Dmp.Contract;
using Dorrezo.Common;
using Dorrezo.Evlerio.Services.Dmp.Contract.Xml;
using Dorrezo.Evlerio.Services.Dmp.Contract.Xml.Attributes;
using Dorrezo.Evlerio.Beo.PatientManagement;


namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.GuiValidation
{
    /// <summary>
    ///  Contains the validation methods for the general part of a documentation
    /// </summary>
    public class DmpValidatorGeneral : IDmpValidator
    {
        /// <summary>
        /// Shared by every check; the checks read it and some write normalized values back into it.
        /// </summary>
        private DmpDocumentation _DmpDocumentation;
        /// <summary>
        /// Compared against typeof(DmpDocumentationDiabetes) in the serum creatinine checks; while
        /// it stays null, creatinine is required only when same-year diabetes documentations exist.
        /// </summary>
        private Type _DmpDocumentationType = null;
        /// <summary>
        /// Resolved once per instance when the object is built and used for the same-year
        /// documentation lookups.
        /// </summary>
        private IDmpService _DmpService = Dorrezo.Common.Services.ServiceManager.GetService<IDmpService>();

        /// <summary>
        /// Stores the documentation that all checks read and, for some fields, modify.
        /// </summary>
        public DmpValidatorGeneral(DmpDocumentation dmpDocumentation)
        {
            _DmpDocumentation = dmpDocumentation; 
        }

        public Type DmpDocumentationType
        {
            get { return _DmpDocumentationType; }
            set { _DmpDocumentationType = value; }
        }

        #region Validation General

        private string ValidateBloodPressure()
        {
            string message = string.Empty;
            // Combined not-set text, used when both values are missing or when only one of the two
            // is given.
            string blutdruckMsg = SR.ValMsg_NotSet + Environment.NewLine + SR.ValMsg_BloodPressureNotValid;
            IPatientManagementService patientService = ServiceManager.GetService<IPatientManagementService>();
            Dorrezo.Evlerio.Beo.PatientManagement.Patient patient = patientService.GetPatientByID(_DmpDocumentation.DmpPatientParticipation.PatientId, null);

            // Stays null unless the documentation is an asthma one with a creation date and a
            // non-empty formatted birth date; null means missing values are reported without
            // looking at age or other documentations.
            bool? isPatient18OrOlder = null;
            if (_DmpDocumentation is DmpDocumentationAsthma)
            {
                if (_DmpDocumentation.CreatedDate.HasValue && !string.IsNullOrEmpty(patient.FormattedBirthDate))
                {
                    DateTime? birthTime = Services.Dmp.Contract.DmpBirthDateHelper.ParsePatientBirthDate(patient.BirthDate);
                    // Age is the creation year minus the birth year, so months are ignored; an
                    // unparsable birth date gives -1, which counts as under 18.
                    int patientAge = birthTime != null ? _DmpDocumentation.CreatedDate.Value.Year - birthTime.Value.Year : -1;
                    isPatient18OrOlder = patientAge >= 18;
                }
            }

            if (!_DmpDocumentation.DocumentationGeneral.BloodPressureDiastolic.HasValue &&
                !_DmpDocumentation.DocumentationGeneral.BloodPressureSystolic.HasValue)
            {
                // For asthma documentations both values may be missing only for a patient under 18
                // who has no same-year diabetes, COPD or KHK documentation.
                if (isPatient18OrOlder != null)
                {
                    // Reference date for the same-year lookup: signature date, else creation date,
                    // else the current time.
                    DateTime compareDate = _DmpDocumentation.SignatureDate.HasValue ? _DmpDocumentation.SignatureDate.Value : (_DmpDocumentation.CreatedDate.HasValue ? _DmpDocumentation.CreatedDate.Value : DateTime.Now);
                    List<DmpDocumentationSameYear> sameYearData = _DmpService.GetDocumentationTypesOfPatientOfSameYear(_DmpDocumentation.DmpPatientParticipation.PatientId, compareDate);
                    DmpDocumentationSameYear diaDocumentation1 = sameYearData.Find(x => x.IdentifyingName == Results.RegistrationCauseDia1);
                    DmpDocumentationSameYear diaDocumentation2 = sameYearData.Find(x => x.IdentifyingName == Results.RegistrationCauseDia2);
                    DmpDocumentationSameYear copdDocumentation = sameYearData.Find(x => x.IdentifyingName== Results.RegistrationCauseCOPD);
                    DmpDocumentationSameYear khkDocumentation = sameYearData.Find(x => x.IdentifyingName == Results.RegistrationCauseKHK);

                    if (isPatient18OrOlder.Value || diaDocumentation1 != null || diaDocumentation2 != null || copdDocumentation != null || khkDocumentation != null)
                    {
                        message = blutdruckMsg;
                    }
                }
                else
                {
                    message = blutdruckMsg;
                }
            }

            // Runs after the missing-values branch and overwrites its message: exactly one of the
            // two values being set is always reported with the not-set text.
            if ((_DmpDocumentation.DocumentationGeneral.BloodPressureDiastolic.HasValue && !_DmpDocumentation.DocumentationGeneral.BloodPressureSystolic.HasValue) ||
                (!_DmpDocumentation.DocumentationGeneral.BloodPressureDiastolic.HasValue && _DmpDocumentation.DocumentationGeneral.BloodPressureSystolic.HasValue))
            {
                message = blutdruckMsg;
            }
            else if (_DmpDocumentation.DocumentationGeneral.BloodPressureDiastolic.HasValue && _DmpDocumentation.DocumentationGeneral.BloodPressureSystolic.HasValue)
            {
                // Allowed ranges are 30 to 180 for diastolic and 50 to 300 for systolic, bounds
                // included; an out-of-range value takes precedence over the order check below.
                if (_DmpDocumentation.DocumentationGeneral.BloodPressureDiastolic.Value < 30 ||
                _DmpDocumentation.DocumentationGeneral.BloodPressureDiastolic.Value > 180 ||
                _DmpDocumentation.DocumentationGeneral.BloodPressureSystolic.Value < 50 ||
                _DmpDocumentation.DocumentationGeneral.BloodPressureSystolic.Value > 300)
                {
                    message = SR.ValMsg_BloodPressureNotValid;
                }
                else if (_DmpDocumentation.DocumentationGeneral.BloodPressureSystolic.Value <= _DmpDocumentation.DocumentationGeneral.BloodPressureDiastolic.Value)
                {
                    message = SR.ValMsg_BloodPressureSystolicMustBeBigger;
                }

                // Appended rather than assigned, so it adds to any message set by the range
                // checks.
                if (int.MaxValue <= _DmpDocumentation.DocumentationGeneral.BloodPressureDiastolic.Value ||
                    int.MaxValue <= _DmpDocumentation.DocumentationGeneral.BloodPressureSystolic.Value)
                {
                    message += SR.ValMsg_DatabaseFieldExceeded;
                }
            }

            return message;
        }

        private string ValidateBodyHeight() 
		{
			string message = string.Empty;
			// A missing height gets both the not-set and the invalid-height text.
			if (!_DmpDocumentation.DocumentationGeneral.BodyHeight.HasValue)
			{
			    message = SR.ValMsg_NotSet + Environment.NewLine + SR.ValMsg_BodyHeightNotValid;
			}
		    else
            {
                // Divides by ten until the value is below 10 and writes the result back into the
                // documentation, e.g. 175 becomes 17.5 and then 1.75; negative values are left as
                // they are and fail the range check.
                while (_DmpDocumentation.DocumentationGeneral.BodyHeight.Value >= 10.0m)
                {
                    _DmpDocumentation.DocumentationGeneral.BodyHeight *= 0.1m;
                }

                // After rescaling, the accepted range is 0 to 2.5 inclusive, e.g. 3 stays 3 and is
                // rejected.
                if (_DmpDocumentation.DocumentationGeneral.BodyHeight.Value < 0 ||
                    _DmpDocumentation.DocumentationGeneral.BodyHeight.Value > 2.5m)
                {
                    message = SR.ValMsg_BodyHeightNotValid;
                }

                if (10 <= _DmpDocumentation.DocumentationGeneral.BodyHeight.Value)
                {
                    message += SR.ValMsg_DatabaseFieldExceeded;
                }
            }

			return message;
		}

		private string ValidateCreatedDate() 
		{
			string message = string.Empty;
			// A missing creation date gives only the not-set text, and a date later than the
			// current local time is rejected.
			if(_DmpDocumentation.CreatedDate == null)
			{
				message = SR.ValMsg_NotSet;
			}
			else if(_DmpDocumentation.CreatedDate.Value > DateTime.Now)
			{
				message = SR.ValMsg_CreatedDateLiesInFuture;
			}
			return message;
		}

		private string ValidateDocumentationInterval() 
		{
			string message = string.Empty;
			// Only presence is checked; any set value passes.
			if (!_DmpDocumentation.DocumentationGeneral.DocumentationInterval.HasValue)
			{
				message = SR.ValMsg_NotSet;
			}
			return message;
		}

        private string ValidateNextDocumentationPlanned()
        {
            // Outside the period reported by IsPreQ32015 this field is not checked at all.
            if (!DmpUtilities.IsPreQ32015())
            {
                return string.Empty;
            }

            string message = string.Empty;
            // An empty value is accepted; a set date must lie strictly after the current time.
            if (_DmpDocumentation.DocumentationGeneral.NextDocumentationPlanned.HasValue)
            {
                if (_DmpDocumentation.DocumentationGeneral.NextDocumentationPlanned.Value <= DateTime.Now)
                {
                    message = SR.ValMsg_InvalidNextDocumentationPlannedDate;
                }
            }
            return message;
        }

		private string ValidateIsSmoker() 
		{
			string message = string.Empty;
			// Either answer passes; only a missing one is reported.
			if (!_DmpDocumentation.DocumentationGeneral.IsSmoker.HasValue)
			{
				message = SR.ValMsg_NotSet;
			}
			return message;
		}

		private string ValidateSecondaryDisorders() 
		{
			// Each flag is nullable; comparing against true treats null the same as false.
			DmpSecondaryDisorders ns = _DmpDocumentation.DocumentationGeneral.SecondaryDisorders;
			// At least one flag, including NotSpecified, must be true.
			if(ns.ArterialHypertension != true &&
				ns.AsthmaBronchiale != true &&
				ns.Avk != true &&
				ns.ChronCardiacInsufficiency != true &&
				ns.Copd != true &&
				ns.DiabetesMellitus != true &&
				ns.Khk != true &&
				ns.LipometabolicDisorder != true &&
                ns.NotSpecified != true && 
				ns.Stroke != true)
			{
				return SR.ValMsg_NotSet;
  
			}

		    // NotSpecified excludes every other flag, e.g. NotSpecified together with Copd is
		    // rejected.
		    if (ns.NotSpecified == true && (ns.ArterialHypertension == true ||
		                                    ns.AsthmaBronchiale == true || ns.Avk == true ||
		                                    ns.ChronCardiacInsufficiency == true || ns.Copd == true ||
		                                    ns.DiabetesMellitus == true || ns.Khk == true ||
		                                    ns.LipometabolicDisorder == true || ns.Stroke == true))
		    {
		        return SR.ValMsg_SecondaryDisordersNotValid;
		    }

            return string.Empty;
		}

		private string ValidateSerumCreatinineMg() 
		{
            // Outside the period reported by IsPreQ32015 creatinine is not checked.
            if (!DmpUtilities.IsPreQ32015())
            {
                return string.Empty;
            }

            string message = SR.ValMsg_NotSet + Environment.NewLine + SR.ValMsg_SerumCreatinineMgNotValid;
            DmpDocumentationGeneral dmpDocGeneral = _DmpDocumentation.DocumentationGeneral;

		    // Same reference-date rule as the blood pressure check.
		    DateTime compareDate = _DmpDocumentation.SignatureDate.HasValue
		        ? _DmpDocumentation.SignatureDate.Value
		        : (_DmpDocumentation.CreatedDate.HasValue ? _DmpDocumentation.CreatedDate.Value : DateTime.Now);

            // With no value and no not-specified flag, the field is required only for diabetes
            // documentations or when the patient has a diabetes documentation in the same year.
            if (!dmpDocGeneral.SerumCreatinineMg.HasValue &&
                !dmpDocGeneral.SerumCreatinineMol.HasValue &&
                !dmpDocGeneral.SerumCreatinineNotSpecified.GetValueOrDefault(false))
            {
                List<DmpDocumentationSameYear> sameYearData = _DmpService.GetDocumentationTypesOfPatientOfSameYear(_DmpDocumentation.DmpPatientParticipation.PatientId, compareDate);
                DmpDocumentationSameYear diaDocumentation1 = sameYearData.Find(x => x.IdentifyingName == Results.RegistrationCauseDia1);
                DmpDocumentationSameYear diaDocumentation2 = sameYearData.Find(x => x.IdentifyingName == Results.RegistrationCauseDia2);

                if (_DmpDocumentationType != typeof(DmpDocumentationDiabetes) && diaDocumentation1 == null && diaDocumentation2 == null)
                {
                    return string.Empty;
                }

                return message;
            }

            // The not-specified flag together with either value is contradictory.
            if (dmpDocGeneral.SerumCreatinineNotSpecified.GetValueOrDefault(false) && (dmpDocGeneral.SerumCreatinineMg.HasValue ||
                                                                                       dmpDocGeneral.SerumCreatinineMol.HasValue))
            {
                return SR.ValMsg_SerumCreatinineNotValid;
            }

            // The flag alone, with no value, is accepted.
            if (dmpDocGeneral.SerumCreatinineNotSpecified.GetValueOrDefault(false))
            {
                return string.Empty;
            }

            // Only one of the two units may be filled in.
            if (dmpDocGeneral.SerumCreatinineMol.HasValue && dmpDocGeneral.SerumCreatinineMg.HasValue)
            {
                return SR.ValMsg_SerumCreatinineBothValues;
            }

            // A Mol value alone satisfies this field; its range is checked by
            // ValidateSerumCreatinineMol.
            if (dmpDocGeneral.SerumCreatinineMol.HasValue && !dmpDocGeneral.SerumCreatinineMg.HasValue)
            {
                return string.Empty;
            }

            // From here on the Mg value is known to be set, so only a negative value fails here.
            if (dmpDocGeneral.SerumCreatinineMg.GetValueOrDefault(-1.0m) < 0.0m)
            {
                return SR.ValMsg_SerumCreatinineMgNotValid;
            }

            // Values of 100 or more are divided by ten and written back, e.g. 1234 becomes 123.4
            // and then 12.34; a value above 99.99 but below 100 is set to 99.99, which ends the
            // loop.
            while (_DmpDocumentation.DocumentationGeneral.SerumCreatinineMg.Value > 99.99m)
            {
                if (_DmpDocumentation.DocumentationGeneral.SerumCreatinineMg.Value >= 100m)
                {
                    _DmpDocumentation.DocumentationGeneral.SerumCreatinineMg *= 0.1m;
                }
                else
                {
                    _DmpDocumentation.DocumentationGeneral.SerumCreatinineMg = 99.99m;
                }
            }

            // After rescaling, anything above 90 is rejected, e.g. 95 fails and so does 950, which
            // becomes 95.
            if (dmpDocGeneral.SerumCreatinineMg.GetValueOrDefault(91.0m) > 90.0m)
            {
                return SR.ValMsg_SerumCreatinineMgNotValid;
            }

            return string.Empty;
        }

		private string ValidateSerumCreatinineMol() 
		{
            // Mirrors ValidateSerumCreatinineMg, except that it never changes the stored value and
            // accepts an Mg value alone.
            if (!DmpUtilities.IsPreQ32015())
            {
                return string.Empty;
            }

            string message = SR.ValMsg_NotSet + Environment.NewLine + SR.ValMsg_SerumCreatinineMolNotValid;
            DmpDocumentationGeneral dmpDocGeneral = _DmpDocumentation.DocumentationGeneral;

			DateTime compareDate = _DmpDocumentation.SignatureDate.HasValue
			    ? _DmpDocumentation.SignatureDate.Value
			    : (_DmpDocumentation.CreatedDate.HasValue ? _DmpDocumentation.CreatedDate.Value : DateTime.Now);

            if (!dmpDocGeneral.SerumCreatinineMg.HasValue &&
                !dmpDocGeneral.SerumCreatinineMol.HasValue &&
                !dmpDocGeneral.SerumCreatinineNotSpecified.GetValueOrDefault(false))
            {
                // Same requirement rule as the Mg check: missing creatinine is reported only for
                // diabetes documentations or patients with a same-year diabetes documentation.
                List<DmpDocumentationSameYear> sameYearData = _DmpService.GetDocumentationTypesOfPatientOfSameYear(_DmpDocumentation.DmpPatientParticipation.PatientId, compareDate);
                DmpDocumentationSameYear diaDocumentation1 = sameYearData.Find(x => x.IdentifyingName == Results.RegistrationCauseDia1);
                DmpDocumentationSameYear diaDocumentation2 = sameYearData.Find(x => x.IdentifyingName == Results.RegistrationCauseDia2);

                if (_DmpDocumentationType != typeof(DmpDocumentationDiabetes) && diaDocumentation1 == null && diaDocumentation2 == null)
                {
                    return string.Empty;
                }

                return message;
            }

            if (dmpDocGeneral.SerumCreatinineNotSpecified.GetValueOrDefault(false) && (dmpDocGeneral.SerumCreatinineMg.HasValue ||
                                                                                       dmpDocGeneral.SerumCreatinineMol.HasValue))
            {
                return SR.ValMsg_SerumCreatinineNotValid;
            }

            if (dmpDocGeneral.SerumCreatinineNotSpecified.GetValueOrDefault(false))
            {
                return string.Empty;
            }

            if (dmpDocGeneral.SerumCreatinineMol.HasValue && dmpDocGeneral.SerumCreatinineMg.HasValue)
            {
                return SR.ValMsg_SerumCreatinineBothValues;
            }

            // An Mg value alone satisfies this field; its range is checked by
            // ValidateSerumCreatinineMg.
            if (dmpDocGeneral.SerumCreatinineMg.HasValue && !dmpDocGeneral.SerumCreatinineMol.HasValue)
            {
                return string.Empty;
            }

            // At this point the Mol value is set; the accepted range is 0 to 7956 inclusive.
            if (dmpDocGeneral.SerumCreatinineMol.GetValueOrDefault(-1) < 0 ||
                dmpDocGeneral.SerumCreatinineMol.GetValueOrDefault(8000) > 7956)
            {
                return SR.ValMsg_SerumCreatinineMolNotValid;
            }
			return string.Empty;
		}

		private string ValidateCreationDate() 
		{
			string message = string.Empty;
			// Applies the same rules as ValidateCreatedDate to the same CreatedDate property.
			if(_DmpDocumentation.CreatedDate == null)
			{
				message = SR.ValMsg_NotSet;
			}
			else if(_DmpDocumentation.CreatedDate.Value > DateTime.Now)
			{
				message = SR.ValMsg_CreatedDateLiesInFuture;
			}
			return message;
		}

		private string ValidateSignatureDate() 
		{
			string message = string.Empty;
			// A missing signature date gives the not-set text, and one later than the current time
			// is rejected.
			if(_DmpDocumentation.SignatureDate == null)
			{
				message = SR.ValMsg_NotSet;
			}
			else if(_DmpDocumentation.SignatureDate.Value > DateTime.Now)
			{
				message = SR.ValMsg_SignatureDateLiesInFuture;
			}
			return message;
		}

		private string ValidateWeight() 
		{
			string message = string.Empty;
			if (!_DmpDocumentation.DocumentationGeneral.Weight.HasValue)
			{
				// A missing weight gets only the not-set text, unlike body height.
				message = SR.ValMsg_NotSet;
			}
			else
			{
                // Divides by 1000 until the value is below 1000 and writes it back into the
                // documentation, e.g. 75000 becomes 75.
                while (_DmpDocumentation.DocumentationGeneral.Weight.Value >= 1000) 
                {
                    _DmpDocumentation.DocumentationGeneral.Weight /= 1000;
                }

				// After rescaling, the accepted range is 0 to 300 inclusive; the invalid message
				// here also carries the not-set prefix.
				if (_DmpDocumentation.DocumentationGeneral.Weight.Value < 0 || 
                    _DmpDocumentation.DocumentationGeneral.Weight.Value > 300
                    )
				{
				    message = SR.ValMsg_NotSet + Environment.NewLine + SR.ValMsg_WeightNotValid;
				}

                // Appended, so it adds to any range message above.
                if (int.MaxValue <= _DmpDocumentation.DocumentationGeneral.Weight.Value)
                {
                    message += SR.ValMsg_DatabaseFieldExceeded;
                }
 			}

			return message;
		}

        #endregion //Validation General

        #region Validate-Method

		public string ValidateField(string fieldName) 
		{
			// Field names without a case below return this empty string, the same result as a
			// passing check.
			string message = "";
            // Calls for BodyHeight, Weight or SerumCreatinineMg may rewrite the stored value, so a
            // later call sees the rescaled number.
            switch (fieldName)
            {
                case "BodyHeight":
                    message = this.ValidateBodyHeight();
                    break;
                case "Weight":
                    message = this.ValidateWeight();
                    break;
                case "SerumCreatinineMg":
                    message = this.ValidateSerumCreatinineMg();
                    break;
                case "SerumCreatinineMol":
                    message = this.ValidateSerumCreatinineMol();
                    break;
                case "BloodPressure":
                    message = this.ValidateBloodPressure();
                    break;
                case "IsSmoker":
                    message = this.ValidateIsSmoker();
                    break;
                case "SecondaryDisorders":
                    message = this.ValidateSecondaryDisorders();
                    break;
                case "DocumentationInterval":
                    message = this.ValidateDocumentationInterval();
                    break;
                case "NextDocumentationPlanned":
                    message = this.ValidateNextDocumentationPlanned();
                    break;
            }
			return message;
		}

		#endregion //Validate-Method
	}
} 
