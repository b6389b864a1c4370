/*
 * Keeps a user control styled by the application appearance. Styling is applied at construction
 * and again whenever the global view style or the system colors change. The global subscription
 * made in the constructor is removed in Dispose, whose cleanup runs only once.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Dorrezo.Evlerio.Client.UI;

namespace Dorrezo.Evlerio.Client.DocumentView
{
	[
	ToolboxItem(false)
	]
	public class FixedView : UserControl
	{
		#region Private Declarations

		private bool _Disposed = false;
		private IContainer components = null;

		#endregion
		#region Class Constructor Region

		public FixedView()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// enforce application appearance styles
			this.UpdateApplicationAppearance();

			// A static event keeps a reference to this control, so the matching unsubscribe in
			// Dispose is what stops a disposed view from being kept reachable and restyled.
			ApplicationAppearance.ViewStyleChanged += new EventHandler(this.ApplicationAppearanceViewStyleChanged);
		}

		#endregion
		#region Class Dispose Region

		protected override void Dispose( bool disposing )
		{
			// The flag makes every Dispose call after the first do nothing.
			if (this._Disposed == false)
			{
				try
				{
					if (disposing)
					{
						ApplicationAppearance.ViewStyleChanged -= new EventHandler(this.ApplicationAppearanceViewStyleChanged);
						if(components != null)
						{
							components.Dispose();
						}
					}
				}
				finally
				{
					// Runs even if unhooking or disposing the components throws.
					base.Dispose( disposing );
				}

				this._Disposed = true;
			}
		}

		#endregion
		#region Implementation
		
		private void ApplicationAppearanceViewStyleChanged(object sender, EventArgs e)
		{
			this.UpdateApplicationAppearance();
		}

		private void FixedView_SystemColorsChanged(object sender, System.EventArgs e)
		{
			this.UpdateApplicationAppearance();
		}

		private void UpdateApplicationAppearance()
		{
			ApplicationAppearance.ApplyStyle(this);
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FixedView));
			this.SuspendLayout();
			// 
			// FixedView
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "FixedView";
			this.SystemColorsChanged += new System.EventHandler(this.FixedView_SystemColorsChanged);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
