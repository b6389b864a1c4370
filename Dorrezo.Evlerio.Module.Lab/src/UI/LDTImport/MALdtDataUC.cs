/*
 * A WinForms user control that shows the data of one imported LDT finding: order details, patient
 * details and a care provider picker. After construction, MoreInitialization stores the mediator,
 * fills the labels from the finding and builds the picker through RefreshCareProviderSelection.
 * Both refresh methods climb the parent chain to the enclosing FrmManualAssignment and read its
 * patient id and services, so the control must already be placed inside that form when they run.
 * RefreshPatientInfo replaces the name labels with stored patient data once the form has a patient
 * id, and SelectedCareProvider reads whatever the current picker holds.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Dorrezo.Evlerio.Beo.Lab;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Module.Lab.UI.LDTImport.GridDisplayObjects;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Win;

using Dorrezo.Common.Util;

namespace Dorrezo.Evlerio.Module.Lab.UI.LDTImport
{
	/// <summary>
	/// This user control is displayed on the MA-LDT-Import Form
	/// </summary>
	[ToolboxItem(false)]
	public class MALdtDataUC : BaseLabControl
	{
		#region members
		/// <summary>
		/// Set by MoreInitialization; in the code shown it is read only there, to build the LDT
		/// info line.
		/// </summary>
		private IntermediateDoc _Mediator;
		#endregion members

		#region inner classes
		//--- no inner classes
		#endregion inner classes

		#region constructors
		/// <summary>
		/// region needed for designer
		/// </summary>
		public MALdtDataUC()
		{
			InitializeComponent();
        }
        #endregion constructors

        #region properties
        /// <summary>
        /// The Care Provider currently selected in the <see cref="CareProviderSelection"/> control.
        /// Will be null as long as the selection control has not been created.
        /// </summary>
        internal CareProvider SelectedCareProvider
        {
            get
            {
                CareProvider lCareProvider = null;

                // The picker does not exist until RefreshCareProviderSelection first runs, so
                // callers get null before MoreInitialization.
                if (_cbCareProviderSelection != null)
                {
                    lCareProvider = _cbCareProviderSelection.SelectedCareProvider;
                }

                return lCareProvider;
            }
        }

		#endregion properties

		#region methods
		#region initialization

        /// <summary>
        /// The control in which the user selects the <see cref="CareProvider"/>.
        /// </summary>
        private CareProviderSelection _cbCareProviderSelection;

		/// <summary>
		/// show the data of the LDT-file
		/// </summary>
		/// <param name="pMediator">the mediator creating this control</param>
		/// <param name="pFinding">the finding with the data to be shown</param>
		internal void MoreInitialization(
			IntermediateDoc pMediator,
			DOFinding pFinding)
		{
			_Mediator = pMediator;

			_ulLdtInfo.Text = _Mediator.GetLdtInfoText(pFinding.Finding);
			_ulAnforderungsIdentValue.Text = pFinding.AnforderungsIdent;
			// ToShortDateString formats with the current culture, so the order date and the report
			// date follow the user's regional settings.
			_ulEingangsDatumValue.Text = pFinding.Finding.OrderDateAsDate.ToShortDateString();
			_ulBerichtsDatumValue.Text = pFinding.Finding.FindingDateAsDate.ToShortDateString();
			_ulAbrechnungsTypValue.Text = GetDisplayValueForAccountingMode(pFinding.Finding.Abrechnungstyp);
			// Specialist findings with a name affix show the family name and the affix joined, as
			// built by GetDisplayValueForName.
			_ulNameValue.Text = GetDisplayValueForName(pFinding);
			_ulFirstNameValue.Text = pFinding.PatientFirstName;
			_ulBirthDateValue.Text = pFinding.PatientBirthDate;

			// This call climbs the parent chain, so MoreInitialization must run only after the
			// control has been added to a FrmManualAssignment.
			RefreshCareProviderSelection();
        }

        public void RefreshCareProviderSelection()
        {
            Control lParent = Parent;

            // The walk assumes a FrmManualAssignment ancestor exists; the loop stops at the first
            // one it meets.
            while(false == (lParent is FrmManualAssignment))
            {
                lParent = lParent.Parent;
            }

            // The old picker is kept so it can be disposed after it is taken out of the panel.
            CareProviderSelection lPreviousSelection = _cbCareProviderSelection;
            // The picker is built from the form's current patient id and selected cost center, so
            // a change to either appears only after this method is called again.
            _cbCareProviderSelection =
                new CareProviderSelection(
                    (lParent as FrmManualAssignment).PatientId,
                    (lParent as FrmManualAssignment).UmService.GetSelectedCostCenter());

            // The picker takes the panel's width, and the left and right anchors let it stretch
            // when the panel is resized.
            _cbCareProviderSelection.Width = _pnlCareProviderSelection.Width;
            _cbCareProviderSelection.Anchor = AnchorStyles.Left | AnchorStyles.Right;

            // The panel is cleared before the old picker is disposed, so the disposed control is
            // no longer part of the panel when it is released.
            _pnlCareProviderSelection.Controls.Clear();
            if (lPreviousSelection != null)
            {
                lPreviousSelection.Dispose();
            }
            _pnlCareProviderSelection.Controls.Add(_cbCareProviderSelection);
        }

        /// <summary>
        /// Refreshes the Patient related Info displayed
        /// </summary>
        public void RefreshPatientInfo()
        {
            Control lParent = Parent;

            while(false == (lParent is FrmManualAssignment))
            {
                lParent = lParent.Parent;
            }

            FrmManualAssignment lMA = lParent as FrmManualAssignment;

            // A patient id of zero or less means no patient is assigned, so the labels keep the
            // values from the LDT file.
            if (lMA != null && lMA.PatientId > 0)
            {
                Dorrezo.Evlerio.Beo.PatientManagement.Patient lPat = lMA.PmService.GetPatientByID(lMA.PatientId, this);

                _ulNameValue.Text = lPat.Name;
                _ulFirstNameValue.Text = lPat.FirstName;
                // Stored patients get a dotted date format, whereas the LDT path shows the
                // finding's birth date string unchanged.
                _ulBirthDateValue.Text = Dorrezo.Common.Util.ConvertUtil.FormatDateWithDots(lPat.BirthDate);
            }
        }

		#endregion initialization

		#region helper methods

		/// <summary>
		/// maps the short key to a display value
		/// </summary>
		/// <param name="pShortKey">the short key for the accountingmode</param>
		/// <returns>the display value</returns>
		private string GetDisplayValueForAccountingMode(
			string pShortKey)
		{
			// "K" gives "GKV" and "P" gives "Privat"; any other key, including null or empty,
			// falls through to an empty string.
			switch (pShortKey)
			{
				case "K":
					return "GKV";
				case "P":
					return "Privat";
			}

			return string.Empty;
		}

		/// <summary>
		/// get the display value for the name
		/// </summary>
		private string GetDisplayValueForName(DOFinding pFinding)
		{
			// Only specialist findings carry a name affix; for example, family name "A" with affix
			// "B" gives "A, B".
			if (pFinding.Finding is SpecialistFinding)
			{
				SpecialistFinding lSpecialistFinding = (SpecialistFinding)pFinding.Finding;
				if (false == string.IsNullOrEmpty(lSpecialistFinding.PatientNameAffix))
				{
					return string.Format("{0}, {1}",
						lSpecialistFinding.PatientFamilyName, 
						lSpecialistFinding.PatientNameAffix);
				}
			}

			// When there is no affix, or the finding is not a specialist finding, the DOFinding
			// family name is shown alone.
			return pFinding.PatientFamilyName;
		}
		#endregion helper methods

		#region Component Designer generated code

		private Infragistics.Win.Misc.UltraGroupBox _gpLdtData;
		private Infragistics.Win.Misc.UltraGroupBox _gbPatientInfo;
		private Infragistics.Win.Misc.UltraGroupBox _gbOrderInfo;
		private Infragistics.Win.Misc.UltraLabel _ulEingangsDatum;
		private Infragistics.Win.Misc.UltraLabel _ulAnforderungsIdent;
		private Infragistics.Win.Misc.UltraLabel _ulLdtInfo;
		private Infragistics.Win.Misc.UltraLabel _ulAbrechnungsTyp;
		private Infragistics.Win.Misc.UltraLabel _ulBerichtsDatum;
		private Infragistics.Win.Misc.UltraLabel _ulAbrechnungsTypValue;
		private Infragistics.Win.Misc.UltraLabel _ulBerichtsDatumValue;
		private Infragistics.Win.Misc.UltraLabel _ulEingangsDatumValue;
		private Infragistics.Win.Misc.UltraLabel _ulAnforderungsIdentValue;
		private Infragistics.Win.Misc.UltraLabel _ulFirstName;
		private Infragistics.Win.Misc.UltraLabel _ulName;
		private Infragistics.Win.Misc.UltraLabel _ulBirthDateValue;
		private Infragistics.Win.Misc.UltraLabel _ulFirstNameValue;
		private Infragistics.Win.Misc.UltraLabel _ulNameValue;
		private Infragistics.Win.Misc.UltraLabel _ulBirthDate;
		/// <summary>
		/// Hosts the care provider picker, which RefreshCareProviderSelection swaps out on every
		/// call.
		/// </summary>
		private System.Windows.Forms.Panel _pnlCareProviderSelection;
		private Infragistics.Win.Misc.UltraLabel _ulMedicator;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on explicit disposal, not during finalization.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            this._gpLdtData = new Infragistics.Win.Misc.UltraGroupBox();
            this._gbPatientInfo = new Infragistics.Win.Misc.UltraGroupBox();
            this._pnlCareProviderSelection = new System.Windows.Forms.Panel();
            this._ulMedicator = new Infragistics.Win.Misc.UltraLabel();
            this._ulBirthDateValue = new Infragistics.Win.Misc.UltraLabel();
            this._ulFirstNameValue = new Infragistics.Win.Misc.UltraLabel();
            this._ulNameValue = new Infragistics.Win.Misc.UltraLabel();
            this._ulBirthDate = new Infragistics.Win.Misc.UltraLabel();
            this._ulFirstName = new Infragistics.Win.Misc.UltraLabel();
            this._ulName = new Infragistics.Win.Misc.UltraLabel();
            this._gbOrderInfo = new Infragistics.Win.Misc.UltraGroupBox();
            this._ulAbrechnungsTypValue = new Infragistics.Win.Misc.UltraLabel();
            this._ulBerichtsDatumValue = new Infragistics.Win.Misc.UltraLabel();
            this._ulEingangsDatumValue = new Infragistics.Win.Misc.UltraLabel();
            this._ulAnforderungsIdentValue = new Infragistics.Win.Misc.UltraLabel();
            this._ulAbrechnungsTyp = new Infragistics.Win.Misc.UltraLabel();
            this._ulBerichtsDatum = new Infragistics.Win.Misc.UltraLabel();
            this._ulEingangsDatum = new Infragistics.Win.Misc.UltraLabel();
            this._ulAnforderungsIdent = new Infragistics.Win.Misc.UltraLabel();
            this._ulLdtInfo = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this._gpLdtData)).BeginInit();
            this._gpLdtData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._gbPatientInfo)).BeginInit();
            this._gbPatientInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._gbOrderInfo)).BeginInit();
            this._gbOrderInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // _gpLdtData
            // 
            this._gpLdtData.Controls.Add(this._gbPatientInfo);
            this._gpLdtData.Controls.Add(this._gbOrderInfo);
            this._gpLdtData.Controls.Add(this._ulLdtInfo);
            this._gpLdtData.Dock = System.Windows.Forms.DockStyle.Fill;
            this._gpLdtData.Location = new System.Drawing.Point(0, 0);
            this._gpLdtData.Name = "_gpLdtData";
            this._gpLdtData.Size = new System.Drawing.Size(790, 201);
            this._gpLdtData.TabIndex = 0;
            this._gpLdtData.Text = "Daten aus LDT-Datei";
            // 
            // _gbPatientInfo
            // 
            this._gbPatientInfo.Controls.Add(this._pnlCareProviderSelection);
            this._gbPatientInfo.Controls.Add(this._ulMedicator);
            this._gbPatientInfo.Controls.Add(this._ulBirthDateValue);
            this._gbPatientInfo.Controls.Add(this._ulFirstNameValue);
            this._gbPatientInfo.Controls.Add(this._ulNameValue);
            this._gbPatientInfo.Controls.Add(this._ulBirthDate);
            this._gbPatientInfo.Controls.Add(this._ulFirstName);
            this._gbPatientInfo.Controls.Add(this._ulName);
            this._gbPatientInfo.Location = new System.Drawing.Point(370, 51);
            this._gbPatientInfo.Name = "_gbPatientInfo";
            this._gbPatientInfo.Size = new System.Drawing.Size(418, 144);
            this._gbPatientInfo.TabIndex = 2;
            this._gbPatientInfo.Text = "Patienteninfos";
            // 
            // _pnlCareProviderSelection
            // 
            this._pnlCareProviderSelection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._pnlCareProviderSelection.Location = new System.Drawing.Point(140, 117);
            this._pnlCareProviderSelection.Name = "_pnlCareProviderSelection";
            this._pnlCareProviderSelection.Size = new System.Drawing.Size(250, 21);
            this._pnlCareProviderSelection.TabIndex = 13;
            // 
            // _ulMedicator
            // 
            this._ulMedicator.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._ulMedicator.Location = new System.Drawing.Point(9, 121);
            this._ulMedicator.Name = "_ulMedicator";
            this._ulMedicator.Size = new System.Drawing.Size(100, 21);
            this._ulMedicator.TabIndex = 12;
            this._ulMedicator.Text = "Behandler:";
            // 
            // _ulBirthDateValue
            // 
            this._ulBirthDateValue.Location = new System.Drawing.Point(140, 70);
            this._ulBirthDateValue.Name = "_ulBirthDateValue";
            this._ulBirthDateValue.Size = new System.Drawing.Size(96, 20);
            this._ulBirthDateValue.TabIndex = 5;
            this._ulBirthDateValue.Text = "3103";
            // 
            // _ulFirstNameValue
            // 
            this._ulFirstNameValue.Location = new System.Drawing.Point(140, 45);
            this._ulFirstNameValue.Name = "_ulFirstNameValue";
            this._ulFirstNameValue.Size = new System.Drawing.Size(272, 20);
            this._ulFirstNameValue.TabIndex = 3;
            this._ulFirstNameValue.Text = "3102";
            // 
            // _ulNameValue
            // 
            this._ulNameValue.Location = new System.Drawing.Point(140, 20);
            this._ulNameValue.Name = "_ulNameValue";
            this._ulNameValue.Size = new System.Drawing.Size(272, 20);
            this._ulNameValue.TabIndex = 1;
            this._ulNameValue.Text = "3101";
            // 
            // _ulBirthDate
            // 
            this._ulBirthDate.Location = new System.Drawing.Point(8, 70);
            this._ulBirthDate.Name = "_ulBirthDate";
            this._ulBirthDate.Size = new System.Drawing.Size(96, 20);
            this._ulBirthDate.TabIndex = 4;
            this._ulBirthDate.Text = "Geb. Datum:";
            // 
            // _ulFirstName
            // 
            this._ulFirstName.Location = new System.Drawing.Point(8, 45);
            this._ulFirstName.Name = "_ulFirstName";
            this._ulFirstName.Size = new System.Drawing.Size(96, 20);
            this._ulFirstName.TabIndex = 2;
            this._ulFirstName.Text = "Vorname:";
            // 
            // _ulName
            // 
            this._ulName.Location = new System.Drawing.Point(8, 20);
            this._ulName.Name = "_ulName";
            this._ulName.Size = new System.Drawing.Size(96, 20);
            this._ulName.TabIndex = 0;
            this._ulName.Text = "Name:";
            // 
            // _gbOrderInfo
            // 
            this._gbOrderInfo.Controls.Add(this._ulAbrechnungsTypValue);
            this._gbOrderInfo.Controls.Add(this._ulBerichtsDatumValue);
            this._gbOrderInfo.Controls.Add(this._ulEingangsDatumValue);
            this._gbOrderInfo.Controls.Add(this._ulAnforderungsIdentValue);
            this._gbOrderInfo.Controls.Add(this._ulAbrechnungsTyp);
            this._gbOrderInfo.Controls.Add(this._ulBerichtsDatum);
            this._gbOrderInfo.Controls.Add(this._ulEingangsDatum);
            this._gbOrderInfo.Controls.Add(this._ulAnforderungsIdent);
            this._gbOrderInfo.Location = new System.Drawing.Point(8, 51);
            this._gbOrderInfo.Name = "_gbOrderInfo";
            this._gbOrderInfo.Size = new System.Drawing.Size(356, 144);
            this._gbOrderInfo.TabIndex = 1;
            this._gbOrderInfo.Text = "Auftragsinfos";
            // 
            // _ulAbrechnungsTypValue
            // 
            this._ulAbrechnungsTypValue.Location = new System.Drawing.Point(140, 95);
            this._ulAbrechnungsTypValue.Name = "_ulAbrechnungsTypValue";
            this._ulAbrechnungsTypValue.Size = new System.Drawing.Size(208, 20);
            this._ulAbrechnungsTypValue.TabIndex = 7;
            this._ulAbrechnungsTypValue.Text = "8609";
            // 
            // _ulBerichtsDatumValue
            // 
            this._ulBerichtsDatumValue.Location = new System.Drawing.Point(140, 70);
            this._ulBerichtsDatumValue.Name = "_ulBerichtsDatumValue";
            this._ulBerichtsDatumValue.Size = new System.Drawing.Size(208, 20);
            this._ulBerichtsDatumValue.TabIndex = 5;
            this._ulBerichtsDatumValue.Text = "8302";
            // 
            // _ulEingangsDatumValue
            // 
            this._ulEingangsDatumValue.Location = new System.Drawing.Point(140, 45);
            this._ulEingangsDatumValue.Name = "_ulEingangsDatumValue";
            this._ulEingangsDatumValue.Size = new System.Drawing.Size(208, 20);
            this._ulEingangsDatumValue.TabIndex = 3;
            this._ulEingangsDatumValue.Text = "8301";
            // 
            // _ulAnforderungsIdentValue
            // 
            this._ulAnforderungsIdentValue.Location = new System.Drawing.Point(140, 20);
            this._ulAnforderungsIdentValue.Name = "_ulAnforderungsIdentValue";
            this._ulAnforderungsIdentValue.Size = new System.Drawing.Size(208, 20);
            this._ulAnforderungsIdentValue.TabIndex = 1;
            this._ulAnforderungsIdentValue.Text = "8310";
            // 
            // _ulAbrechnungsTyp
            // 
            this._ulAbrechnungsTyp.Location = new System.Drawing.Point(8, 95);
            this._ulAbrechnungsTyp.Name = "_ulAbrechnungsTyp";
            this._ulAbrechnungsTyp.Size = new System.Drawing.Size(95, 20);
            this._ulAbrechnungsTyp.TabIndex = 6;
            this._ulAbrechnungsTyp.Text = "Abrechnungstyp:";
            // 
            // _ulBerichtsDatum
            // 
            this._ulBerichtsDatum.Location = new System.Drawing.Point(8, 70);
            this._ulBerichtsDatum.Name = "_ulBerichtsDatum";
            this._ulBerichtsDatum.Size = new System.Drawing.Size(95, 20);
            this._ulBerichtsDatum.TabIndex = 4;
            this._ulBerichtsDatum.Text = "Berichtsdatum:";
            // 
            // _ulEingangsDatum
            // 
            this._ulEingangsDatum.Location = new System.Drawing.Point(8, 45);
            this._ulEingangsDatum.Name = "_ulEingangsDatum";
            this._ulEingangsDatum.Size = new System.Drawing.Size(96, 20);
            this._ulEingangsDatum.TabIndex = 2;
            this._ulEingangsDatum.Text = "Eingangsdatum:";
            // 
            // _ulAnforderungsIdent
            // 
            this._ulAnforderungsIdent.Location = new System.Drawing.Point(8, 20);
            this._ulAnforderungsIdent.Name = "_ulAnforderungsIdent";
            this._ulAnforderungsIdent.Size = new System.Drawing.Size(96, 20);
            this._ulAnforderungsIdent.TabIndex = 0;
            this._ulAnforderungsIdent.Text = "Anforderungs-ID:";
            // 
            // _ulLdtInfo
            // 
            this._ulLdtInfo.Location = new System.Drawing.Point(8, 25);
            this._ulLdtInfo.Name = "_ulLdtInfo";
            this._ulLdtInfo.Size = new System.Drawing.Size(776, 20);
            this._ulLdtInfo.TabIndex = 0;
            // 
            // MALdtDataUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._gpLdtData);
            this.Name = "MALdtDataUC";
            this.Size = new System.Drawing.Size(790, 201);
            ((System.ComponentModel.ISupportInitialize)(this._gpLdtData)).EndInit();
            this._gpLdtData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._gbPatientInfo)).EndInit();
            this._gbPatientInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._gbOrderInfo)).EndInit();
            this._gbOrderInfo.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #endregion Component Designer generated code
        #endregion methods
    }
}
