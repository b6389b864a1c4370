/*
 * A named component that can be switched on and off, serves as a service provider, and lists its
 * operations.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace Dorrezo.Evlerio.Services.Communications
{
	public interface ICommunicator : IComponent, IServiceProvider
	{
		string Name { get; }
		bool IsEnabled { get; set; }
		ReadOnlyCollection<IOperation> Operations { get; }
	}
}
