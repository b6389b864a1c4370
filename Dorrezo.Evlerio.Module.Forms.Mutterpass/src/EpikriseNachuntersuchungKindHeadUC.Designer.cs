using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI {
	public class EpikriseNachuntersuchungKindHeadUC : TableHeaderUC {
		private System.ComponentModel.IContainer components = null;
		private Label _ulGynBefundNormal;
		private Label _ulVerordnungen;
		private Label _ulRrBlutdruckSystolisch;
		private Label _ulKindVerstorbenAm;
		private ToolTip toolTip1;
		private Label _ulVorname;
		private Label _ulName;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			_ulGynBefundNormal = new Label();
			_ulVerordnungen = new Label();
			_ulRrBlutdruckSystolisch = new Label();
			_ulKindVerstorbenAm = new Label();
			toolTip1 = new ToolTip(components);
			_ulVorname = new Label();
			_ulName = new Label();
			SuspendLayout();
			// 
			// _ulGynBefundNormal
			// 
			_ulGynBefundNormal.AutoSize = true;
			_ulGynBefundNormal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			_ulGynBefundNormal.Location = new System.Drawing.Point(7, 3);
			_ulGynBefundNormal.Name = "_ulGynBefundNormal";
			_ulGynBefundNormal.Size = new System.Drawing.Size(87, 13);
			_ulGynBefundNormal.TabIndex = 162;
			_ulGynBefundNormal.Text = "U 3 durchgeführt";
			toolTip1.SetToolTip(_ulGynBefundNormal, "U3 durchgeführt");
			// 
			// _ulVerordnungen
			// 
			_ulVerordnungen.AutoSize = true;
			_ulVerordnungen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			_ulVerordnungen.Location = new System.Drawing.Point(399, 3);
			_ulVerordnungen.Name = "_ulVerordnungen";
			_ulVerordnungen.Size = new System.Drawing.Size(137, 13);
			_ulVerordnungen.TabIndex = 164;
			_ulVerordnungen.Text = "Ist lt. U 3 behandl.-bedürftig";
			toolTip1.SetToolTip(_ulVerordnungen, "Behandlungsbedürftiger Befund in der U3");
			// 
			// _ulRrBlutdruckSystolisch
			// 
			_ulRrBlutdruckSystolisch.AutoSize = true;
			_ulRrBlutdruckSystolisch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			_ulRrBlutdruckSystolisch.Location = new System.Drawing.Point(291, 3);
			_ulRrBlutdruckSystolisch.Name = "_ulRrBlutdruckSystolisch";
			_ulRrBlutdruckSystolisch.Size = new System.Drawing.Size(100, 13);
			_ulRrBlutdruckSystolisch.TabIndex = 169;
			_ulRrBlutdruckSystolisch.Text = "Lebt und ist gesund";
			toolTip1.SetToolTip(_ulRrBlutdruckSystolisch, "Lebt und ist gesund");
			// 
			// _ulKindVerstorbenAm
			// 
			_ulKindVerstorbenAm.AutoSize = true;
			_ulKindVerstorbenAm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			_ulKindVerstorbenAm.Location = new System.Drawing.Point(547, 3);
			_ulKindVerstorbenAm.Name = "_ulKindVerstorbenAm";
			_ulKindVerstorbenAm.Size = new System.Drawing.Size(88, 13);
			_ulKindVerstorbenAm.TabIndex = 164;
			_ulKindVerstorbenAm.Text = "Ist verstorben am";
			toolTip1.SetToolTip(_ulKindVerstorbenAm, "Kind verstorben am");
			// 
			// _ulVorname
			// 
			_ulVorname.AutoSize = true;
			_ulVorname.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			_ulVorname.Location = new System.Drawing.Point(190, 3);
			_ulVorname.Name = "_ulVorname";
			_ulVorname.Size = new System.Drawing.Size(49, 13);
			_ulVorname.TabIndex = 170;
			_ulVorname.Text = "Vorname";
			toolTip1.SetToolTip(_ulVorname, "Vorname des Kindes");
			// 
			// _ulName
			// 
			_ulName.AutoSize = true;
			_ulName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			_ulName.Location = new System.Drawing.Point(97, 3);
			_ulName.Name = "_ulName";
			_ulName.Size = new System.Drawing.Size(35, 13);
			_ulName.TabIndex = 171;
			_ulName.Text = "Name";
			toolTip1.SetToolTip(_ulName, "Name des Kindes");
			// 
			// EpikriseNachuntersuchungKindHeadUC
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(_ulVorname);
			Controls.Add(_ulName);
			Controls.Add(_ulGynBefundNormal);
			Controls.Add(_ulKindVerstorbenAm);
			Controls.Add(_ulVerordnungen);
			Controls.Add(_ulRrBlutdruckSystolisch);
			Name = "EpikriseNachuntersuchungKindHeadUC";
			Size = new System.Drawing.Size(757, 20);
			ResumeLayout(false);
			PerformLayout();
		}

		public EpikriseNachuntersuchungKindHeadUC() {
			InitializeComponent();
		}
	}
}
