using System.Windows.Forms;

namespace Dorrezo.Evlerio.Gui
{
	/// <summary>
	/// Any ViewState control must implement this interface
	/// </summary>
	public interface IViewState : IState
	{
		/// <summary>
		/// The view this state is bound to, replaceable at runtime.
		/// </summary>
		IView	View { get; set; }
		IInfoProvider InfoProvider { get; set; }
	}
}
