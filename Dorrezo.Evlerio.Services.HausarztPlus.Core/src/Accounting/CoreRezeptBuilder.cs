/*
 * Turns a prescription form response and a care provider into a Rezept for accounting.
 * SetPrescription copies the prescription guid, flag bits, dates, KV details, work accident data
 * and packages into one private Rezept. SetCareProvider may add a stellvertreter to that same
 * Rezept. GetRezept validates the shared instance and returns it paired with the guid.
 * SetPrescription has to run before GetRezept, because Validate throws while arzneimittel or
 * verordnungsZeitpunkte are still null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract;
using Dorrezo.Common;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Accounting
{
    /// <summary>
    /// represents a builder to create a <see cref="Rezept"/>
    /// </summary>
    internal class CoreRezeptBuilder
    {
        /// <summary>
        /// Stays Guid.Empty until SetPrescription copies PrescriptionGuid into it.
        /// </summary>
        private Guid _Guid = Guid.Empty;
        /// <summary>
        /// represents the <see cref="Rezept"/> that will be build
        /// </summary>
        private Rezept _Rezept = new Rezept();
        #region public methods

        /// <summary>
        /// Gets the Rezept.
        /// </summary>
        /// <returns>The <see cref="CoreRezeptWithGuid"/>.</returns>
        public virtual CoreRezeptWithGuid GetRezept()
        {
            // Validation runs before the result is built, so its exceptions reach the caller and
            // no CoreRezeptWithGuid is produced.
            Validate();

            return new CoreRezeptWithGuid {
                Guid = this._Guid,
                Rezept = this._Rezept
            };
        }

        /// <summary>
        /// Sets the care provider.
        /// </summary>
        /// <param name="careProviderId">The care provider identifier.</param>
        /// <param name="lanr">The lanr.</param>
        /// <exception cref="ArgumentNullException"></exception>
        public void SetCareProvider(long careProviderId, string lanr)
        {
            var cp = CareProvider.FindByID(careProviderId);
            // An unknown careProviderId is reported as an ArgumentNullException named
            // careProvider.
            if (cp == null)
            {
                throw new ArgumentNullException("careProvider");
            }

            // Only the provider's first number is compared with lanr. When they differ, a
            // stellvertreter is built from the first number; when they match, stellvertreter keeps
            // any earlier value. Example: numbers ["A","B"] with lanr "B" gives a stellvertreter
            // built from "A".
            if (cp.CareProviderNumbers.Items.Count > 0)
            {
                if (lanr != cp.CareProviderNumbers.Items[0])
                    this._Rezept.stellvertreter = AccountingDataConverter.ConvertToCoreStellvertreter(cp, cp.CareProviderNumbers.Items[0]);
            }
            else
            {
                // A provider with no numbers at all is rejected, whatever lanr was passed.
                throw new ArgumentNullException("CareProviderNumbers");
            }
        }

        /// <summary>
        /// Sets the prescription.
        /// </summary>
        /// <param name="prescription">The prescription.</param>
        /// <exception cref="ArgumentNullException">prescription;prescription.FormularData
        /// or
        /// prescription.FormularData;prescription.FormularData</exception>
        public void SetPrescription(GetFormularPrescriptionResponse prescription)
        {
            Guard.ArgumentNotNull(prescription, "prescription");
            Guard.ArgumentNotNull(prescription.FormularData, "prescription.FormularData");
            // rezeptId and _Guid come from the same PrescriptionGuid, so the id inside the Rezept
            // matches the Guid returned by GetRezept.
            this._Rezept.rezeptId = prescription.PrescriptionGuid.ToString();
            this._Guid = prescription.PrescriptionGuid;
            // The flags are read once and passed on, so SetKvDetails and SetWorkAccident test the
            // same bits that SetFlags used.
            var flags = prescription.FormularData.Flags;

            this.SetFlags(flags);
            this.SetPrescriptionDates(prescription);
            this.SetKvDetails(prescription, flags);
            this.SetWorkAccident(prescription, flags);
            // AddPackages replaces arzneimittel completely, so a second SetPrescription call does
            // not keep the first call's drugs.
            this.AddPackages(prescription.Packages);
        }
        #endregion

        #region protected methods

        /// <summary>
        /// Validates this instance.
        /// </summary>
        protected virtual void Validate()
        {
            // A null here means SetPrescription has not run, because AddPackages and
            // SetPrescriptionDates always assign these fields.
            Guard.ArgumentNotNull(this._Rezept.arzneimittel, "Arzneimittel");
            Guard.ArgumentNotNull(this._Rezept.verordnungsZeitpunkte, "VerordnungsZeitpunkte");
            // With an empty drug list the method returns here, so the work accident and
            // stellvertreter checks below run only when at least one drug exists.
            if (this._Rezept.arzneimittel.Length == 0)
            {
                return;
            }

            foreach (var murrli in this._Rezept.arzneimittel) {
                Guard.ArgumentNotNull(murrli, "Arzneimittel");
                // PZN drugs need a non-empty pzn and free-text drugs need a non-empty name. Any
                // other subtype is only checked for null.
                if (murrli is ArzneimittelPzn)
                    Guard.ArgumentNotNullOrEmptyString(((ArzneimittelPzn)murrli).pzn, "Pzn");
                else if (murrli is ArzneimittelFreitext)
                    Guard.ArgumentNotNullOrEmptyString(((ArzneimittelFreitext)murrli).name, "Name");
            }

            // The work accident date and place must be either both set or both unset, with
            // DateTime.MinValue meaning no date. Example: a date with a null place throws, and so
            // does MinValue with a non-empty place.
            if ((this._Rezept.arbeitsunfallDatum > DateTime.MinValue && string.IsNullOrEmpty(this._Rezept.arbeitsunfallOrt)) 
                || (this._Rezept.arbeitsunfallDatum == DateTime.MinValue && !string.IsNullOrEmpty(this._Rezept.arbeitsunfallOrt)))
            {
                throw new ArgumentNullException("Arbeitsunfall not valid");
            }

            // A stellvertreter must carry a non-empty lanr.
            if (this._Rezept.stellvertreter != null)
                Guard.ArgumentNotNullOrEmptyString(this._Rezept.stellvertreter.lanr,"Lanr");
        }
        #endregion

        #region private methods

        /// <summary>
        /// Adds the packages.
        /// </summary>
        /// <param name="packages">The packages.</param>
        private void AddPackages(PrescriptionPackage[] packages)
        {
            // A null packages array is treated as empty, so arzneimittel becomes an empty array
            // and not null, which lets Validate pass its null check.
            int count = packages == null ? 0 : packages.Length;
            var medications = new List<Arzneimittel>(count);

            for (int i = 0; i < count; i++)
            {
                PrescriptionPackage package = packages[i];

                // Null packages, and packages that convert to null, are skipped, so the resulting
                // array never holds null entries.
                if (package != null)
                {
                    Arzneimittel medication = this.ConvertToArzneimittel(package);

                    if (medication != null)
                    {
                        medications.Add(medication);
                    }
                }
            }

            this._Rezept.arzneimittel = medications.ToArray();
        }

        /// <summary>
        /// Converts to arzneimittel.
        /// </summary>
        /// <param name="package">The package.</param>
        /// <returns>The <see cref="Arzneimittel"/>.</returns>
        private Arzneimittel ConvertToArzneimittel(PrescriptionPackage package)
        {
            if (package.Type == PrescriptionPackageType.Medicament)
            {
                return CreateWeldelorMedication(package);
            }
            else if (package.Type == PrescriptionPackageType.MedicamentFreetext)
            {
                return CreateArzneimittelFreitext(package);
            }
            // Package types other than WELDELOR and FREE_TEXT produce no drug and are filtered out by
            // the caller.
            return null;
        }
        /// <summary>
        /// Creates the arzneimittel freitext.
        /// </summary>
        /// <param name="package">The package.</param>
        /// <returns>The <see cref="Arzneimittel"/>.</returns>
        private static Arzneimittel CreateArzneimittelFreitext(PrescriptionPackage package)
        {
            var medication = new ArzneimittelFreitext();

            medication.autIdem = package.AutIdem;
            // Amounts below 1 become 1; the int cast drops any fraction. Example: 2.7 gives 2, and
            // 0 gives 1.
            medication.anzahl = package.Amount >= 1 ? (int)package.Amount : 1;
            // The drug id is the package guid as a string, which keeps each drug traceable to its
            // package.
            medication.arzneimittelId = package.Guid.ToString();
            medication.name = package.PackageName;

            return medication;
        }

        /// <summary>
        /// Creates the weldelor medication.
        /// </summary>
        /// <param name="package">The package.</param>
        /// <returns>The <see cref="Arzneimittel"/>.</returns>
        private static ArzneimittelPzn CreateWeldelorMedication(PrescriptionPackage package)
        {
            // WELDELOR packages without a PCN are dropped rather than sent with an empty PZN.
            if (package == null || string.IsNullOrEmpty(package.PCN))
            {
                return null;
            }

            var medication = new ArzneimittelPzn();
            medication.autIdem = package.AutIdem;
            medication.anzahl = package.Amount >= 1 ? (int)package.Amount : 1;
            medication.arzneimittelId = package.Guid.ToString();
            // SalesPrice is multiplied by 100 and then truncated by the int cast. Example: 12.345
            // gives 1234.
            medication.preis = (int)(package.SalesPrice * 100);
            medication.pzn = package.PCN;
            return medication;
        }

        /// <summary>
        /// Sets the flags.
        /// </summary>
        /// <param name="flags">The flags.</param>
        private void SetFlags(PrescriptionFormularFlag flags)
        {
            // Each boolean is true only when its bit is set. The work accident bit and the
            // KV-specific bits are handled in SetWorkAccident and SetKvDetails instead.
            this._Rezept.bvg = (flags & PrescriptionFormularFlag.BVG) == PrescriptionFormularFlag.BVG;
            this._Rezept.gebuehrenpflichtig = (flags & PrescriptionFormularFlag.Chargeable) == PrescriptionFormularFlag.Chargeable;
            this._Rezept.notfall = (flags & PrescriptionFormularFlag.Noctu) == PrescriptionFormularFlag.Noctu;
            this._Rezept.sonstigerKt = (flags & PrescriptionFormularFlag.Misc) == PrescriptionFormularFlag.Misc;
            this._Rezept.sprechstundenbedarf = (flags & PrescriptionFormularFlag.ClinicConsumable) == PrescriptionFormularFlag.ClinicConsumable;
            this._Rezept.unfall = (flags & PrescriptionFormularFlag.PrivateAccident) == PrescriptionFormularFlag.PrivateAccident;
        }

        /// <summary>
        /// Sets the kv details.
        /// </summary>
        /// <param name="prescription">The prescription.</param>
        /// <param name="flags">The flags.</param>
        private void SetKvDetails(GetFormularPrescriptionResponse prescription, PrescriptionFormularFlag flags)
        {
            // kvDetails is assigned only when FormularData.Type equals 1; for any other type it is
            // left untouched.
            if (prescription.FormularData.Type == 1)
            {
                var kvDetails = new RezeptKvDetails
                {
                    begruendungspflicht = (flags & PrescriptionFormularFlag.ReasonRequested) == PrescriptionFormularFlag.ReasonRequested,
                    hilfsmittel = (flags & PrescriptionFormularFlag.Additive) == PrescriptionFormularFlag.Additive,
                    impfstoff = (flags & PrescriptionFormularFlag.Serum) == PrescriptionFormularFlag.Serum,
                };

                this._Rezept.kvDetails = kvDetails;
            }
        }

        /// <summary>
        /// Sets the prescription dates.
        /// </summary>
        /// <param name="prescription">The prescription.</param>
        private void SetPrescriptionDates(GetFormularPrescriptionResponse prescription)
        {
            var datesOfPrescription = new Verordnungszeitpunkte
            {
                erstellt = prescription.CreationDate.Value,
                geaendert = prescription.LastUpdate,
                gedruckt = prescription.PrintedDate == null ? DateTime.MinValue : prescription.PrintedDate.Value,
                geloescht = prescription.DeletedDate == null ? DateTime.MinValue : prescription.DeletedDate.Value

            };

            this._Rezept.verordnungsZeitpunkte = datesOfPrescription;
        }

        /// <summary>
        /// Sets the work accident.
        /// </summary>
        /// <param name="prescription">The prescription.</param>
        /// <param name="flags">The flags.</param>
        private void SetWorkAccident(GetFormularPrescriptionResponse prescription, PrescriptionFormularFlag flags)
        {
            // In the rezept xml there has to be a arbeitsunfall element
            // if this flag is set.
            if ((flags & PrescriptionFormularFlag.WorkAccident) == PrescriptionFormularFlag.WorkAccident)
            {
                // A set flag with no accident date leaves both fields as they are. A date with a
                // null or empty Employer makes Validate throw later, provided drugs are present. A
                // date without the flag is ignored.
                if (prescription.FormularData.DateOfAccident != null)
                {
                    this._Rezept.arbeitsunfallDatum = prescription.FormularData.DateOfAccident.Value;
                    this._Rezept.arbeitsunfallOrt = prescription.FormularData.Employer;
                }
            }
        }
        #endregion
    }
}
