/*
 * Declares one call that navigates to a given Uri.
 */
using Dorrezo.Common.Services;
using System;

namespace Dorrezo.Evlerio.Client.Services
{

	public interface ILinksService : IService
	{
		void NavigateTo(Uri Url);
	}
}
