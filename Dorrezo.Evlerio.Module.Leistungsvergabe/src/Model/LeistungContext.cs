using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Weldelor;

namespace Dorrezo.Evlerio.Module.Leistungsvergabe.Model
{
    // Inside Dorrezo.Evlerio.Module the name Patient is the patient module's namespace.
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;

    /// <summary>
    /// Wraps the information and context (e.g. CallingWindow, GO, Schein) from the module
    /// </summary>
    public class LeistungContext
    {
        #region Attributes
        // members
        private IWin32Window _CallingWnd;
        private Schein _CurrentSchein;
        private Patient _CurrentPatient;
        private DateTime _DateOfPlacing;
        private long _StammdateiID;
        private CareProvider _CurrentCareProvider;
        private List<string> _Fachgruppen = new List<string>();
        private GebuehrenOrdnung _GO;
        private string _IdentifyingName;
        private string _FeeAnnexIdentifyingName;
		#endregion Attributes
		
		#region Initializing 
		
		/// <summary>
        /// Initializes a new instance of the <see cref="LeistungContext"/> class.
        /// </summary>
        /// <param name="callingWnd">The calling window.</param>
        /// <param name="dateOfPlacing">The date of placing.</param>
        /// <param name="identifyingName">Name of the identifying.</param>
        /// <param name="feeAnnexIdentifyingName">Name der Vergütungsergänzung</param>
        public LeistungContext(IWin32Window callingWnd, DateTime dateOfPlacing, string identifyingName,
            string feeAnnexIdentifyingName)
        {
            _CallingWnd = callingWnd;
            // -1 is the "not yet determined" marker that GetGebuehrenordnung checks for; it is set
            // before GetCurrentSelectedSchein so that a schein from the service can overwrite it
            // with its own FK4121.
            _GO = (GebuehrenOrdnung)Enum.ToObject(typeof(GebuehrenOrdnung), -1);
            // The care provider is read before the schein, so an IV-Schein with patient
            // participation keeps this provider and only falls back to the participation's
            // provider when none is selected.
            _CurrentCareProvider = GetCurrentCareProvider();
            // This also sets _IdentifyingName and _FeeAnnexIdentifyingName from the schein, or
            // clears them; the two assignments below then overwrite whatever was derived here with
            // the passed values.
            _CurrentSchein = GetCurrentSelectedSchein();
            // GetCurrentSelectedPatient runs SetInformationsBasedOnCurrentSchein a second time, so
            // the names are derived twice before being overwritten.
            _CurrentPatient = GetCurrentSelectedPatient();
            _IdentifyingName = identifyingName;
            // _DateOfPlacing is still default(DateTime) at this point, so any participation lookup
            // made during the calls above used that value rather than dateOfPlacing.
            _FeeAnnexIdentifyingName = feeAnnexIdentifyingName;

            // Falls am aktuellen Tag Leistungen an einem in der Vergangenheit liegenden Leistungstag eingegeben werden sollen,
            // wird als Branch der aktuelle Tag herangezogen
            if (dateOfPlacing.Date == DateTime.Today)
                _DateOfPlacing = DateTime.Now;
            else
                _DateOfPlacing = dateOfPlacing.Date;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LeistungContext"/> class.
        /// </summary>
        /// <param name="callingWnd">The calling window.</param>
        /// <param name="dateOfPlacing">The date of placing.</param>
        /// <param name="go">The go.</param>
        public LeistungContext(IWin32Window callingWnd, DateTime dateOfPlacing, GebuehrenOrdnung go = GebuehrenOrdnung.NONE)
            : this(callingWnd, dateOfPlacing, string.Empty, string.Empty)
        {
            // None is the same value as the -1 marker, so when go is left at None,
            // GetGebuehrenordnung loads the current schein's FK4121 lazily.
            if (_GO != go)
                _GO = go;
        }

        /// <summary>
        /// Konstruktor für einen <see cref="LeistungContext"/> anhand eines übergebenen Schein-Objektes.
        /// </summary>
        /// <param name="callingWnd">Fenster, von dem aus der Kontext angefordert wird. Wird z.B. als Owner von Dialogboxen benutzt.</param>
        /// <param name="dateOfPlacing">Datum, für welches der Leistungskontext bestimmt werden soll.</param>
        /// <param name="schein">Der zu übergebende Schein.</param>
        public LeistungContext(IWin32Window callingWnd, DateTime dateOfPlacing, Schein schein)
            : this(callingWnd, dateOfPlacing, schein, null)
        {
        }

        /// <summary>
        /// Konstruktor für einen <see cref="LeistungContext"/> anhand eines übergebenen Schein-Objektes.
        /// </summary>
        /// <param name="callingWnd">Fenster, von dem aus der Kontext angefordert wird. Wird z.B. als Owner von Dialogboxen benutzt.</param>
        /// <param name="dateOfPlacing">Datum, für welches der Leistungskontext bestimmt werden soll.</param>
        /// <param name="schein">Der zu übergebende Schein.</param>
        /// <param name="careProvider">Der Leistungserbringer, welcher in dem übergebenen Schein geführt ist</param>
        public LeistungContext(IWin32Window callingWnd, DateTime dateOfPlacing, Schein schein, CareProvider careProvider)
        {
            // Unlike the other constructor, _GO is not set to -1 first, so when schein is null _GO
            // stays at the enum's zero value and GetGebuehrenordnung will not fetch a schein
            // lazily.
            _CallingWnd = callingWnd;
            _CurrentSchein = schein;
            // This already calls SetInformationsBasedOnCurrentSchein, before the care provider is
            // set; the explicit call below repeats it once the provider is known.
            _CurrentPatient = GetCurrentSelectedPatient();
            if (careProvider == null)
                _CurrentCareProvider = GetCurrentCareProvider();
            else
                _CurrentCareProvider = careProvider;

            // The date is set only after this call, so the participation lookup inside sees
            // default(DateTime), not dateOfPlacing.
            SetInformationsBasedOnCurrentSchein();

            // Falls am aktuellen Tag Leistungen an einem in der Vergangenheit liegenden Leistungstag eingegeben werden sollen,
            // wird als Branch der aktuelle Tag herangezogen
            if (dateOfPlacing.Date == DateTime.Today)
                _DateOfPlacing = DateTime.Now;
            else
                _DateOfPlacing = dateOfPlacing.Date;
        }
		#endregion Initializing
		
        #region Private Members
        // HELPER methods
        private Schein CallServiceForCurrentSchein()
        {
            Schein currentSchein = null;
            IScheinManagementService scheinMgmtSvc = ServiceManager.GetService<IScheinManagementService>();
            if (scheinMgmtSvc != null)
            {
                // Only the service's current schein can change _GO here; a missing service or
                // schein leaves _GO and the result untouched (null).
                currentSchein = scheinMgmtSvc.CurrentSchein;
                if ((currentSchein != null) && (_GO != currentSchein.FK4121))
                    _GO = currentSchein.FK4121;
            }
            return currentSchein;
        }

        private Patient CallServiceForCurrentPatient()
        {
            Patient currentPatient = null;
            IPatientRecordService patientRecordService = ServiceManager.GetService<IPatientRecordService>();
            if (patientRecordService != null)
            {
                currentPatient = patientRecordService.CurrentPatient;
            }
            return currentPatient;
        }

        /// <summary>
        /// Derives _GO, _IdentifyingName and _FeeAnnexIdentifyingName from _CurrentSchein. Every
        /// path except an IV-Schein with patient participation clears both names, so names set from
        /// outside are lost on the next Get... call.
        /// </summary>
        private void SetInformationsBasedOnCurrentSchein()
        {
            // Es müssen noch ein paar Informationen für die Weiterbehandlung hinzugefügt werden, falls sich der
            // Leistungs-Kontext geändert hat oder der Kontext erstmalig erstellt wurde
            if (_CurrentSchein != null)
            {
                // Die Gebuehrenordnung des Scheines wird übernommen.
                if (_GO != _CurrentSchein.FK4121)
                    _GO = _CurrentSchein.FK4121;

                // Bei einem IV-Schein mit Patientenbeteiligung müssen der Identifizierer-Name und die Vergütungsergänzung
                // abgerufen werden.
                if ((_CurrentSchein is IvSchein) && ((_CurrentSchein as IvSchein).PatientParticipation != null))
                {
                    IvSchein iv = _CurrentSchein as IvSchein;
                    DateTime? participationValidityDate = null;

                    // Falls der LE noch nicht bestimmt wurde, so wird es aus der Patientenbeteiligung des Scheines bestimmt
                    if (_CurrentCareProvider == null)
                        _CurrentCareProvider = CareProvider.FindByID(iv.PatientParticipation.CareProviderId);

                    _IdentifyingName = iv.PatientParticipation.IdentifyingContractName;

                    // The provider is looked up again by the participation's id even when
                    // _CurrentCareProvider was given, so the participation always comes from the
                    // schein's provider. A null result from FindByID throws here.
                    CareProviderParticipation cpp = CareProvider.FindByID(iv.PatientParticipation.CareProviderId).getCareProviderParticipation(_IdentifyingName, _CurrentSchein.SurgeryId, _DateOfPlacing, participationValidityDate);
                    // Without a matching participation the fee annex name keeps its previous value
                    // instead of being cleared.
                    if (cpp != null)
                    {
                        _FeeAnnexIdentifyingName = cpp.FeeAnnexIdentifyingName;
                    }
                }
                else
                {
                    _FeeAnnexIdentifyingName = string.Empty;
                    _IdentifyingName = string.Empty;
                }
            }
            else
            {
                _FeeAnnexIdentifyingName = string.Empty;
                _IdentifyingName = string.Empty;
            }
        }

        /// <summary>
        /// Retrieves the currently selected Schein (from the service)
        /// </summary>
        /// <returns>the currently selected Schein within the module</returns>
        public Schein GetCurrentSelectedSchein()
        {
            // The service is queried only while no schein is held; once set, the schein is never
            // refreshed from the service.
            if (_CurrentSchein == null)
                _CurrentSchein = CallServiceForCurrentSchein();

            // Es müssen noch ein paar Informationen für die Weiterbehandlung hinzugefügt werden, falls sich der
            // Leistungs-Kontext geändert hat oder der Kontext erstmalig erstellt wurde
            SetInformationsBasedOnCurrentSchein();

            return _CurrentSchein;
        }

        /// <summary>
        /// Retrieves the currently selected Patient (from the service)
        /// </summary>
        /// <returns>the currently selected Patient within the KVDT module</returns>
        public Patient GetCurrentSelectedPatient()
        {
            if (_CurrentPatient == null)
                _CurrentPatient = CallServiceForCurrentPatient();

            // Es müssen noch ein paar Informationen für die Weiterbehandlung hinzugefügt werden, falls sich der
            // Leistungs-Kontext geändert hat oder der Kontext erstmalig erstellt wurde
            SetInformationsBasedOnCurrentSchein();

            return _CurrentPatient;
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Gets the calling window.
        /// </summary>
        public IWin32Window CallingWindow
        {
            get { return _CallingWnd; }
        }

        /// <summary>
        /// Gets the current date.
        /// </summary>
        public DateTime DateOfPlacing
        {
             get { return _DateOfPlacing; }
        }

        /// <summary>
        /// Gets the stammdatei ID.
        /// </summary>
        public long StammdateiID
        {
             get 
             {
                 // 0 and values below -1 trigger a fresh lookup on every read; -1 is kept as a
                 // stored result. A WELDELOR context stores 0, so it repeats the switch on each
                 // access.
                 if (_StammdateiID == 0 || _StammdateiID < -1)
                    SetStammdateiIDByDate(this.DateOfPlacing);

                 return _StammdateiID; 
             }
        }

        /// <summary>
        /// Gets or sets the name of the identifying.
        /// </summary>
        /// <value>The name of the identifying.</value>
        public string IdentifyingName
        {
            get { return _IdentifyingName; }
            set { _IdentifyingName = value; }
        }

        /// <summary>
        /// Gets or sets the name of the fee annex identifying.
        /// </summary>
        /// <value>The name of the fee annex identifying.</value>
        public string FeeAnnexIdentifyingName
        {
            get { return _FeeAnnexIdentifyingName; }
            set { _FeeAnnexIdentifyingName = value; }
        }

        /// <summary>
        /// Falls noch keine Fachgruppen bestimmt wurden, werden sie hier aus den Zusatzqualifikationen des ausgewählten LE
        /// und der Fachgruppe der ausgewählten Kostenstelle bestimmt. Diese Fachgruppen werden dann
        /// im LeistungContext für alle folgenden DoorMan-Anfragen zwischengespeichert.
        /// </summary>
        /// <returns>Liste mit der aktuellen Fachgruppe des Benutzers/Leistungserbringers</returns>
        public List<string> Fachgruppen
        {
            get 
            {
                // An empty list counts as "not yet loaded", so a provider without qualifications
                // and no selected cost centre causes a new service query on every read.
                if (_Fachgruppen.Count == 0)
                    SetFachgruppen();

                return _Fachgruppen; 
            }
        }

        public GebuehrenOrdnung GO
        {
            get { return _GO; }
            set { _GO = value; }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Retrieves the Gebuehrenordnung, which has to be used for all Leistung, eingabe in this context
        /// </summary>
        /// <remarks>
        /// The method has a lazy initilization, if the member _GO is not initialized with the object construction (i.e. by using the constructor with the Schein)
        /// </remarks>
        /// <returns>the Gebuehrenordnung for this LeistungContext (UGO for EBM and HÄVG, GOÄ vor GOÄ or G-BaÜ for Zahnärzte)</returns>
        /// <exception cref="LeistungsvergabeException">
        /// <list type="bullet">
        /// <item><description>if the Schein is null, when "all" information are needed</description></item>
        /// </list>
        /// </exception>
        public GebuehrenOrdnung GetGebuehrenordnung()
        {
            // falls die Gebührenordnung nicht bestimmt wurde, wird die aktuelle Gebührenordnung des aktuellen Scheines
            // abgerufen
            if ((int)_GO == -1)
            {
                // Loads the schein, which via SetInformationsBasedOnCurrentSchein replaces the -1
                // marker with the schein's FK4121.
                this.GetCurrentSelectedSchein();

                if (_CurrentSchein == null)
                {
                    throw new LeistungsvergabeException(SR.ScheinContextEx);
                }
                else
                {
                    return _GO;
                }
            }
            else
                return _GO;
        }

        public GOTyp GetGOMainType()
        {
            GebuehrenOrdnung go = GetGebuehrenordnung();
            switch (go)
            {
                case GebuehrenOrdnung.GOAE:
                case GebuehrenOrdnung.GoaeDkgnt:
                    return GOTyp.GOAE;
                default:
                    // The other schedules search the GOÄ catalogue's BG part (GOTyp 1, as the
                    // GOÄ data access reads UvGoae cyphers).
                    return GOTyp.BG;   // Field.POLKVDT_EBM_GEBUEHRENORDNUNG = 01 ist EBM
            }
        }

        /// <summary>
        /// Retrieves the identifying name from the schein.
        /// </summary>
        /// <returns>identifyingname, which is set in the patient page, if not the Identifyier will be fetch from EBM Add-On</returns>
        /// <exception cref="LeistungsvergabeException">
        /// <list type="bullet">
        /// <item><description>if the Schein is null, when "all" informations are needed</description></item>
        /// </list>
        /// </exception>
        public string GetIdentifyingName()
        {
            // Falls der Identifizierer bereits bestimmt wurde (entweder von außerhalb oder z.B. in der Eingabe HÄVG)
            // wird dieser zurückgegeben
            if (!string.IsNullOrEmpty(_IdentifyingName))
                return _IdentifyingName;

            // Ansonsten werden Informationen aus dem aktuellen Schein geholt
            GetCurrentSelectedSchein();
            // When the schein has no identifying name the result is string.Empty rather than an
            // exception; only a missing schein throws.
            if (_CurrentSchein == null)
            {
                throw new LeistungsvergabeException(SR.ScheinContextEx);
            }
            else
            {
                return _IdentifyingName;
            }
        }

        /// <summary>
        /// Retrieves the fee annex name.
        /// </summary>
        /// <returns>identifyingname, which is set in the patient page, if not the Identifyier will be fetch from EBM Add-On</returns>
        /// <exception cref="LeistungsvergabeException">
        /// <list type="bullet">
        /// <item><description>if the Schein is null, when "all" informations are needed</description></item>
        /// </list>
        /// </exception>
        public string GetFeeAnnexIdentifyingName()
        {
            // Falls der Identifizierer bereits bestimmt wurde (entweder von außerhalb oder z.B. in der Eingabe HÄVG)
            // wird dieser zurückgegeben
            if (!string.IsNullOrEmpty(_FeeAnnexIdentifyingName))
                return _FeeAnnexIdentifyingName;

            // Ansonsten werden Informationen aus dem aktuellen Schein geholt
            GetCurrentSelectedSchein();
            if (_CurrentSchein == null)
            {
                throw new LeistungsvergabeException(SR.ScheinContextEx);
            }
            else
            {
                return _FeeAnnexIdentifyingName;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [is goae schein].
        /// </summary>
        /// <value><c>true</c> if [is goae schein]; otherwise, <c>false</c>.</value>
        public bool IsGoaeSchein
        {
            // Each comparison calls GetGebuehrenordnung again; with an unresolved schedule and no
            // schein the first call already throws.
            get { return ((this.GetGebuehrenordnung() == GebuehrenOrdnung.GOAE) || (this.GetGebuehrenordnung() == GebuehrenOrdnung.UvGoae) || (this.GetGebuehrenordnung() == GebuehrenOrdnung.GoaeDkgnt)); }
        }

        /// <summary>
        /// Gets a value indicating whether [is WELDELOR schein].
        /// </summary>
        /// <value><c>true</c> if [is WELDELOR schein]; otherwise, <c>false</c>.</value>
        public bool IsWeldelorSchein
        {
            get
            {
                // WELDELOR alone is not enough; the schein must also carry an identifying name,
                // otherwise catalogue lookups fall through to GOÄ/EBM handling.
                return ((this.GetGebuehrenordnung() == GebuehrenOrdnung.WELDELOR) && !string.IsNullOrEmpty(this.GetIdentifyingName()));
            }
        }

        public User CurrentUser { get { return World.Instance.CurrentUser; } }

        #endregion

        #region Private Methods
        /// <summary>
        /// Falls der <see cref="LeistungContext"/> noch keine StammdatenID kennt, wird sie hier bestimmt, dies kann entweder über die EBM- oder GOAe-
        /// Katalogzugriffs-Klassen geschehen. Hierbei wird die neueste StammdatenID in der entsprechenden Tabelle bestimmt
        /// </summary>
        private void SetStammdateiIDByDate(DateTime date)
        {
            switch (GetGebuehrenordnung())
            {
                case GebuehrenOrdnung.GOAE:
                case GebuehrenOrdnung.GoaeDkgnt:
                case GebuehrenOrdnung.UvGoae:
                    // The three GOÄ variants share the GOÄ catalogue; WELDELOR has no Stammdatei and
                    // gets 0, everything else uses the EBM catalogue.
                    _StammdateiID = new GoaeCatalogueAccess().GetStammdateiID(date);
                    break;
                case GebuehrenOrdnung.WELDELOR:
                    _StammdateiID = 0;
                    break;
                default:
                    _StammdateiID = new EbmCatalogueAccess().GetStammdateiID(date);
                    break;
            }
        }

        /// <summary>
        /// Die aktuellen Fachgruppen des Benutzers/Leistungserbringers werden aus den Zusatzqualifikationen des ausgewählten LE
        /// und der Fachgruppe der ausgewählten KST/Betriebsstätte geholt und im LeistungContext gespeichert
        /// </summary>
        private void SetFachgruppen()
        {
            // This local shadows the field _CurrentCareProvider; the groups come from the provider
            // selected in the service, not from the context's provider.
            CareProvider _currentCareProvider = null;
            IUserManagementService umSvc = ServiceManager.GetService<IUserManagementService>();
            // Der Wert wird aus dem ausgewählten LE geholt.
            _currentCareProvider = umSvc != null ? umSvc.SelectedCareProvider : null;
            if (_currentCareProvider != null)
            {
                CostCenterBase actCostCenter = umSvc.GetSelectedCostCenter();

                // Qualifications may contain duplicates; only the cost centre's EBM code is
                // guarded against being added twice.
                _Fachgruppen.AddRange(_currentCareProvider.Zusatzqualifikationen);

                if (!_Fachgruppen.Contains(actCostCenter.VersorgungsauftragEBMCode))
                    _Fachgruppen.Add(actCostCenter.VersorgungsauftragEBMCode);
            }
        }

        /// <summary>
        /// Gets the selected <see cref="CareProvider">KV-Leistungserbringer/Belegarzt</see>.
        /// </summary>
        /// <returns>Selected KVLeistungserbringer or CareProviderWithCmGruppe</returns>
        public CareProvider GetCurrentCareProvider()
        {
            // Constructors call this before the field is set, so it returns the service's selected
            // provider without storing it.
            if (_CurrentCareProvider == null)
            {
                IUserManagementService umSvc = ServiceManager.GetService<IUserManagementService>();
                return umSvc != null ? umSvc.SelectedCareProvider : null;
            }
            else
                return _CurrentCareProvider;
        }
		#endregion
    }
}
