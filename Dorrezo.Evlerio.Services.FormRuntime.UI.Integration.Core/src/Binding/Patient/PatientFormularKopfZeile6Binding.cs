namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient
{
    using System;
    using System.Text;

    using Dorrezo.Fxr.Foundation;

    /// <summary>
    /// Contains Patient Data in the 6th row of the form header.
    /// </summary>
    /// <remarks>
    /// <para>
    /// The Binding provides the key Insurance Number (KostenträgerIK, Versichertennummer, Versichertenstatus)
    /// like this:
    /// Kostenträger-IK          [x(9)]         OIK zur Abrechnung von Gebührenpositionen
    /// Kassen-Versichertennummer[x(9)]  VKNR  Versichertennummer für die Kasse oder Behandlungsausweisnummer bei IGeL und Privatpatienten
    /// Versichertenstatus       [x(7)]        Status der Person
    ///                                          Status.1[x(1)]       Personengruppe: (0: Mitglied; 1: Familienangehöriger; 7: SAPV Familienangehöriger)
    ///                                          Status.2[x(2)]       Besondere Personengruppen
    ///                                          Status.3[x(2)]       DMP-Kennzeichen
    ///                                          Status.4[x(1)]       Kennzeichen, ob das Ereignis auf Krankheit beruht (ja/nein)
    ///                                          Status.5[x(03)0=kein Wohnsitz im Inland1= Wohnsitz im Inland;                   Deutscher ⁄Ausländer zum Beispiel [x]1[x]
    ///                                                   [0] plus Kilometer der Bundesagentur [2][5]3[0]
    ///                                                   [ ] plus Entfernung ZS zum FS                                   Beispiel BA 30 bedeutet 20-40 KM             
    /// </para>
    /// </remarks>
    public class PatientFormularKopfZeile6Binding : BindingBase
    {
        /// <summary>
        /// Contains the Key to Identify this Binding.
        /// </summary>
        public const string BindingKey = "/Patient/FormularKopfZeile6";

        /// <summary>
        /// Initializes a new instance of the <see cref="PatientFormularKopfZeile6Binding"/> class.
        /// </summary>
        public PatientFormularKopfZeile6Binding()
            : base(PatientFormularKopfZeile6Binding.BindingKey)
        {
        }

        /// <summary>
        /// Executes as part of resolving/binding <see cref="IToken"/> instances to actual values
        /// using the provided <see cref="BindingContext"/>. This method is expected to interrogate
        /// the binding context to produce a new derivative binding value. The value is then applied
        /// to the specified <see cref="IBindable"/> instance.
        /// </summary>
        /// <param name="instance">The binding element to apply the result of the binding operation.</param>
        /// <param name="context">The context for the operation including any associated passthrough data.</param>
        protected override void OnBind(IBindable instance, BindingContext context)
        {
            instance.Apply(this.GetBindingResult(context));
        }

        /// <summary>
        /// Generates the value of this binding.
        /// </summary>
        /// <param name="context">The context that contains the data for this binding.</param>
        /// <returns>
        /// Returns the insurance data of the patient.
        /// </returns>
        private string GetBindingResult(BindingContext context)
        {
            // The Schein in the context takes precedence; the current Schein of the management
            // service is only a fallback when none was passed in.
            var patient = context.Get<Beo.PatientManagement.Patient>();
            var scheinMgntService = context.Get<Client.Services.IScheinManagementService>();
            var schein = context.Get<Beo.ScheinManagement.Schein>();
            if (schein == null && scheinMgntService != null)
            {
                schein = scheinMgntService.CurrentSchein;
            }

            var userMgntService = context.Get<Client.Services.IUserManagementService>();

            // A missing patient, missing KVK or private insurance outside a BG or IGeL Schein
            // yields nine blanks, so the first column keeps its width.
            string kostenTrägerIK = this.GetKostentraegerIk(patient, schein);

            //VKNR
            string versichertenNummer = null;
            // The insurance number comes from the shared policy-number binding; if it fails to
            // initialize, the field falls through to blanks below.
            var binding = new PatientInsurancePolicyNumberBinding();
            if (binding.Initialize(context))
            {
                versichertenNummer = binding.GetBindingResult();
            }

            // The number is forced to exactly 12 characters: "12345" becomes "12345" plus 7
            // blanks, and a 14-character value loses its last 2.
            if (String.IsNullOrEmpty(versichertenNummer))
            {
                versichertenNummer = new String(' ', 12);
            }

            if (versichertenNummer.Length < 12)
            {
                versichertenNummer = versichertenNummer.PadRight(12, ' '); // [X(12)]
            }

            if (versichertenNummer.Length > 12)
            {
                versichertenNummer = versichertenNummer.Substring(0, 12); // [X(12)]
            }

            // userMgntService is dereferenced inside the status builder for public insurance, so
            // it must be present in the context whenever a public KVK is found.
            var versichertenStatus = this.GetVersichertenStatus(patient, schein, userMgntService);

            // Layout is IK, blank, 12-character number, blank, status. With a 9-character IK and a
            // 7-character status this gives 30 characters.
            var builder = new StringBuilder();
            builder.Append(kostenTrägerIK);
            builder.Append(" ");
            builder.Append(versichertenNummer);
            builder.Append(" ");
            builder.Append(versichertenStatus);
            return builder.ToString();
        }

        private string GetKostentraegerIk(Beo.PatientManagement.Patient patient, Beo.ScheinManagement.Schein schein)
        {
            if (patient == null)
            {
                return new String(' ', 9);
            }

            var kvk = this.GetCurrentKVK(patient, schein);
            if (kvk == null)
            {
                return new String(' ', 9);
            }

            bool isBgPatient = schein is Beo.ScheinManagement.BGSchein;
            bool isIGelPatient = schein is Beo.ScheinManagement.IGELSchein;
            if (kvk != null)
            {
                // A public KVK under a private Schein yields blanks instead of printing an IK for
                // the wrong insurance type.
                if (schein is Beo.ScheinManagement.PrivatSchein && kvk.InsuranceType != Beo.PatientManagement.InsuranceTypes.Private)
                {
                    // Avoid Exception if somehow a public insurance was submitted to the private binding.
                    return new String(' ', 9);
                }

                // Private patients only get an IK under a BG or IGeL Schein; otherwise the field
                // stays blank.
                if (!patient.IsPrivatePatient || isBgPatient || isIGelPatient)
                {
                    string tmpKtTrägerIk = !string.IsNullOrEmpty(kvk.IK) ? kvk.IK : string.Empty;
                    if (string.IsNullOrEmpty(tmpKtTrägerIk))
                    {
                        tmpKtTrägerIk = new string(' ', 9);
                    }

                    // A 7-digit IK is widened to 9 by prefixing "10", so "1234567" becomes
                    // "101234567". Other lengths are passed through unchanged and are neither
                    // padded nor cut.
                    if (tmpKtTrägerIk.Length == 7)
                    {
                        tmpKtTrägerIk = "10" + tmpKtTrägerIk;
                    }

                    return tmpKtTrägerIk;
                }
            }

            return new String(' ', 9);
        }

        /// <summary>
        /// Provides the 7 byte Binding Result which contains the insurance status
        /// Versichertenstatus       [x(7)]        Status der Person
        ///                                          Status.1[x(1)]       Personengruppe: (0: Mitglied; 1: Familienangehöriger; 7: SAPV Familienangehöriger)
        ///                                          Status.2[x(2)]       Besondere Personengruppen
        ///                                          Status.3[x(2)]       DMP-Kennzeichen
        ///                                          Status.4[x(1)]       Kennzeichen, ob das Ereignis auf Krankheit beruht (ja/nein)
        ///                                          Status.5[x(03)0=kein Wohnsitz im Inland1= Wohnsitz im Inland;                   Deutscher ⁄Ausländer zum Beispiel [x]1[x]
        ///                                                   [0] plus Kilometer der Bundesagentur [2][5]3[0]
        ///                                                   [ ] plus Entfernung ZS zum FS                                   Beispiel BA 30 bedeutet 20-40 KM             
        /// </summary>
        /// <param name="patient">the patient whose insurance information should be formated</param>
        /// <param name="schein"> The schein to obtain the relevant KVK. </param>
        /// <param name="userMgntService">The user management service.</param>
        /// <returns>the insurance status</returns>
        private string GetVersichertenStatus(Beo.PatientManagement.Patient patient, Beo.ScheinManagement.Schein schein, Client.Services.IUserManagementService userMgntService)
        {
            string ret = null;
            // Status is only built for non-private KVKs; a private KVK or no KVK falls through to
            // seven zeros at the end.
            var kvk = this.GetCurrentKVK(patient, schein);

            if (kvk != null && kvk.InsuranceType != Beo.PatientManagement.InsuranceTypes.Private)
            {
                // Public insurance under a private or IGeL Schein yields seven blanks, not zeros,
                // so the field reads as empty rather than as a code.
                if (schein is Beo.ScheinManagement.PrivatSchein || schein is Beo.ScheinManagement.IGELSchein)
                {
                    // Avoid exceptions, if somehow a public insurance is submitted.
                    return new String(' ', 7);
                }

                // Only the first character of the stored status is used; an empty status becomes
                // one blank so the later positions keep their offsets.
                string status = kvk.Versichertenstatus;
                if (String.IsNullOrEmpty(status))
                {
                    status = " ";
                }
                else if (status.Length > 1)
                {
                    status = status.Substring(0, 1);
                }

                // Enum values are written as their numbers, and the k_Null value becomes "0".
                // PadLeft below makes this two digits, so 4 becomes "04"; a value of 100 or more
                // would widen the field.
                string besonderePersonenGruppe = kvk.BesPersonengruppe != Beo.PatientManagement.BesonderePersonengruppe.k_Null ? ((int)kvk.BesPersonengruppe).ToString() : "0";
                string dmpKennzeichen = kvk.DmpKennzeichen != Beo.PatientManagement.DMPKennzeichen.k_Null ? ((int)kvk.DmpKennzeichen).ToString() : "0";
                // More than one care provider number turns the last position into "1".
                string[] careProviderNumber = userMgntService.SelectedCareProviderNumber.Value;
                bool bsnrFlag = false;

                // more Than one entry in Array for multiple BSNRs on the same BSNR Nummernkreis
                if (careProviderNumber.Length > 1)
                {
                    bsnrFlag = true;
                }

                // These flags are fixed here, so firstContact is always "0" and the branches for
                // "4" and "7" never fire.
                int medCaseCur = 0;
                var firstContactFlag = false;
                var isNewMedCase = false;
                var isAmbulanceTreatment = false;

                string firstContact = (isNewMedCase || firstContactFlag) ? "1" : "0";

                string specialCase = "0";

                // The later checks overwrite earlier ones, so "7" beats "4", and "4" beats "1".
                if (bsnrFlag)
                {
                    specialCase = "1";
                }

                if (medCaseCur > 0) // We need X1 (first case) or X4 (subsequent case). So put in pseudo Schein otherwise calculate valid Schein.
                {
                    specialCase = "4";
                }

                if (isAmbulanceTreatment)
                {
                    specialCase = "7";
                }


                // Example: status "1", group 4, DMP 0, first contact "0", special "1" gives
                // "1040001", which is 7 characters.
                ret = status + besonderePersonenGruppe.PadLeft(2, '0') + dmpKennzeichen.PadLeft(2, '0') + firstContact + specialCase;
            }

            // No usable KVK gives "0000000" instead of an empty field.
            if (String.IsNullOrEmpty(ret))
            {
                ret = new String('0', 7);
            }

            return ret;
        }

        /// <summary>
        /// Gets Patient's KVK, which has the InsuranceType property set and if the schein is provided
        /// then the bound schein's KvkId is picked over and the matched KVK is returned.
        /// </summary>
        /// <param name="patient"> The patient from which the KVK can be obtained. </param>
        /// <param name="schein"> Schein to be bound to KVK. </param>
        /// <returns> KVK instance representing the underlying instance of KVK from Patient. </returns>
        private Beo.PatientManagement.KVK GetCurrentKVK(Beo.PatientManagement.Patient patient, Beo.ScheinManagement.Schein schein)
        {
            // based on Schein binding, populate the KVK
            // if schein is null then just return the default KVK
            if (patient == null)
            {
                return null;
            }

            // The KVK that the Schein references by KvkId wins; without a Schein or a match, the
            // patient's default KVK from GetKvk is used.
            Beo.PatientManagement.KVK kvk = null;
            if (schein != null)
            {
                var kvkId = schein.KvkId;
                foreach (var k in patient.KVKs)
                {
                    if (k.KVKID == kvkId)
                    {
                        kvk = k;
                        break;
                    }
                }
            }

            if (kvk == null)
            {
                kvk = patient.GetKvk();
            }

            return kvk;
        }
    }

}
