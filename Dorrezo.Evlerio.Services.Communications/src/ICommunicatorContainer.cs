/*
 * Holds communicators and starts their operations by name, by a set of names, or for all enabled
 * ones, or runs communications that already exist. Only the single-name Start returns
 * communications.
 */
using System.Collections.Generic;
using Dorrezo.Common.ComponentModel;

namespace Dorrezo.Evlerio.Services.Communications
{
	public interface ICommunicatorContainer : IContainer<ICommunicator>, ISmartServiceContainer
	{
		IEnumerable<ICommunication> Start(string communicatorName, string operationName);
		void Start(IEnumerable<string> communicatorNames, string operationName);
		void Run(IEnumerable<ICommunication> communications);
		void StartAllEnabled(string operationName);
	}
}
