using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Fxr.WinForms
{
	internal sealed partial class Shared
	{
		/// <summary>
		/// Gives the model element as the type the widget shows, or null when it is of another
		/// type (the widget then fails on its first use of the model).
		/// </summary>
		public static T TryDownCast<T>(Component modelElement) where T : Component
		{
			return modelElement as T;
		}
	}
}
