/*
 * Lets the user maintain TI card assignments on an options page. OnLoad takes the first
 * organisation, fills the care provider, cost center and user combos and the connector context
 * list, then binds the assignments returned by TIConnectorClientService. Selecting a list entry or
 * pressing Edit copies an assignment into the details group box and keeps the object in
 * gbDetails.Tag, while New clears the box and nulls the Tag. Saving builds a TIAssignment from the
 * controls, checks it with AssertMinimumInitialisation, sends it to the service and reloads the
 * list. The isDirty flag links New and Edit to ApplyChanges, which offers to save pending edits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.TelematikInfrastruktur;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Module.Patient.PatientManagement.Telematik;
using Dorrezo.Evlerio.Security;
using Dorrezo.Common;
using Dorrezo.Common.Services;
using Dorrezo.Common.Util;
using Dorrezo.Evlerio.Services.Legacy.Contract.Patients;

namespace Dorrezo.Evlerio.Module.Patient.PatientManagement.Dialogs
{
    using TIConnectorClientService = Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Helpers.TIConnectorClientService;
	/// <summary>
	/// Options page for listing, creating, editing and deleting TI card assignments, each tied to a
	/// connector context and optionally to a workstation, care provider, cost center or user.
	/// </summary>
	public class TIAssignmentsPage : OptionPage
	{
		/// <summary>
		/// Outer group box filling the page; it stacks the assignment list, the button panel and
		/// the details box, all docked to the top.
		/// </summary>
		private System.Windows.Forms.GroupBox gbAssignments;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Button btnEdit;
		private System.Windows.Forms.Button btnNew;
		private System.Windows.Forms.GroupBox gbDetails;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label lblAssignmentSubject;
		private ComboBox cboAssignmentSubject;
		private TextBox tbICCSN_HBA;
		private Label lblICCSN_HBA;
		private TextBox tbICCSN_SMCB;
		private Label lblICCSN_SMCB;
		private System.Windows.Forms.ToolTip toolTip1;
		private Button btnGetWorkstationName;
		private TextBox tbWorkstationName;
		private Label lblWorkstationName;
		private Label lblContext;
		private CheckedListBox clbContext;
		private ComboBox cboCareProvider;
		private Label lblCareProvider;
		private ComboBox cboCostCenter;
		private Button btnSave;
		private ComboBox cboUser;
		private Label lblUser;
		private System.Windows.Forms.ListBox lbAssignments;
		/// <summary>
		/// Set by New and Edit as soon as the editor opens, cleared only after a successful
		/// SaveAssignment, and read by ApplyChanges to decide whether to prompt.
		/// </summary>
		private bool isDirty = false;
		private System.Windows.Forms.Button btnAddSMCB;
		private System.Windows.Forms.Button btnAddHBA;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.Label label1;

		/// <summary>
		/// Owns toolTip1 and is released in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Initialization stuff

		/// <summary>
		/// Only builds the controls; no data is read until OnLoad.
		/// </summary>
		public TIAssignmentsPage()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Adds nothing to the base behaviour; all data loading happens in OnLoad instead.
		/// </summary>
		protected override void InitializePage()
		{
			base.InitializePage();
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// Only the first organisation is used. At least one must exist, or indexing throws.
			Organisation orga = World.Instance.Organisations[0];
			InitializeAll(orga);
		}

		/// <summary>
		/// Fills every selection control before the assignments are fetched. A combo that ends up
		/// with exactly one real entry is preselected on it and disabled by its Fill method.
		/// </summary>
		private void InitializeAll(Organisation orga)
		{
			this.FillCareProviderCbo(orga);
			this.FillCostCenterCbo(orga);
			this.FillUserCbo(orga);
			this.FillContextList();
			// Runs after the combos and context list are filled, so the lists exist before any
			// assignment is loaded into them.
			this.cboAssignmentSubject.SelectedIndex = 0;
			this.LoadAssignments();
		}
		#endregion


		#region Assignment List
		/// <summary>
		/// Fetches assignments with a newly constructed, unmodified TIAssignmentFilters and binds
		/// the returned list directly. With no DisplayMember set, the list box shows each
		/// TIAssignment through its string form.
		/// </summary>
		private void LoadAssignments()
		{
			// Unbind the old list first. If the service call throws, the list box stays empty.
			lbAssignments.DataSource = null;
			TIConnectorClientService tics = new TIConnectorClientService();
			List<TIAssignment> assList = tics.GetAssignmentsByFilter(new TIAssignmentFilters());
			lbAssignments.DataSource = assList;
		}
		#endregion

		#region Combobox filling methods
		/// <summary>
		/// Binds the ConnectorContext array from IPatientManagementService. An empty array makes
		/// btnNew_Click and SaveAssignment refuse to continue, and LoadAssignmentIntoDetailsBox
		/// later matches these items by ContextID.
		/// </summary>
		private void FillContextList()
		{
			IPatientManagementService patientManagementService = ServiceManager.GetService<IPatientManagementService>();
			ConnectorContext[] conContArr = patientManagementService.GetAllConnectorContexts();
			clbContext.DataSource = conContArr;
		}
		
		/// <summary>
		/// Item 0 is a placeholder string and the rest are User objects, so code reading the combo
		/// must type-check or skip index 0 before casting. Example: an organisation with one
		/// technical user and one user of type UserTypes.User yields two items, so index 1 is
		/// chosen and the combo locked.
		/// </summary>
		private void FillUserCbo(Organisation orga)
		{
			cboUser.Items.Clear();
			cboUser.Items.Add("Keine Auswahl");
			User[] users = orga.Users;

			foreach (User user in users)
			{
				// Ignore technical users
				if (user.Type ==  UserTypes.User)
				{
					this.cboUser.Items.Add(user);
				}
			}

			// Index 0 is always the "Keine Auswahl" placeholder. Exactly two items means one real
			// entry, which is preselected and the combo locked. With no real entries, nothing is
			// selected here.
			if (cboUser.Items.Count > 1)
			{
				cboUser.SelectedIndex = 0;
				if (cboUser.Items.Count == 2)
				{
					// Choose first user if only one user is available
					cboUser.SelectedIndex = 1;
					cboUser.Enabled = false;
				}
			}
		}

		/// <summary>
		/// Builds a flat list in which each cost center is followed by its annexes. Example: cost
		/// centers with IDs 5 and 7 plus one annex with ID 5 give placeholder, cost center 5, the
		/// annex, cost center 7, which is four items, so index 0 is chosen. A single cost center
		/// with one annex gives three items and is not locked.
		/// </summary>
		private void FillCostCenterCbo(Organisation orga)
		{
            cboCostCenter.Items.Clear();
			cboCostCenter.Items.Add("Keine Auswahl");

            CostCenterAnnex[] ccAnnexArr = orga.CostCenterAnnexes;
            // orga.CostCenterAnnexes must not be null here, because the List constructor throws on
            // a null collection.
            List<CostCenterAnnex> ccAnnexList = new List<CostCenterAnnex>(ccAnnexArr);

            CostCenter[] costCenterArray = orga.CostCenters;
            foreach (CostCenter cc in costCenterArray)
            {
                cboCostCenter.Items.Add(cc); //Die BS

                if (!ccAnnexList.IsNullOrEmpty())
                {
                    // An annex is listed right after the cost center whose ID it shares. Annexes
                    // whose ID matches no cost center are never offered.
                    List<CostCenterAnnex> foundCcList = ccAnnexList.FindAll(nbsTreffer => nbsTreffer.ID == cc.ID);
                    if (!foundCcList.IsNullOrEmpty())
                    {
                        foreach (CostCenterAnnex fCC in foundCcList)
                        {
                            cboCostCenter.Items.Add(fCC); //Die NBS 
                        }
                    }
                }
            }

            if (cboCostCenter.Items.Count > 1)
            {
                cboCostCenter.SelectedIndex = 0;
                if (cboCostCenter.Items.Count == 2)
                {
                    // Choose first Cost Center if only one is available
                    cboCostCenter.SelectedIndex = 1;
                    cboCostCenter.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Adds every care provider of the organisation without filtering, unlike FillUserCbo.
        /// </summary>
        private void FillCareProviderCbo(Organisation orga)
		{
			cboCareProvider.Items.Clear();
			cboCareProvider.Items.Add("Keine Auswahl");
			CareProvider[] cps = orga.CareProviders;
			
			foreach (CareProvider cp in cps)
			{
				this.cboCareProvider.Items.Add(cp);
			}

			if (cboCareProvider.Items.Count > 1)
			{
				cboCareProvider.SelectedIndex = 0;
				if (cboCareProvider.Items.Count == 2)
				{
					// Choose first Care Provider if only one is available
					cboCareProvider.SelectedIndex = 1;
					cboCareProvider.Enabled = false;
				}
			}
		}
		#endregion

		#region Page Interface

		/// <summary>
		/// The base implementation runs first and the save prompt afterwards.
		/// </summary>
		protected override void ApplyChanges()
		{
			base.ApplyChanges();
			// On "No" the edits stay in the details box unsaved, and isDirty stays set.
			if (this.isDirty)
			{
				DialogResult result = MessageBox.Show("Möchten Sie die Änderungen an den Zuordnungen speichern?",
					"Ungespeicherte Änderungen", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (result == DialogResult.Yes)
				{
					this.SaveAssignment();
				}
			}
		}

		#endregion

		private void btnGetWorkstationName_Click(object sender, EventArgs e)
		{
			// Takes the local machine name; the text box accepts up to 40 characters.
			tbWorkstationName.Text = Environment.MachineName;
		}

		private void chkCostCenter_CheckedChanged(object sender, EventArgs e)
		{

		}

		private void btnNew_Click(object sender, EventArgs e)
		{
			// Without a connector context no assignment can be completed, so the editor is not
			// opened at all.
			if (this.clbContext.Items.Count == 0)
			{
				MessageBox.Show("Bitte legen Sie zunächste mindestens einen Konnektor-Kontext an!",
					"Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			else
			{
				this.gbDetails.Enabled = true;
				this.Clear_gbDetails();
				// Caption for add mode; btnEdit_Click switches it to the save caption.
				this.btnSave.Text = "&Zuordnung hinzufügen";
				// The page counts as dirty as soon as the editor opens, whether or not any field
				// is changed afterwards.
				this.isDirty = true;
			}
		}

		/// <summary>
		/// With no list selection, the details box keeps whatever it showed, including any Tag, yet
		/// the editor is still enabled and isDirty is set.
		/// </summary>
		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			this.gbDetails.Enabled = true;
			this.btnSave.Text = "&Zuordnung speichern";

			TIAssignment selectedAssignment = GetSelectedAssignment();
			if (selectedAssignment != null)
			{
				this.LoadAssignmentIntoDetailsBox(selectedAssignment);
			}
			this.isDirty = true;
		}

		/// <summary>
		/// Shared by list selection and Edit. Each combo keeps the value chosen by Clear_gbDetails
		/// unless an item with the assignment's ID is found.
		/// </summary>
		private void LoadAssignmentIntoDetailsBox(TIAssignment selectedAssignment)
		{
			// Clearing first ensures that fields the assignment leaves null show the placeholder
			// rather than the previous assignment's values.
			this.Clear_gbDetails();

			if (selectedAssignment != null)
			{
				this.gbDetails.Tag = selectedAssignment;
				// The Subject enum value is used directly as the combo index, so the four designer
				// items must stay in enum order. Example: a subject with value 2 selects the third
				// item, "Behandler"; AssembleAssignment casts the index back the same way.
				this.cboAssignmentSubject.SelectedIndex = Convert.ToInt32(selectedAssignment.Subject);
				this.tbICCSN_HBA.Text = selectedAssignment.CardICCSN_HBA;
				this.tbICCSN_SMCB.Text = selectedAssignment.CardICCSN_SMCB;
				this.tbWorkstationName.Text = selectedAssignment.WorkstationName;

				// An ID of 0 or less means no care provider; the type check in the loop skips the
				// placeholder string.
				if (selectedAssignment.CareProviderID > 0)
				{
					foreach (object o in this.cboCareProvider.Items)
					{
						if (o is CareProvider && ((Party)(CareProvider)o).ID == selectedAssignment.CareProviderID)
						{
							this.cboCareProvider.SelectedItem = o;
							break;
						}
					}
				}

				if (selectedAssignment.CostCenterID > 0)
				{
					foreach (object o in this.cboCostCenter.Items)
					{
						// CostCenterID holds either a cost center's ID or an annex's AnnexID, as
						// written by AssembleAssignment. The first matching item in combo order is
						// selected.
						if ((o is CostCenter && ((CostCenterBase)(CostCenter)o).ID == selectedAssignment.CostCenterID) ||
							(o is CostCenterAnnex && ((CostCenterAnnex)o).AnnexID == selectedAssignment.CostCenterID))
						{
							this.cboCostCenter.SelectedItem = o;
							break;
						}
					}
				}

				if (selectedAssignment.UserID > 0)
				{
					foreach (object o in this.cboUser.Items)
					{
						if (o is User && ((Party)(User)o).ID == selectedAssignment.UserID)
						{
							this.cboUser.SelectedItem = o;
							break;
						}
					}
				}

				if (selectedAssignment.Context != null)
				{
					// Uncheck everything first so that only the assignment's own context ends up
					// checked.
					for (int i = 0; i < this.clbContext.Items.Count; i++)
					{
						this.clbContext.SetItemChecked(i, false);
					}

					for (int i = 0; i < this.clbContext.Items.Count; i++)
					{
						object o = this.clbContext.Items[i];
						if (o is ConnectorContext && ((ConnectorContext)o).ContextID == selectedAssignment.Context.ContextID)
						{
							// Selecting the item also fires clbContext_SelectedIndexChanged, which
							// enables the card buttons.
							this.clbContext.SelectedIndex = i;
							this.clbContext.SetItemChecked(i, true);
						}
					}
				}
				// A loaded assignment can now be edited or deleted; SaveAssignment disables both
				// buttons again.
				this.btnEdit.Enabled = true;
				this.btnDelete.Enabled = true;
			}
		}

		/// <summary>
		/// Returns every control to the state the Fill methods left it in.
		/// </summary>
		private void Clear_gbDetails()
		{
			// A null Tag makes the next save create a new assignment.
			this.gbDetails.Tag = null;

			this.cboAssignmentSubject.SelectedIndex = 0;
			this.tbICCSN_HBA.Text = string.Empty;
			this.tbICCSN_SMCB.Text = string.Empty;
			this.tbWorkstationName.Text = string.Empty;
			// A combo holding one real entry stays on it, as its Fill method locked it there.
			this.cboCareProvider.SelectedIndex = this.cboCareProvider.Items.Count == 2 ? 1 : 0;
			this.cboCostCenter.SelectedIndex = this.cboCostCenter.Items.Count == 2 ? 1 : 0;
			this.cboUser.SelectedIndex = this.cboUser.Items.Count == 2 ? 1 : 0;
			// Clearing the highlighted context matters because AssembleAssignment reads
			// SelectedItem; without it a new assignment would take over the previously shown
			// context.
			this.clbContext.SelectedItem = null;
			this.clbContext.ClearSelected();
			for (int i = 0; i < this.clbContext.Items.Count; i++)
			{
				this.clbContext.SetItemChecked(i, false);
			}
		}

		/// <summary>
		/// Returns null when nothing is selected or the selected item is not a TIAssignment.
		/// </summary>
		private TIAssignment GetSelectedAssignment()
		{
			TIAssignment result = null;

			if (lbAssignments.SelectedItem != null)
			{
				result = lbAssignments.SelectedItem as TIAssignment;
			}
			return result;
		}

		/// <summary>
		/// Same path ApplyChanges uses after the user confirms.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			this.SaveAssignment();
		}

		/// <summary>
		/// Validates, then persists; each failure shows a message and returns early with the
		/// details left open for correction.
		/// </summary>
		private void SaveAssignment()
		{
			// Same guard as btnNew_Click, because ApplyChanges can reach this without the button.
			if (this.clbContext.Items.Count == 0)
			{
				MessageBox.Show("Bitte legen Sie zunächste mindestens einen Konnektor-Kontext an!",
					"Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			else
			{
				TIAssignment ass = this.AssembleAssignment();
				try
				{
					// Throws when required data is missing. Its message is shown and the method
					// returns with the details still open and isDirty unchanged.
					ass.AssertMinimumInitialisation(true);
				}
				catch (Exception exAssertion)
				{
					MessageBox.Show("Bitte vervollständigen Sie Ihre Angaben: \r" + exAssertion.Message,
						"Angaben unvollständig", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}

                TIConnectorClientService tics = new TIConnectorClientService();
                try
                {
                    long savedAssingnmentID = tics.SaveTIAssignment(ass);
                    // isDirty is only cleared after a successful save, so a failed save is offered
                    // again by ApplyChanges.
                    isDirty = false;
                }
                catch (Exception exSave)
                {
                    MessageBox.Show("Fehler beim Speichern der Zuordnung: " + exSave.Message,
                        "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Only after a successful save: reset the editor, disable the edit and delete
                // buttons, and reload the list from the service.
                this.Clear_gbDetails();
                this.gbDetails.Enabled = false;
                this.btnEdit.Enabled = false;
                this.btnDelete.Enabled = false;
                this.LoadAssignments();
            }
		}

		/// <summary>
		/// Transforms the property values displayed in the GUI to a TIAssignment object
		/// </summary>
		private TIAssignment AssembleAssignment()
		{
			// A fresh object is the default; it is replaced by the edited one when the Tag holds a
			// TIAssignment.
			TIAssignment ass = new TIAssignment();

			// Editing puts the loaded assignment into gbDetails.Tag, so saving updates that object
			// and keeps its TIAssignmentID. After Clear_gbDetails the Tag is null and a new
			// assignment is built instead.
			if (this.gbDetails.Tag != null)
			{
				ass = this.gbDetails.Tag as TIAssignment;
				if (ass == null)
				{
					ass = new TIAssignment();
				}
			}
			// Reverse of the mapping in LoadAssignmentIntoDetailsBox. Example: index 3, "Mandant
			// (BS/NBS)", becomes the enum value 3.
			ass.Subject = (TIAssignmentSubject)this.cboAssignmentSubject.SelectedIndex;
			ass.CardICCSN_HBA = tbICCSN_HBA.Text;
			ass.CardICCSN_SMCB = tbICCSN_SMCB.Text;
			ass.WorkstationName = tbWorkstationName.Text;

			// Index 0 is the placeholder, so an ID is only written when a real entry is chosen;
			// an edited assignment whose entry went back to the placeholder loses its old ID.
			ass.CareProviderID = ass.CostCenterID = ass.UserID = 0;
			if (this.cboCareProvider.SelectedIndex > 0)
			{
				ass.CareProviderID = ((CareProvider)this.cboCareProvider.Items[this.cboCareProvider.SelectedIndex]).ID;
			}

			// Both item types can be chosen here. Example: picking an annex with AnnexID 12 listed
			// under cost center ID 5 stores 12, not 5, and loading finds the annex again through
			// its AnnexID.
			if (this.cboCostCenter.SelectedIndex > 0)
			{
				object o = this.cboCostCenter.Items[this.cboCostCenter.SelectedIndex];
				if (o is CostCenterAnnex)
				{
					ass.CostCenterID = ((CostCenterAnnex)o).AnnexID; //Ist eine CostCenterAnnex gewählt, zählt deren AnnexID
				}
				else
				{
					ass.CostCenterID = ((CostCenter)o).ID; // Ist eine CostCenter (also eine BS) gewählt, dann diese GeschäftsstellenID (ID) setzen
				}
			}

			if (this.cboUser.SelectedIndex > 0)
			{
				ass.UserID = ((User)this.cboUser.Items[this.cboUser.SelectedIndex]).ID;
			}

			// Only the highlighted context is read; check marks are ignored here. That is why
			// loading an assignment sets both the selection and the check.
			if (this.clbContext.SelectedItem != null)
			{
				ConnectorContext cCont = this.clbContext.SelectedItem as ConnectorContext;
				if (cCont != null)
				{
					ass.Context = cCont;
				}
			}

			return ass;
		}

		/// <summary>
		/// Loads the selection into the details box without changing gbDetails.Enabled, and
		/// replaces the Tag, so any editor already open switches to the newly selected assignment.
		/// </summary>
		private void lbAssignments_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			TIAssignment selectedAssignment = GetSelectedAssignment();
			if (selectedAssignment != null)
			{
				this.LoadAssignmentIntoDetailsBox(selectedAssignment);
			}
		}

		/// <summary>
		/// Works on the list selection, not on the details box, and asks for confirmation before
		/// deleting.
		/// </summary>
		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			TIAssignment selectedAssignment = GetSelectedAssignment();
			if (selectedAssignment != null)
			{
				DialogResult result = MessageBox.Show("Möchten Sie diese Zuordnung wirklich endgültig löschen?", 
					"Bestätigung erforderlich", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (result == DialogResult.Yes)
				{
					TIConnectorClientService tics = new TIConnectorClientService();
					try
					{
						// Deletes by TIAssignmentID and reloads only on success. On failure the
						// list is left as it was.
						tics.DeleteTIAssignment(selectedAssignment.TIAssignmentID);
						this.LoadAssignments();
					}
					catch (Exception exDelete)
					{
						MessageBox.Show("Fehler beim Löschen der Zuordnung: " + exDelete.Message,
							"Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
				}
			}
			else
			{
				MessageBox.Show("Keine Zuordnung ausgewählt", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}
		
		/// <summary>
		/// Uses the highlighted context, not the checked one, which matches what AssembleAssignment
		/// stores.
		/// </summary>
		private void btnAddHBA_Click(object sender, EventArgs e)
		{
            if (this.clbContext.SelectedItem != null)
			{
				ConnectorContext cCont = this.clbContext.SelectedItem as ConnectorContext;
				if (cCont != null)
				{
					// true is passed for the HBA field; btnAddSMCB_Click passes false for the
					// SMC-B field. The dialog lists cards of the highlighted context.
					LECardSelectionDialog dialog = new LECardSelectionDialog(cCont, true);
					DialogResult res = dialog.ShowDialog(this);
					if (res == DialogResult.OK)
					{
						this.tbICCSN_HBA.Text = dialog.SelectedICCSN;
					}
					
				}
			}
		}

		private void clbContext_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The card buttons need a context. Once enabled they are not disabled again here.
			if (this.clbContext.SelectedItem != null)
			{
				this.btnAddHBA.Enabled = true;
				this.btnAddSMCB.Enabled = true;
			}

        }

        /// <summary>
        /// Counterpart of btnAddHBA_Click; the chosen ICCSN is written into the SMC-B field.
        /// </summary>
        private void btnAddSMCB_Click(object sender, EventArgs e)
        {
            if (this.clbContext.SelectedItem != null)
			{
				ConnectorContext cCont = this.clbContext.SelectedItem as ConnectorContext;
				if (cCont != null)
				{
					LECardSelectionDialog dialog = new LECardSelectionDialog(cCont, false);
					DialogResult res = dialog.ShowDialog(this);
					if (res == DialogResult.OK)
					{
						tbICCSN_SMCB.Text = dialog.SelectedICCSN;
					}
				}
			}
		}

        /// <summary>
        /// Help-Button GUI
        /// </summary>
        /// <seealso cref="Dorrezo.Evlerio.Client.DocumentView.OptionPage" />
        private void btnHelp_Click(object sender, EventArgs e)
		{
			// Shows the decision help text from the string resources, with the button area aligned
			// to the top.
			Infragistics.Win.UltraMessageBox.UltraMessageBoxManager ultraMessageBoxManager1 = new Infragistics.Win.UltraMessageBox.UltraMessageBoxManager();
				Infragistics.Win.UltraMessageBox.UltraMessageBoxInfo ultraMessageBoxInfo1 = new Infragistics.Win.UltraMessageBox.UltraMessageBoxInfo(
					Infragistics.Win.UltraMessageBox.MessageBoxStyle.Standard,
					this, Dorrezo.Evlerio.Module.Patient.StringResources.SR.TIAssignmentPage_HelpDecision,
					"Hinweise",
					System.Windows.Forms.MessageBoxButtons.OK,
					System.Windows.Forms.MessageBoxIcon.Information,
					System.Windows.Forms.MessageBoxDefaultButton.Button1,
					Infragistics.Win.DefaultableBoolean.False);

				ultraMessageBoxManager1.ButtonAreaAppearance.TextVAlign = Infragistics.Win.VAlign.Top;			
				ultraMessageBoxManager1.ShowMessageBox(ultraMessageBoxInfo1);
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Components such as toolTip1 are released only on explicit disposal; the base
			// disposal runs in both cases.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Code of InitializeComponent
		/// <summary>
		/// Designer layout: list, button panel and details box are docked to the top in that
		/// stacking order. The details box, the Edit and Delete buttons and both card buttons start
		/// disabled. The ICCSN and workstation text boxes are limited to 40 characters, and
		/// clbContext checks items on click.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
            this.gbAssignments = new System.Windows.Forms.GroupBox();
            this.gbDetails = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnAddSMCB = new System.Windows.Forms.Button();
            this.btnAddHBA = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.cboUser = new System.Windows.Forms.ComboBox();
            this.lblUser = new System.Windows.Forms.Label();
            this.cboCostCenter = new System.Windows.Forms.ComboBox();
            this.cboCareProvider = new System.Windows.Forms.ComboBox();
            this.lblCareProvider = new System.Windows.Forms.Label();
            this.clbContext = new System.Windows.Forms.CheckedListBox();
            this.lblContext = new System.Windows.Forms.Label();
            this.btnGetWorkstationName = new System.Windows.Forms.Button();
            this.tbWorkstationName = new System.Windows.Forms.TextBox();
            this.lblWorkstationName = new System.Windows.Forms.Label();
            this.tbICCSN_SMCB = new System.Windows.Forms.TextBox();
            this.lblICCSN_SMCB = new System.Windows.Forms.Label();
            this.tbICCSN_HBA = new System.Windows.Forms.TextBox();
            this.lblICCSN_HBA = new System.Windows.Forms.Label();
            this.lblAssignmentSubject = new System.Windows.Forms.Label();
            this.cboAssignmentSubject = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.lbAssignments = new System.Windows.Forms.ListBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.gbAssignments.SuspendLayout();
            this.gbDetails.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbAssignments
            // 
            this.gbAssignments.Controls.Add(this.gbDetails);
            this.gbAssignments.Controls.Add(this.panel1);
            this.gbAssignments.Controls.Add(this.lbAssignments);
            this.gbAssignments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbAssignments.Location = new System.Drawing.Point(0, 0);
            this.gbAssignments.Name = "gbAssignments";
            this.gbAssignments.Size = new System.Drawing.Size(484, 437);
            this.gbAssignments.TabIndex = 0;
            this.gbAssignments.TabStop = false;
            this.gbAssignments.Text = "Zuordnungen";
            // 
            // gbDetails
            // 
            this.gbDetails.Controls.Add(this.label1);
            this.gbDetails.Controls.Add(this.btnAddSMCB);
            this.gbDetails.Controls.Add(this.btnAddHBA);
            this.gbDetails.Controls.Add(this.btnSave);
            this.gbDetails.Controls.Add(this.cboUser);
            this.gbDetails.Controls.Add(this.lblUser);
            this.gbDetails.Controls.Add(this.cboCostCenter);
            this.gbDetails.Controls.Add(this.cboCareProvider);
            this.gbDetails.Controls.Add(this.lblCareProvider);
            this.gbDetails.Controls.Add(this.clbContext);
            this.gbDetails.Controls.Add(this.lblContext);
            this.gbDetails.Controls.Add(this.btnGetWorkstationName);
            this.gbDetails.Controls.Add(this.tbWorkstationName);
            this.gbDetails.Controls.Add(this.lblWorkstationName);
            this.gbDetails.Controls.Add(this.tbICCSN_SMCB);
            this.gbDetails.Controls.Add(this.lblICCSN_SMCB);
            this.gbDetails.Controls.Add(this.tbICCSN_HBA);
            this.gbDetails.Controls.Add(this.lblICCSN_HBA);
            this.gbDetails.Controls.Add(this.lblAssignmentSubject);
            this.gbDetails.Controls.Add(this.cboAssignmentSubject);
            this.gbDetails.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbDetails.Enabled = false;
            this.gbDetails.Location = new System.Drawing.Point(3, 162);
            this.gbDetails.Name = "gbDetails";
            this.gbDetails.Size = new System.Drawing.Size(478, 233);
            this.gbDetails.TabIndex = 5;
            this.gbDetails.TabStop = false;
            this.gbDetails.Text = "Details";
            this.toolTip1.SetToolTip(this.gbDetails, "Details der Zuordnung - nicht benötigte Felder leer lassen");
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 154);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 13);
            this.label1.TabIndex = 22;
            this.label1.Text = "Mandant/NBS:";
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHelp.Image = global::Dorrezo.Evlerio.Module.Patient.Properties.Resources.Help_16;
            this.btnHelp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnHelp.Location = new System.Drawing.Point(342, 7);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(133, 25);
            this.btnHelp.TabIndex = 21;
            this.btnHelp.Text = "Entscheidungshilfe...";
            this.btnHelp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnAddSMCB
            // 
            this.btnAddSMCB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddSMCB.Enabled = false;
            this.btnAddSMCB.Location = new System.Drawing.Point(455, 100);
            this.btnAddSMCB.Name = "btnAddSMCB";
            this.btnAddSMCB.Size = new System.Drawing.Size(20, 20);
            this.btnAddSMCB.TabIndex = 20;
            this.btnAddSMCB.Text = "+";
            this.toolTip1.SetToolTip(this.btnAddSMCB, "Zeigt alle verfügbaren SMC-Bs an (Kontext erforderlich - bitte zuerst wählen)");
            this.btnAddSMCB.UseVisualStyleBackColor = true;
            this.btnAddSMCB.Click += new System.EventHandler(this.btnAddSMCB_Click);
            // 
            // btnAddHBA
            // 
            this.btnAddHBA.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddHBA.Enabled = false;
            this.btnAddHBA.Location = new System.Drawing.Point(455, 60);
            this.btnAddHBA.Name = "btnAddHBA";
            this.btnAddHBA.Size = new System.Drawing.Size(20, 20);
            this.btnAddHBA.TabIndex = 19;
            this.btnAddHBA.Text = "+";
            this.toolTip1.SetToolTip(this.btnAddHBA, "Zeigt alle verfügbaren HBAs an (Kontext erforderlich - bitte zuerst wählen)");
            this.btnAddHBA.UseVisualStyleBackColor = true;
            this.btnAddHBA.Click += new System.EventHandler(this.btnAddHBA_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(361, 128);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(114, 72);
            this.btnSave.TabIndex = 18;
            this.btnSave.Text = "&Zuordnung hinzufügen";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // cboUser
            // 
            this.cboUser.FormattingEnabled = true;
            this.cboUser.Location = new System.Drawing.Point(92, 177);
            this.cboUser.Name = "cboUser";
            this.cboUser.Size = new System.Drawing.Size(241, 21);
            this.cboUser.TabIndex = 17;
            // 
            // lblUser
            // 
            this.lblUser.AutoSize = true;
            this.lblUser.Location = new System.Drawing.Point(6, 179);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(52, 13);
            this.lblUser.TabIndex = 16;
            this.lblUser.Text = "Benutzer:";
            // 
            // cboCostCenter
            // 
            this.cboCostCenter.FormattingEnabled = true;
            this.cboCostCenter.Location = new System.Drawing.Point(92, 152);
            this.cboCostCenter.Name = "cboCostCenter";
            this.cboCostCenter.Size = new System.Drawing.Size(241, 21);
            this.cboCostCenter.TabIndex = 14;            
            // 
            // cboCareProvider
            // 
            this.cboCareProvider.FormattingEnabled = true;
            this.cboCareProvider.Location = new System.Drawing.Point(92, 128);
            this.cboCareProvider.Name = "cboCareProvider";
            this.cboCareProvider.Size = new System.Drawing.Size(241, 21);
            this.cboCareProvider.TabIndex = 12;
            // 
            // lblCareProvider
            // 
            this.lblCareProvider.AutoSize = true;
            this.lblCareProvider.Location = new System.Drawing.Point(6, 130);
            this.lblCareProvider.Name = "lblCareProvider";
            this.lblCareProvider.Size = new System.Drawing.Size(58, 13);
            this.lblCareProvider.TabIndex = 11;
            this.lblCareProvider.Text = "Behandler:";
            // 
            // clbContext
            // 
            this.clbContext.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.clbContext.CheckOnClick = true;
            this.clbContext.FormattingEnabled = true;
            this.clbContext.Location = new System.Drawing.Point(58, 56);
            this.clbContext.Name = "clbContext";
            this.clbContext.ScrollAlwaysVisible = true;
            this.clbContext.Size = new System.Drawing.Size(195, 64);
            this.clbContext.TabIndex = 10;
            this.clbContext.SelectedIndexChanged += new System.EventHandler(this.clbContext_SelectedIndexChanged);
            // 
            // lblContext
            // 
            this.lblContext.AutoSize = true;
            this.lblContext.Location = new System.Drawing.Point(6, 56);
            this.lblContext.Name = "lblContext";
            this.lblContext.Size = new System.Drawing.Size(46, 13);
            this.lblContext.TabIndex = 9;
            this.lblContext.Text = "Kontext:";
            this.toolTip1.SetToolTip(this.lblContext, "Der für die Zuordnung zu verwendende Konnektor-Kontext");
            // 
            // btnGetWorkstationName
            // 
            this.btnGetWorkstationName.Location = new System.Drawing.Point(257, 202);
            this.btnGetWorkstationName.Name = "btnGetWorkstationName";
            this.btnGetWorkstationName.Size = new System.Drawing.Size(119, 20);
            this.btnGetWorkstationName.TabIndex = 8;
            this.btnGetWorkstationName.Text = "<= dieser Rechner";
            this.toolTip1.SetToolTip(this.btnGetWorkstationName, "Den Namen dieses Rechners für die Zuordnung übernehmen");
            this.btnGetWorkstationName.UseVisualStyleBackColor = true;
            this.btnGetWorkstationName.Click += new System.EventHandler(this.btnGetWorkstationName_Click);
            // 
            // tbWorkstationName
            // 
            this.tbWorkstationName.Location = new System.Drawing.Point(92, 202);
            this.tbWorkstationName.MaxLength = 40;
            this.tbWorkstationName.Name = "tbWorkstationName";
            this.tbWorkstationName.Size = new System.Drawing.Size(161, 20);
            this.tbWorkstationName.TabIndex = 7;
            // 
            // lblWorkstationName
            // 
            this.lblWorkstationName.AutoSize = true;
            this.lblWorkstationName.Location = new System.Drawing.Point(4, 205);
            this.lblWorkstationName.Name = "lblWorkstationName";
            this.lblWorkstationName.Size = new System.Drawing.Size(64, 13);
            this.lblWorkstationName.TabIndex = 6;
            this.lblWorkstationName.Text = "Arbeitsplatz:";
            // 
            // tbICCSN_SMCB
            // 
            this.tbICCSN_SMCB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbICCSN_SMCB.Location = new System.Drawing.Point(269, 100);
            this.tbICCSN_SMCB.MaxLength = 40;
            this.tbICCSN_SMCB.Name = "tbICCSN_SMCB";
            this.tbICCSN_SMCB.Size = new System.Drawing.Size(180, 20);
            this.tbICCSN_SMCB.TabIndex = 5;
            // 
            // lblICCSN_SMCB
            // 
            this.lblICCSN_SMCB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblICCSN_SMCB.AutoSize = true;
            this.lblICCSN_SMCB.Location = new System.Drawing.Point(266, 84);
            this.lblICCSN_SMCB.Name = "lblICCSN_SMCB";
            this.lblICCSN_SMCB.Size = new System.Drawing.Size(96, 13);
            this.lblICCSN_SMCB.TabIndex = 4;
            this.lblICCSN_SMCB.Text = "ICCSN der SMC-B:";
            // 
            // tbICCSN_HBA
            // 
            this.tbICCSN_HBA.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbICCSN_HBA.Location = new System.Drawing.Point(269, 61);
            this.tbICCSN_HBA.MaxLength = 40;
            this.tbICCSN_HBA.Name = "tbICCSN_HBA";
            this.tbICCSN_HBA.Size = new System.Drawing.Size(180, 20);
            this.tbICCSN_HBA.TabIndex = 3;
            // 
            // lblICCSN_HBA
            // 
            this.lblICCSN_HBA.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblICCSN_HBA.AutoSize = true;
            this.lblICCSN_HBA.Location = new System.Drawing.Point(266, 48);
            this.lblICCSN_HBA.Name = "lblICCSN_HBA";
            this.lblICCSN_HBA.Size = new System.Drawing.Size(87, 13);
            this.lblICCSN_HBA.TabIndex = 2;
            this.lblICCSN_HBA.Text = "ICCSN des HBA:";
            // 
            // lblAssignmentSubject
            // 
            this.lblAssignmentSubject.AutoSize = true;
            this.lblAssignmentSubject.Location = new System.Drawing.Point(6, 24);
            this.lblAssignmentSubject.Name = "lblAssignmentSubject";
            this.lblAssignmentSubject.Size = new System.Drawing.Size(77, 13);
            this.lblAssignmentSubject.TabIndex = 1;
            this.lblAssignmentSubject.Text = "Zuordnung für:";
            // 
            // cboAssignmentSubject
            // 
            this.cboAssignmentSubject.FormattingEnabled = true;
            this.cboAssignmentSubject.Items.AddRange(new object[] {
            "Allgemein/Benutzer (übergeordnet)",
            "Arbeitsplatz",
            "Behandler",
            "Mandant (BS/NBS)"});
            this.cboAssignmentSubject.Location = new System.Drawing.Point(92, 21);
            this.cboAssignmentSubject.Name = "cboAssignmentSubject";
            this.cboAssignmentSubject.Size = new System.Drawing.Size(241, 21);
            this.cboAssignmentSubject.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnNew);
            this.panel1.Controls.Add(this.btnHelp);
            this.panel1.Controls.Add(this.btnDelete);
            this.panel1.Controls.Add(this.btnEdit);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(3, 124);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(478, 38);
            this.panel1.TabIndex = 4;
            // 
            // btnNew
            // 
            this.btnNew.Image = global::Dorrezo.Evlerio.Module.Patient.Properties.Resources.profilenew;
            this.btnNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNew.Location = new System.Drawing.Point(9, 6);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(59, 24);
            this.btnNew.TabIndex = 1;
            this.btnNew.Text = "&Neu...";
            this.btnNew.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Enabled = false;
            this.btnDelete.Image = global::Dorrezo.Evlerio.Module.Patient.Properties.Resources.profiledelete;
            this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDelete.Location = new System.Drawing.Point(173, 6);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(74, 24);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Text = "&Löschen";
            this.btnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Enabled = false;
            this.btnEdit.Image = global::Dorrezo.Evlerio.Module.Patient.Properties.Resources.profileedit;
            this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEdit.Location = new System.Drawing.Point(74, 6);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(93, 24);
            this.btnEdit.TabIndex = 2;
            this.btnEdit.Text = "&Bearbeiten...";
            this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // lbAssignments
            // 
            this.lbAssignments.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbAssignments.FormattingEnabled = true;
            this.lbAssignments.Location = new System.Drawing.Point(3, 16);
            this.lbAssignments.Name = "lbAssignments";
            this.lbAssignments.ScrollAlwaysVisible = true;
            this.lbAssignments.Size = new System.Drawing.Size(478, 108);
            this.lbAssignments.TabIndex = 6;
            this.lbAssignments.SelectedIndexChanged += new System.EventHandler(this.lbAssignments_SelectedIndexChanged);
			// 
			// TIAssignmentsPage
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.gbAssignments);
			this.Name = "TIAssignmentsPage";
			this.Size = new System.Drawing.Size(484, 437);
			
			this.gbAssignments.ResumeLayout(false);
			this.gbDetails.ResumeLayout(false);
			this.gbDetails.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);


		}
		#endregion
		#endregion
	}
}
