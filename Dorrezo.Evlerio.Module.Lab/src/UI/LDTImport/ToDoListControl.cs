using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

using Dorrezo.Evlerio.Beo.Lab;
using Dorrezo.Evlerio.Module.Lab.UI.LDTImport.GridDisplayObjects;

namespace Dorrezo.Evlerio.Module.Lab.UI.LDTImport
{
	/// <summary>
	/// Das Control kapselt den UserControl ToDoListUC.
	/// </summary>
	[ToolboxItem(false)]
	public class ToDoListControl : BaseLabControl
	{
		#region Members

		private ToDoListUC _ToDoListUC;
		private System.ComponentModel.IContainer components;

		#endregion

		#region Constructor

		/// <summary>
		/// Default-Konstruktor
		/// </summary>
		public ToDoListControl()
		{
			InitializeComponent();
		}

		#endregion

		#region Methods

		/// <summary>
		/// Zusätzliche Initialisierung.
		/// </summary>
		internal override void MoreInitialization()
		{
			base.MoreInitialization();

			// The inner control is built here rather than in the constructor because it needs
			// this.Document, which is only available once base initialization has run.
			_ToDoListUC = new ToDoListUC();
			_ToDoListUC.BaseInit4UC(this, this.Document);
			_ToDoListUC.MoreInitialization();
			// The inner control is docked but not added to this control's Controls collection
			// here.
			_ToDoListUC.Dock = DockStyle.Fill;
		}

		/// <summary>
		/// Aktualisiert die Enable- / Visible- Eigenschaften in diesem Control und den untergeordneten Controls. 
		/// </summary>
		public void EnableDisableControls()
		{
			// Must not be called before MoreInitialization, since the inner control does not exist
			// until then.
			_ToDoListUC.EnableDisableControls();
		}

		/// <summary>
		/// Methode wird aufgerufen, wenn das Form geschlossen wird.
		/// </summary>
		public void Close()
		{
			// Both this control and the inner list unsubscribe, so paging and grid events stop
			// reaching a closed form.
			this.DeRegisterEvents();
			_ToDoListUC.DeRegisterEvents();
		}

		/// <summary>
		/// Aktualisiert das Control bzw. die untergeordneten Controls.
		/// </summary>
		public override void Refresh()
		{
			base.Refresh();
			_ToDoListUC.Refresh();
		}

		/// <summary>
		/// Reloads the data in the UI.
		/// </summary>
		public void ReloadData()
		{
			// Delegates entirely; paging totals are recomputed inside the inner control.
			_ToDoListUC.ReloadData();
		}

		/// <summary>
		/// See <see cref="System.Windows.Forms.Control.Dispose" /> for more details.
		/// </summary>
		/// <param name="disposing">
		///		true to release both managed and unmanaged resources; false to release only unmanaged resources.
		/// </param>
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

		#region Windows Form Designer generated code


		/// <summary>
		/// Diese Methode nicht mit dem Code-Editor verändern.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// ToDoListControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Name = "ToDoListControl";
			this.Size = new System.Drawing.Size(800, 493);
			this.ResumeLayout(false);

		}

		#endregion

		#endregion
	}
}
