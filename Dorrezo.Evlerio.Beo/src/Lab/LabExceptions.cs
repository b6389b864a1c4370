using System;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Beo.Lab
{
	/// <summary>
	/// Serializable, with the protected serialization constructor below, so it can cross a remoting
	/// boundary. It adds no fields, so the base constructor restores all of its state.
	/// </summary>
	[Serializable()]
	public class LabLoadException : Exception
	{
		#region Constructors

		public LabLoadException() : base() 
		{
		}

		public LabLoadException(string message) : base(message) 
		{
		}

		public LabLoadException(string message, Exception inner) : base(message, inner)
		{
		}

		// Constructor needed for serialization 
		// when exception propagates from a remoting server to the client.
		protected LabLoadException(
			System.Runtime.Serialization.SerializationInfo info,
			System.Runtime.Serialization.StreamingContext context)
			: base(info, context) 
		{ 
		}
		#endregion

	}

	/// <summary>
	/// Same shape as LabLoadException. A separate type lets callers catch it apart from the other
	/// lab exceptions.
	/// </summary>
	[Serializable()]
	public class LabSaveException : Exception
	{
		#region Constructors

		public LabSaveException() : base() 
		{
		}

		public LabSaveException(string message) : base(message) 
		{
		}

		public LabSaveException(string message, Exception inner) : base(message, inner)
		{
		}

		// Constructor needed for serialization 
		// when exception propagates from a remoting server to the client.
		protected LabSaveException(
			System.Runtime.Serialization.SerializationInfo info,
			System.Runtime.Serialization.StreamingContext context)
			: base(info, context) 
		{ 
		}
		#endregion

	}

	/// <summary>
	/// Same shape as the other lab exceptions, so it can be caught on its own.
	/// </summary>
	[Serializable()]
	public class LabDeletionException : Exception
	{
		#region Constructors

		public LabDeletionException() : base() 
		{
		}

		public LabDeletionException(string message) : base(message) 
		{
		}

		public LabDeletionException(string message, Exception inner) : base(message, inner)
		{
		}

		// Constructor needed for serialization 
		// when exception propagates from a remoting server to the client.
		protected LabDeletionException(
			System.Runtime.Serialization.SerializationInfo info,
			System.Runtime.Serialization.StreamingContext context)
			: base(info, context) 
		{ 
		}
		#endregion

	}

	/// <summary>
	/// Same shape as the other lab exceptions, so it can be caught on its own.
	/// </summary>
	[Serializable()]
	public class LabNotFoundException : Exception
	{
		#region Constructors

		public LabNotFoundException() : base() 
		{
		}

		public LabNotFoundException(string message) : base(message) 
		{
		}

		public LabNotFoundException(string message, Exception inner) : base(message, inner)
		{
		}

		// Constructor needed for serialization 
		// when exception propagates from a remoting server to the client.
		protected LabNotFoundException(
			System.Runtime.Serialization.SerializationInfo info,
			System.Runtime.Serialization.StreamingContext context)
			: base(info, context) 
		{ 
		}
		#endregion
	}

	/// <summary>
	/// Same shape as the other lab exceptions, including the serialization constructor needed for
	/// remoting.
	/// </summary>
	[Serializable()]
	public class LabDalInitException : Exception
	{
		#region Constructors
		public LabDalInitException() : base() 
		{
		}

		public LabDalInitException(string message) : base(message) 
		{
		}

		public LabDalInitException(string message, Exception inner) : base(message, inner)
		{
		}

		// Constructor needed for serialization 
		// when exception propagates from a remoting server to the client.
		protected LabDalInitException(
			System.Runtime.Serialization.SerializationInfo info,
			System.Runtime.Serialization.StreamingContext context)
			: base(info, context) 
		{ 
		}
		#endregion
	}
}
