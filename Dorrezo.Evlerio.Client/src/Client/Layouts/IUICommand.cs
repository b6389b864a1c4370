/*
 * Disposable UI command identified by key, with enabled and visible flags, executed against a
 * control.
 */
using System;
using Dorrezo.Evlerio.Client.UI;

namespace Dorrezo.Evlerio.Client.Layouts
{
	public interface IUICommand : IDisposable
	{
		bool Enabled {get;set;}
		bool Visible {get;set;}
		string Key{get;}

        ExecutedState Execute(object UIControl);
	}
}
