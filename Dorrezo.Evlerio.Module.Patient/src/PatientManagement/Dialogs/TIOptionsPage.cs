/*
 * Loads Telematik settings from three property containers into the page's controls and writes them
 * back. The containers are per cost center, per user and workstation, and system-wide (owner 0).
 * Most controls save at once from their change handlers. ApplyChanges saves every value again. The
 * shared initializing flag blocks those handlers while values are set in code and while a save is
 * running. Turning eRP on asks for consent once per page instance. Checking either connector box
 * first asks for a password.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Legacy.Contract;
using Dorrezo.Evlerio.Services.Legacy.Patient.Contract;

namespace Dorrezo.Evlerio.Module.Patient.PatientManagement.Dialogs
{
    public partial class TIOptionsPage : OptionPage
    {
        /// <summary>
        /// True while controls are filled in code or a save is running. Every save method and the
        /// eRP and password handlers return early while it is set, so setting Checked in code
        /// writes nothing and shows no dialog.
        /// </summary>
        private bool initializing = false;
        /// <summary>
        /// Set as soon as the consent box is shown, whatever the answer. Later Ja selections on
        /// this page instance therefore save without asking again.
        /// </summary>
        private bool consentAlreadyShown = false;

        public TIOptionsPage()
        {
            InitializeComponent();
        }

        protected override void InitializePage()
        {
            // Raises the flag around the base call, so any control changes made there do not reach
            // the save handlers.
            initializing = true;
            base.InitializePage();
            initializing = false;
        }

        protected override void OnLoad(EventArgs e)
        {
            // The flag stays up until the end of OnLoad, so the Checked assignments below do not
            // save, ask for consent or ask for the password.
            initializing = true;
            base.OnLoad(e);

            // eAU
            IPropertyContainer container = GetCostCenterContainer();
            bool eAUActivated = true;
            // A missing key counts as enabled, so eAU starts on Ja, while eRP below starts on
            // Nein.
            eAUActivated = container.GetBoolean("eAUActivated_Mandatory", true);

            this.rbeAUJa.Enabled = true;
            this.rbeAUNein.Enabled = true;

            if (eAUActivated)
                this.rbeAUJa.Checked = true;
            else
                this.rbeAUNein.Checked = true;

            // eRP
            container = GetCostCenterContainer(true);
            bool eRPActivated = container.GetBoolean("eRPActivated", false);

            if (eRPActivated)
                this.rbeRPJa.Checked = true;
            else
                this.rbeRPNein.Checked = true;

            IPropertyContainer userContainer = GetUserWorkstationPropertyContainer();
            // This value is per user and per workstation, not per cost center.
            this.cbHideSignaturePreview.Checked = userContainer.GetBoolean("HideSignatureDialogue", false);

            // system container
            IPropertyContainer systemContainer = GetSystemPropertyContainer();
            bool isRU = systemContainer.GetBoolean("KonnektorIsInRU", false);
            this.cbIsRU.Checked = isRU;
            bool isTitus = systemContainer.GetBoolean("KonnektorIsTiTusOrKoPS", false);
            this.cbIsTitusOrKoPS.Checked = isTitus;

            bool oneClickViaKIM = systemContainer.GetBoolean("UseKIMFor1Click", false);
            this.cbOneClickViaKIM.Checked = oneClickViaKIM;

            initializing = false;
        }

        /// <summary>
        /// Writes every value again, even those the handlers already saved. This is the only place
        /// a switch of eRP to Nein is stored, because rbeRP_CheckedChanged returns early for Nein.
        /// </summary>
        protected override void ApplyChanges()
        {
            base.ApplyChanges();

            IPropertyContainer container = GetCostCenterContainer();
            container.SetBoolean("eAUActivated_Mandatory", this.rbeAUJa.Checked);
            AppRuntime.PropertyService.SaveProperties(container);

            container = GetCostCenterContainer(true);
            container.SetBoolean("eRPActivated", this.rbeRPJa.Checked);
            AppRuntime.PropertyService.SaveProperties(container);

            IPropertyContainer userContainer = GetUserWorkstationPropertyContainer();
            userContainer.SetBoolean("HideSignatureDialogue", this.cbHideSignaturePreview.Checked);
            AppRuntime.PropertyService.SaveProperties(userContainer);

            IPropertyContainer systemContainer = GetSystemPropertyContainer();
            systemContainer.SetBoolean("KonnektorIsInRU", this.cbIsRU.Checked);
            systemContainer.SetBoolean("KonnektorIsTiTusOrKoPS", this.cbIsTitusOrKoPS.Checked);
            systemContainer.SetBoolean("UseKIMFor1Click", this.cbOneClickViaKIM.Checked);
            AppRuntime.PropertyService.SaveProperties(systemContainer);
        }

        /// <summary>
        /// Each call also rewrites lbleRPSettings with the selected cost center's name, so the
        /// label follows whichever cost center is current when the page loads or saves.
        /// </summary>
        private IPropertyContainer GetCostCenterContainer(bool considerAnnexID = false)
        {
            IUserManagementService userService = ServiceManager.GetService<IUserManagementService>();
            CostCenterBase selectedCostCenter = userService.GetSelectedCostCenter();
            this.lbleRPSettings.Text = "eRP für diese Betriebsstätte (" + selectedCostCenter.ToString() + ") aktivieren";
            // Without considerAnnexID this calls GetSelectedCostCenter a second time and uses its
            // ID.
            long costCenterId = considerAnnexID ? userService.GetSelectedCostCenterPartyId() : userService.GetSelectedCostCenter().ID;
            return AppRuntime.PropertyService.GetPropertyContainer(costCenterId, UncPathHelper.BuildDbsUncPath("/TI_Modules/"), false);
        }

        private IPropertyContainer GetUserWorkstationPropertyContainer()
        {
            // Keyed by the current user's party ID under a path that contains the workstation
            // name. The same user gets separate settings on each machine.
            IPropertyContainer container =
                AppRuntime.PropertyService.
                GetPropertyContainer(((Party)World.Instance.CurrentUser).ID, UncPathHelper.BuildDbsUncPath("/PatientManagement/ComputerName/" + Dorrezo.Evlerio.Client.AppRuntime.GetWorkStationName() + "/"), false);
            return container;
        }

        private IPropertyContainer GetSystemPropertyContainer()
        {
            // Owner id 0 with the same "/TI_Modules/" path as the cost-center containers gives a
            // single system-wide container.
            return AppRuntime.
                PropertyService.GetPropertyContainer(0L, UncPathHelper.BuildDbsUncPath("/TI_Modules/"), false);
            }

        /// <summary>
        /// Both eAU buttons share this handler. It saves the current rbeAUJa state no matter which
        /// button raised the event.
        /// </summary>
        private void rbeAU_CheckedChanged(object sender, EventArgs e)
        {
            SaveeAUState();
        }

        private void rbeRP_CheckedChanged(object sender, EventArgs e)
        {
            if (initializing) { return; }
            // Choosing Nein, or the Ja button's uncheck event, ends here without saving.
            if (this.rbeRPNein.Checked) return;
            if (this.rbeRPJa.Checked)
            {
                if (!consentAlreadyShown)
                {
                    // If the user declines, Nein is checked instead. Its event returns at the Nein
                    // check above, so nothing is saved.
                    if (!Show_eRPConsent())
                    {
                        this.rbeRPNein.Checked = true;
                        return;
                    }
                }
            }
            SaveeRPState();
        }

        private bool Show_eRPConsent()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("Um das eRezept nutzen zu können, müssen Sie folgender Einverständniserklärung zustimmen:");
            sb.AppendLine();

            sb.AppendLine("Benötigte Bereiche:");
            sb.AppendLine("Zugriff auf die E-Rezept-Funktionalität.");
            sb.AppendLine("Der Zugriff auf den ID-Token");
            sb.AppendLine();

            sb.AppendLine("Benötigte Zugriffe:");
            sb.AppendLine("Zustimmung zur Verarbeitung der Rolle");
            sb.AppendLine("Zustimmung zur Verarbeitung der Organisationszugehörigkeit");
            sb.AppendLine("Zustimmung zur Verarbeitung der Id (z.B. Krankenversichertennummer, Telematik-Id)");
            sb.AppendLine("Zustimmung zur Verarbeitung des Vornamens");
            sb.AppendLine("Zustimmung zur Verarbeitung des Vornamens und Nachnamens");
            sb.AppendLine("Zustimmung zur Verarbeitung des Nachnamens");
            sb.AppendLine();
            sb.AppendLine("Stimmen Sie den o.g. Punkten zu?");

            // The flag is set before the box appears, so declining also counts as shown.
            consentAlreadyShown = true;
            // Yes is the default button, so Enter accepts.
            return (MessageBox.Show(sb.ToString(), "Bestätigung erforderlich", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes);
        }
        /// <summary>
        /// Raising the flag during the save keeps CheckedChanged events set off while saving from
        /// saving again.
        /// </summary>
        private void SaveeAUState()
        {
            if (initializing) { return; }
            initializing = true;
            IPropertyContainer container = GetCostCenterContainer();
            container.SetBoolean("eAUActivated_Mandatory", rbeAUJa.Checked);
            // Writes both eAU keys with the same value, while OnLoad and ApplyChanges only use
            // eAUActivated_Mandatory.
            container.SetBoolean("eAUActivated", rbeAUJa.Checked);
            AppRuntime.PropertyService.SaveProperties(container);
            initializing = false;
        }

        private void SaveeRPState()
        {
            if (initializing) { return; }
            initializing = true;
            IPropertyContainer container = GetCostCenterContainer(true);
            container.SetBoolean("eRPActivated", rbeRPJa.Checked);
            AppRuntime.PropertyService.SaveProperties(container);
            initializing = false;
        }

        /// <summary>
        /// Same pattern as the other save methods: skip while the flag is up, raise it, write one
        /// key to the system container, save, lower it.
        /// </summary>
        private void SaveeRUState()
        {
            if (initializing) { return; }
            initializing = true;
            IPropertyContainer container = GetSystemPropertyContainer(); 
            container.SetBoolean("KonnektorIsInRU", cbIsRU.Checked);
            AppRuntime.PropertyService.SaveProperties(container);
            initializing = false;
        }

        private void SaveTiTusOrKoPSState()
        {
            if (initializing) { return; }
            initializing = true;
            IPropertyContainer container = GetSystemPropertyContainer();
            container.SetBoolean("KonnektorIsTiTusOrKoPS", cbIsTitusOrKoPS.Checked);
            AppRuntime.PropertyService.SaveProperties(container);
            initializing = false;
        }

        private void SaveOneClickViaKIMState()
        {
            if (initializing) { return; }
            initializing = true;
            IPropertyContainer container = GetSystemPropertyContainer();
            container.SetBoolean("UseKIMFor1Click", cbOneClickViaKIM.Checked);
            AppRuntime.PropertyService.SaveProperties(container);
            initializing = false;
        }

        private void cbIsRU_CheckedChanged(object sender, EventArgs e)
        {
            SaveeRUState();
        }

        private void cbIsTitusOrKoPS_CheckedChanged(object sender, EventArgs e)
        {
            SaveTiTusOrKoPSState();
        }

        /// <summary>
        /// Both connector boxes share this handler. A password is only asked for when the box is
        /// Unchecked, that is, about to be checked. Unchecking always goes through.
        /// </summary>
        private void cbIsRUIsTitus_BeforeCheckStateChanged(object sender, CancelEventArgs e)
        {
            if (initializing) { return; }
            if (((Infragistics.Win.UltraWinEditors.UltraCheckEditor)sender).CheckState == CheckState.Unchecked)
            {
                Client.Dialogs.InputDialog inputDialog = new Client.Dialogs.InputDialog(Client.Dialogs.DialogInputType.password, "Eingeschränkter Zugriff", "Berechtigungspasswort:");
                // Cancelling the dialog and entering a value that does not match the fixed string
                // both set e.Cancel. The box then stays unchecked and CheckedChanged does not
                // save.
                if (inputDialog.ShowDialog() == DialogResult.OK)
                {
                    if (inputDialog.Value != "<PERMISSION_PASSWORD>")
                        e.Cancel = true;
                }
                else
                    e.Cancel = true;
            }
        }

        /// <summary>
        /// Saves right away to the system container, so the choice applies to every user and cost
        /// center.
        /// </summary>
        private void cbOneClickViaKIM_CheckedChanged(object sender, EventArgs e)
        {
            SaveOneClickViaKIMState();
        }
    }
}
