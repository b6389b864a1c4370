namespace Dorrezo.Evlerio.Module.Aid.Presenter.Surgery
{
	/// <summary>
	/// Describes the aid search view for the cost centre (surgery).
	/// </summary>
	internal interface IAidSearchViewSurgery : IAidSearchView
	{
	}
}
