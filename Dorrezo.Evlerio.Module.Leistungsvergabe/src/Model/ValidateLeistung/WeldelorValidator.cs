/*
 * Checks, through IHausarztPlusService, whether a Leistung carries the information its code
 * requires, but only when the selected Schein is an IvSchein. For any other Schein no check runs
 * and an empty array is returned. Inspector must be set with a Context, because both the Schein
 * and the patient are read from it.
 */
using System.Collections.Generic;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Common.DataContainer;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Common.Services;
using ServiceManager = Dorrezo.Common.Services.ServiceManager;

namespace Dorrezo.Evlerio.Module.Leistungsvergabe.Model.ValidateLeistung
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
    internal sealed class WeldelorValidator : BaseValidator
    {
        public WeldelorValidator()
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



            // CypherPflichtprüfung
            IvSchein schein = Inspector.Context.GetCurrentSelectedSchein() as IvSchein;
            Patient patient = Inspector.Context.GetCurrentSelectedPatient();
            // The as-cast yields null for a Schein of any other type, which skips the check
            // entirely.
            if (schein != null)
            {
                IHausarztPlusService checkService = ServiceManager.GetService<IHausarztPlusService>();

                Leistungsziffer leistungsziffer = new Leistungsziffer();
                leistungsziffer.Ziffer = leistung.FK5001;
                leistungsziffer.Name = leistung.Leistungstext;

                // The patient's participation and the context's placing date also go into the
                // check. A false result adds one error whose text includes the Leistung's FK5001
                // code.
                if (!checkService.CheckCypherRequiredInformation(leistung, leistungsziffer, patient, schein.PatientParticipation, Inspector.Context.DateOfPlacing))
                {
                    messages.Add(ErrorMessageFactory.CreateErrorMsg(ValidatingErrors.ScheinLeistungMissingRequiredInformations,
                    string.Format(SR.ValidateLeistungMissingRequiredInformation, leistung.FK5001)));
                }
            }


            return messages.ToArray();
        }
        #endregion
    }
}
