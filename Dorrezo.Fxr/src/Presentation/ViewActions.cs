using Dorrezo.Fxr.Elements;
using Dorrezo.Fxr.Foundation;
using Dorrezo.Common;

namespace Dorrezo.Fxr.Presentation
{
	/// <summary>
	/// Provides common actions that can be performed by view presenters, who reference
	/// their view through a <see cref="FormElement"/> reference.
	/// </summary>
	public static class ViewActions
	{
		#region Elements actions

		/// <summary>
		/// Disables the specified <see cref="Component"/> if it is a <see cref="FormElement"/>.
		/// </summary>
		public static void DisableFormElement(Component component)
		{
			// Components that are not FormElements are ignored, and Enabled is assigned only when
			// it would change.
			if (component is FormElement element)
			{
				if (element.Enabled) element.Enabled = false;
			}
		}

		/// <summary>
		/// Enables the specified <see cref="Component"/> if it is a <see cref="FormElement"/>.
		/// </summary>
		public static void EnableFormElement(Component component)
		{
			// Same rule as DisableFormElement, in the other direction.
			if (component is FormElement element)
			{
				if (!element.Enabled) element.Enabled = true;
			}
		}

		#endregion
	}
}
