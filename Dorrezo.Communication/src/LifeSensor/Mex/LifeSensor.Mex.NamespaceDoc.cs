using System.Runtime.CompilerServices;

namespace Dorrezo.Communication.LifeSensor.Mex {

	/// <summary>
	/// Access to the LifeSensor HealthRecord system
	/// over the LifeSensor Web standard networking.
	/// </summary>
	[CompilerGenerated]
	public class NamespaceDoc {

		private NamespaceDoc() {
		}
	}
}
