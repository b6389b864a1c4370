using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Fxr.Elements
{
	/// <summary>
	/// Contains filters for Component-specific query operations.
	/// </summary>
	public static class Filters
	{
		/// <summary>
		/// FormElement filter
		/// </summary>
		public static bool FormElement(Component component)
		{
			// These predicates share their names with types, so global:: is needed; without it the
			// name would bind to the method in this class. They fit Predicate<Component> for Find,
			// FindAll and ForEachMatch.
			return component is global::Dorrezo.Fxr.Elements.FormElement;
		}

		/// <summary>
		/// Document filter
		/// </summary>
		public static bool Document(Component component)
		{
			return component is global::Dorrezo.Fxr.Elements.Document;
		}

		/// <summary>
		/// Page filter
		/// </summary>
		public static bool Page(Component component)
		{
			return component is global::Dorrezo.Fxr.Elements.Page;
		}

		/// <summary>
		/// Bindable filter
		/// </summary>
		public static bool Bindable(Component component)
		{
			return component is IBindable;
		}

		/// <summary>
		/// Printable filter
		/// </summary>
		public static bool Printable(Component component)
		{
			return component is IPrintable;
		}

		/// <summary>
		/// Validateable filter
		/// </summary>
		public static bool IValidateable(Component component)
		{
			return component is IValidateable;
		}

		public static bool TextBox(Component component)
		{
			return component is global::Dorrezo.Fxr.Elements.TextBox;
		}

		public static bool Suspendable(Component component)
		{
			// This matches elements whose change notifications can be suspended and resumed.
			return component is ISupportSuspension;
		}
	}
}
