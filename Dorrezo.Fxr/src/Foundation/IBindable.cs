namespace Dorrezo.Fxr.Foundation
{
	/// <summary>
	/// Marks a component as bindable. A binding can be applied to a bindable component.
	/// </summary>
	public interface IBindable
	{
		/// <summary>
		/// The key that can be used to look up the binding.
		/// </summary>
		string BindingKey { get; }

		/// <summary>
		/// Does this instance have any bindings.
		/// </summary>
		bool HasBinding { get; }

		/// <summary>
		/// Applies the value to this instance. The instance should then use this value to mold it self - if necessary.
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="value">The value to be set. Must be assignable from the value type.</param>
		/// <returns></returns>
		void Apply<T>(T value);
	}
}
