using System;
using System.Collections.Generic;
using Dorrezo.FormDesigner.Common;

namespace Dorrezo.FormDesigner.FormElements.Binding
{
	/// <summary>
	/// Abstract class for implementation of the IBinding interface.
	/// </summary>
	internal abstract class AbstractBinding : IBinding
	{
		private IEnumerable<Assignment> _Assignments;

		/// <summary>
		/// Prevent _Name from being written directly.
		/// </summary>
		string _Name;
		/// <summary>
		/// Prevent _Description from being written directly.
		/// </summary>
		string _Description;
		/// <summary>
		/// Prevent _DisplayName from being written directly.
		/// </summary>
		string _DisplayName;
		/// <summary>
		/// Prevent _ExampleValue from being written directly.
		/// </summary>
		object _ExampleValue;
		/// <summary>
		/// Prevent _Category from being written directly.
		/// </summary>
		string _Category;

		/// <summary>
		/// Constructor that is needed for serialization, do not use.
		/// </summary>
		protected AbstractBinding()
		{
		}

		/// <summary>
		/// AbstractBinding constructor called from base class.
		/// </summary>
		/// <param name="name">the name</param>
		/// <param name="displayName">The name to be presented for users</param>
		/// <param name="description">The description</param>
		/// <param name="assignments">The assignments</param>
		protected AbstractBinding(string name, string displayName, string description, IEnumerable<Assignment> assignments)
		{
			// Name, display name and description must be non-empty, but assignments only non-null,
			// so an empty sequence is accepted and makes CanBeUsedWith always return false.
			Guard.ArgumentNotNullOrEmptyString(name, "name");
			Guard.ArgumentNotNullOrEmptyString(displayName, "displayName");
			Guard.ArgumentNotNullOrEmptyString(description, "description");
			Guard.ArgumentNotNull(assignments, "assignments");

			this._Name = name;
			this._DisplayName = displayName;
			this._Description = description;
			this._Assignments = assignments;
		}

		/// <summary>
		/// Gets/Sets the Name of the object.
		/// </summary>
		public string Name
		{
			get { return _Name; }
			internal set
			{
				// Unlike the constructor, this setter accepts an empty string; only null is
				// rejected.
				Guard.ArgumentNotNull(value, "value");
				_Name = value;
			}
		}

		/// <summary>
		/// Gets/Sets the DisplayName, that is the name that will be presented to any user.
		/// </summary>
		public string DisplayName
		{
			get { return _DisplayName; }
			internal set
			{
				Guard.ArgumentNotNull(value, "value");
				_DisplayName = value;
			}
		}

		/// <summary>
		/// Gets/Sets the description of the object.
		/// </summary>
		public string Description
		{
			get { return _Description; }
			internal set
			{
				Guard.ArgumentNotNull(value, "value");
				_Description = value;
			}
		}

		/// <summary>
		/// Gets/Sets the Assignments for the object.
		/// </summary>
		public IEnumerable<Assignment> Assignments
		{
			get { return _Assignments; }
			internal set
			{
				Guard.ArgumentNotNull(value, "value");
				_Assignments = value;
			}
		}

		/// <summary>
		/// Checks if the IBinding can be used with the Type target of the assignment.
		/// </summary>
		/// <param name="element">The element to check against.</param>
		/// <returns></returns>
		public bool CanBeUsedWith(IFormElement element)
		{
			Guard.ArgumentNotNull(element, "element");

			// Reached only when the serialization constructor was used and Assignments was never
			// set; such a binding then fits no element.
			if (_Assignments == null)
				return false;

			Type elementType = element.GetType();

			// Are any assignments suitable with the type
			foreach (Assignment assignment in _Assignments)
			{
				// IsAssignableFrom lets an assignment declared for a base type or interface match
				// any element derived from it, so one assignment can cover several element
				// classes.
				if (assignment.Type.IsAssignableFrom(elementType))
					return true;
			}

			// Also the result for an empty assignment sequence.
			return false;
		}

		/// <summary>
		/// Gets/Sets the exmaple value for the binding.
		/// </summary>
		public virtual object ExampleValue
		{
			get { return _ExampleValue; }
			internal set
			{
				// Null is rejected, so once set an example value can never be cleared back to
				// null.
				Guard.ArgumentNotNull(value, "value");
				_ExampleValue = value;
			}
		}

		/// <summary>
		/// Gets/Sets the binding category.
		/// </summary>
		public string Category
		{
			get { return _Category; }
			internal set
			{
				// Category is stricter than Name and Description: empty strings are rejected as
				// well as null.
				Guard.ArgumentNotNullOrEmptyString(value, "value");
				_Category = value;
			}
		}
	}
}
