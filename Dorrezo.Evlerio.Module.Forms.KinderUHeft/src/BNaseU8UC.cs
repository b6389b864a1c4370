/*
 * Shows a single check box whose CheckState is bound through bindingSource1 to the U8BO property
 * U8BodyBehinderteNasenatmung, in a control one 17-pixel row high.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Dorrezo.Evlerio.Win;
using Dorrezo.Evlerio.Beo.MutterKindPaket;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
	public class BNaseU8UC : Mutterpass.UI.ErrorProviderControl
	{
		#region Designer generated code

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.CheckBox _chU8BodyBehinderteNasenatmung;
		/// <summary>
		/// Internal so other code in the assembly can supply the U8BO being edited; it is created
		/// inside components and released when Dispose disposes that container.
		/// </summary>
		internal System.Windows.Forms.BindingSource bindingSource1;

		

		public BNaseU8UC()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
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

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this._chU8BodyBehinderteNasenatmung = new System.Windows.Forms.CheckBox();
			this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
			this.SuspendLayout();
			// 
			// _chU8BodyBehinderteNasenatmung
			// 
			this._chU8BodyBehinderteNasenatmung.AutoSize = true;
			this._chU8BodyBehinderteNasenatmung.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U8BodyBehinderteNasenatmung", true));
			this._chU8BodyBehinderteNasenatmung.Location = new System.Drawing.Point(0, 0);
			this._chU8BodyBehinderteNasenatmung.Name = "_chU8BodyBehinderteNasenatmung";
			this._chU8BodyBehinderteNasenatmung.Size = new System.Drawing.Size(145, 17);
			this._chU8BodyBehinderteNasenatmung.TabIndex = 0;
			this._chU8BodyBehinderteNasenatmung.Text = "behinderte Nasenatmung";
			this._chU8BodyBehinderteNasenatmung.UseVisualStyleBackColor = true;
			// 
			// bindingSource1
			// 
			this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U8BO);
			// 
			// BNaseU8UC
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._chU8BodyBehinderteNasenatmung);
			this.Name = "BNaseU8UC";
			this.Size = new System.Drawing.Size(210, 17);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}		
		#endregion
		#endregion
	}
}
