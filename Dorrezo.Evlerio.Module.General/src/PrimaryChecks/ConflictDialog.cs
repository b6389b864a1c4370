/*
 * Shows, as a modal dialog, the conflicts found by the database and catalogue checks, and resizes
 * the form to fit whatever it shows. ShowDbVersionConflict hides the version and info panels and
 * compares the database version with DbVersionInfo.ExpectedVersion. It then hides the Accept
 * button for restricted cases, builds a one-column DataTable from the flags of
 * DbAndCataloguesData, binds it to the grid and grows the form to fit the rows. btnDbInfo_Click
 * later swaps the info panel for the version panel. Every show or hide adds or subtracts that
 * panel's height, so the form height stays tied to the sequence of these steps.
 */
namespace Dorrezo.Evlerio.Module.General.PrimaryChecks
{
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Drawing;
	using System.Resources;
	using System.Windows.Forms;

	using Dorrezo.Common;
	using Dorrezo.Evlerio.Beo.Common;
	using Dorrezo.Evlerio.Client;
	using Dorrezo.Evlerio.Client.Dialogs;
	using Dorrezo.Evlerio.Security;
	using Dorrezo.Evlerio.Module.General.DbVersion;
	using SR = Dorrezo.Evlerio.Module.General.SR;

	/// <summary>
	/// Summary description for ConflictDialog.
	/// </summary>
	public class ConflictDialog : DialogBase
	{
		#region Fields

		/// <summary>
		/// Dispose only disposes this container when it is not null.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panelBody;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.DataGridView dgvKonflikt;
		private Panel panelDbVersion;
		private GroupBox groupBoxDbVersion;
		private TextBox tbCurrent;
		private Label label3;
		private TextBox tbEstimated;
		private Label label2;
		private Label lMessage;
		private Panel panelDbInfo;
		private GroupBox groupBoxDbInfo;
		private Button btnDbInfo;
		private Label lblDbInfo;
		private Panel panelBtnText;
		private Label labelBtnText;

		#endregion

		#region Construction

		/// <summary>
		/// kostruktor
		/// </summary>
		public ConflictDialog()
		{
			Icon = AppRuntime.ApplicationIcon;
			//
			// Required designer variables.
			//
			InitializeComponent();
		}

		#endregion

		#region Methods

