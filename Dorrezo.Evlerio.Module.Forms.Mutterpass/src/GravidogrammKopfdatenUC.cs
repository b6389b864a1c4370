/*
 * Edits four header dates of a MutterpassDocument through UltraDateTimeEditors: the second
 * antibody search test, the Anti-D prophylaxis, the hepatitis B examination and the presentation
 * at the clinic. Each editor binds its Text to a document property through _bsMutterpass with
 * formatting enabled. The binding source gets only the document type here, which provides the
 * property list. Values appear only once an instance is assigned to the source.
 */
using System.Windows.Forms;
using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Dorrezo.Evlerio.Beo.MutterKindPaket;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
	/// <summary>
	/// Definiert die Benutzeroberfläche der Gravidogramm-Kopfdaten
	/// </summary>
	public class GravidogrammKopfdatenUC : ErrorProviderControl
	{
		/// <summary>
		/// Designer Containervariable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// The editors sit in two rows (y 6 and 33) and two columns (x 149 and 395). Tab order runs
		/// down the left column (0, 1) and then down the right column (2, 3).
		/// </summary>
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpGravidogrammUntersuchungHepatitisB;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpGravidogrammInDerKlinikVorgestellt;
		private System.Windows.Forms.Label _ulInDerKlinikVorgestellt;
		private System.Windows.Forms.Label _ulAntiDProphylaxeAm;
		/// <summary>
		/// This editor binds to "HeaderAntiDProphylaxe", the one property name without the
		/// "GravidogrammHeader" prefix.
		/// </summary>
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpGravidogrammAntiDProphylaxe;
		private System.Windows.Forms.Label _ulZweiterAkSuchtestAm;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpGravidogrammZweiterAkSuchtest;
		private System.Windows.Forms.Label _ulUntersuchungHepatitisBAm;
		/// <summary>
		/// Internal so that other classes in the assembly can give it the document to edit.
		/// </summary>
		internal System.Windows.Forms.BindingSource _bsMutterpass;

		/// <summary>
		/// Konstruktor
		/// </summary>
		public GravidogrammKopfdatenUC()
			: base()
		{
			// Designerlayout
			this.InitializeComponent();
		}

		/// <summary>
		/// Leert den Designerarbeitsbereich
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				// The binding source was created with this container, so it is disposed here.
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region DesignerCode
		/// <summary>
		/// Designermethode. Inhalt mit Code-Editor nicht ändern.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this._dtpGravidogrammUntersuchungHepatitisB = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._bsMutterpass = new System.Windows.Forms.BindingSource(this.components);
            this._dtpGravidogrammInDerKlinikVorgestellt = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._ulInDerKlinikVorgestellt = new System.Windows.Forms.Label();
            this._ulAntiDProphylaxeAm = new System.Windows.Forms.Label();
            this._dtpGravidogrammAntiDProphylaxe = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._ulZweiterAkSuchtestAm = new System.Windows.Forms.Label();
            this._dtpGravidogrammZweiterAkSuchtest = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._ulUntersuchungHepatitisBAm = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this._dtpGravidogrammUntersuchungHepatitisB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._bsMutterpass)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpGravidogrammInDerKlinikVorgestellt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpGravidogrammAntiDProphylaxe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpGravidogrammZweiterAkSuchtest)).BeginInit();
            this.SuspendLayout();
            // 
            // _dtpGravidogrammUntersuchungHepatitisB
            // 
            this._dtpGravidogrammUntersuchungHepatitisB.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsMutterpass, "GravidogrammHeaderUntersuchungHepatitisB", true));
            this._dtpGravidogrammUntersuchungHepatitisB.Location = new System.Drawing.Point(395, 6);
            this._dtpGravidogrammUntersuchungHepatitisB.Name = "_dtpGravidogrammUntersuchungHepatitisB";
            this._dtpGravidogrammUntersuchungHepatitisB.Size = new System.Drawing.Size(86, 21);
            this._dtpGravidogrammUntersuchungHepatitisB.TabIndex = 2;
            this._dtpGravidogrammUntersuchungHepatitisB.Value = null;
            // 
            // _bsMutterpass
            // 
            this._bsMutterpass.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.MutterpassDocument);
            // 
            // _dtpGravidogrammInDerKlinikVorgestellt
            // 
            this._dtpGravidogrammInDerKlinikVorgestellt.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsMutterpass, "GravidogrammHeaderInDerKlinikVorgestellt", true));
            this._dtpGravidogrammInDerKlinikVorgestellt.Location = new System.Drawing.Point(395, 33);
            this._dtpGravidogrammInDerKlinikVorgestellt.Name = "_dtpGravidogrammInDerKlinikVorgestellt";
            this._dtpGravidogrammInDerKlinikVorgestellt.Size = new System.Drawing.Size(86, 21);
            this._dtpGravidogrammInDerKlinikVorgestellt.TabIndex = 3;
            this._dtpGravidogrammInDerKlinikVorgestellt.Value = null;
            // 
            // _ulInDerKlinikVorgestellt
            // 
            this._ulInDerKlinikVorgestellt.AutoSize = true;
            this._ulInDerKlinikVorgestellt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulInDerKlinikVorgestellt.Location = new System.Drawing.Point(255, 37);
            this._ulInDerKlinikVorgestellt.Name = "_ulInDerKlinikVorgestellt";
            this._ulInDerKlinikVorgestellt.Size = new System.Drawing.Size(113, 13);
            this._ulInDerKlinikVorgestellt.TabIndex = 7;
            this._ulInDerKlinikVorgestellt.Text = "In der Klinik vorgestellt";
            // 
            // _ulAntiDProphylaxeAm
            // 
            this._ulAntiDProphylaxeAm.AutoSize = true;
            this._ulAntiDProphylaxeAm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulAntiDProphylaxeAm.Location = new System.Drawing.Point(9, 37);
            this._ulAntiDProphylaxeAm.Name = "_ulAntiDProphylaxeAm";
            this._ulAntiDProphylaxeAm.Size = new System.Drawing.Size(87, 13);
            this._ulAntiDProphylaxeAm.TabIndex = 5;
            this._ulAntiDProphylaxeAm.Text = "Anti-D-Proph. am";
            // 
            // _dtpGravidogrammAntiDProphylaxe
            // 
            this._dtpGravidogrammAntiDProphylaxe.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsMutterpass, "HeaderAntiDProphylaxe", true));
            this._dtpGravidogrammAntiDProphylaxe.Location = new System.Drawing.Point(149, 33);
            this._dtpGravidogrammAntiDProphylaxe.Name = "_dtpGravidogrammAntiDProphylaxe";
            this._dtpGravidogrammAntiDProphylaxe.Size = new System.Drawing.Size(86, 21);
            this._dtpGravidogrammAntiDProphylaxe.TabIndex = 1;
            this._dtpGravidogrammAntiDProphylaxe.Value = null;
            // 
            // _ulZweiterAkSuchtestAm
            // 
            this._ulZweiterAkSuchtestAm.AutoSize = true;
            this._ulZweiterAkSuchtestAm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulZweiterAkSuchtestAm.Location = new System.Drawing.Point(9, 10);
            this._ulZweiterAkSuchtestAm.Name = "_ulZweiterAkSuchtestAm";
            this._ulZweiterAkSuchtestAm.Size = new System.Drawing.Size(121, 13);
            this._ulZweiterAkSuchtestAm.TabIndex = 4;
            this._ulZweiterAkSuchtestAm.Text = "Zweiter AK-Suchtest am";
            // 
            // _dtpGravidogrammZweiterAkSuchtest
            // 
            this._dtpGravidogrammZweiterAkSuchtest.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsMutterpass, "GravidogrammHeaderZweiterAkSuchtest", true));
            this._dtpGravidogrammZweiterAkSuchtest.Location = new System.Drawing.Point(149, 6);
            this._dtpGravidogrammZweiterAkSuchtest.Name = "_dtpGravidogrammZweiterAkSuchtest";
            this._dtpGravidogrammZweiterAkSuchtest.Size = new System.Drawing.Size(86, 21);
            this._dtpGravidogrammZweiterAkSuchtest.TabIndex = 0;
            this._dtpGravidogrammZweiterAkSuchtest.Value = null;
            // 
            // _ulUntersuchungHepatitisBAm
            // 
            this._ulUntersuchungHepatitisBAm.AutoSize = true;
            this._ulUntersuchungHepatitisBAm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulUntersuchungHepatitisBAm.Location = new System.Drawing.Point(255, 10);
            this._ulUntersuchungHepatitisBAm.Name = "_ulUntersuchungHepatitisBAm";
            this._ulUntersuchungHepatitisBAm.Size = new System.Drawing.Size(112, 13);
            this._ulUntersuchungHepatitisBAm.TabIndex = 6;
            this._ulUntersuchungHepatitisBAm.Text = "Unters. Hepatitis B am";
            // 
            // GravidogrammKopfdatenUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._dtpGravidogrammInDerKlinikVorgestellt);
            this.Controls.Add(this._dtpGravidogrammUntersuchungHepatitisB);
            this.Controls.Add(this._ulUntersuchungHepatitisBAm);
            this.Controls.Add(this._dtpGravidogrammAntiDProphylaxe);
            this.Controls.Add(this._ulZweiterAkSuchtestAm);
            this.Controls.Add(this._dtpGravidogrammZweiterAkSuchtest);
            this.Controls.Add(this._ulAntiDProphylaxeAm);
            this.Controls.Add(this._ulInDerKlinikVorgestellt);
            this.Name = "GravidogrammKopfdatenUC";
            this.Size = new System.Drawing.Size(753, 66);
            ((System.ComponentModel.ISupportInitialize)(this._dtpGravidogrammUntersuchungHepatitisB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._bsMutterpass)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpGravidogrammInDerKlinikVorgestellt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpGravidogrammAntiDProphylaxe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpGravidogrammZweiterAkSuchtest)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
