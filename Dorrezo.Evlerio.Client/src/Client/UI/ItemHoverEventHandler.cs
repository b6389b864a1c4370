namespace Dorrezo.Evlerio.Client.UI
{
	/// <summary>
	/// Represents the method that will handle the ListView ItemHover event.
	/// </summary>
	public delegate void ItemHoverEventHandler(object sender, ItemHoverEventArgs e);
}
