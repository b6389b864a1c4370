/*
 * Declares image acquisition: Devices lists the sources, and each AcquireImage overload returns a
 * string, the shortest taking only the owner form.
 */
using Dorrezo.Common.Services;
using System;
using System.Collections.Specialized;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Client.Services
{
	public interface IImagingService : IService
	{
		NameValueCollection Devices { get; }
		String AcquireImage(Form owner, string deviceID, AcquiredImageFormat imageFormat);
		string AcquireImage(Form owner, AcquiredImageFormat imageFormat);
		string AcquireImage(Form owner);
        string TempFolder { get; } 
	}

}
