namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
	public partial class BSchaedelU5UC : Dorrezo.Evlerio.Win.Forms.ErrorProviderControl
	{
		#region Konstruktion und Destruktion

		/// <summary>
		/// Layout and bindings to the record's skull fields are all set in InitializeComponent.
		/// </summary>
		public BSchaedelU5UC()
		{
			InitializeComponent();
		}
		#endregion
	}
}
