/*
 * Holds one OBVINORDocument in a FormPluginContainer subclass; the property starts null until a
 * caller sets it.
 */
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Plugins
{
	/// <summary>
	/// Vertrauensstelle-Dokumentenausstelltellung DTO container
	/// </summary>
	class OBVINORDocContainer : FormPluginContainer
	{
		public Beo.HausarztPlus.OBVINORDocument Document { get; set; }
	}
}
