using System.ComponentModel;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI {
	public class EpikriseGeburtUC : ErrorProviderControl {
		private IContainer components = null;
		private Label _ulGeburtExternEntbunden;
		private CheckBox _cbGeburtExternEntbunden;
		private TextBox _tbGeburtSswDauerWochen;
		private Label _ulGeburtSsw;
		internal BindingSource _bSGeburtMutterBO;
		private TextBox _tbGeburtSswDauerTage;
		private Label _ulSeparator;

		public EpikriseGeburtUC() {
			InitializeComponent();
		}

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent() {
			components = new Container();
			_ulGeburtExternEntbunden = new Label();
			_cbGeburtExternEntbunden = new CheckBox();
			_bSGeburtMutterBO = new BindingSource(components);
			_tbGeburtSswDauerWochen = new TextBox();
			_ulGeburtSsw = new Label();
			_tbGeburtSswDauerTage = new TextBox();
			_ulSeparator = new Label();
			((ISupportInitialize)(_bSGeburtMutterBO)).BeginInit();
			SuspendLayout();
			// 
			// _ulGeburtExternEntbunden
			// 
			_ulGeburtExternEntbunden.AutoSize = true;
			_ulGeburtExternEntbunden.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			_ulGeburtExternEntbunden.Location = new System.Drawing.Point(9, 38);
			_ulGeburtExternEntbunden.Name = "_ulGeburtExternEntbunden";
			_ulGeburtExternEntbunden.Size = new System.Drawing.Size(90, 13);
			_ulGeburtExternEntbunden.TabIndex = 4;
			_ulGeburtExternEntbunden.Text = "extern entbunden";
			// 
			// _cbGeburtExternEntbunden
			// 
			_cbGeburtExternEntbunden.AutoSize = true;
			_cbGeburtExternEntbunden.DataBindings.Add(new Binding("CheckState", _bSGeburtMutterBO, "GeburtExternEntbunden", true));
			_cbGeburtExternEntbunden.Location = new System.Drawing.Point(149, 37);
			_cbGeburtExternEntbunden.Name = "_cbGeburtExternEntbunden";
			_cbGeburtExternEntbunden.Size = new System.Drawing.Size(15, 14);
			_cbGeburtExternEntbunden.TabIndex = 3;
			_cbGeburtExternEntbunden.UseVisualStyleBackColor = true;
			// 
			// _bSGeburtMutterBO
			// 
			_bSGeburtMutterBO.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.EpikriseGeburtMutter);
			// 
			// _tbGeburtSswDauerWochen
			// 
			_tbGeburtSswDauerWochen.DataBindings.Add(new Binding("Text", _bSGeburtMutterBO, "GeburtSswWochen", true));
			_tbGeburtSswDauerWochen.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			_tbGeburtSswDauerWochen.Location = new System.Drawing.Point(149, 9);
			_tbGeburtSswDauerWochen.MaxLength = 2;
			_tbGeburtSswDauerWochen.Name = "_tbGeburtSswDauerWochen";
			_tbGeburtSswDauerWochen.Size = new System.Drawing.Size(32, 24);
			_tbGeburtSswDauerWochen.TabIndex = 1;
			_tbGeburtSswDauerWochen.Tag = "Integer";
			// 
			// _ulGeburtSsw
			// 
			_ulGeburtSsw.AutoSize = true;
			_ulGeburtSsw.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			_ulGeburtSsw.Location = new System.Drawing.Point(9, 12);
			_ulGeburtSsw.Name = "_ulGeburtSsw";
			_ulGeburtSsw.Size = new System.Drawing.Size(64, 13);
			_ulGeburtSsw.TabIndex = 3;
			_ulGeburtSsw.Text = "SSW (W/T)";
			// 
			// _tbGeburtSswDauerTage
			// 
			_tbGeburtSswDauerTage.DataBindings.Add(new Binding("Text", _bSGeburtMutterBO, "GeburtSswTage", true));
			_tbGeburtSswDauerTage.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			_tbGeburtSswDauerTage.Location = new System.Drawing.Point(203, 9);
			_tbGeburtSswDauerTage.MaxLength = 1;
			_tbGeburtSswDauerTage.Name = "_tbGeburtSswDauerTage";
			_tbGeburtSswDauerTage.Size = new System.Drawing.Size(21, 24);
			_tbGeburtSswDauerTage.TabIndex = 2;
			// 
			// _ulSeparator
			// 
			_ulSeparator.Location = new System.Drawing.Point(185, 14);
			_ulSeparator.Name = "_ulSeparator";
			_ulSeparator.Size = new System.Drawing.Size(10, 13);
			_ulSeparator.TabIndex = 16;
			_ulSeparator.Text = "/";
			// 
			// EpikriseGeburtUC
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(_tbGeburtSswDauerTage);
			Controls.Add(_ulSeparator);
			Controls.Add(_cbGeburtExternEntbunden);
			Controls.Add(_ulGeburtExternEntbunden);
			Controls.Add(_ulGeburtSsw);
			Controls.Add(_tbGeburtSswDauerWochen);
			Name = "EpikriseGeburtUC";
			Size = new System.Drawing.Size(753, 60);
			((ISupportInitialize)(_bSGeburtMutterBO)).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion
	}
}
