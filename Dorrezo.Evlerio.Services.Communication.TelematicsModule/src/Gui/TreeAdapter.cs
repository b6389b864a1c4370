using System.Windows.Forms;

using Dorrezo.Evlerio.Gui;
using Dorrezo.Evlerio.Gui.WinForms;

using Infragistics.Win;
using Infragistics.Win.UltraWinTree;

namespace Dorrezo.Evlerio.Services.Communication.TelematicsModule.Gui
{
	/// <summary>
	/// Proxy class to hide the implementation of the <see cref="UltraTree"/>.
	/// </summary>
	public class TreeAdapter : GenericAdapter<UltraTree>, ITreeElement, IViewElement
	{
		/// <summary>
		/// <see cref="Proxy{TControl}"/> for further information.
		/// </summary>
		/// <param name="tree"><see cref="Proxy{TControl}"/> for further information.</param>
		public TreeAdapter(UltraTree tree)
			: base(tree)
		{

		}

		/// <summary>
		/// The control to show in the view.
		/// </summary>
		public new object Control
		{
			// This hides the typed base property, so callers of this adapter get the tree only as
			// object; the members below use base.Control to reach the UltraTree.
			get
			{
				return base.Control;
			}
		}

		/// <summary>
		/// The data source of the tree.
		/// </summary>
		public object DataSource
		{
			get
			{
				return base.Control.DataSource;
			}
			set
			{
				// The private SetDataSource wraps the assignment in a method so it can run as a
				// single call through InvokeIfNeeded.
				InvokeIfNeeded(() => SetDataSource(value));
			}
		}

		/// <summary>
		/// Expands all the nodes of the tree.
		/// </summary>
		public void ExpandAll()
		{
			// ExpandAll is not marshalled and must be called on the UI thread.
			base.Control.ExpandAll(ExpandAllType.Always);
		}

		/// <summary>
		/// Sets the datasource of the tree.
		/// </summary>
		/// <param name="value">The datasource which the tree will show.</param>
		/// <returns>The datasource of the tree.</returns>
		private object SetDataSource(object value)
		{
			// An assignment expression yields the assigned value, so this returns value itself.
			return base.Control.DataSource = value;
		}

		/// <summary>
		/// Sets whether the tree can be eanble by using the tab key.
		/// </summary>
		/// <param name="value">True if the tree can be enabled by using the tab key. 
		/// False otherwise.</param>
		private bool SetTabStop(bool value)
		{
			// SetTabStop is private and not called from the members of this class.
			return base.Control.TabStop = value;
		}
	}
}