		/// <summary>
		/// Show as version conflict dialog
		/// </summary>
		/// <param name="dbCatData"></param>
		/// <param name="estimatedVersion"></param>
		public DialogResult ShowDbVersionConflict(DbAndCataloguesData dbCatData, string estimatedVersion)
		{
            // Stays false only if DbVersion parses as a System.Version, so the comparison below
            // never reaches a null dbVersion.
            bool exception = false;

			//hide / show DB version info
			this.panelDbVersion.Visible = false;
			// Shrinking by the hidden panel's height keeps the form height equal to the sum of
			// visible panels; every later show or hide adds or subtracts the same height.
			this.Height -= this.panelDbVersion.Height;

			this.panelDbInfo.Visible = false;
			this.Height -= this.panelDbInfo.Height;

			//uss string versions from dbCatData.DbVersion or estimatedVersion.ToString()
			//fill still empty DbVersion info except REQ
			if (!string.IsNullOrEmpty(dbCatData.DbVersion))
				this.tbCurrent.Text = dbCatData.DbVersion;
			
			if (!string.IsNullOrEmpty(estimatedVersion))
				this.tbEstimated.Text = estimatedVersion;

			Version dbVersion = null;
			try 
			{
				// The Version constructor throws on null, empty or malformed strings, including a
				// single number such as "5", which has no minor part; the catch-all turns any of
				// these into the flag.
				dbVersion = new Version(dbCatData.DbVersion);
			}
			catch
			{
                exception = true; 
			}

            // Only an exact match hides the button text panel; otherwise the info panel comes back
            // with its height. Version "5.2" compared with "5.2.0" is not 0, because the unset
            // Build of -1 sorts below 0.
            if (!exception && dbVersion.CompareTo(new Version(DbVersionInfo.ExpectedVersion)) == 0)
            {
                this.panelBtnText.Visible = false;
            }
            else
            {
                this.panelDbInfo.Visible = true;
                this.Height += this.panelDbInfo.Height;
            }

			//check user type dependens version data processing
			if (dbCatData.UMHelper.CurrentUserType != UserTypes.UnDefined)
			{
				// With a defined user type, any of these three conditions leaves only Cancel to
				// close the dialog. The casts assume DialogBase set both buttons as Button
				// instances.
				if (dbCatData.UMHelper.HasUserManagementConflicts ||
					(dbCatData.BreakWorking == true) ||
					(dbCatData.CcPartyIDsForUnvalidKVs.Length > 0))
				{
					(this.AcceptButton as Button).Visible = false; //hide Yes button
					(this.CancelButton as Button).Visible = true; //show Cancel button because UM administrator has NOT rights to convert Database, set both to false (0)
					this.panelBtnText.Visible = false;			// hide info text about conversion question when user is not SysAdmin
				}
			}

			//check properties, that data needs to reconvert
			bool missedDmpLicenceKey = (dbCatData.DmpLicenceKey == LicenceKeyValidation.DmpLicenceKeyInCorrect);
			// Both licence states are ORed together below, so either one yields the same single
			// row.
			bool isDmpLicenceKeyInCorrect = (dbCatData.DmpLicenceKey == LicenceKeyValidation.DmpLicenceKeyNotExist);
			
			DataTable dtConflicts = new DataTable();
			// The column name "Konflikte" is also the field used in the Select filter further
			// down.
			dtConflicts.Columns.Add("Konflikte");	//only 1 fake column with conflicts			

			// A `!= true` test fires for false and for null. If none of these conditions holds,
			// the body panel is hidden and its height removed.
			if ((dbCatData.ExistsEBM != true ||
				dbCatData.ExistsKTStammdatei != true ||
                dbCatData.ExistsSDKV != true ||
				!dbCatData.ExistsMedDataSource ||
                dbCatData.DmpXPMsMissing != false ||
                dbCatData.DmpXKMMissing == true ||
                dbCatData.BreakWorking == true ||
                dbCatData.CcPartyIDsForUnvalidKVs.Length > 0 || 
				dbCatData.UMHelper.HasUserManagementConflicts || 
				isDmpLicenceKeyInCorrect || missedDmpLicenceKey ||
				dbCatData.hasSystemMessages ||
				dbCatData.DBExceedsWarningSize ||
				dbCatData.DBExceedsCriticalSize))
			{ 
				DataRow row;

				if (dbCatData.ExistsEBM != true)
				{
					// The EBM row needs the NUP function, so the body panel can stay visible with
					// no EBM row even though the outer condition counted it.
					if (AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.NUP))
					{
						row = dtConflicts.NewRow();
						// Here non-null can only mean false, which gives CatalogueMissing; null
						// gives CatalogueCantValidating.
						row[0] = SR.EBM + " " + (dbCatData.ExistsEBM != null ? SR.CatalogueMissing : SR.CatalogueCantValidating);
						dtConflicts.Rows.Add(row);
					}
				}

				if (dbCatData.ExistsKTStammdatei != true)
				{
					row = dtConflicts.NewRow();
					row[0] = SR.KT + " " + (dbCatData.ExistsKTStammdatei != null ? SR.CatalogueMissing : SR.CatalogueCantValidating);
					dtConflicts.Rows.Add(row);
				}

				if (dbCatData.ExistsSDKV != true)
				{
					row = dtConflicts.NewRow();
					row[0] = SR.SDKV + " " + (dbCatData.ExistsSDKV != null ? SR.CatalogueMissing : SR.CatalogueCantValidating);
					dtConflicts.Rows.Add(row);
				}

				if (!dbCatData.ExistsMedDataSource)
				{
					row = dtConflicts.NewRow();
					row[0] = SR.MedicationDataSourceNotAvailable;
					dtConflicts.Rows.Add(row);
				}

                // Fires for any value other than false.
                if (dbCatData.DmpXPMsMissing != false)
                {
                    row = dtConflicts.NewRow();
                    row[0] = SR.DMP_XPMsMissing;
                    dtConflicts.Rows.Add(row);
                }

				// The null check comes first so that .Value is read only on a set value.
				if (dbCatData.DmpXKMMissing != null && dbCatData.DmpXKMMissing.Value)
				{
					row = dtConflicts.NewRow();
					row[0] = SR.DMP_XKMMissing;
					dtConflicts.Rows.Add(row);
				}
				
				if (isDmpLicenceKeyInCorrect || missedDmpLicenceKey) //if at least one confition is true
				{
					row = dtConflicts.NewRow();
					row[0] = SR.DmpLicenceKeyIsUnvalid;
					dtConflicts.Rows.Add(row);
				}

                if (dbCatData.hasSystemMessages != false)
                {
                    // Each system message becomes its own row.
                    foreach (string msg in dbCatData.SystemMessages)
                    {
                        row = dtConflicts.NewRow();
                        row[0] = msg;
                        dtConflicts.Rows.Add(row);
                    }
                }
                if (dbCatData.DBExceedsWarningSize) 
                {
                    //DBExceedsWarningSize is set if SystemInfo.DbSizeInMB > SystemInfo.DbWarningSizeInMB.
                    //DbSizeInMB is in MB and is converted into GB. 
                    row = dtConflicts.NewRow();
                    // MB is divided by 1024 and rounded to two places; 5000 MB becomes 4.88.
                    row[0] = string.Format(SR.DbSize_ExceedsWarningSizeText, 
                        Math.Round((Convert.ToDouble(dbCatData.DbSizeInMB)/1024),2), dbCatData.DBMaxSizeInGB.ToString());
                    dtConflicts.Rows.Add(row);
                }
                if (dbCatData.DBExceedsCriticalSize)
                {
                    //DBExceedsCriticalSize is set if SystemInfo.DbSizeInMB > SystemInfo.MaxDbSizeInMB.
                    //DbSizeInMB is in MB and is converted into GB. 
                    row = dtConflicts.NewRow();
                    row[0] = string.Format(SR.DbSize_ExceedsCriticalText, 
                        Math.Round((Convert.ToDouble(dbCatData.DbSizeInMB)/1024),2));
                    dtConflicts.Rows.Add(row);
                }
                // Conflict message for unvalidKvs
                if (dbCatData.CcPartyIDsForUnvalidKVs.Length > 0) 
                {
                    row = dtConflicts.NewRow();
                    row[0] =  string.Format(SR.UnvalidKVsForBsnrByCostCenter);
                    dtConflicts.Rows.Add(row);

                    // Don't allow application state check to update the database. 
                    // Reason: problem is not the related codes, but the invalid contract period for a cost center (applicant organization).
                    if (dbCatData.UMHelper.CurrentUserType != UserTypes.UnDefined)
                    {
                        dbCatData.BreakWorking = true;
                    }
                }

                //addition UM error messages
                if (dbCatData.UMHelper.HasUserManagementConflicts)
				{
					foreach (string text in dbCatData.UMHelper.UMConflictsText)
					{
						row = dtConflicts.NewRow();
						row[0] = text;
						dtConflicts.Rows.Add(row);
					}
				}
				else if (dbCatData.BreakWorking == true && dtConflicts.Select("Konflikte='" + SR.UM_PleaseCallAdministrator + "'").Length == 0)
				{
					row = dtConflicts.NewRow();
					row[0] = SR.UM_PleaseCallAdministrator;
					dtConflicts.Rows.Add(row);
				}

				this.panelBody.Visible = true;
			}
			else
			{
				this.panelBody.Visible = false;
				this.Height -= this.panelBody.Height;
			}

