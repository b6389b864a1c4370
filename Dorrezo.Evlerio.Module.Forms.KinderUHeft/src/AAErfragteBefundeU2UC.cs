/*
 * Shows two check boxes whose CheckState is bound through bindingSource1 to properties of a U2BO.
 * The designer code sets only the source's type, and there is no constructor that takes a
 * document, so the U2BO instance has to be assigned from outside through the internal binding
 * source.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using DorrezoMuPaket = Dorrezo.Evlerio.Beo.MutterKindPaket;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
	/// <summary>
	/// AAErfragteBefunde ist ein UserControl zur Erfassung der Untersuchungsbefunde für Abschnitt DA im Formular U2 
	/// (Kap. 'AAErfragteBefunde')
	/// </summary>
	public class AAErfragteBefundeU2UC : Mutterpass.UI.ErrorProviderControl
	{
		private System.ComponentModel.IContainer components;

		private CheckBox _chU2BodyAtemstillstandKraempfe;
		private CheckBox _chU2BodyTrinkenSchluckstoerungen;
		/// <summary>
		/// Created inside the components container, so Dispose releases it along with the
		/// container.
		/// </summary>
		internal BindingSource bindingSource1;

		#region Initialisierung

		public AAErfragteBefundeU2UC()
		{
			InitializeComponent();
		}


		#endregion

		#region Vom Designer generierter Code
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Komponenten-Designer generierter Code
		/// <summary> 
		/// Designer-Unterstützung - Ändern Sie nicht den Inhalt dieser Methode
		/// mit dem Code-Editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this._chU2BodyAtemstillstandKraempfe = new System.Windows.Forms.CheckBox();
			this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
			this._chU2BodyTrinkenSchluckstoerungen = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
			this.SuspendLayout();
			// 
			// _chU2BodyAtemstillstandKraempfe
			// 
			this._chU2BodyAtemstillstandKraempfe.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U2BodyAtemstillstandKraempfe", true));
			this._chU2BodyAtemstillstandKraempfe.Location = new System.Drawing.Point(0, 0);
			this._chU2BodyAtemstillstandKraempfe.Name = "_chU2BodyAtemstillstandKraempfe";
			this._chU2BodyAtemstillstandKraempfe.Size = new System.Drawing.Size(190, 17);
			this._chU2BodyAtemstillstandKraempfe.TabIndex = 0;
			this._chU2BodyAtemstillstandKraempfe.Text = "Atemstillstand/Krämpfe";
			// 
			// bindingSource1
			// 
			this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U2BO);
			// 
			// _chU2BodyTrinkenSchluckstoerungen
			// 
			this._chU2BodyTrinkenSchluckstoerungen.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U2BodyTrinkenSchluckstoerungen", true));
			this._chU2BodyTrinkenSchluckstoerungen.Location = new System.Drawing.Point(0, 17);
			this._chU2BodyTrinkenSchluckstoerungen.Name = "_chU2BodyTrinkenSchluckstoerungen";
			this._chU2BodyTrinkenSchluckstoerungen.Size = new System.Drawing.Size(190, 34);
			this._chU2BodyTrinkenSchluckstoerungen.TabIndex = 1;
			this._chU2BodyTrinkenSchluckstoerungen.Text = "Schwierigkeiten beim Trinken, Schluckstörungen";
			// 
			// AAErfragteBefundeU2UC
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._chU2BodyTrinkenSchluckstoerungen);
			this.Controls.Add(this._chU2BodyAtemstillstandKraempfe);
			this.Name = "AAErfragteBefundeU2UC";
			this.Size = new System.Drawing.Size(215, 51);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		#endregion

	}
}
