namespace Dorrezo.Evlerio.Module.Medication.MedicationRebates
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;

    using Dorrezo.Evlerio.Beo.PatientManagement;
    using Dorrezo.Evlerio.Beo.ScheinManagement;
    using Dorrezo.Evlerio.Client;
    using Dorrezo.Evlerio.Client.Services;
    using Dorrezo.Evlerio.Client.UI;
    using Dorrezo.Evlerio.Security;
    using Dorrezo.Evlerio.Security.Wrapper;
    using Dorrezo.Evlerio.Services.Medication.MedicationRebates.Contract;

    using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;

    /// <summary>
    /// Abstraktes Darstellungspräsentationsmodell für die Rabattliste
    /// </summary>
    public abstract class AbstractRebatesViewPresenter
    {
        /// <summary>
        /// Aufgerufenes Package.
        /// </summary>
        protected PackageData _InitialPackage;

        /// <summary>
        /// Catalogs-Service, der über DI injeziert wird.
        /// </summary>
        protected readonly ICatalogsService _CatalogsService;

        /// <summary>
        /// Ansicht für das Presenter-Objekt.
        /// </summary>
        protected readonly IRebatesView _RebatesView;

        /// <summary>
        /// Ersetzungen für <c>Package</c>.
        /// </summary>
        protected List<SubstitutionResult> _Substitutions;

        /// <summary>
        /// Gibt <c>true</c> zurück, wenn nur das Ausgangs-Package angezeigt wird,
        /// ansonsten <c>false</c>.
        /// </summary>
        internal bool DisplaysOnlyInitialPackage { get; private set; }

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="AbstractRebatesViewPresenter" />-Klasse.
        /// </summary>
        /// <param name="rebatesView">Objektinstanz für den Presenter.</param>
        /// <param name="catalogService">Catalogs-Service, der über DI injeziert wird.</param>
        /// <exception cref="ArgumentNullException">Ausgelöst, wenn <paramref name="rebatesView" /> <c>null</c> ist.</exception>
        protected AbstractRebatesViewPresenter(IRebatesView rebatesView, ICatalogsService catalogService)
        {
            // Both arguments are checked before any field is set, so a failed construction leaves
            // no half-built presenter.
            if (rebatesView == null)
            {
                throw new ArgumentNullException("rebatesView");
            }

            if (catalogService == null)
            {
                throw new ArgumentNullException("catalogService");
            }

            if (rebatesView == null)
            {
                throw new ArgumentNullException("rebatesView");
            }

            _RebatesView = rebatesView;
            _CatalogsService = catalogService;
        }

        /// <summary>
        /// Schließt die Ansicht im "Accept"-Chodus, so dass die IBetterPhysicianService.ShowRebatesList Methode "true" zurückgibt.
        /// </summary>
        public void Accept()
        {
            // Without a loaded package there is nothing to fall back to, so the dialog closes as
            // cancelled rather than accepted.
            if (_InitialPackage == null)
            {
                _RebatesView.Close(false);
                return;
            }

            if (_RebatesView.SelectedPackage == null)
            {
                // With no selection the doctor is asked whether to keep the initial package;
                // answering No leaves the dialog open.
                string Text = string.Format(SR.RebatesAcceptDialog_NoSelectionQuestion, _InitialPackage.Name);
                if (MessageDialog.YesNo(AppRuntime.MainWindow, Text, MessageBoxDefaultButton.Button1) == DialogResult.No)
                {
                    return;
                }

                // Selecting the initial package before closing guarantees that an accepted dialog
                // always carries a selection.
                _RebatesView.SelectPackage(_InitialPackage.PCN, true); 
            }

            _RebatesView.Close(true);
        }

        /// <summary>
        /// Schließt die Ansicht im "Cancel"-Modus.
        /// </summary>
        public void Cancel()
        {
            _RebatesView.Close(false);
        }

        /// <summary>
        /// Implementiert das eigentliche Laden der Ersetzungen für ein Package.
        /// </summary>
        /// <param name="initialPackage"><see cref="PackageData"/> des Packages.</param>
        /// <returns>Gibt <c>true</c> zurück, wenn das Laden erfolgreich war, ansonsten <c>false</c>.</returns>
        /// <exception cref="ArgumentNullException">Ausgelöst, wenn <paramref name="initialPackage" /> <c>null</c> ist.</exception>
        public bool Load(PackageData initialPackage)
        {
            if (initialPackage == null)
            {
                throw new ArgumentNullException("initialPackage");
            }

            // Stored before the view is touched so PostLoad and Accept can rely on it even if
            // loading substitutions fails.
            _InitialPackage = initialPackage;

            // Layout der View anpassen, Daten des Ausgangsrezeptes eintragen
            _RebatesView.BeginUpdate();
            // EndUpdate in the finally block always pairs with BeginUpdate, even when an exception
            // escapes.
            try
            {
                // Titel
                _RebatesView.Title = GetRebatesViewTitle();
                // Initalpackage
                if (_RebatesView.InitialPackageControls != null)
                {
                    // Null slots in the control array are skipped, so a view may leave some
                    // initial-package controls unset.
                    for (int I = 0; I < _RebatesView.InitialPackageControls.Length; I++)
                    {
                        if (_RebatesView.InitialPackageControls[I] != null)
                        {
                            _RebatesView.InitialPackageControls[I].Load(_InitialPackage);
                        }
                    }
                }

                // Ersetzungen neu laden
                SubstitutionResult[] arResult = null; 
                // Failures while fetching substitutions are shown to the user and swallowed; the
                // view then falls back to the initial package only.
                try
                {
                    string strIDCNam = string.Empty;
                    string strIK = string.Empty;

                    // Substitutions are requested only for an IvSchein with a patient
                    // participation; any other Schein leaves _Substitutions untouched.
                    Schein s = ServiceManager.GetService<IScheinManagementService>().CurrentSchein;
                    IvSchein currentSchein = s as IvSchein;
                    if (currentSchein != null && currentSchein.PatientParticipation != null)
                    {
                        // Aktuelle Patiententeilname für die Kostenstelle ermittelt
                        strIDCNam = currentSchein.PatientParticipation.IdentifyingContractName;
                        IPatientManagementService PatientMgmtTask = ServiceManager.GetService<IPatientManagementService>();
                        Patient pat = PatientMgmtTask.GetPatientByID(s.PatientId, AppRuntime.MainWindow);
                        // Aktuelle Krankenkasse holen
                        KVK cKvk = PatientMgmtTask.GetKvkByKvkID(s.KvkId);
                        // The IK from the card is only a starting value and is replaced by the
                        // main health IK for the cost center on the current day.
                        strIK = cKvk.IK;
                        // Krankenkasse mit Kostenstelle prüfen und ggf. ersetzen (z.B. IGN-Balken)
                         CostCenterBase currentCostCenter = CostCenter.FindByID(s.SurgeryId);
                        strIK = World.Instance.IntegratedCareContracts.GetMainHealthIk(currentCostCenter, strIK, DateTime.Today);

                        // Patient Alter
                        DateTime? birthDate = pat.BirthDayAsDateTime;

                        // The request combines contract name, care provider, cost center and the
                        // resolved IK, so contract-preferred packages can be matched.
                        SubstitutionRequest request = new SubstitutionRequest();
                        request.CareProviderId = currentSchein.PatientParticipation.CareProviderId;
                        request.CostCenterId = currentSchein.SurgeryId;
                        request.CompanyDetails = true;
                        request.Date = DateTime.Now;
                        request.Pcn = initialPackage.PCN;
                        request.IK = strIK;
                        request.PatientBirthDate = birthDate;
                        request.PatientSex = string.Empty;
                        request.IdentifyingName = strIDCNam;
                        request.ParticipationType = ParticipationType.OTHER;

                        arResult = _CatalogsService.GetSubstitutionDataFromRequest(request);
                        // An empty or null result keeps the previous _Substitutions, so a repeated
                        // Load can show an older list.
                        if (arResult != null && arResult.Length > 0)
                        {
                            _Substitutions = new List<SubstitutionResult>(arResult);
                        }

                        //12341 check for >65 
                        if (request.HzVContext)
                        {
                            var patientBirthDate = request.PatientBirthDate;
                            // The elderly-risk flag is kept only for patients older than 65; at 65
                            // or younger, or with an invalid date (age -1), the PRISCUS property
                            // is removed.
                            if (_Substitutions != null && patientBirthDate.HasValue && GetAgeAtSpecificDate(patientBirthDate.Value, DateTime.Today) <= 65)
                            {
                                foreach (var subresult in _Substitutions)
                                {
                                    foreach (var substitution in subresult.Data)
                                    {
                                        foreach (var data in substitution.Data)
                                        {
                                            if (data.PriscusList)
                                            {
                                                // Find returns null when no PRISCUS property exists;
                                                // the removal is then a no-op and the list stays
                                                // unchanged.
                                                data.Properties.Remove(data.Properties.Find(p => p.Code.Equals("PRISCUS")));
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    MessageDialog.ShowError(AppRuntime.MainWindow, e.Message);
                }

                // Ist in der Ersetzungsliste das Packages enthalten? 
                // Registerkarte aktivieren
                if (_Substitutions != null && _Substitutions.Count > 0 && _Substitutions[0].HasData)
                {
                    // The first substitution of the first result is treated as the equivalent
                    // group and excluded from the substitution tab below.
                    _RebatesView.EquivalentPackagesControl.Load(_Substitutions[0].Data[0]);

                    // Registerkarte Ersetzungen aktivieren
                    _RebatesView.SubstitutionControl.Clear();
                    foreach (SubstitutionResult result in _Substitutions)
                    {
                        if (result.HasData)
                        {
                            foreach (Substitution subst in result.Data)
                            {
                                if (!subst.Equals(_Substitutions[0].Data[0]))
                                {
                                    _RebatesView.SubstitutionControl.Add(subst);
                                }
                            }
                        }
                    }
                }

                // Only the initial package is offered when there are no substitutions, a single
                // error result, or one result holding fewer than two packages.
                if (_Substitutions == null 
                    || (_Substitutions.Count == 1 && _Substitutions[0].Error)
                    || (_Substitutions != null && _Substitutions.Count == 1 && _Substitutions[0].HasData && _Substitutions[0].Data.Count == 1 && _Substitutions[0].Data[0].HasData && _Substitutions[0].Data[0].Data.Count < 2))
                {
                    DisplaysOnlyInitialPackage = true;
                    if (_Substitutions == null || (_Substitutions.Count == 1 && _Substitutions[0].Error))
                    {
                        // An existing selection is kept; the initial package is selected only when
                        // nothing is selected yet.
                        if (_RebatesView.SelectedPackage == null)
                        {
                            _RebatesView.SelectPackage(_InitialPackage.PCN, true);
                        }
                    }
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                _RebatesView.EndUpdate();
            }

            // Called after EndUpdate so the selection made by PostLoad is applied to the fully
            // updated view.
            return PostLoad();
        }

        /// <summary>
        /// Aktualisiert die Informationen zum ausgewählten Package.
        /// </summary>
        public void OnSelectedPackageChanged()
        {
            PackageData selectedPackage = _RebatesView.SelectedPackage;

            // Aktuelle Selektion prüfen
            if (selectedPackage == null)
            {
                // Clearing all flags keeps stale markers of a previous package from showing when
                // the selection is removed.
                ResetSelectedPackageInformation();
                return;
            }

            SetSelectedPackageInformation(selectedPackage);
        }
        
        private void SetSelectedPackageInformation(PackageData package)
        {
            _RebatesView.SelectedPackageInformation.IsBTM = package.IsBTM;
            _RebatesView.SelectedPackageInformation.IsInPriscusList = package.PriscusList;
            _RebatesView.SelectedPackageInformation.IsLifestyle = package.IsLifeStyle;
            _RebatesView.SelectedPackageInformation.IsNegative = package.Negative;
            _RebatesView.SelectedPackageInformation.IsOTC = package.IsOTCProduct;
            _RebatesView.SelectedPackageInformation.IsOutOfSale = package.IsOutOfSale;
        }

        private void ResetSelectedPackageInformation()
        {
            _RebatesView.SelectedPackageInformation.IsBTM = _RebatesView.SelectedPackageInformation.IsInPriscusList = _RebatesView.SelectedPackageInformation.IsLifestyle = _RebatesView.SelectedPackageInformation.IsNegative = _RebatesView.SelectedPackageInformation.IsOTC = _RebatesView.SelectedPackageInformation.IsOutOfSale = false;
        }

        /// <summary>
        /// Wird nach dem Laden aufgerufen und wählt das Ausgangs-Package aus.
        /// Eine abgeleitete Klasse kann die Methode überschreiben.
        /// </summary>
        /// <returns>Gibt <c>true</c> zurück, wenn das Laden erfolgreich war, ansonsten <c>false</c>.</returns>
        protected virtual bool PostLoad()
        {
            // Passing false selects without the forced mode used in the fallback paths of Load and
            // Accept.
            _RebatesView.SelectPackage(_InitialPackage.PCN, false);
            return true;
        }

        /// <summary>
        /// Gibt den für den jeweiligen Presenter gültigen Titel
        /// auf Basis der gewählten Sicht zurück.
        /// </summary>
        /// <returns>Gibt den Titel der Presenter-Sicht zurück.</returns>
        protected abstract string GetRebatesViewTitle();

        /// <summary>
        /// Ermittelt für den übergebenen Geburtstag das Alter zu einem definierten Datum.
        /// </summary>
        /// <param name="birthDate">Geburtsdatum.</param>
        /// <param name="referenceDate">Stichtag zu dem das Alter gelten soll.</param>
        /// <returns>Gibt das Alter des Patienten zu dem angegebenen Stichtag zurück. Bei einem ungültigen Datum wird -1 zurückgegeben.</returns>
        private int GetAgeAtSpecificDate(DateTime birthDate, DateTime referenceDate)
        {
            // Ist das angegebene Datum gültig
            if (referenceDate.Date < birthDate.Date)
            {
                // A reference date before birth yields -1, which callers must treat as invalid
                // rather than as an age.
                return -1;
            }

            // Ermittlung Alter des Patienten
            int patientAgeInYears = (referenceDate.Year - birthDate.Year);
            // Shifting the reference date back by the year difference shows whether the birthday
            // has been reached that year, e.g. born 2000-06-10, reference 2024-03-01: 24 years,
            // shifted date 2000-03-01 lies before the birth date, so the age is 23.
            referenceDate = referenceDate.AddYears((patientAgeInYears * -1)); // Rückabbildung des Alters auf Stichtag

            if (referenceDate.Date < birthDate.Date)
            {
                patientAgeInYears--;
            }

            return patientAgeInYears;
        }
    }
}
