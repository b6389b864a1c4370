/*
 * Declares one call that shows HTML, passed as raw bytes, under a caption.
 */
using System.Windows.Forms;
using Dorrezo.Common.Services;

namespace Dorrezo.Evlerio.Client.Services
{
	public interface IHtmlHandlingService : IService
	{
		void ShowHTMLInViewer(byte[] htmlContent, string caption);
	}
}
