namespace Dorrezo.Evlerio.Client.Layouts
{
	/// <summary>
	/// This type of handler is called to allow the 
	/// application to cancel the closing of a subview.
	/// </summary>
	public delegate void SubViewClosingEventHandler(object sender, SubViewClosingEventArgs e);
}
