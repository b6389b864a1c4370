/*
 * Lets the user list, create, edit and delete connector contexts through IPatientManagementService
 * on an option page. LoadExistingContexts binds the list box to GetAllConnectorContexts. Choosing
 * an entry copies its values into the text boxes and keeps its ID in currentContextID, which
 * buildConnectorContext and Delete then use. New and Edit enable the details group box as edit
 * mode. Before the selection changes, before a new edit or delete starts, and when the page is
 * left, AskForDirtyDataSave offers to save or discard the pending edit. Apply and Delete write
 * through the service and reload the list.
 */
using System;
using System.ComponentModel;
using Dorrezo.Evlerio.Client;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Dorrezo.Evlerio.Services.Legacy.Contract.Patients;
using Dorrezo.Evlerio.Beo.TelematikInfrastruktur;

namespace Dorrezo.Evlerio.Module.Patient.PatientManagement.Dialogs
{
    /// <summary>
    /// Verwaltung von VPN-Kontexten aus der TI
    /// </summary>
    [ToolboxItem(false)]  // this hides the Toolbox Icon in VS2005
    public class ConnectorContextOptionPage : Dorrezo.Evlerio.Client.DocumentView.OptionPage
    {
        #region Constructor / Destructor

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="ConnectorContextOptionPage"/> Klasse.
        /// </summary>
        public ConnectorContextOptionPage()
        {
            #region Required designer standard

            // Creates the controls and wires the button Click handlers; the list box selection
            // handler is wired later, in OnLoad.
            InitializeComponent();

            #endregion

            // The service is fetched once per page instance, and every load, save and delete below
            // goes through this one reference.
            pmService = Dorrezo.Common.Services.ServiceManager.GetService<IPatientManagementService>();
        }

        #endregion      

