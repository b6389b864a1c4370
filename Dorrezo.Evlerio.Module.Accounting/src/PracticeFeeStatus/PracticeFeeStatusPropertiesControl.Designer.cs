namespace Dorrezo.Evlerio.Module.Accounting.PracticeFeeStatus
{
    partial class PracticeFeeStatusPropertiesControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this._GroupPeriod = new System.Windows.Forms.GroupBox();
            this._RadioQuarter = new System.Windows.Forms.RadioButton();
            this._ComboQuarter = new System.Windows.Forms.ComboBox();
            this._RadioDate = new System.Windows.Forms.RadioButton();
            this._DateFrom = new System.Windows.Forms.DateTimePicker();
            this._LabelUntil = new System.Windows.Forms.Label();
            this._DateUntil = new System.Windows.Forms.DateTimePicker();
            this._LabelAccountingType = new System.Windows.Forms.Label();
            this._ComboAccountingType = new System.Windows.Forms.ComboBox();
            this._LabelStatus = new System.Windows.Forms.Label();
            this._ComboStatus = new System.Windows.Forms.ComboBox();
            this._ButtonStart = new System.Windows.Forms.Button();
            this._GroupPeriod.SuspendLayout();
            this.SuspendLayout();
            // 
            // _GroupPeriod
            // 
            this._GroupPeriod.Controls.Add(this._RadioQuarter);
            this._GroupPeriod.Controls.Add(this._ComboQuarter);
            this._GroupPeriod.Controls.Add(this._RadioDate);
            this._GroupPeriod.Controls.Add(this._DateFrom);
            this._GroupPeriod.Controls.Add(this._LabelUntil);
            this._GroupPeriod.Controls.Add(this._DateUntil);
            this._GroupPeriod.Location = new System.Drawing.Point(3, 3);
            this._GroupPeriod.Name = "_GroupPeriod";
            this._GroupPeriod.Size = new System.Drawing.Size(420, 80);
            this._GroupPeriod.TabIndex = 0;
            this._GroupPeriod.TabStop = false;
            this._GroupPeriod.Text = "Zeitraum";
            // 
            // _RadioQuarter
            // 
            this._RadioQuarter.Location = new System.Drawing.Point(10, 20);
            this._RadioQuarter.Name = "_RadioQuarter";
            this._RadioQuarter.Size = new System.Drawing.Size(80, 21);
            this._RadioQuarter.TabIndex = 0;
            this._RadioQuarter.Text = "Quartal";
            this._RadioQuarter.CheckedChanged += new System.EventHandler(this.OnQuarterCheckedChanged);
            // 
            // _ComboQuarter
            // 
            this._ComboQuarter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._ComboQuarter.Location = new System.Drawing.Point(95, 20);
            this._ComboQuarter.Name = "_ComboQuarter";
            this._ComboQuarter.Size = new System.Drawing.Size(100, 21);
            this._ComboQuarter.TabIndex = 1;
            // 
            // _RadioDate
            // 
            this._RadioDate.Location = new System.Drawing.Point(10, 48);
            this._RadioDate.Name = "_RadioDate";
            this._RadioDate.Size = new System.Drawing.Size(80, 21);
            this._RadioDate.TabIndex = 2;
            this._RadioDate.Text = "Datum von";
            this._RadioDate.CheckedChanged += new System.EventHandler(this.OnDateCheckedChanged);
            // 
            // _DateFrom
            // 
            this._DateFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this._DateFrom.Location = new System.Drawing.Point(95, 48);
            this._DateFrom.Name = "_DateFrom";
            this._DateFrom.Size = new System.Drawing.Size(100, 20);
            this._DateFrom.TabIndex = 3;
            this._DateFrom.ValueChanged += new System.EventHandler(this.OnFromDateValueChanged);
            // 
            // _LabelUntil
            // 
            this._LabelUntil.Location = new System.Drawing.Point(205, 51);
            this._LabelUntil.Name = "_LabelUntil";
            this._LabelUntil.Size = new System.Drawing.Size(30, 15);
            this._LabelUntil.Text = "bis";
            // 
            // _DateUntil
            // 
            this._DateUntil.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this._DateUntil.Location = new System.Drawing.Point(240, 48);
            this._DateUntil.Name = "_DateUntil";
            this._DateUntil.Size = new System.Drawing.Size(100, 20);
            this._DateUntil.TabIndex = 4;
            this._DateUntil.ValueChanged += new System.EventHandler(this.OnUntilDateValueChanged);
            // 
            // _LabelAccountingType
            // 
            this._LabelAccountingType.Location = new System.Drawing.Point(435, 12);
            this._LabelAccountingType.Name = "_LabelAccountingType";
            this._LabelAccountingType.Size = new System.Drawing.Size(110, 15);
            this._LabelAccountingType.Text = "Abrechnungsart";
            // 
            // _ComboAccountingType
            // 
            this._ComboAccountingType.DisplayMember = "DisplayedValue";
            this._ComboAccountingType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._ComboAccountingType.Location = new System.Drawing.Point(435, 30);
            this._ComboAccountingType.Name = "_ComboAccountingType";
            this._ComboAccountingType.Size = new System.Drawing.Size(120, 21);
            this._ComboAccountingType.TabIndex = 1;
            // 
            // _LabelStatus
            // 
            this._LabelStatus.Location = new System.Drawing.Point(565, 12);
            this._LabelStatus.Name = "_LabelStatus";
            this._LabelStatus.Size = new System.Drawing.Size(150, 15);
            this._LabelStatus.Text = "Praxisgebührstatus";
            // 
            // _ComboStatus
            // 
            this._ComboStatus.DisplayMember = "DisplayValue";
            this._ComboStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._ComboStatus.Location = new System.Drawing.Point(565, 30);
            this._ComboStatus.Name = "_ComboStatus";
            this._ComboStatus.Size = new System.Drawing.Size(330, 21);
            this._ComboStatus.TabIndex = 2;
            // 
            // _ButtonStart
            // 
            this._ButtonStart.Location = new System.Drawing.Point(435, 60);
            this._ButtonStart.Name = "_ButtonStart";
            this._ButtonStart.Size = new System.Drawing.Size(100, 23);
            this._ButtonStart.TabIndex = 3;
            this._ButtonStart.Text = "Suche starten";
            this._ButtonStart.Click += new System.EventHandler(this.OnStartClick);
            // 
            // PracticeFeeStatusPropertiesControl
            // 
            this.Controls.Add(this._GroupPeriod);
            this.Controls.Add(this._LabelAccountingType);
            this.Controls.Add(this._ComboAccountingType);
            this.Controls.Add(this._LabelStatus);
            this.Controls.Add(this._ComboStatus);
            this.Controls.Add(this._ButtonStart);
            this.Name = "PracticeFeeStatusPropertiesControl";
            this.Size = new System.Drawing.Size(905, 133);
            this._GroupPeriod.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox _GroupPeriod;
        private System.Windows.Forms.RadioButton _RadioQuarter;
        private System.Windows.Forms.ComboBox _ComboQuarter;
        private System.Windows.Forms.RadioButton _RadioDate;
        private System.Windows.Forms.DateTimePicker _DateFrom;
        private System.Windows.Forms.Label _LabelUntil;
        private System.Windows.Forms.DateTimePicker _DateUntil;
        private System.Windows.Forms.Label _LabelAccountingType;
        private System.Windows.Forms.ComboBox _ComboAccountingType;
        private System.Windows.Forms.Label _LabelStatus;
        private System.Windows.Forms.ComboBox _ComboStatus;
        private System.Windows.Forms.Button _ButtonStart;
    }
}