			this.dgvKonflikt.DataSource = dtConflicts;
			this.dgvKonflikt.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			
			//check new height and width of shrinked form			
			if (this.dgvKonflikt.Rows.Count > 0)
			{
				int newHeight = 0;
				int oldHeight = this.panelBody.Height;

				for (int i = 0; i < this.dgvKonflikt.Rows.Count; i++)
				{
					// Three rows of 22 px give 38 + 37 + 36 = 111, so panelBody becomes 121,
					// groupBox1 116, and the form grows by 111 minus the old panel height.
					newHeight += this.dgvKonflikt.Rows[i].Height + 16 - i;
				}
				this.panelBody.Height = newHeight + 10;
				this.groupBox1.Height = newHeight + 5;

				this.Height += (newHeight - oldHeight);
			}
			
			// The application title is prepended each time this method runs.
			this.Text = AppRuntime.ContentManager.ApplicationTitleBeforeLicenceCheck + " " + this.Text;

			// Returns the modal result. In the restricted case only Cancel can produce it.
			return this.ShowDialog();			
		}

        /// <summary>
        /// Moves the version panel to the info panel's position, so the form changes by the
        /// difference of their heights. The button sits on the panel it hides, so this runs at most
        /// once per show.
        /// </summary>
        private void btnDbInfo_Click(object sender, EventArgs e)
        {
            this.panelDbVersion.Visible = true;
            this.Height += this.panelDbVersion.Height;
            this.Height -= this.panelDbInfo.Height;

            this.panelDbInfo.Visible = false;
            this.panelDbVersion.Top = this.panelDbInfo.Top;
        }
        #endregion

