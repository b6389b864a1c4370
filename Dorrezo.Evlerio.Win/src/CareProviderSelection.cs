/*
 * Offers the billing numbers of a cost center's care providers in a combo box and reports the
 * chosen one. SetDataSource adds one item per provider number, plus one per ASV team number under
 * it. Each item's Tag is a KeyValuePair of the provider ID and either [number] or [number, ASV
 * team number]. Selecting an item, whether by the user, SetDataSource,
 * RefreshCareProviderSelection or SetSelectedCareProvider, runs the SelectedValueChanged handler.
 * That handler copies the Tag into the selected fields and raises CareProviderChanged with the
 * patient ID, carried in CareProviderSelectionChangedEventArgs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Dorrezo.Evlerio.Beo.Forms;
using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.Win
{
    public class CareProviderSelection : ComboBox
    {
        /// <summary>
        /// Only passed on in CareProviderChanged; the control does not use it otherwise.
        /// </summary>
        private long _PatientId;

        /// <summary>
        /// These fields are set from an item's Tag by the SelectedValueChanged handler and by
        /// SetSelectedCareProvider; the ASV number is null for a plain item selected by the user.
        /// </summary>
        private CareProvider _SelectedCareProvider;
        private string _SelectedCareProviderNumber;
        private string _SelectedCareProviderASVNumber;

        private System.ComponentModel.IContainer components = null;

        public event EventHandler<CareProviderSelectionChangedEventArgs> CareProviderChanged;

        /// <summary>
        /// Fallback number for a provider with no numbers of its own, so each enabled provider
        /// still gets one item.
        /// </summary>
        private string _DefaultNumber = "999999900";

        /// <summary>
        /// default constructor
        /// </summary>
        public CareProviderSelection()
        {
            InitializeComponent();
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="container"></param>
        public CareProviderSelection(IContainer container)
        {
            ///Required for Windows.Forms Class Composition Designer support
            container.Add(this);
            InitializeComponent();
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="patientID">Patient ID</param>
        /// <param name="cc">Cost center</param>
        public CareProviderSelection(long patientID, CostCenterBase cc)
            : this()
        {
            // DropDownList allows only listed items, so a selection always comes from a Tag built
            // here.
            this.DropDownStyle = ComboBoxStyle.DropDownList;
            _PatientId = patientID;
            SetDataSource(cc);
        }

        /// <summary>
        /// Rebuilds the items for another cost center and tries to keep the number and ASV number
        /// chosen before.
        /// </summary>
        public void RefreshCareProviderSelection(CostCenterBase cc)
        {
            // Copied first because SetDataSource selects index 0, and the SelectedValueChanged
            // handler then overwrites the fields.
            string previousNumber = _SelectedCareProviderNumber;
            string previousASVNumber = _SelectedCareProviderASVNumber;

            SetDataSource(cc);

            foreach (ComboBoxItem item in this.Items)
            {
                KeyValuePair<long, string[]> kvitem = (KeyValuePair<long, string[]>)item.Tag;

                // Matches on number only, not provider ID, and an item with one entry ignores the
                // ASV number. The loop keeps the last match, and ASV items follow their plain
                // item. So with a previous [n, a], item [n, a] wins over [n]; with a previous
                // plain [n], only [n] matches.
                if (kvitem.Value[0].Equals(previousNumber) &&
                    (kvitem.Value.Length > 1 ? kvitem.Value[1].Equals(previousASVNumber) : true))
                {
                    this.SelectedItem = item;
                }
            }

            // Falls back to the first item when nothing is selected and the list is not empty.
            if (this.SelectedIndex == -1 && this.Items.Count > 0)
            {
                this.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// For a CostCenter, takes providers from its AbrechnungsInfo entries for the current user;
        /// for a CostCenterAnnex, from its own CareProviders. Any other subtype leaves the list
        /// empty.
        /// </summary>
        internal void SetDataSource(CostCenterBase costCenter)
        {
            if (costCenter == null)
            {
                throw new ArgumentNullException("costCenter");
            }

            this.Items.Clear();
            // Provider IDs already added, so a provider met in several entries gets its items only
            // once.
            List<long> ids = new List<long>();

            if (costCenter is CostCenter)
            {
                foreach (AbrechnungsInfo abrechnung in costCenter.GetAbrechnungsInfos(World.Instance.CurrentUser))
                {
                    AddComboBoxItemIfPossible(ref ids, abrechnung.RelatedCareProvider);
                }
            }
            else if (costCenter is CostCenterAnnex)
            {
                foreach (CareProvider careProvider in (costCenter as CostCenterAnnex).CareProviders)
                {
                    AddComboBoxItemIfPossible(ref ids, careProvider);
                }
            }

            this.DisplayMember = "Text";
            this.ValueMember = "Tag";

            // Disabled with zero or one item, since there is then nothing to choose.
            this.Enabled = (this.Items.Count > 1);

            if (this.Items.Count > 0)
            {
                // Items.Clear left no selection, so this raises SelectedValueChanged, and the
                // selected fields and CareProviderChanged follow the first item.
                this.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Adds nothing for a provider already seen or disabled; a disabled provider is not
        /// recorded in careProviderIds.
        /// </summary>
        private void AddComboBoxItemIfPossible(ref List<long> careProviderIds, CareProvider careProvider)
        {
            if (careProviderIds.Contains(careProvider.ID))
            {
                return;
            }

            if (!careProvider.Enabled)
            {
                return;
            }
            // We must have at least some LANR in the care provider
            // OR a number 999999900
            if (careProvider.CareProviderNumbers == null || careProvider.CareProviderNumbers.Items.Count == 0)
            {
                // The Tag holds the provider ID and a one-entry array with the fallback number.
                this.Items.Add(new ComboBoxItem(
                    this.GetCareProviderSelectionText(careProvider, _DefaultNumber),
                    new KeyValuePair<long, string[]>(careProvider.ID, new string[] { _DefaultNumber })));
            }
            else
            {
                foreach (string kvNumber in careProvider.CareProviderNumbers.Items)
                {
                    this.Items.Add(new ComboBoxItem(
                    this.GetCareProviderSelectionText(careProvider, kvNumber),
                    new KeyValuePair<long, string[]>(careProvider.ID, new string[] { kvNumber })));

                    // Each ASV team number tied to this number gets its own item right after the
                    // plain one, tagged with number and team number. Example: number A with teams
                    // T1 and T2 gives the items [A], [A, T1], [A, T2].
                    List<CareProviderASVNumberData> ASVInfos = careProvider.CareProviderNumbers.ASVNumbersForLANR(kvNumber);
                    if (ASVInfos != null)
                    {
                        foreach (CareProviderASVNumberData ASVInfo in ASVInfos)
                        {
                            this.Items.Add(new ComboBoxItem(
                                this.GetCareProviderSelectionTextASV(careProvider, ASVInfo.ASVTeamNumber, kvNumber),
                                    new KeyValuePair<long, string[]>(careProvider.ID, new string[] { kvNumber, ASVInfo.ASVTeamNumber })));
                        }
                    }
                }
            }
            careProviderIds.Add(careProvider.ID);
        }

        /// <summary>
        /// Reads the selected item's Tag into the selected fields, looks the provider up by ID and
        /// raises CareProviderChanged. A null or non-ComboBoxItem selection changes nothing.
        /// </summary>
        private void CareProviderSelection_SelectedValueChanged(object sender, EventArgs e)
        {
            if (this.SelectedItem == null || !(this.SelectedItem is ComboBoxItem))
            {
                return;
            }

            KeyValuePair<long, string[]> cpNumber = (KeyValuePair<long, string[]>)(this.SelectedItem as ComboBoxItem).Tag;
            _SelectedCareProviderNumber = cpNumber.Value[0];
            _SelectedCareProvider = CareProvider.FindByID(cpNumber.Key);

            if (cpNumber.Value.Length > 1)
                _SelectedCareProviderASVNumber = cpNumber.Value[1];
            else
                _SelectedCareProviderASVNumber = null;

            if (CareProviderChanged != null)
            {
                CareProviderChanged(this, new CareProviderSelectionChangedEventArgs(_PatientId, _SelectedCareProvider, _SelectedCareProviderNumber, _SelectedCareProviderASVNumber));
            }
        }

        /// <summary>
        /// Selects the item matching the given provider ID and numbers. Does nothing before any
        /// item has been selected, or when the given key already matches the current selection.
        /// </summary>
        public void SetSelectedCareProvider(KeyValuePair<long, string[]> careProviderNumber)
        {
            if (_SelectedCareProvider == null)
            {
                return;
            }

            // A one-entry key matches whatever ASV number is current; a two-entry key also needs
            // an equal, non-blank ASV number.
            if (_SelectedCareProvider.ID == careProviderNumber.Key && _SelectedCareProviderNumber.Equals(careProviderNumber.Value[0]) &&
                (careProviderNumber.Value.Length > 1 ? !string.IsNullOrWhiteSpace(_SelectedCareProviderASVNumber) && _SelectedCareProviderASVNumber.Equals(careProviderNumber.Value[1]) : true))
            {
                return;
            }

            _SelectedCareProvider = CareProvider.FindByID(careProviderNumber.Key);
            _SelectedCareProviderNumber = careProviderNumber.Value[0];


            if (careProviderNumber.Value.Length > 1)
                _SelectedCareProviderASVNumber = careProviderNumber.Value[1];

            // Setting SelectedItem raises SelectedValueChanged, which reloads the fields from the
            // item and raises CareProviderChanged; with several matches the last one stays
            // selected.
            foreach (ComboBoxItem item in this.Items)
            {
                KeyValuePair<long, string[]> kvitem = (KeyValuePair<long, string[]>)(item).Tag;

                if (kvitem.Key == _SelectedCareProvider.ID &&
                    kvitem.Value[0].Equals(_SelectedCareProviderNumber) &&
                    (kvitem.Value.Length > 1 ? !String.IsNullOrWhiteSpace(_SelectedCareProviderASVNumber) && _SelectedCareProviderASVNumber.Equals(kvitem.Value[1]) : true))
                {
                    this.SelectedItem = item;
                }
            }
        }

        public CareProvider SelectedCareProvider
        {
            get { return _SelectedCareProvider; }
        }

        public string SelectedCareProviderNumber
        {
            get { return _SelectedCareProviderNumber; }
        }

        public string SelectedCareProviderASVNumber
        {
            get { return _SelectedCareProviderASVNumber; }
        }

        /// <summary>
        /// Builds "(Token) xx-Name, Vorname", where xx is the number's last two characters: number
        /// "123456789" gives "89". The number needs at least two characters, or Substring throws.
        /// </summary>
        private string GetCareProviderSelectionText(CareProvider cp, string number)
        {
            return string.Format("({0}) {1}-{2}, {3}",
                        cp.Token,
                        number.Substring(number.Length - 2),
                        cp.Name,
                        cp.Vorname);
        }

        /// <summary>
        /// Uses the same layout with the ASV team number in place of the token, prefixed by "ASV:".
        /// </summary>
        private string GetCareProviderSelectionTextASV(CareProvider cp, string AsvNumber, string LANR)
        {
            return string.Format("ASV: {0} {1}-{2}, {3}",
                        AsvNumber,
                        LANR.Substring(LANR.Length - 2),
                        cp.Name,
                        cp.Vorname);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CareProviderSelection
            // 
            this.SelectedValueChanged += new System.EventHandler(this.CareProviderSelection_SelectedValueChanged);
            this.ResumeLayout(false);

        }
    }

    /// <summary>
    /// Snapshot of the selection passed to CareProviderChanged; the values are fixed at
    /// construction.
    /// </summary>
    public class CareProviderSelectionChangedEventArgs : EventArgs
    {
        private long _PatientId;

        private CareProvider _SelectedCareProvider;
        private string _SelectedCareProviderNumber;
        private string _SelectedCareProviderASVNumber;

        /// <summary>
        /// getter for the id of the patient
        /// </summary>
        public long PatientId
        {
            get { return _PatientId; }
        }

        /// <summary>
        /// Getter for the selected care provider
        /// </summary>
        public CareProvider SelectedCareProvider
        {
            get { return _SelectedCareProvider; }
        }

        /// <summary>
        /// Getter for Selected Care Provider Number
        /// </summary>
        public string SelectedCareProviderNumber
        {
            get { return _SelectedCareProviderNumber; }
        }

        public string SelectedCareProviderASVNumber
        {
            get { return _SelectedCareProviderASVNumber; }
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="patientId"></param>
        /// <param name="selectedCareProvider"></param>
        /// <param name="selectedCareProviderNumber"></param>
        public CareProviderSelectionChangedEventArgs(long patientId, CareProvider selectedCareProvider, string selectedCareProviderNumber)
            : this(patientId, selectedCareProvider, selectedCareProviderNumber, null) { }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="patientId"></param>
        /// <param name="selectedCareProvider"></param>
        /// <param name="selectedCareProviderNumber"></param>
        /// <param name="selectedCareProviderASVNumber"></param>
        public CareProviderSelectionChangedEventArgs(long patientId, CareProvider selectedCareProvider, string selectedCareProviderNumber, string selectedCareProviderASVNumber)
        {
            _PatientId = patientId;
            _SelectedCareProvider = selectedCareProvider;
            _SelectedCareProviderNumber = selectedCareProviderNumber;
            _SelectedCareProviderASVNumber = selectedCareProviderASVNumber;
        }
    }
}
