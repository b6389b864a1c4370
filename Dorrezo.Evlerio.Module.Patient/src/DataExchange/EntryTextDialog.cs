/*
 * Collects a free text entry, made up of an entry type, text, description and date, which are read
 * back through properties after the dialog closes. At construction the entry type combo is filled
 * from the patient record service. Only the three text types and the audio file type are kept, and
 * each item is tinted with its type's color. The date starts at the current time. Reading
 * EntryType or EntryDate substitutes a default when the field is empty.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.Dialogs;

namespace Dorrezo.Evlerio.Module.Patient.DataExchange
{
	/// <summary>
    /// Dialog for entering a free text entry with type, description and date.
	/// </summary>
    public class EntryTextDialog : DialogBase
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox _TxbText;
        private System.Windows.Forms.TextBox _TxbDescription;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _CbSystemEntryType;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label5;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dteDate;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Constructor.
        /// </summary>
        public EntryTextDialog()
        {
			// Required for Windows.Forms Class Composition Designer support
            InitializeComponent();

            // Must run after InitializeComponent, which creates the combo and date editor that it
            // fills.
            MyInitComponents();
		}


        /// <summary>
        /// Handles initializing of certain components.
        /// </summary>
        private void MyInitComponents()
        {
            ICollection<EntryType> entryTypes = new System.Collections.Generic.List<EntryType>();

            IPatientRecordService patientRecordService = ServiceManager.GetService<IPatientRecordService>();

            if (patientRecordService == null)
            {
                // Without the service the constructor throws, so the dialog cannot be created.
                throw new ArgumentNullException("phr Service not found");
            }

            // Alle Typen laden und nach vorrangig benötigte filtern
            Dictionary<long, EntryType> entryTypesDict = patientRecordService.GetAllEntryTypes();
            foreach (EntryType entryType in entryTypesDict.Values)
            {
                // Only the four listed system types are kept; any other type is dropped.
                switch (entryType.SystemEntryType)
                {
                    // nur Freitext-Einträge zulassen
                    case SystemEntryType.InvisibleText:
                    case SystemEntryType.SensitiveText:
                    case SystemEntryType.VisibleText:
                    case SystemEntryType.AudioFile:
                        entryTypes.Add(entryType);
                        break;
                }
            }

           

            this._CbSystemEntryType.DataSource = entryTypes;
            this._CbSystemEntryType.DisplayMember = "TypeLong";

            // Items exist only after DataSource is set, so the coloring has to follow the binding;
            // each item's ListObject is the bound EntryType.
            foreach (Infragistics.Win.ValueListItem valListItem in this._CbSystemEntryType.Items)
            {
                valListItem.Appearance.BackColor = ((EntryType)valListItem.ListObject).EntryColor;
            }
            // Starts at the current time, so EntryDate returns that time unless the user changes
            // or clears it.
            _dteDate.Value = DateTime.Now;

        }

        public string EntryText 
        {
            get { return _TxbText.Text; }
            set { _TxbText.Text = value; }
        }

        public string FileDescription
        {
            get { return _TxbDescription.Text; }
            set { _TxbDescription.Text = value; }
        }

        public DateTime EntryDate
        {
            get 
            {
                DateTime dt = _dteDate.DateTime;
                // An empty editor reads as DateTime.MinValue; the getter then returns the time of
                // the read, not the time the dialog opened.
                if ((_dteDate.DateTime == DateTime.MinValue))
                    return DateTime.Now; 
                else
                    return (_dteDate.DateTime);
            }
            set { _dteDate.DateTime = value; }
        }


        public EntryType EntryType
        {
            get 
            {
                // With no selected item the getter falls back to DefaultEntryType, the VisibleText
                // type.
                if (_CbSystemEntryType.SelectedItem != null)
                    return (EntryType)this._CbSystemEntryType.SelectedItem.ListObject; 
                else
                    return DefaultEntryType;
            }
        }

        

        private EntryType DefaultEntryType
        {
            get 
            { 
                // Looked up from the service on every read, with this dialog passed to the call.
                return ServiceManager.GetService<IPatientRecordService>().GetEntryTypeBySystemEntryType(SystemEntryType.VisibleText, this);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Designer components are released only on an explicit Dispose, not on the finalizer
            // path.
            if( disposing )
            {
                components?.Dispose();
            }
            base.Dispose( disposing );
        }

		#region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EntryTextDialog));
            this._TxbText = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this._TxbDescription = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this._CbSystemEntryType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label5 = new System.Windows.Forms.Label();
            this._dteDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ContentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._CbSystemEntryType)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dteDate)).BeginInit();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            this.ContentPanel.Controls.Add(this.tableLayoutPanel1);
            this.ContentPanel.Controls.Add(this.label1);
			resources.ApplyResources(this.ContentPanel, "ContentPanel");
			// 
            // _TxbText
            // 
			resources.ApplyResources(this._TxbText, "_TxbText");
            this._TxbText.Name = "_TxbText";
            // 
            // label1
            // 
			resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
			resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
			resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // _TxbDescription
            // 
			resources.ApplyResources(this._TxbDescription, "_TxbDescription");
            this._TxbDescription.Name = "_TxbDescription";
            // 
            // label4
            // 
			resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // _CbSystemEntryType
            // 
			resources.ApplyResources(this._CbSystemEntryType, "_CbSystemEntryType");
            this._CbSystemEntryType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this._CbSystemEntryType.Name = "_CbSystemEntryType";
            // 
            // tableLayoutPanel1
            // 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.label5, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.label4, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this._CbSystemEntryType, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this._TxbText, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this._TxbDescription, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this._dteDate, 1, 3);

            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // label5
            // 
			resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // _dteDate
            // 
            resources.ApplyResources(this._dteDate, "_dteDate");
            this._dteDate.Name = "_dteDate";
			// 
            // EntryTextDialog
            // 
			resources.ApplyResources(this, "$this");
            this.Name = "EntryTextDialog";
            this.ContentPanel.ResumeLayout(false);
            this.ContentPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._CbSystemEntryType)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dteDate)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion
	}
}
