using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace Dorrezo.Fxr.Common.Util
{
	/// <summary>
	/// An attached file.
	/// </summary>
	public interface IAttachment
	{
		/// <summary>
		/// Name of the file.
		/// </summary>
		string FileName { get; set; }

		/// <summary>
		/// Content of the file.
		/// </summary>
		byte[] Content { get; set; }
	}

	/// <summary>
	/// Collection of components.
	/// </summary>
	public interface IComponentCollection<TComponent> : IEnumerable<TComponent> where TComponent : IComponent
	{
		void Add(TComponent instance);

		void Remove(TComponent instance);

		/// <summary>
		/// The return value when nothing matches is up to the implementation.
		/// </summary>
		TComponent Find(Predicate<TComponent> predicate);

		int Count { get; }
	}

	/// <summary>
	/// Filter of components.
	/// </summary>
	public interface IComponentFilter : IEquatable<IComponentFilter>
	{
		/// <summary>
		/// True means the candidate is filtered; equality lets equal filters be treated as one.
		/// </summary>
		bool IsFiltered(IComponent candidate);
	}

	/// <summary>
	/// A condition a candidate complies with or not.
	/// </summary>
	public interface ICondition<T>
	{
		bool Complies(T candidate);
	}

	/// <summary>
	/// An element with a name.
	/// </summary>
	public interface INamedElement
	{
		string Name { get; }
	}

	/// <summary>
	/// Repository of named data.
	/// </summary>
	public interface IRepository<DataType>
	{
		/// <summary>
		/// Behaviour for an unknown or null name is up to the implementation.
		/// </summary>
		DataType GetByName(string name);

		void Save(DataType component);

		IEnumerable<DataType> GetAll();
	}

	/// <summary>
	/// A specification a candidate satisfies or not.
	/// </summary>
	public interface ISpecification<T> : IEquatable<ISpecification<T>>
	{
		/// <summary>
		/// Equality lets equal specifications be compared or not added twice.
		/// </summary>
		bool IsSatisfiedBy(T candidate);
	}
}
