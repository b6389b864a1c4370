using System.Windows.Forms;
using System.ComponentModel;

namespace Dorrezo.Evlerio.Client.DocumentView
{
	/// <summary>
	/// Dummy replacement SubView placed on a subform when one cannot be opened.
	/// This is a SubView without any documents, so all ESG events are unhandled.
	/// </summary>
	[
	ToolboxItem(false)
	]
	public class ReplacementSubView : SubView
	{
		#region Private Declarations

		/// <summary>
		/// Created in InitializeComponent and released in Dispose.
		/// </summary>
		private IContainer components = null;

		#endregion
		#region Class Constructor Region

		/// <summary>
		/// Public constructor predominantly for used by inherited classes.
		/// </summary>
		public ReplacementSubView()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		#endregion

		#region Overridden method

		/// <summary>
		/// Override to dispose of the components inside this composite control.
		/// </summary>
		/// <param name="disposing">Set to true if releaser required resources, false to just recover unmanaged resources.</param>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on an explicit Dispose. When disposing is
			// false, only the base disposal runs.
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

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = AutoScaleMode.Font;
		}
		#endregion
	}
}