        #region Support methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			// Managed components are released only on explicit disposal, and the base class is
			// always called.
			if (disposing)
			{
				if (this.components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ConflictDialog));
            this.panelBody = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dgvKonflikt = new System.Windows.Forms.DataGridView();
            this.panelDbVersion = new System.Windows.Forms.Panel();
            this.groupBoxDbVersion = new System.Windows.Forms.GroupBox();
            this.tbCurrent = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbEstimated = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lMessage = new System.Windows.Forms.Label();
            this.panelDbInfo = new System.Windows.Forms.Panel();
            this.groupBoxDbInfo = new System.Windows.Forms.GroupBox();
            this.btnDbInfo = new System.Windows.Forms.Button();
            this.lblDbInfo = new System.Windows.Forms.Label();
            this.panelBtnText = new System.Windows.Forms.Panel();
            this.labelBtnText = new System.Windows.Forms.Label();
            this.ContentPanel.SuspendLayout();
            this.panelBody.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)(this.dgvKonflikt)).BeginInit();
            this.panelDbVersion.SuspendLayout();
            this.groupBoxDbVersion.SuspendLayout();
            this.panelDbInfo.SuspendLayout();
            this.groupBoxDbInfo.SuspendLayout();
            this.panelBtnText.SuspendLayout();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            this.ContentPanel.Controls.Add(this.panelBtnText);
            this.ContentPanel.Controls.Add(this.panelDbInfo);
            this.ContentPanel.Controls.Add(this.panelDbVersion);
            this.ContentPanel.Controls.Add(this.panelBody);
            resources.ApplyResources(this.ContentPanel, "ContentPanel");
            // 
            // BtnPanel
            // 
            resources.ApplyResources(this.BtnPanel, "BtnPanel");
            // 
            // panelBody
            // 
            this.panelBody.Controls.Add(this.groupBox1);
            resources.ApplyResources(this.panelBody, "panelBody");
            this.panelBody.Name = "panelBody";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dgvKonflikt);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // dgvKonflikt
            // 
            this.dgvKonflikt.AllowUserToAddRows = false;
            this.dgvKonflikt.AllowUserToDeleteRows = false;
            this.dgvKonflikt.AllowUserToOrderColumns = true;
            this.dgvKonflikt.AllowUserToResizeRows = false;
            this.dgvKonflikt.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvKonflikt.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.dgvKonflikt.BorderStyle = BorderStyle.None;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dgvKonflikt.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvKonflikt.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvKonflikt.ColumnHeadersVisible = false;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.dgvKonflikt.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.dgvKonflikt, "dgvKonflikt");
            this.dgvKonflikt.MultiSelect = false;
            this.dgvKonflikt.Name = "dgvKonflikt";
            this.dgvKonflikt.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this.dgvKonflikt.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            this.dgvKonflikt.RowsDefaultCellStyle = dataGridViewCellStyle4;
            // 
            // panelDbVersion
            // 
            this.panelDbVersion.Controls.Add(this.groupBoxDbVersion);
            resources.ApplyResources(this.panelDbVersion, "panelDbVersion");
            this.panelDbVersion.Name = "panelDbVersion";
            // 
            // groupBoxDbVersion
            // 
            this.groupBoxDbVersion.Controls.Add(this.tbCurrent);
            this.groupBoxDbVersion.Controls.Add(this.label3);
            this.groupBoxDbVersion.Controls.Add(this.tbEstimated);
            this.groupBoxDbVersion.Controls.Add(this.label2);
            this.groupBoxDbVersion.Controls.Add(this.lMessage);
            resources.ApplyResources(this.groupBoxDbVersion, "groupBoxDbVersion");
            this.groupBoxDbVersion.Name = "groupBoxDbVersion";
            this.groupBoxDbVersion.TabStop = false;
            // 
            // tbCurrent
            // 
            resources.ApplyResources(this.tbCurrent, "tbCurrent");
            this.tbCurrent.Name = "tbCurrent";
            this.tbCurrent.ReadOnly = true;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // tbEstimated
            // 
            resources.ApplyResources(this.tbEstimated, "tbEstimated");
            this.tbEstimated.Name = "tbEstimated";
            this.tbEstimated.ReadOnly = true;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // lMessage
            // 
            resources.ApplyResources(this.lMessage, "lMessage");
            this.lMessage.Name = "lMessage";
            // 
            // panelDbInfo
            // 
            this.panelDbInfo.Controls.Add(this.groupBoxDbInfo);
            resources.ApplyResources(this.panelDbInfo, "panelDbInfo");
            this.panelDbInfo.Name = "panelDbInfo";
            // 
            // groupBoxDbInfo
            // 
            this.groupBoxDbInfo.Controls.Add(this.btnDbInfo);
            this.groupBoxDbInfo.Controls.Add(this.lblDbInfo);
            resources.ApplyResources(this.groupBoxDbInfo, "groupBoxDbInfo");
            this.groupBoxDbInfo.Name = "groupBoxDbInfo";
            this.groupBoxDbInfo.TabStop = false;
            // 
            // btnDbInfo
            // 
            resources.ApplyResources(this.btnDbInfo, "btnDbInfo");
            this.btnDbInfo.Name = "btnDbInfo";
            this.btnDbInfo.UseVisualStyleBackColor = true;
            this.btnDbInfo.Click += new System.EventHandler(this.btnDbInfo_Click);
            // 
            // lblDbInfo
            // 
            resources.ApplyResources(this.lblDbInfo, "lblDbInfo");
            this.lblDbInfo.Name = "lblDbInfo";
            // 
            // panelBtnText
            // 
            this.panelBtnText.Controls.Add(this.labelBtnText);
            resources.ApplyResources(this.panelBtnText, "panelBtnText");
            this.panelBtnText.Name = "panelBtnText";
            // 
            // labelBtnText
            // 
            resources.ApplyResources(this.labelBtnText, "labelBtnText");
            this.labelBtnText.Name = "labelBtnText";
            // 
            // ConflictDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ConflictDialog";
            this.ShowIcon = true;
            this.ShowInTaskbar = true;
            this.ContentPanel.ResumeLayout(false);
            this.panelBody.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((ISupportInitialize)(this.dgvKonflikt)).EndInit();
            this.panelDbVersion.ResumeLayout(false);
            this.groupBoxDbVersion.ResumeLayout(false);
            this.groupBoxDbVersion.PerformLayout();
            this.panelDbInfo.ResumeLayout(false);
            this.groupBoxDbInfo.ResumeLayout(false);
            this.groupBoxDbInfo.PerformLayout();
            this.panelBtnText.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
		
		#endregion	
	}
}
