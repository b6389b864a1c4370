/*
 * A dialog edits one X-ray book entry for a patient: a date, a running number and free-text
 * technical fields. The constructor takes an existing entry, or builds a new one for the current
 * patient and the selected cost centre, and then copies its values into the controls. On OK the
 * mandatory-field message is checked, the control values are written back into the entry, and the
 * number must be at least 1. A counter stored per cost centre in the property service proposes the
 * number for new entries and is raised when a confirmed entry goes past it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Win.Tools.MandatoryFieldExtender;
using Dorrezo.Evlerio.Client.Dialogs;

namespace Dorrezo.Evlerio.Module.Patient.Phr.Dialogs
{
	public class LannetorXRayBookEntry : DialogBase
	{
		/// <summary>
		/// The entry being edited. It stays null only if InitItem could not build one. Setting Item
		/// after construction does not refresh the controls, because InitControls runs only from
		/// the constructor.
		/// </summary>
		private XRayBookEntry _Item = null;
		private IUserManagementService _UmService = null;
        private IPatientRecordService _PhrService = null;

		public XRayBookEntry Item
		{
			get
			{
				return this._Item;
			}
			set
			{
				this._Item = value;
			}
		}

		/// <summary>
		/// This getter throws rather than return null, so callers get a service or an exception.
		/// </summary>
		private IPatientRecordService PhrService
		{
			get
			{
				if( this._PhrService == null )
				{
					this._PhrService = ServiceManager.GetService<IPatientRecordService>();

					if( this._PhrService == null )
					{
						throw new Exception( "PatientRecordService not found" );
					}
				}
				return this._PhrService;
			}
		}

		/// <summary>
		/// Works like PhrService: the service is looked up once, cached, and an exception is thrown
		/// if it is missing. So once a value is returned it is never null.
		/// </summary>
		private IUserManagementService UmService
		{
			get
			{
				if( this._UmService == null )
				{
					this._UmService = ServiceManager.GetService<IUserManagementService>();

					if( this._UmService == null )
					{
						throw new Exception( "UserManagementService not found" );
					}
				}
				return this._UmService;
			}
		}


		#region Constructor
		/// <summary>
		/// A null item opens the dialog for a new entry of the current patient.
		/// </summary>
		public LannetorXRayBookEntry( XRayBookEntry item )
		{
			InitializeComponent();

			// This must be set before InitControls, which uses it to decide whether to build a new
			// entry.
			_Item = item;
			
			InitControls();
			SetInitialFocus();

		}
		#endregion

		#region InitControls
		private void InitControls()
		{
			// InitItem leaves _Item null when there is no current patient, so the second check
			// below is still needed.
			if( _Item == null )
				this.InitItem();

			if( _Item != null )
			{
				// An entry that already has a number keeps it locked. Only an unnumbered entry may
				// take a user-chosen start number.
				if( _Item.XRayNr > 0 )
				{
					this.tbXRayNr.Text = _Item.XRayNr.ToString();
					this.tbXRayNr.Enabled = false;
				}
				else
				{
					this.tbXRayNr.Text = string.Empty;
					this.tbXRayNr.Enabled = true;
				}
				// DateTime.MinValue marks an unset date. The picker throws when Value lies outside
				// MinDate, which InitializeComponent sets to 2015-01-01.
				this.dtpDate.Value = (_Item.Date>DateTime.MinValue?_Item.Date:DateTime.Today);
				this.tbFoilSize.Text = this.Item.FoilSize;
				this.tbKvMAS.Text = this.Item.KvMAS;
				this.tbMgy.Text = this.Item.MGY;
				this.tbXRayedWhat.Text = this.Item.XRayedWhat;
				this.tbDLTime.Text = this.Item.DLTime;
				this.tbWorkingPlace.Text = this.Item.WorkingPlace;
				this.tbMTAR.Text = this.Item.MTAR;
                // Dates after today can no longer be picked.
                this.dtpDate.MaxDate = DateTime.Today;     
            }        
        }
		#endregion

		#region InitItem
		private void InitItem()
		{
			if( _Item == null )
			{
                // The service getters throw instead of returning null, so in practice only a
                // missing current patient skips building the entry.
                if (PhrService != null && PhrService.CurrentPatient != null && UmService != null)
                {
                    _Item = new XRayBookEntry();
                    _Item.PatientId = PhrService.CurrentPatient.PatientID;
                    // This is the same cost centre whose counter GetNextXRayNumber reads, so the
                    // proposed number comes from that cost centre's sequence.
                    _Item.CostCenterId = UmService.GetSelectedCostCenter().ID;
                    long newNr = GetNextXRayNumber();
                    // The stored counter defaults to 0, so the first entry of a cost centre gets 1
                    // here and keeps XRayNr 0. That leaves tbXRayNr open for the user to type a
                    // starting number.
                    if (newNr > 1)
                        _Item.XRayNr = newNr;
				}
			}
		}


		#endregion

		#region Overrides
		protected override void OnOkButtonClick(System.ComponentModel.CancelEventArgs e)
		{
			// An empty message means every mandatory field is filled.
			string errors = this.mandatoryFieldExtender.CreateDefaultErrorMessage();
			string all = null;
			
			if( errors != "" )
			{
				if( errors != null && errors != "" )
				{
					// The text is a header line, a line break, the field errors, and a closing
					// line break.
					all = string.Format( "{0}{1}{2}{1}", SR.LannetorXRayBookEntry_MultipleErrors, System.Environment.NewLine, errors );
				}
				else
				{
					all = errors;
				}
			}

			if( all != null && all != "" )
			{
				MessageDialog.ShowError( this, all );
				// Cancelling keeps the dialog open so the user can fill in the fields.
				e.Cancel = true;
			}
			else
			{
				// If the entry could not be built at construction, building it is tried again
				// here.
				if( this._Item == null)
					this.InitItem();

				_Item.Date = this.dtpDate.Value;
				_Item.DLTime = this.tbDLTime.Text;
				_Item.FoilSize = this.tbFoilSize.Text;
				_Item.KvMAS = this.tbKvMAS.Text;
				_Item.MGY = this.tbMgy.Text;
				_Item.MTAR = this.tbMTAR.Text;
				_Item.WorkingPlace = this.tbWorkingPlace.Text;
				_Item.XRayedWhat = this.tbXRayedWhat.Text;

                long n = 0;
                // When the text does not parse, n stays 0 and the check below rejects it.
                Int64.TryParse(tbXRayNr.Text, out n);
                _Item.XRayNr = n;
                if (n < 1)
				{
					MessageDialog.ShowInformation("Sie müssen eine numerische Startnummer für das Röntgenbuch angeben, beginnend bei mindestens 1!");
					e.Cancel = true;
				}

				// This writes the entry's own number back as the cost centre's last used number when it
				// is higher, so the next new entry proposes that value plus one. Values below 1 are ignored,
				// so a cancelled entry leaves the counter alone.
				this.SetXRayNumber(_Item.XRayNr);

                base.OnOkButtonClick( e );
			}
		}

		/// <summary>
		/// Reading does not reserve the number. The counter only moves in SetXRayNumber, when an
		/// entry is confirmed.
		/// </summary>
		private long GetNextXRayNumber()
		{
			long nummer = 0;
			if( this.UmService != null )
			{
				// There is one counter per selected cost centre, kept under the /XRayBook/ path
				// with the key "XRayNr".
				IPropertyContainer pc = AppRuntime.PropertyService.GetPropertyContainer(
					this.UmService.GetSelectedCostCenter().ID,
					UncPathHelper.BuildDbsUncPath( string.Format( "/XRayBook/") ),
					false );

				// The counter is the last number used, not the next one. For example, a stored 41
				// gives 42, and a missing key gives 0, which becomes 1.
				nummer = pc.GetInt64("XRayNr", 0L);
				nummer++;
			}
			return nummer;
		}

		/// <summary>
		/// For example, with 41 stored, nr 42 saves 42, while nr 30 or 41 leaves 41 in place.
		/// </summary>
		private void SetXRayNumber(long nr)
		{
			if( nr > 0 )
			{
				if( this.UmService != null )
				{
					IPropertyContainer pc = AppRuntime.PropertyService.GetPropertyContainer(
						this.UmService.GetSelectedCostCenter().ID,
						UncPathHelper.BuildDbsUncPath( string.Format( "/XRayBook/") ),
						false );

					// The stored value is read again just before writing, so the counter can only
					// grow.
					if( nr > pc.GetInt64("XRayNr", 0L) )
					{
						pc.SetInt64("XRayNr", nr);
						AppRuntime.PropertyService.SaveProperties(pc);
					}
				}
			}
		}

        private void SetInitialFocus()
		{
			this.dtpDate.Select();
		}
		#endregion

		#region Dispose
		/// <summary>
		/// Disposing components also disposes the mandatory-field extender and the tooltip created
		/// in InitializeComponent.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
	
		#region Windows Form Designer generated code

        private System.Windows.Forms.GroupBox _gbGroup;
        private System.Windows.Forms.TextBox tbMgy;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbKvMAS;
        private System.Windows.Forms.TextBox tbXRayedWhat;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbFoilSize;
        /// <summary>
        /// Every text box is registered here with a description, but is marked neither mandatory
        /// nor forced.
        /// </summary>
        private MandatoryFieldExtender mandatoryFieldExtender;
        private System.Windows.Forms.TextBox tbWorkingPlace;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox tbDLTime;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tbMTAR;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label6;

        private System.ComponentModel.IContainer components = null;
        private ToolTip toolTip1;
        private Label label2;
        private TextBox tbXRayNr;
        private DateTimePicker dtpDate;

        /// <summary>
        /// This must run before InitControls, because it creates the controls and sets the date
        /// picker's MinDate, which the Value assignment there depends on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LannetorXRayBookEntry));
            this._gbGroup = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbXRayNr = new System.Windows.Forms.TextBox();
            this.dtpDate = new System.Windows.Forms.DateTimePicker();
            this.label6 = new System.Windows.Forms.Label();
            this.tbMTAR = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.tbWorkingPlace = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tbDLTime = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tbMgy = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tbKvMAS = new System.Windows.Forms.TextBox();
            this.tbXRayedWhat = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tbFoilSize = new System.Windows.Forms.TextBox();
            this.mandatoryFieldExtender = new Dorrezo.Evlerio.Win.Tools.MandatoryFieldExtender.MandatoryFieldExtender(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.ContentPanel.SuspendLayout();
            this._gbGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            this.ContentPanel.Controls.Add(this._gbGroup);
            resources.ApplyResources(this.ContentPanel, "ContentPanel");
            // 
            // BtnPanel
            // 
            resources.ApplyResources(this.BtnPanel, "BtnPanel");
            // 
            // CancelBtn
            // 
            resources.ApplyResources(this.CancelBtn, "CancelBtn");
            // 
            // OkBtn
            // 
            resources.ApplyResources(this.OkBtn, "OkBtn");
            // 
            // _gbGroup
            // 
            resources.ApplyResources(this._gbGroup, "_gbGroup");
            this._gbGroup.Controls.Add(this.label2);
            this._gbGroup.Controls.Add(this.tbXRayNr);
            this._gbGroup.Controls.Add(this.dtpDate);
            this._gbGroup.Controls.Add(this.label6);
            this._gbGroup.Controls.Add(this.tbMTAR);
            this._gbGroup.Controls.Add(this.label11);
            this._gbGroup.Controls.Add(this.tbWorkingPlace);
            this._gbGroup.Controls.Add(this.label8);
            this._gbGroup.Controls.Add(this.tbDLTime);
            this._gbGroup.Controls.Add(this.label7);
            this._gbGroup.Controls.Add(this.tbMgy);
            this._gbGroup.Controls.Add(this.label1);
            this._gbGroup.Controls.Add(this.tbKvMAS);
            this._gbGroup.Controls.Add(this.tbXRayedWhat);
            this._gbGroup.Controls.Add(this.label5);
            this._gbGroup.Controls.Add(this.label4);
            this._gbGroup.Controls.Add(this.label3);
            this._gbGroup.Controls.Add(this.tbFoilSize);
            this._gbGroup.Name = "_gbGroup";
            this._gbGroup.TabStop = false;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // tbXRayNr
            // 
            this.mandatoryFieldExtender.SetDescription(this.tbXRayNr, resources.GetString("tbXRayNr.Description"));
            this.mandatoryFieldExtender.SetDescriptionControl(this.tbXRayNr, null);
            resources.ApplyResources(this.tbXRayNr, "tbXRayNr");
            this.mandatoryFieldExtender.SetForceInput(this.tbXRayNr, false);
            this.mandatoryFieldExtender.SetIsMandatoryField(this.tbXRayNr, false);
            this.tbXRayNr.Name = "tbXRayNr";
            this.mandatoryFieldExtender.SetSortIndex(this.tbXRayNr, -1);
            // 
            // dtpDate
            // 
            this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            resources.ApplyResources(this.dtpDate, "dtpDate");
            this.dtpDate.MinDate = new System.DateTime(2015, 1, 1, 0, 0, 0, 0);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.ShowUpDown = true;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label6.Name = "label6";
            // 
            // tbMTAR
            // 
            this.mandatoryFieldExtender.SetDescription(this.tbMTAR, resources.GetString("tbMTAR.Description"));
            this.mandatoryFieldExtender.SetDescriptionControl(this.tbMTAR, null);
            this.mandatoryFieldExtender.SetForceInput(this.tbMTAR, false);
            this.mandatoryFieldExtender.SetIsMandatoryField(this.tbMTAR, false);
            resources.ApplyResources(this.tbMTAR, "tbMTAR");
            this.tbMTAR.Name = "tbMTAR";
            this.mandatoryFieldExtender.SetSortIndex(this.tbMTAR, -1);
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // tbWorkingPlace
            // 
            this.mandatoryFieldExtender.SetDescription(this.tbWorkingPlace, resources.GetString("tbWorkingPlace.Description"));
            this.mandatoryFieldExtender.SetDescriptionControl(this.tbWorkingPlace, null);
            this.mandatoryFieldExtender.SetForceInput(this.tbWorkingPlace, false);
            this.mandatoryFieldExtender.SetIsMandatoryField(this.tbWorkingPlace, false);
            resources.ApplyResources(this.tbWorkingPlace, "tbWorkingPlace");
            this.tbWorkingPlace.Name = "tbWorkingPlace";
            this.mandatoryFieldExtender.SetSortIndex(this.tbWorkingPlace, -1);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // tbDLTime
            // 
            this.mandatoryFieldExtender.SetDescription(this.tbDLTime, resources.GetString("tbDLTime.Description"));
            this.mandatoryFieldExtender.SetDescriptionControl(this.tbDLTime, null);
            this.mandatoryFieldExtender.SetForceInput(this.tbDLTime, false);
            this.mandatoryFieldExtender.SetIsMandatoryField(this.tbDLTime, false);
            resources.ApplyResources(this.tbDLTime, "tbDLTime");
            this.tbDLTime.Name = "tbDLTime";
            this.mandatoryFieldExtender.SetSortIndex(this.tbDLTime, -1);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // tbMgy
            // 
            this.mandatoryFieldExtender.SetDescription(this.tbMgy, resources.GetString("tbMgy.Description"));
            this.mandatoryFieldExtender.SetDescriptionControl(this.tbMgy, null);
            this.mandatoryFieldExtender.SetForceInput(this.tbMgy, false);
            this.mandatoryFieldExtender.SetIsMandatoryField(this.tbMgy, false);
            resources.ApplyResources(this.tbMgy, "tbMgy");
            this.tbMgy.Name = "tbMgy";
            this.mandatoryFieldExtender.SetSortIndex(this.tbMgy, -1);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // tbKvMAS
            // 
            this.mandatoryFieldExtender.SetDescription(this.tbKvMAS, resources.GetString("tbKvMAS.Description"));
            this.mandatoryFieldExtender.SetDescriptionControl(this.tbKvMAS, null);
            this.mandatoryFieldExtender.SetForceInput(this.tbKvMAS, false);
            this.mandatoryFieldExtender.SetIsMandatoryField(this.tbKvMAS, false);
            resources.ApplyResources(this.tbKvMAS, "tbKvMAS");
            this.tbKvMAS.Name = "tbKvMAS";
            this.mandatoryFieldExtender.SetSortIndex(this.tbKvMAS, -1);
            // 
            // tbXRayedWhat
            // 
            this.mandatoryFieldExtender.SetDescription(this.tbXRayedWhat, resources.GetString("tbXRayedWhat.Description"));
            this.mandatoryFieldExtender.SetDescriptionControl(this.tbXRayedWhat, null);
            this.mandatoryFieldExtender.SetForceInput(this.tbXRayedWhat, false);
            this.mandatoryFieldExtender.SetIsMandatoryField(this.tbXRayedWhat, false);
            resources.ApplyResources(this.tbXRayedWhat, "tbXRayedWhat");
            this.tbXRayedWhat.Name = "tbXRayedWhat";
            this.mandatoryFieldExtender.SetSortIndex(this.tbXRayedWhat, -1);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Name = "label3";
            // 
            // tbFoilSize
            // 
            this.mandatoryFieldExtender.SetDescription(this.tbFoilSize, resources.GetString("tbFoilSize.Description"));
            this.mandatoryFieldExtender.SetDescriptionControl(this.tbFoilSize, null);
            this.mandatoryFieldExtender.SetForceInput(this.tbFoilSize, false);
            this.mandatoryFieldExtender.SetIsMandatoryField(this.tbFoilSize, false);
            resources.ApplyResources(this.tbFoilSize, "tbFoilSize");
            this.tbFoilSize.Name = "tbFoilSize";
            this.mandatoryFieldExtender.SetSortIndex(this.tbFoilSize, -1);
            // 
            // LannetorXRayBookEntry
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Name = "LannetorXRayBookEntry";
            this.ContentPanel.ResumeLayout(false);
            this._gbGroup.ResumeLayout(false);
            this._gbGroup.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
