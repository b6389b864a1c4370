/*
 * Holds four check boxes whose CheckState binds through bindingSource1 to U5BO properties.
 */
namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
	public partial class BSchaedelU5UC : Mutterpass.UI.ErrorProviderControl
	{
		#region Konstruktion und Destruktion

		public BSchaedelU5UC()
		{
			InitializeComponent();
		}
		#endregion
	}
}
