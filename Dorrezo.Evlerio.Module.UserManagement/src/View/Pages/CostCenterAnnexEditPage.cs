/*
 * Edits one cost-center annex record. InitializePage copies the annex data and its EasyTI property
 * container into the controls. ApplyChanges checks the input, writes it back and creates the
 * business object when none exists yet. The annex belongs to one cost center, picked from a
 * checkbox list built from the current user's organisation: the check handler keeps at most one
 * item checked, and ValidateCostCenter reads that choice back. The first two NBSNR digits drive a
 * lookup that fills the read-only KV identifier and billing-office boxes, and control edits mark
 * the page changed only once PageWasInitialized is set.
 */
namespace Dorrezo.Evlerio.Module.UserManagement.View.Pages
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Drawing;
	using Dorrezo.Evlerio.Services.PropertyService.Common;
	using Dorrezo.Evlerio.Client;
	using Dorrezo.Evlerio.Client.UI;
	using Dorrezo.Evlerio.Client.Services;
	using Dorrezo.Evlerio.Security;
	using Dorrezo.Evlerio.Beo.Sdkv;
	using Dorrezo.Evlerio.Module.UserManagement.Controls;
	using Infragistics.Win.UltraWinMaskedEdit;
	using Dorrezo.Evlerio.Module.UserManagement.View.Base;
	using SR = Dorrezo.Evlerio.Module.UserManagement.SR;

	[ToolboxItem(false)]
	public class CostCenterAnnexEditPage : ViewPageUMBase
	{
		/// <summary>
		/// Raised by TxtName_Leave with the typed name, and only while no annex object exists yet.
		/// </summary>
		public delegate void DelegateIdentificationString(string str);
		public event DelegateIdentificationString CostCenterAnnexIdentificationString;
		/// <summary>
		/// Working copy of the annex data: filled in InitializePage from the existing annex or from
		/// the triple's data object, and written back in ApplyChanges.
		/// </summary>
		private Dorrezo.Evlerio.Security.CostCenterAnnexData _CostCenterAnnexData;
		/// <summary>
		/// Null for a new annex until ApplyChanges creates it; EasyTI settings are read and written
		/// only when it is non-null with a positive AnnexID.
		/// </summary>
		private Dorrezo.Evlerio.Security.CostCenterAnnex _CostCenterAnnex;
		/// <summary>
		/// Set while code changes check states, so the check handler neither unchecks other items
		/// nor marks the page changed.
		/// </summary>
		private bool lockEdit = false;
		private System.Windows.Forms.TextBox txtPhone;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.Label lblPhone;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.TextBox txtFax;
		private System.Windows.Forms.Label lblFax;
		private System.Windows.Forms.TextBox txtEMail;
		private System.Windows.Forms.Label lblEMail;
		private System.Windows.Forms.Label lblCity;
		private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit umePostCode;
		private System.Windows.Forms.Label lblPostCode;
		private System.Windows.Forms.TextBox txtCity;
		private System.Windows.Forms.TextBox txtStreet;
		private System.Windows.Forms.Label lblStreet;
		private System.Windows.Forms.TextBox txtHouseNumber;
		private System.Windows.Forms.Label lblHouseNr;
		private SurgeryStampControl surgeryStampControl;
		private System.Windows.Forms.TextBox txtAbrechnungsstelle;
		private System.Windows.Forms.Label lblAbrechnungsstelle;
		private System.Windows.Forms.TextBox txtKVKennung;
		private System.Windows.Forms.Label lblKVKennung;
		private UltraMaskedEdit umeNBSNR;
		private System.Windows.Forms.Label lblNBSNR;
		private GroupBox gbMandant;
		private Infragistics.Win.UltraWinListView.UltraListView ucostCenterListe;
		private GroupBox gbEasyTI;
		private Panel panel3;
		private TextBox tbPassword;
		private Label label4;
		private Label label1;
		private Panel panel2;
		private TextBox tbUsername;
		private Label label3;
		private Panel pnlePA;
		private RadioButton rbActiveJa;
		private Label lblActive;
		private RadioButton rbActiveNein;
		private Panel panel1;
		private TextBox tbURL;
		private Label label2;
		private Panel panel4;
		private NumericUpDown numLastXYears;
		private Label label5;

		public CostCenterAnnexEditPage()
		{
			InitializeComponent();
			this.Description = SR.UM_CostCenter_Annexes;
			this.Key = Dorrezo.Evlerio.Module.UserManagement.View.Base.PageKeys.CostCenterAnnexEditPage;
		}

		protected override void Discard(System.EventArgs e)
		{
			// An annex that exists only as data was never created, so the parent tree view is
			// asked to refresh its current selection before the base discard runs.
			if ((TripleOfSBOD.SecurityBusinessObject == null) &&
				(TripleOfSBOD.SecurityBusinessObjectData is CostCenterAnnexData))
			{
				((TreeDocumentBaseView)this.Parent).RefreshCurrentSelection();
			}
			base.Discard(e);
		}

		protected override void InitializePage(TripleOfSBOD TripleOfBSOD)
		{
			base.InitializePage(TripleOfBSOD);
			if (TripleOfBSOD.SecurityBusinessObject != null)
			{
				// An existing annex keeps the page disabled while its values load; it is enabled
				// again near the end of this method.
				this.Enabled = false;
			}
			if (TripleOfSBOD.SecurityBusinessObject is CostCenterAnnex)
			{
				_CostCenterAnnexData = ((CostCenterAnnex)TripleOfSBOD.SecurityBusinessObject).Data;
			}
			else
			{
				// With no business object, the triple must carry a CostCenterAnnexData, or this
				// cast throws.
				_CostCenterAnnexData = (CostCenterAnnexData)TripleOfSBOD.SecurityBusinessObjectData;
			}

			_CostCenterAnnex = TripleOfBSOD.SecurityBusinessObject as CostCenterAnnex;

			FillCostCenterListe();
			lockEdit = true;
			// With exactly one cost center, it is checked and the list is locked, so the user
			// cannot leave the annex unassigned.
			if (ucostCenterListe.Items.Count == 1)
			{
				ucostCenterListe.Items[0].CheckState = CheckState.Checked;
				ucostCenterListe.Items[0].Enabled = false;
				ucostCenterListe.Enabled = false;
			}
			else
			{
				gbMandant.Enabled = true;
				// Markieren des Zuständigen Kostenträgers
				long currentcostcenterid = _CostCenterAnnexData.CostCenterid;
				foreach (Infragistics.Win.UltraWinListView.UltraListViewItem item in ucostCenterListe.Items)
				{
					var cc = item.Tag as CostCenter;
					if ((cc != null) &&
						(cc.ID == currentcostcenterid))
					{
						item.CheckState = System.Windows.Forms.CheckState.Checked;
						break;
					}
				}
			}
			// Colours the cost-center group red if no item ended up checked, for example when the
			// stored CostCenterid matches no listed item.
			ValidateCostCenter();
			lockEdit = false;

			// Anzeige der Stammdaten
			txtName.Text = _CostCenterAnnexData.Name;
			txtPhone.Text = _CostCenterAnnexData.Phone;
			txtFax.Text = _CostCenterAnnexData.Fax;
			txtEMail.Text = _CostCenterAnnexData.Email;
			txtStreet.Text = _CostCenterAnnexData.Street;
			txtHouseNumber.Text = _CostCenterAnnexData.HouseNumber;
			umePostCode.Text = _CostCenterAnnexData.PostCode;
			txtCity.Text = _CostCenterAnnexData.City;
			umeNBSNR.Text = _CostCenterAnnexData.NBSNR;
			surgeryStampControl.SurgeryStampLines = _CostCenterAnnexData.StampLines;

			if ((_CostCenterAnnex != null) &&
				(_CostCenterAnnex.AnnexID > 0))
			{
				// EasyTI settings live in a property container under /System/EasyTI/ keyed by
				// AnnexID. "active" is stored as the strings "true"/"false", and LastXYears
				// defaults to 5 when absent.
				IPropertyContainer easyTI = PropertyServiceProvider.PropertyService.GetPropertyContainer(_CostCenterAnnex.AnnexID, UncPathHelper.BuildDbsUncPath("/System/EasyTI/"), true);
				if (easyTI.GetString("active", String.Empty) == "true")
				{
					rbActiveJa.Checked = true;
				}
				else
				{
					rbActiveNein.Checked = true;
				}
				tbURL.Text = easyTI.GetString("baseURL", String.Empty);
				tbUsername.Text = easyTI.GetString("username", String.Empty);
				tbPassword.Text = easyTI.GetString("password", String.Empty);
				numLastXYears.Value = easyTI.GetInt32("LastXYears", 5);
			}

			// An existing annex loads unchanged; a new one is marked changed at once so it can be
			// saved without further edits.
			if (TripleOfBSOD.SecurityBusinessObject != null)
			{
				this.Enabled = true;
				SetHasChanged(false);
			}
			else
			{
				SetHasChanged(true);
			}

			this.Select(true, true);
			this.txtName.Focus();
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);

			// Focus goes to the name box only the first time the page becomes visible, and that
			// also turns on change tracking in LocalControlChanged.
			if (this.Visible && !this.PageWasInitialized)
			{
				this.txtName.Focus();
				this.txtName.Select();
				this.PageWasInitialized = true;
			}

			// Refreshes the KV lookup from the NBSNR prefix, e.g. "123456789" gives "12".
			if (!String.IsNullOrEmpty(umeNBSNR.Text) && umeNBSNR.Text.Length > 1)
			{
				SetKVKennung(umeNBSNR.Text.Substring(0, 2), DateTime.Now);
			}
		}

		protected override void ApplyChanges(System.ComponentModel.CancelEventArgs e)
		{
			base.ApplyChanges(e);

			CostCenterAnnex[] ccliste = ((Organisation)TripleOfSBOD.ParentSecurityBusinessObject).CostCenterAnnexes;
			// Only for a new annex: the name is compared with exact, case-sensitive equality
			// against every annex of the parent Organisation, and the loop stops at the first
			// match because it tests e.Cancel.
			if (!e.Cancel && (TripleOfSBOD.SecurityBusinessObject == null) && ccliste != null) // wenn neue Nebenbetriebsstätte prüfen ob Name schon vergeben
			{
				for (int i = 0; !e.Cancel && (i <= ccliste.Length - 1); i++)
				{
					if (txtName.Text == ccliste[i].Name)
					{
						Dorrezo.Evlerio.Client.UI.MessageDialog.ShowError(this,
							String.Format(SR.UM_Message_AlreadyExists, SR.UM_CostCenter_Annex + " " + txtName.Text));
						e.Cancel = true;
					}
				}
			}

			// An empty post code passes here; text of one to three characters is rejected, e.g.
			// "123" fails and "1234" passes.
			if (!e.Cancel &&
				umePostCode.Text.Length > 0 &&
				umePostCode.Text.Length < 4)
			{
				Dorrezo.Evlerio.Client.UI.MessageDialog.ShowError(this,
							String.Format(SR.UM_Message_MinChars,
							GetCleanLabelText(lblPostCode).Replace(",", String.Empty),
							4));
				e.Cancel = true;
			}

			if (!e.Cancel)
			{
				// Returns before any field is copied, so a missing cost center leaves the data
				// object untouched.
				long ccId = ValidateCostCenter();
				if (ccId < 0)
				{
					Dorrezo.Evlerio.Client.UI.MessageDialog.ShowError(this,
							"Bitte wählen Sie einen Mandanten, dem diese Nebenbetriebsstätte zugeordnet werden soll!");
					e.Cancel = true;
					return;
				}
				else
				{
					_CostCenterAnnexData.CostCenterid = ccId;
				}
				_CostCenterAnnexData.Name = txtName.Text;
				_CostCenterAnnexData.Phone = txtPhone.Text;
				_CostCenterAnnexData.Fax = txtFax.Text;
				_CostCenterAnnexData.Email = txtEMail.Text;
				_CostCenterAnnexData.Street = txtStreet.Text;
				_CostCenterAnnexData.HouseNumber = txtHouseNumber.Text;
				_CostCenterAnnexData.PostCode = umePostCode.Text;
				_CostCenterAnnexData.City = txtCity.Text;
				_CostCenterAnnexData.StampLines = surgeryStampControl.SurgeryStampLines;
				_CostCenterAnnexData.NBSNR = umeNBSNR.Text;

				try
				{
					// Any exception from field validation or from saving cancels the apply and
					// shows its message in the catch below.
					mandatoryFieldExtender.ValidateFields();
					if (TripleOfSBOD.SecurityBusinessObject != null)
					{
						((CostCenterAnnex)TripleOfSBOD.SecurityBusinessObject).Data = _CostCenterAnnexData;
						TripleOfSBOD.SecurityBusinessObjectData = _CostCenterAnnexData;
					}
					else
					{
						TripleOfSBOD.SecurityBusinessObjectData = _CostCenterAnnexData;
						// Creating the object first yields an AnnexID, so a new annex can have its
						// EasyTI settings saved in the same pass when that ID is positive.
						TripleOfSBOD.CreateSecurityBusinessObject();
						_CostCenterAnnex = (CostCenterAnnex)TripleOfSBOD.SecurityBusinessObject;
					}

					if ((_CostCenterAnnex != null) &&
						(_CostCenterAnnex.AnnexID > 0))
					{
						// The same container InitializePage reads from; "active" is written back
						// as "true" or "false".
						IPropertyContainer easyTI = PropertyServiceProvider.PropertyService.GetPropertyContainer(_CostCenterAnnex.AnnexID, UncPathHelper.BuildDbsUncPath("/System/EasyTI/"), true);
						easyTI.SetProperty("active", rbActiveJa.Checked ? "true" : "false");
						easyTI.SetProperty("baseURL", tbURL.Text);
						easyTI.SetProperty("username", tbUsername.Text);
						easyTI.SetProperty("password", tbPassword.Text);
						easyTI.SetInt32("LastXYears", (int)numLastXYears.Value);
						AppRuntime.PropertyService.SaveProperties(easyTI);
					}

					SetHasChanged(false);
				}
				catch (Exception ex)
				{
					e.Cancel = true;
					Dorrezo.Evlerio.Client.UI.MessageDialog.ShowError(this, ex.Message);
				}
			}
		}

		/// <summary>
		/// Returns the ID of the first checked item, or -1 when none is checked; the group text
		/// stays red until a checked item is found.
		/// </summary>
		private long ValidateCostCenter()
		{
			long ccid = -1;
			gbMandant.ForeColor = System.Drawing.Color.Red;
			if (ucostCenterListe.Items.Count > 0)
			{
				foreach (Infragistics.Win.UltraWinListView.UltraListViewItem item in ucostCenterListe.Items)
				{
					if (item.CheckState == System.Windows.Forms.CheckState.Checked)
					{
						// Tag holds the CostCenter set by FillCostCenterListe.
						ccid = ((CostCenter)item.Tag).ID;
						gbMandant.ForeColor = System.Drawing.SystemColors.ControlText;
						break;
					}
				}
			}
			return ccid;
		}

		/// <summary>
		/// Rebuilds the list with one item per cost center of the current user's organisation. The
		/// sub-item values ID and BSNR line up with the colID and colBSNR columns.
		/// </summary>
		private void FillCostCenterListe()
		{
			ucostCenterListe.Items.Clear();
			foreach (CostCenter cc in World.Instance.CurrentUser.Organisation.CostCenters)
			{
				string[] additionalValues = {
												cc.ID.ToString(),
												cc.BSNR
											};
				Infragistics.Win.UltraWinListView.UltraListViewItem liElement = new Infragistics.Win.UltraWinListView.UltraListViewItem(cc.Name, additionalValues);
				liElement.Tag = cc;
				liElement.Appearance.Image = null;
				ucostCenterListe.Items.Add(liElement);
			}
		}

		private void LocalControlChanged(object sender, EventArgs e)
		{
			// Edits made before the page is first shown, such as InitializePage filling the
			// controls, are not reported as changes.
			if ((PageWasInitialized))
			{
				ControlChanged(sender, e);
			}
		}

		private void TxtName_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Typed '&' characters are discarded from the name.
			if (e.KeyChar == '&')
			{
				e.Handled = true;
			}
		}

		private void TxtName_Leave(object sender, System.EventArgs e)
		{
			// Only for an annex not yet created, and only with a non-empty name.
			if ((_CostCenterAnnex == null) &&
				(CostCenterAnnexIdentificationString != null) &&
				(txtName.Text.Length > 0))
				CostCenterAnnexIdentificationString(txtName.Text);
		}

		private void umeNBSNR_Validating(object sender, CancelEventArgs e)
		{
			// An empty NBSNR is skipped; e is never cancelled here.
			if (!String.IsNullOrEmpty(umeNBSNR.Text))
			{
				UserManagementHelper.ValidateBSNR(umeNBSNR.Text);
			}
		}

		/// <summary>
		/// The two-digit prefix is parsed as an int and looked up for the given date. A UKV above
		/// zero fills both read-only boxes, any other result clears them, and exceptions while
		/// reading the result leave the boxes as they were.
		/// </summary>
		private void SetKVKennung(string nbsnr, DateTime date)
		{
			if (!String.IsNullOrEmpty(nbsnr))
			{
				UKV2OKV tmpU2O = ServiceManager.GetService<ISdkvService>().GetUkv2Okv(Convert.ToInt32(nbsnr), date, this);
				try
				{
					if (tmpU2O.UKV > 0)
					{
						txtKVKennung.Text = tmpU2O.KVKennungOkv;
						txtAbrechnungsstelle.Text = tmpU2O.AbrechnungsstelleUkv;
					}
					else
					{
						txtKVKennung.Text = String.Empty;
						txtAbrechnungsstelle.Text = String.Empty;
					}
				}
				catch
				{
				}
			}
		}

		private void umeNBSNR_TextChanged(object sender, EventArgs e)
		{
			// Text shorter than two characters neither triggers a lookup nor marks the page
			// changed.
			if (umeNBSNR.Text.Length > 1)
			{
				SetKVKennung(umeNBSNR.Text.Substring(0, 2), DateTime.Now);

				LocalControlChanged(sender, e);
			}
		}

		private void costCenterListe_Validating(object sender, CancelEventArgs e)
		{
			// Only refreshes the group colour; the event is never cancelled.
			ValidateCostCenter();
		}

		private void ucostCenterListe_ItemCheckStateChanged(object sender, Infragistics.Win.UltraWinListView.ItemCheckStateChangedEventArgs e)
		{
			if (lockEdit)
			{
				return;
			}
			// Unchecking the other items raises this event again, and lockEdit makes those nested
			// calls return at once. Unchecking the checked item leaves none checked.
			lockEdit = true;
			if (e.Item.CheckState == CheckState.Checked)
			{
				// Alle anderen Items deselektieren
				int indexNewSelection = e.Item.Index;
				for (int i = 0; i < ucostCenterListe.Items.Count; i++)
				{
					if (i != indexNewSelection)
					{
						ucostCenterListe.Items[i].CheckState = CheckState.Unchecked;
					}
				}
			}
			LocalControlChanged(sender, e);
			lockEdit = false;
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		/// <summary>
		/// The post-code mask takes up to seven characters and the NBSNR mask nine. numLastXYears
		/// is limited to 1 through 20, and mandatoryFieldExtender marks the required fields.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CostCenterAnnexEditPage));
			Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn1 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("colID");
			Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn2 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("colBSNR");
			this.txtPhone = new System.Windows.Forms.TextBox();
			this.txtName = new System.Windows.Forms.TextBox();
			this.lblPhone = new System.Windows.Forms.Label();
			this.lblName = new System.Windows.Forms.Label();
			this.txtFax = new System.Windows.Forms.TextBox();
			this.lblFax = new System.Windows.Forms.Label();
			this.txtEMail = new System.Windows.Forms.TextBox();
			this.lblEMail = new System.Windows.Forms.Label();
			this.lblCity = new System.Windows.Forms.Label();
			this.umePostCode = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
			this.txtCity = new System.Windows.Forms.TextBox();
			this.lblPostCode = new System.Windows.Forms.Label();
			this.txtStreet = new System.Windows.Forms.TextBox();
			this.lblStreet = new System.Windows.Forms.Label();
			this.txtHouseNumber = new System.Windows.Forms.TextBox();
			this.lblHouseNr = new System.Windows.Forms.Label();
			this.surgeryStampControl = new Dorrezo.Evlerio.Module.UserManagement.Controls.SurgeryStampControl();
			this.txtAbrechnungsstelle = new System.Windows.Forms.TextBox();
			this.txtKVKennung = new System.Windows.Forms.TextBox();
			this.lblAbrechnungsstelle = new System.Windows.Forms.Label();
			this.lblKVKennung = new System.Windows.Forms.Label();
			this.umeNBSNR = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
			this.lblNBSNR = new System.Windows.Forms.Label();
			this.gbMandant = new System.Windows.Forms.GroupBox();
			this.ucostCenterListe = new Infragistics.Win.UltraWinListView.UltraListView();
			this.gbEasyTI = new System.Windows.Forms.GroupBox();
			this.panel4 = new System.Windows.Forms.Panel();
			this.numLastXYears = new System.Windows.Forms.NumericUpDown();
			this.label5 = new System.Windows.Forms.Label();
			this.panel3 = new System.Windows.Forms.Panel();
			this.tbPassword = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.tbUsername = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.pnlePA = new System.Windows.Forms.Panel();
			this.rbActiveJa = new System.Windows.Forms.RadioButton();
			this.lblActive = new System.Windows.Forms.Label();
			this.rbActiveNein = new System.Windows.Forms.RadioButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this.tbURL = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.gbMandant.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ucostCenterListe)).BeginInit();
			this.gbEasyTI.SuspendLayout();
			this.panel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numLastXYears)).BeginInit();
			this.panel3.SuspendLayout();
			this.panel2.SuspendLayout();
			this.pnlePA.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// txtPhone
			// 
			resources.ApplyResources(this.txtPhone, "txtPhone");
			this.mandatoryFieldExtender.SetDescription(this.txtPhone, resources.GetString("txtPhone.Description"));
			this.mandatoryFieldExtender.SetDescriptionControl(this.txtPhone, this.lblPhone);
			this.mandatoryFieldExtender.SetForceInput(this.txtPhone, true);
			this.mandatoryFieldExtender.SetIsMandatoryField(this.txtPhone, true);
			this.txtPhone.Name = "txtPhone";
			this.mandatoryFieldExtender.SetSortIndex(this.txtPhone, 0);
			this.txtPhone.TextChanged += new System.EventHandler(this.LocalControlChanged);
			// 
			// txtName
			// 
			resources.ApplyResources(this.txtName, "txtName");
			this.mandatoryFieldExtender.SetDescription(this.txtName, resources.GetString("txtName.Description"));
			this.mandatoryFieldExtender.SetDescriptionControl(this.txtName, this.lblName);
			this.mandatoryFieldExtender.SetForceInput(this.txtName, true);
			this.mandatoryFieldExtender.SetIsMandatoryField(this.txtName, true);
			this.txtName.Name = "txtName";
			this.mandatoryFieldExtender.SetSortIndex(this.txtName, 0);
			this.txtName.TextChanged += new System.EventHandler(this.LocalControlChanged);
			this.txtName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtName_KeyPress);
			this.txtName.Leave += new System.EventHandler(this.TxtName_Leave);
			// 
			// lblPhone
			// 
			resources.ApplyResources(this.lblPhone, "lblPhone");
			this.lblPhone.ForeColor = System.Drawing.Color.Red;
			this.lblPhone.Name = "lblPhone";
			// 
			// lblName
			// 
			resources.ApplyResources(this.lblName, "lblName");
			this.lblName.ForeColor = System.Drawing.Color.Red;
			this.lblName.Name = "lblName";
			// 
			// txtFax
			// 
			resources.ApplyResources(this.txtFax, "txtFax");
			this.mandatoryFieldExtender.SetDescription(this.txtFax, resources.GetString("txtFax.Description"));
			this.mandatoryFieldExtender.SetDescriptionControl(this.txtFax, null);
			this.mandatoryFieldExtender.SetForceInput(this.txtFax, false);
			this.mandatoryFieldExtender.SetIsMandatoryField(this.txtFax, false);
			this.txtFax.Name = "txtFax";
			this.mandatoryFieldExtender.SetSortIndex(this.txtFax, -1);
			this.txtFax.TextChanged += new System.EventHandler(this.LocalControlChanged);
			// 
			// lblFax
			// 
			resources.ApplyResources(this.lblFax, "lblFax");
			this.lblFax.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblFax.Name = "lblFax";
			// 
			// txtEMail
			// 
			resources.ApplyResources(this.txtEMail, "txtEMail");
			this.mandatoryFieldExtender.SetDescription(this.txtEMail, resources.GetString("txtEMail.Description"));
			this.mandatoryFieldExtender.SetDescriptionControl(this.txtEMail, null);
			this.mandatoryFieldExtender.SetForceInput(this.txtEMail, false);
			this.mandatoryFieldExtender.SetIsMandatoryField(this.txtEMail, false);
			this.txtEMail.Name = "txtEMail";
			this.mandatoryFieldExtender.SetSortIndex(this.txtEMail, -1);
			this.txtEMail.TextChanged += new System.EventHandler(this.LocalControlChanged);
			// 
			// lblEMail
			// 
			resources.ApplyResources(this.lblEMail, "lblEMail");
			this.lblEMail.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblEMail.Name = "lblEMail";
			// 
			// lblCity
			// 
			resources.ApplyResources(this.lblCity, "lblCity");
			this.lblCity.ForeColor = System.Drawing.Color.Red;
			this.lblCity.Name = "lblCity";
			// 
			// umePostCode
			// 
			resources.ApplyResources(this.umePostCode, "umePostCode");
			this.mandatoryFieldExtender.SetDescription(this.umePostCode, resources.GetString("umePostCode.Description"));
			this.mandatoryFieldExtender.SetDescriptionControl(this.umePostCode, this.lblPostCode);
			this.umePostCode.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.String;
			this.mandatoryFieldExtender.SetForceInput(this.umePostCode, true);
			this.umePostCode.InputMask = "aaaaaaa";
			this.mandatoryFieldExtender.SetIsMandatoryField(this.umePostCode, true);
			this.umePostCode.Name = "umePostCode";
			this.umePostCode.PromptChar = ' ';
			this.mandatoryFieldExtender.SetSortIndex(this.umePostCode, 0);
			this.umePostCode.TextChanged += new System.EventHandler(this.LocalControlChanged);
			// 
			// txtCity
			// 
			resources.ApplyResources(this.txtCity, "txtCity");
			this.mandatoryFieldExtender.SetDescription(this.txtCity, resources.GetString("txtCity.Description"));
			this.mandatoryFieldExtender.SetDescriptionControl(this.txtCity, this.lblCity);
			this.mandatoryFieldExtender.SetForceInput(this.txtCity, true);
			this.mandatoryFieldExtender.SetIsMandatoryField(this.txtCity, true);
			this.txtCity.Name = "txtCity";
			this.mandatoryFieldExtender.SetSortIndex(this.txtCity, 0);
			this.txtCity.TextChanged += new System.EventHandler(this.LocalControlChanged);
			// 
			// lblPostCode
			// 
			resources.ApplyResources(this.lblPostCode, "lblPostCode");
			this.lblPostCode.ForeColor = System.Drawing.Color.Red;
			this.lblPostCode.Name = "lblPostCode";
			// 
			// txtStreet
			// 
			resources.ApplyResources(this.txtStreet, "txtStreet");
			this.mandatoryFieldExtender.SetDescription(this.txtStreet, resources.GetString("txtStreet.Description"));
			this.mandatoryFieldExtender.SetDescriptionControl(this.txtStreet, this.lblStreet);
			this.mandatoryFieldExtender.SetForceInput(this.txtStreet, true);
			this.mandatoryFieldExtender.SetIsMandatoryField(this.txtStreet, true);
			this.txtStreet.Name = "txtStreet";
			this.mandatoryFieldExtender.SetSortIndex(this.txtStreet, 0);
			this.txtStreet.TextChanged += new System.EventHandler(this.LocalControlChanged);
			// 
			// lblStreet
			// 
			resources.ApplyResources(this.lblStreet, "lblStreet");
			this.lblStreet.ForeColor = System.Drawing.Color.Red;
			this.lblStreet.Name = "lblStreet";
			// 
			// txtHouseNumber
			// 
			resources.ApplyResources(this.txtHouseNumber, "txtHouseNumber");
			this.mandatoryFieldExtender.SetDescription(this.txtHouseNumber, resources.GetString("txtHouseNumber.Description"));
			this.mandatoryFieldExtender.SetDescriptionControl(this.txtHouseNumber, this.lblHouseNr);
			this.mandatoryFieldExtender.SetForceInput(this.txtHouseNumber, true);
			this.mandatoryFieldExtender.SetIsMandatoryField(this.txtHouseNumber, true);
			this.txtHouseNumber.Name = "txtHouseNumber";
			this.mandatoryFieldExtender.SetSortIndex(this.txtHouseNumber, 0);
			this.txtHouseNumber.TextChanged += new System.EventHandler(this.LocalControlChanged);
			// 
			// lblHouseNr
			// 
			resources.ApplyResources(this.lblHouseNr, "lblHouseNr");
			this.lblHouseNr.ForeColor = System.Drawing.Color.Red;
			this.lblHouseNr.Name = "lblHouseNr";
			// 
			// surgeryStampControl
			// 
			this.surgeryStampControl.ForeColor = System.Drawing.Color.Black;
			this.surgeryStampControl.IsGeneralSurgeryStamp = false;
			resources.ApplyResources(this.surgeryStampControl, "surgeryStampControl");
			this.surgeryStampControl.Name = "surgeryStampControl";
			this.surgeryStampControl.SurgeryStampBackColor = System.Drawing.SystemColors.Window;
			this.surgeryStampControl.SurgeryStampLocation = new System.Drawing.Point(151, 6);
			this.surgeryStampControl.SurgeryStampSize = new System.Drawing.Size(230, 140);
			this.surgeryStampControl.SurgeryStampTextChanged += new System.EventHandler(this.LocalControlChanged);
			// 
			// txtAbrechnungsstelle
			// 
			resources.ApplyResources(this.txtAbrechnungsstelle, "txtAbrechnungsstelle");
			this.mandatoryFieldExtender.SetDescription(this.txtAbrechnungsstelle, resources.GetString("txtAbrechnungsstelle.Description"));
			this.mandatoryFieldExtender.SetDescriptionControl(this.txtAbrechnungsstelle, null);
			this.mandatoryFieldExtender.SetForceInput(this.txtAbrechnungsstelle, true);
			this.mandatoryFieldExtender.SetIsMandatoryField(this.txtAbrechnungsstelle, true);
			this.txtAbrechnungsstelle.Name = "txtAbrechnungsstelle";
			this.txtAbrechnungsstelle.ReadOnly = true;
			this.mandatoryFieldExtender.SetSortIndex(this.txtAbrechnungsstelle, 0);
			// 
			// txtKVKennung
			// 
			resources.ApplyResources(this.txtKVKennung, "txtKVKennung");
			this.mandatoryFieldExtender.SetDescription(this.txtKVKennung, resources.GetString("txtKVKennung.Description"));
			this.mandatoryFieldExtender.SetDescriptionControl(this.txtKVKennung, null);
			this.mandatoryFieldExtender.SetForceInput(this.txtKVKennung, true);
			this.mandatoryFieldExtender.SetIsMandatoryField(this.txtKVKennung, true);
			this.txtKVKennung.Name = "txtKVKennung";
			this.txtKVKennung.ReadOnly = true;
			this.mandatoryFieldExtender.SetSortIndex(this.txtKVKennung, 0);
			// 
			// lblAbrechnungsstelle
			// 
			resources.ApplyResources(this.lblAbrechnungsstelle, "lblAbrechnungsstelle");
			this.lblAbrechnungsstelle.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblAbrechnungsstelle.Name = "lblAbrechnungsstelle";
			// 
			// lblKVKennung
			// 
			resources.ApplyResources(this.lblKVKennung, "lblKVKennung");
			this.lblKVKennung.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblKVKennung.Name = "lblKVKennung";
			// 
			// umeNBSNR
			// 
			resources.ApplyResources(this.umeNBSNR, "umeNBSNR");
			this.mandatoryFieldExtender.SetDescription(this.umeNBSNR, resources.GetString("umeNBSNR.Description"));
			this.mandatoryFieldExtender.SetDescriptionControl(this.umeNBSNR, this.lblNBSNR);
			this.umeNBSNR.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.String;
			this.mandatoryFieldExtender.SetForceInput(this.umeNBSNR, true);
			this.umeNBSNR.InputMask = "nnnnnnnnn";
			this.mandatoryFieldExtender.SetIsMandatoryField(this.umeNBSNR, true);
			this.umeNBSNR.Name = "umeNBSNR";
			this.mandatoryFieldExtender.SetSortIndex(this.umeNBSNR, 0);
			this.umeNBSNR.Tag = "txtKVBillingNumber";
			this.umeNBSNR.TextChanged += new System.EventHandler(this.umeNBSNR_TextChanged);
			this.umeNBSNR.Validating += new System.ComponentModel.CancelEventHandler(this.umeNBSNR_Validating);
			// 
			// lblNBSNR
			// 
			resources.ApplyResources(this.lblNBSNR, "lblNBSNR");
			this.lblNBSNR.ForeColor = System.Drawing.Color.Red;
			this.lblNBSNR.Name = "lblNBSNR";
			this.lblNBSNR.Tag = "lblKVBillingNumber";
			// 
			// gbMandant
			// 
			this.gbMandant.Controls.Add(this.ucostCenterListe);
			resources.ApplyResources(this.gbMandant, "gbMandant");
			this.gbMandant.Name = "gbMandant";
			this.gbMandant.TabStop = false;
			// 
			// ucostCenterListe
			// 
			resources.ApplyResources(this.ucostCenterListe, "ucostCenterListe");
			this.ucostCenterListe.ItemSettings.DefaultImage = ((System.Drawing.Image)(SR.Invisible_trans16));
			this.ucostCenterListe.MainColumn.Key = "colName";
			this.ucostCenterListe.MainColumn.Text = resources.GetString("ucostCenterListe.MainColumn.Text");
			this.ucostCenterListe.Name = "ucostCenterListe";
			ultraListViewSubItemColumn1.Key = "colID";
			resources.ApplyResources(ultraListViewSubItemColumn1, "ultraListViewSubItemColumn1");
			ultraListViewSubItemColumn1.Width = 50;
			ultraListViewSubItemColumn2.Key = "colBSNR";
			resources.ApplyResources(ultraListViewSubItemColumn2, "ultraListViewSubItemColumn2");
			this.ucostCenterListe.SubItemColumns.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn[] {
			ultraListViewSubItemColumn1,
			ultraListViewSubItemColumn2});
			this.ucostCenterListe.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.ucostCenterListe.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
			this.ucostCenterListe.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
			this.ucostCenterListe.ViewSettingsDetails.AllowColumnMoving = false;
			this.ucostCenterListe.ViewSettingsDetails.AutoFitColumns = Infragistics.Win.UltraWinListView.AutoFitColumns.ResizeAllColumns;
			this.ucostCenterListe.ViewSettingsDetails.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
			this.ucostCenterListe.ViewSettingsDetails.ColumnHeaderImageSize = new System.Drawing.Size(0, 0);
			this.ucostCenterListe.ViewSettingsDetails.FullRowSelect = true;
			this.ucostCenterListe.ItemCheckStateChanged += new Infragistics.Win.UltraWinListView.ItemCheckStateChangedEventHandler(this.ucostCenterListe_ItemCheckStateChanged);
			// 
			// gbEasyTI
			// 
			this.gbEasyTI.Controls.Add(this.panel4);
			this.gbEasyTI.Controls.Add(this.panel3);
			this.gbEasyTI.Controls.Add(this.label1);
			this.gbEasyTI.Controls.Add(this.panel2);
			this.gbEasyTI.Controls.Add(this.pnlePA);
			this.gbEasyTI.Controls.Add(this.panel1);
			resources.ApplyResources(this.gbEasyTI, "gbEasyTI");
			this.gbEasyTI.Name = "gbEasyTI";
			this.gbEasyTI.TabStop = false;
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.numLastXYears);
			this.panel4.Controls.Add(this.label5);
			resources.ApplyResources(this.panel4, "panel4");
			this.panel4.Name = "panel4";
			// 
			// numLastXYears
			// 
			this.mandatoryFieldExtender.SetDescription(this.numLastXYears, resources.GetString("numLastXYears.Description"));
			this.mandatoryFieldExtender.SetDescriptionControl(this.numLastXYears, null);
			this.mandatoryFieldExtender.SetForceInput(this.numLastXYears, false);
			this.mandatoryFieldExtender.SetIsMandatoryField(this.numLastXYears, false);
			resources.ApplyResources(this.numLastXYears, "numLastXYears");
			this.numLastXYears.Maximum = new decimal(new int[] {
			20,
			0,
			0,
			0});
			this.numLastXYears.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.numLastXYears.Name = "numLastXYears";
			this.mandatoryFieldExtender.SetSortIndex(this.numLastXYears, -1);
			this.numLastXYears.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.numLastXYears.ValueChanged += new System.EventHandler(this.LocalControlChanged);
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label5.Name = "label5";
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.tbPassword);
			this.panel3.Controls.Add(this.label4);
			resources.ApplyResources(this.panel3, "panel3");
			this.panel3.Name = "panel3";
			// 
			// tbPassword
			// 
			this.mandatoryFieldExtender.SetDescription(this.tbPassword, resources.GetString("tbPassword.Description"));
			this.mandatoryFieldExtender.SetDescriptionControl(this.tbPassword, null);
			this.mandatoryFieldExtender.SetForceInput(this.tbPassword, false);
			this.mandatoryFieldExtender.SetIsMandatoryField(this.tbPassword, false);
			resources.ApplyResources(this.tbPassword, "tbPassword");
			this.tbPassword.Name = "tbPassword";
			this.tbPassword.UseSystemPasswordChar = true;
			this.mandatoryFieldExtender.SetSortIndex(this.tbPassword, -1);
			this.tbPassword.TextChanged += new System.EventHandler(this.LocalControlChanged);
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label4.Name = "label4";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label1.Name = "label1";
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.tbUsername);
			this.panel2.Controls.Add(this.label3);
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Name = "panel2";
			// 
			// tbUsername
			// 
			this.mandatoryFieldExtender.SetDescription(this.tbUsername, resources.GetString("tbUsername.Description"));
			this.mandatoryFieldExtender.SetDescriptionControl(this.tbUsername, null);
			this.mandatoryFieldExtender.SetForceInput(this.tbUsername, false);
			this.mandatoryFieldExtender.SetIsMandatoryField(this.tbUsername, false);
			resources.ApplyResources(this.tbUsername, "tbUsername");
			this.tbUsername.Name = "tbUsername";
			this.mandatoryFieldExtender.SetSortIndex(this.tbUsername, -1);
			this.tbUsername.TextChanged += new System.EventHandler(this.LocalControlChanged);
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label3.Name = "label3";
			// 
			// pnlePA
			// 
			this.pnlePA.Controls.Add(this.rbActiveJa);
			this.pnlePA.Controls.Add(this.lblActive);
			this.pnlePA.Controls.Add(this.rbActiveNein);
			resources.ApplyResources(this.pnlePA, "pnlePA");
			this.pnlePA.Name = "pnlePA";
			// 
			// rbActiveJa
			// 
			resources.ApplyResources(this.rbActiveJa, "rbActiveJa");
			this.rbActiveJa.ForeColor = System.Drawing.SystemColors.ControlText;
			this.rbActiveJa.Name = "rbActiveJa";
			this.rbActiveJa.TabStop = true;
			this.rbActiveJa.UseVisualStyleBackColor = true;
			this.rbActiveJa.CheckedChanged += new System.EventHandler(this.LocalControlChanged);
			// 
			// lblActive
			// 
			resources.ApplyResources(this.lblActive, "lblActive");
			this.lblActive.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblActive.Name = "lblActive";
			// 
			// rbActiveNein
			// 
			resources.ApplyResources(this.rbActiveNein, "rbActiveNein");
			this.rbActiveNein.ForeColor = System.Drawing.SystemColors.ControlText;
			this.rbActiveNein.Name = "rbActiveNein";
			this.rbActiveNein.TabStop = true;
			this.rbActiveNein.UseVisualStyleBackColor = true;
			this.rbActiveNein.CheckedChanged += new System.EventHandler(this.LocalControlChanged);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.tbURL);
			this.panel1.Controls.Add(this.label2);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// tbURL
			// 
			this.mandatoryFieldExtender.SetDescription(this.tbURL, resources.GetString("tbURL.Description"));
			this.mandatoryFieldExtender.SetDescriptionControl(this.tbURL, null);
			this.mandatoryFieldExtender.SetForceInput(this.tbURL, false);
			this.mandatoryFieldExtender.SetIsMandatoryField(this.tbURL, false);
			resources.ApplyResources(this.tbURL, "tbURL");
			this.tbURL.Name = "tbURL";
			this.mandatoryFieldExtender.SetSortIndex(this.tbURL, -1);
			this.tbURL.TextChanged += new System.EventHandler(this.LocalControlChanged);
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label2.Name = "label2";
			// 
			// CostCenterAnnexEditPage
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.gbEasyTI);
			this.Controls.Add(this.gbMandant);
			this.Controls.Add(this.txtAbrechnungsstelle);
			this.Controls.Add(this.txtKVKennung);
			this.Controls.Add(this.lblAbrechnungsstelle);
			this.Controls.Add(this.lblKVKennung);
			this.Controls.Add(this.umeNBSNR);
			this.Controls.Add(this.lblNBSNR);
			this.Controls.Add(this.surgeryStampControl);
			this.Controls.Add(this.lblHouseNr);
			this.Controls.Add(this.txtHouseNumber);
			this.Controls.Add(this.lblCity);
			this.Controls.Add(this.umePostCode);
			this.Controls.Add(this.txtCity);
			this.Controls.Add(this.lblPostCode);
			this.Controls.Add(this.txtStreet);
			this.Controls.Add(this.lblStreet);
			this.Controls.Add(this.txtEMail);
			this.Controls.Add(this.lblEMail);
			this.Controls.Add(this.txtFax);
			this.Controls.Add(this.lblFax);
			this.Controls.Add(this.txtPhone);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.lblPhone);
			this.Controls.Add(this.lblName);
			this.ForeColor = System.Drawing.Color.Red;
			this.Name = "CostCenterAnnexEditPage";
			this.gbMandant.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ucostCenterListe)).EndInit();
			this.gbEasyTI.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.panel4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numLastXYears)).EndInit();
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.pnlePA.ResumeLayout(false);
			this.pnlePA.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