        #region Event handling
        private void LbExistingContexts_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The fields are replaced only when no edit is pending, or the pending edit was saved
            // or discarded.
            if (AskForDirtyDataSave())
            {
                // SelectedItem is null when SelectedIndex is -1, which LoadExistingContexts sets
                // for an empty list or one with several entries; then the fields stay cleared.
                if (lbExistingContexts.SelectedItem != null)
                {
                    ClearContextFields();
                    gbSelectedContext.Text = "Gewählter Kontext";
                    // The list items are the ConnectorContext objects bound in
                    // LoadExistingContexts, so the cast matches the bound data.
                    FillContextFields((ConnectorContext)lbExistingContexts.SelectedItem);

                    // Edit and Delete only make sense once a stored context ID has been copied
                    // into currentContextID by FillContextFields.
                    btnEdit.Enabled = true;
                    btnDelete.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Fragt den Nutzer ob die geänderten Daten übernommen werden sollen
        /// </summary>
        private bool AskForDirtyDataSave()
        {
            // Whether this group box is enabled is the only marker for edit mode. New and Edit
            // enable it; Apply and Delete disable it.
            if (gbSelectedContext.Enabled) //Es wird gerade ein Contextdatensatz manipuliert
            {
                // Built from the current text boxes plus currentContextID, so it reflects exactly
                // what the user has typed so far.
                ConnectorContext currentConnectorContext = this.buildConnectorContext();
                // Which fields are required is decided by AssertMinimalSettings on
                // ConnectorContext, not on this page.
                if (currentConnectorContext.AssertMinimalSettings())
                {
                    DialogResult result = MessageBox.Show("Möchten Sie die Änderungen am Kontext speichern?", "Bestätigung erforderlich", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    // Answering No drops the changes without saving and falls through to return
                    // true.
                    if (result == DialogResult.Yes)
                    {
                        try
                        {
                            this.pmService.SaveConnectorContext(currentConnectorContext);
                        }
                        catch (Exception ex)
                        {
                            System.Windows.Forms.MessageBox.Show("Speichern fehlgeschlagen. Fehler: " + ex.Message, "Fehler", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            // Keeps the user in the edit so the entered values are not lost after
                            // a failed save.
                            return false;
                        }
                    }
                }
                else
                {
                    DialogResult result = MessageBox.Show("Ihre Angaben sind unvollständig. Möchten Sie sie verwerfen?", "Bestätigung erforderlich", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    // Yes means discard and proceed; No returns false so the caller keeps the page
                    // in edit mode.
                    return result == DialogResult.Yes;                    
                }
            }
            // Reached when no edit is pending, after a successful save, or after the user declined
            // to save complete input.
            return true;
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            // Returns false if the user keeps an incomplete edit or the save fails, and then
            // nothing below runs.
            bool allowContextChange = AskForDirtyDataSave();
            if (allowContextChange)
            {
                ClearContextFields();
                gbSelectedContext.Text = "Neuer Kontext";
                gbSelectedContext.Enabled = true;
                
                // A new context has no stored ID yet, so Edit and Delete would have nothing to act
                // on.
                this.btnEdit.Enabled = false;
                this.btnDelete.Enabled = false;

                // Puts the cursor in the first field so typing can start at once.
                tbContextName.Focus();
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Edit does not reload the fields; it unlocks the values already shown, with
            // currentContextID still set to that context.
            bool allowContextChange = AskForDirtyDataSave();
            if (allowContextChange)
            {
                // These stay disabled while editing and are enabled again only by the selection
                // handler.
                this.btnEdit.Enabled = false;
                this.btnDelete.Enabled = false;
                this.gbSelectedContext.Enabled = true;
                tbContextName.Focus();                
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            bool allowContextChange = AskForDirtyDataSave();
            if (allowContextChange)
            {
                // Profiles are read fresh on every delete, so a profile added elsewhere since the
                // page loaded is still found.
                ConnectorConfigProfile[] allExistingProfiles = pmService.GetAllConnectorConfigurationProfiles();
                // With no profiles at all nothing can use the context, so the check is skipped and
                // the deletion goes straight to confirmation.
                if (allExistingProfiles.Length > 0)
                {
                    // Matched by ContextID against the context shown in the fields, not against
                    // the list selection.
                    List<ConnectorConfigProfile> profilesUsingContext = allExistingProfiles.ToList().FindAll(prof => prof.Context.ContextID == currentContextID);
                    if (profilesUsingContext != null && profilesUsingContext.Count > 0)
                    {
                        int profileCount = profilesUsingContext.Count;
                        // The count comes before the noun in the dative, so the form changes with
                        // the number: 1 gives "in 1 Kartenterminal-Profil", 3 gives "in 3
                        // Kartenterminal-Profilen".
                        string numPluralizedObjectName = (profileCount == 1) ? "Kartenterminal-Profil" : "Kartenterminal-Profilen";
                        string numPluralizedObjectDescriptor = (profileCount == 1) ? "dieses Kartenterminal-Profil" : "diese Kartenterminal-Profile";
                        // With two profiles, this message says "in 2 Kartenterminal-Profilen" and
                        // ends "Löschen Sie bitte zunächst diese Kartenterminal-Profile."
                        MessageBox.Show(String.Format("Dieser Kontext kann derzeit nicht gelöscht werden, weil er noch in {0} {1} verwendet wird. Löschen Sie bitte zunächst {2}.", profileCount.ToString(), numPluralizedObjectName, numPluralizedObjectDescriptor),
                                "Kontext in Verwendung", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // Leaves without asking for confirmation; the context and the page state
                        // stay unchanged.
                        return;
                    }
                }

                DialogResult result = MessageBox.Show("Möchten Sie den ausgewählten Kontext wirklich löschen?", "Bestätigung erforderlich", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (result == DialogResult.Yes)
                {
                    // Deletes by currentContextID, that is, the context whose values are shown in
                    // the fields.
                    this.pmService.DeleteConnectorContext(currentContextID);
                    // Leaving edit mode before reloading matters. The reload can run the selection
                    // handler, and AskForDirtyDataSave only prompts while this group box is
                    // enabled.
                    gbSelectedContext.Enabled = false;
                    btnEdit.Enabled = false;
                    btnDelete.Enabled = false;
                    LoadExistingContexts();
                }                
            }            
        }

        private void btnApply_Click(object sender, EventArgs e)
        {            
            // Apply saves directly without the dirty-data prompt, because pressing it already
            // means the user wants to save.
            ConnectorContext cc = this.buildConnectorContext();
            if (cc.AssertMinimalSettings())
            {
                try
                {
                    this.pmService.SaveConnectorContext(cc);
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show("Speichern fehlgeschlagen. Fehler: " + ex.Message, "Fehler", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    // Edit mode stays on after a failed save, so the user can correct the input
                    // and press Apply again.
                    return;
                }
                // Cleared before the reload for the same reason as after deleting: otherwise the
                // selection handler would ask again to save the same context.
                gbSelectedContext.Enabled = false;
                LoadExistingContexts();                
            }
            else
            {
                // Edit mode is kept here too, so the user can fill in the missing fields and try
                // again.
                System.Windows.Forms.DialogResult result = MessageBox.Show("Ihre Angaben sind unvollständig. Bitte ergänzen Sie die Pflichtfelder und versuchen Sie es erneut.", "Unvollständige Angaben", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            
        }
        #endregion

        #region Base class overrides

        /// <summary>
        /// Read control values from settings
        /// </summary>
		protected override void OnLoad(EventArgs e)
		{
            // The base option page runs its own load handling before the list is filled.
            base.OnLoad(e);

            LoadExistingContexts();

            // Subscribed only after the first load, so binding the list there cannot fire the
            // selection handler and show a save prompt before the page is visible.
            this.lbExistingContexts.SelectedIndexChanged += new EventHandler(this.LbExistingContexts_SelectedIndexChanged);
		}

        /// <summary>
        /// Place the option page specific initialization code here. Called during the first activation of the page.
        /// </summary>
        protected override void InitializePage()
		{
            // No page-specific setup is needed here; the list is filled in OnLoad instead.
            base.InitializePage();
		}

        /// <summary>
        /// Called when you are supposed to apply changes. 
        /// </summary>
        protected override void ApplyChanges()
		{
			// Contexts are saved by the Apply button and by AskForDirtyDataSave, not by the
			// page-level apply, which only reaches the base class.
			base.ApplyChanges();
		}

        protected override void OnDeactivate(CancelEventArgs e)
        {
            // The base runs first; the prompt can then still veto the deactivation through
            // e.Cancel.
            base.OnDeactivate(e);
            // Cancelling keeps the page active when the user declines to discard, or when the save
            // fails.
            bool allowDeactivate = AskForDirtyDataSave();
            e.Cancel = !allowDeactivate;
        }
        #endregion

        private void LoadExistingContexts()
        {
            // Setting the source to null first forces the list to rebind, even if the service
            // returns the same contexts.
            this.lbExistingContexts.DataSource = null;
            this.lbExistingContexts.Invalidate();
            // Contexts are read fresh from the service on every reload, after each save and delete
            // as well.
            ConnectorContext[] contexts = pmService.GetAllConnectorContexts();
            // No DisplayMember is set, so the list box shows each context as its ToString text.
            this.lbExistingContexts.DataSource = contexts;
            this.lbExistingContexts.Invalidate();
            // A single context is selected for the user; with two or more, the user must choose
            // one.
            if (contexts.Length == 1)
            {
                lbExistingContexts.SelectedIndex = 0;
                // Called directly because the handler is not yet subscribed during the first load,
                // and after binding the index may already be 0, so no change event is raised. This
                // fills the fields for the only context.
                LbExistingContexts_SelectedIndexChanged(null, null);
            }
            else
            {
                // Also covers an empty list. Clearing resets currentContextID to -1, so Edit and
                // Delete have no stale target.
                lbExistingContexts.SelectedIndex = -1;
                this.ClearContextFields();
            }
        }

        private ConnectorContext buildConnectorContext()
        {
            // A new object on every call, so what is typed never touches the bound list items
            // until the list is reloaded.
            ConnectorContext currentContext = new ConnectorContext();
            currentContext.ClientSystemID = this.tbClientSystemId.Text;
            currentContext.ContextName = this.tbContextName.Text;
            currentContext.MandantID = this.tbMandantId.Text;
            currentContext.UserID = this.tbUserId.Text;
            currentContext.WorkplaceID = this.tbWorkplaceId.Text;
            // This is -1 for a context started with "Neu", because ClearContextFields resets it.
            // Otherwise it is the ID of the context being edited.
            currentContext.ContextID = this.currentContextID;

            return currentContext;
        }

        private void FillContextFields(ConnectorContext selectedContext)
        {
            // Copies values only; later edits in the text boxes do not flow back into the list
            // item.
            this.tbClientSystemId.Text = selectedContext.ClientSystemID;
            this.tbContextName.Text = selectedContext.ContextName;
            this.tbMandantId.Text = selectedContext.MandantID;
            this.tbUserId.Text = selectedContext.UserID;
            this.tbWorkplaceId.Text = selectedContext.WorkplaceID;
            // From here on, Edit, Delete and Apply act on this ID.
            this.currentContextID = selectedContext.ContextID;
        }

        private void ClearContextFields()
        {
            this.tbClientSystemId.Text = string.Empty;
            this.tbContextName.Text = string.Empty;
            this.tbMandantId.Text = string.Empty;
            this.tbUserId.Text = string.Empty;
            this.tbWorkplaceId.Text = string.Empty;
            // Resetting the ID makes a later Apply build a context with ContextID -1, as for a new
            // one.
            currentContextID = -1;            
        }

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			// Only the designer container is disposed here; the controls are released by the base
			// class disposal.
			if( disposing && (components != null) )
            {
                components.Dispose();
            }

			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.gbExistingContexts = new System.Windows.Forms.GroupBox();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.lbExistingContexts = new System.Windows.Forms.ListBox();
            this.gbSelectedContext = new System.Windows.Forms.GroupBox();
            this.tbContextName = new System.Windows.Forms.TextBox();
            this.lblContextName = new System.Windows.Forms.Label();
            this.btnApply = new System.Windows.Forms.Button();
            this.lblWarning = new System.Windows.Forms.Label();
            this.tbUserId = new System.Windows.Forms.TextBox();
            this.lblUserId = new System.Windows.Forms.Label();
            this.tbWorkplaceId = new System.Windows.Forms.TextBox();
            this.lblWorkplaceId = new System.Windows.Forms.Label();
            this.tbClientSystemId = new System.Windows.Forms.TextBox();
            this.lblClientSystemId = new System.Windows.Forms.Label();
            this.tbMandantId = new System.Windows.Forms.TextBox();
            this.lblMandantId = new System.Windows.Forms.Label();
            this.gbExistingContexts.SuspendLayout();
            this.gbSelectedContext.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbExistingContexts
            // 
            this.gbExistingContexts.Controls.Add(this.btnDelete);
            this.gbExistingContexts.Controls.Add(this.btnEdit);
            this.gbExistingContexts.Controls.Add(this.btnNew);
            this.gbExistingContexts.Controls.Add(this.lbExistingContexts);
            this.gbExistingContexts.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbExistingContexts.Location = new System.Drawing.Point(0, 0);
            this.gbExistingContexts.Name = "gbExistingContexts";
            this.gbExistingContexts.Size = new System.Drawing.Size(423, 125);
            this.gbExistingContexts.TabIndex = 0;
            this.gbExistingContexts.TabStop = false;
            this.gbExistingContexts.Text = "Vorhandene Kontexte";
            // 
            // btnDelete
            // 
            this.btnDelete.Enabled = false;
            this.btnDelete.Location = new System.Drawing.Point(307, 87);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(110, 27);
            this.btnDelete.TabIndex = 4;
            this.btnDelete.Text = "Löschen";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Enabled = false;
            this.btnEdit.Location = new System.Drawing.Point(307, 53);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(110, 27);
            this.btnEdit.TabIndex = 3;
            this.btnEdit.Text = "Bearbeiten";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnNew
            // 
            this.btnNew.Location = new System.Drawing.Point(307, 19);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(110, 27);
            this.btnNew.TabIndex = 2;
            this.btnNew.Text = "Neu";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // lbExistingContexts
            // 
            this.lbExistingContexts.FormattingEnabled = true;
            this.lbExistingContexts.Location = new System.Drawing.Point(6, 19);
            this.lbExistingContexts.Name = "lbExistingContexts";
            this.lbExistingContexts.Size = new System.Drawing.Size(295, 95);
            this.lbExistingContexts.TabIndex = 1;
            // 
            // gbSelectedContext
            // 
            this.gbSelectedContext.Controls.Add(this.tbContextName);
            this.gbSelectedContext.Controls.Add(this.lblContextName);
            this.gbSelectedContext.Controls.Add(this.btnApply);
            this.gbSelectedContext.Controls.Add(this.lblWarning);
            this.gbSelectedContext.Controls.Add(this.tbUserId);
            this.gbSelectedContext.Controls.Add(this.lblUserId);
            this.gbSelectedContext.Controls.Add(this.tbWorkplaceId);
            this.gbSelectedContext.Controls.Add(this.lblWorkplaceId);
            this.gbSelectedContext.Controls.Add(this.tbClientSystemId);
            this.gbSelectedContext.Controls.Add(this.lblClientSystemId);
            this.gbSelectedContext.Controls.Add(this.tbMandantId);
            this.gbSelectedContext.Controls.Add(this.lblMandantId);
            this.gbSelectedContext.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbSelectedContext.Enabled = false;
            this.gbSelectedContext.Location = new System.Drawing.Point(0, 125);
            this.gbSelectedContext.Name = "gbSelectedContext";
            this.gbSelectedContext.Size = new System.Drawing.Size(423, 209);
            this.gbSelectedContext.TabIndex = 5;
            this.gbSelectedContext.TabStop = false;
            this.gbSelectedContext.Text = "Gewählter Kontext";
            // 
            // tbContextName
            // 
            this.tbContextName.Location = new System.Drawing.Point(118, 23);
            this.tbContextName.Name = "tbContextName";
            this.tbContextName.Size = new System.Drawing.Size(299, 20);
            this.tbContextName.TabIndex = 7;
            // 
            // lblContextName
            // 
            this.lblContextName.AutoSize = true;
            this.lblContextName.Location = new System.Drawing.Point(15, 26);
            this.lblContextName.Name = "lblContextName";
            this.lblContextName.Size = new System.Drawing.Size(102, 13);
            this.lblContextName.TabIndex = 6;
            this.lblContextName.Text = "Name des Kontexts:";
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(118, 169);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(163, 27);
            this.btnApply.TabIndex = 16;
            this.btnApply.Text = "Übernehmen";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // lblWarning
            // 
            this.lblWarning.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblWarning.Location = new System.Drawing.Point(287, 50);
            this.lblWarning.Name = "lblWarning";
            this.lblWarning.Size = new System.Drawing.Size(130, 122);
            this.lblWarning.TabIndex = 17;
            this.lblWarning.Text = "Hinweis:\r\n\r\nBitte stellen Sie sicher, dass die hier verwendeten Werte identisch mit den entsprechenden Einstellungen auf dem Konnektor sind!";
            this.lblWarning.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbUserId
            // 
            this.tbUserId.Location = new System.Drawing.Point(118, 143);
            this.tbUserId.Name = "tbUserId";
            this.tbUserId.Size = new System.Drawing.Size(163, 20);
            this.tbUserId.TabIndex = 15;
            // 
            // lblUserId
            // 
            this.lblUserId.AutoSize = true;
            this.lblUserId.Location = new System.Drawing.Point(15, 146);
            this.lblUserId.Name = "lblUserId";
            this.lblUserId.Size = new System.Drawing.Size(92, 13);
            this.lblUserId.TabIndex = 14;
            this.lblUserId.Text = "User-ID (optional):";
            // 
            // tbWorkplaceId
            // 
            this.tbWorkplaceId.Location = new System.Drawing.Point(118, 113);
            this.tbWorkplaceId.Name = "tbWorkplaceId";
            this.tbWorkplaceId.Size = new System.Drawing.Size(163, 20);
            this.tbWorkplaceId.TabIndex = 13;
            // 
            // lblWorkplaceId
            // 
            this.lblWorkplaceId.AutoSize = true;
            this.lblWorkplaceId.Location = new System.Drawing.Point(15, 116);
            this.lblWorkplaceId.Name = "lblWorkplaceId";
            this.lblWorkplaceId.Size = new System.Drawing.Size(76, 13);
            this.lblWorkplaceId.TabIndex = 12;
            this.lblWorkplaceId.Text = "Workplace-ID:";
            // 
            // tbClientSystemId
            // 
            this.tbClientSystemId.Location = new System.Drawing.Point(118, 83);
            this.tbClientSystemId.Name = "tbClientSystemId";
            this.tbClientSystemId.Size = new System.Drawing.Size(163, 20);
            this.tbClientSystemId.TabIndex = 11;
            // 
            // lblClientSystemId
            // 
            this.lblClientSystemId.AutoSize = true;
            this.lblClientSystemId.Location = new System.Drawing.Point(15, 86);
            this.lblClientSystemId.Name = "lblClientSystemId";
            this.lblClientSystemId.Size = new System.Drawing.Size(82, 13);
            this.lblClientSystemId.TabIndex = 10;
            this.lblClientSystemId.Text = "Clientsystem-ID:";
            // 
            // tbMandantId
            // 
            this.tbMandantId.Location = new System.Drawing.Point(118, 53);
            this.tbMandantId.Name = "tbMandantId";
            this.tbMandantId.Size = new System.Drawing.Size(163, 20);
            this.tbMandantId.TabIndex = 9;
            // 
            // lblMandantId
            // 
            this.lblMandantId.AutoSize = true;
            this.lblMandantId.Location = new System.Drawing.Point(15, 56);
            this.lblMandantId.Name = "lblMandantId";
            this.lblMandantId.Size = new System.Drawing.Size(66, 13);
            this.lblMandantId.TabIndex = 8;
            this.lblMandantId.Text = "Mandant-ID:";
            // 
            // ConnectorContextOptionPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbSelectedContext);
            this.Controls.Add(this.gbExistingContexts);
            this.Name = "ConnectorContextOptionPage";
            this.Size = new System.Drawing.Size(423, 334);
            this.gbExistingContexts.ResumeLayout(false);
            this.gbSelectedContext.ResumeLayout(false);
            this.gbSelectedContext.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion

        #region Instance variables

        /// <summary>
        /// Set in the constructor; the page uses no other data source.
        /// </summary>
        private IPatientManagementService pmService = null;
        /// <summary>
        /// -1 means that no stored context is loaded into the fields.
        /// </summary>
        private long currentContextID = -1;
        private System.Windows.Forms.GroupBox gbExistingContexts;
        private System.Windows.Forms.ListBox lbExistingContexts;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnNew;
        /// <summary>
        /// Its Enabled state serves as the edit-mode marker; the designer starts it disabled, so
        /// the page opens read-only.
        /// </summary>
        private System.Windows.Forms.GroupBox gbSelectedContext;
        private System.Windows.Forms.Label lblMandantId;
        private System.Windows.Forms.TextBox tbUserId;
        private System.Windows.Forms.Label lblUserId;
        private System.Windows.Forms.TextBox tbWorkplaceId;
        private System.Windows.Forms.Label lblWorkplaceId;
        private System.Windows.Forms.TextBox tbClientSystemId;
        private System.Windows.Forms.Label lblClientSystemId;
        private System.Windows.Forms.TextBox tbMandantId;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Label lblWarning;
        private System.Windows.Forms.Label lblContextName;
        private System.Windows.Forms.TextBox tbContextName;

        /// <summary>
        /// Designer container for components; it is disposed in Dispose when not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion
    }
}
