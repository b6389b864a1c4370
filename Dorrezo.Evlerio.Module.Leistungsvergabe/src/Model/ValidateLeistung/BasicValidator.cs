/*
 * Checks one Leistung against fixed plausibility rules and returns each failure as an Error-level
 * message, or an empty array when all pass. The allowed quantity range depends on the Leistung
 * date. Future dates are rejected, and a birth date after the Leistung date is reported when a
 * current patient is available.
 */
using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Common.DataContainer;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Common.Services;
using ServiceManager = Dorrezo.Common.Services.ServiceManager;

namespace Dorrezo.Evlerio.Module.Leistungsvergabe.Model.ValidateLeistung
{
    internal sealed class BasicValidator : BaseValidator
    {
        public BasicValidator()
            : base()
        {
        }

        #region BaseValidator Members

        /// <summary>
        /// <see cref="BaseValidator.Validate"/>
        /// </summary>
        public override ErrorMessage[] Validate(Leistung leistung)
        {
            List<ErrorMessage> messages = new List<ErrorMessage>();

			// From the cutoff date in the code onward, Quantity may be 1 to 999; earlier
			// Leistungen keep the 1 to 99 range, so a quantity of 150 fails only for older dates.
			if (leistung.Date >= new DateTime(2016, 7, 1))
			{
				if (leistung.Quantity > 999 || leistung.Quantity < 1)
				{
					messages.Add(ErrorMessageFactory.CreateErrorMsg(ValidatingErrors.Quantity,
						SR.ValidateLeistungQuantityExNew));
				}
			}
			else if (leistung.Quantity > 99 || leistung.Quantity < 1)
			{
				messages.Add(ErrorMessageFactory.CreateErrorMsg(ValidatingErrors.Quantity,
					SR.ValidateLeistungQuantityEx));
			}

            // Full date and time are compared here, so a Leistung stamped later today already
            // counts as lying in the future.
            if (leistung.Date > DateTime.Now)
            {
                messages.Add(ErrorMessageFactory.CreateErrorMsg(ValidatingErrors.CreationDate,
                  SR.ValidateLeistungCreationInFutureEx));
            }
            IPatientRecordService patrecService = ServiceManager.GetService<IPatientRecordService>();
            if(patrecService!=null && patrecService.CurrentPatient!=null )
            {
                if (patrecService.CurrentPatient.BirthDayAsDateTime.HasValue)
                {
                    // Only calendar dates are compared, so a Leistung on the birthday itself
                    // passes.
                    if (patrecService.CurrentPatient.BirthDayAsDateTime.Value.Date > leistung.Date.Date)
                    {
                        messages.Add(ErrorMessageFactory.CreateErrorMsg(ValidatingErrors.CreationDate,
                            SR.ErrorBirthDateGreaterAssignmentDate));
                    }
                }
            }

            return messages.ToArray();
        }

        #endregion
    }
}
