namespace Dorrezo.Evlerio.Client
{
	using System;

	/// <summary>
	/// Handler called before the main form is shown.
	/// </summary>
	public delegate void BeforeShowMainformHandler(object sender, EventArgs e);
}
