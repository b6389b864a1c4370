using System;
using System.Text;
using System.Runtime.Serialization;
using System.Security.Permissions;
using Dorrezo.Common;

namespace Dorrezo.Fxr.Foundation.ModelBuilder
{
	/// <summary>
	/// Implements an exception that occurs in the model builder.
	/// </summary>
	[Serializable]
	public class ModelBuilderException : Exception
	{
		///<summary>
		///No file docs
		///</summary>
		public ModelBuilderException()
			: base(SR.ExOccuredWhileBuildingModel)
		{
		}

		/// <summary>
		/// Creates the instance with a descriptive message.
		/// </summary>
		/// <param name="optMessage"></param>
		/// <exception cref="ArgumentNullException">Throws new ArgumentNullException when the <paramref name="optMessage"/> is null.</exception>
		public ModelBuilderException(string optMessage)
			: base(SR.ExOccuredWhileBuildingModel)
		{
			// Empty strings are rejected as well as null. The reported parameter name is
			// "message", not "optMessage".
			Guard.ArgumentNotNullOrEmptyString(optMessage, "message");

			_OptMessage = optMessage;
		}

		/// <summary>
		/// Creates the instance with a descriptive message.
		/// </summary>
		/// <param name="optMessage"></param>
		/// <param name="inner"></param>
		/// <exception cref="ArgumentNullException">Throws new ArgumentNullException when the <paramref name="optMessage"/> is null.</exception>
		public ModelBuilderException(string optMessage, Exception inner)
			: base(SR.ExOccuredWhileBuildingModel, inner)
		{
			Guard.ArgumentNotNullOrEmptyString(optMessage, "message");

			_OptMessage = optMessage;
		}

		/// <summary>
		/// Creates the instance with an inner exception.
		/// </summary>
		/// <param name="inner"></param>
		/// <exception cref="ArgumentNullException">Throws new ArgumentNullException when the <paramref name="inner"/> is null.</exception>
		public ModelBuilderException(Exception inner)
			: base(SR.ExOccuredWhileBuildingModel, inner)
		{
			// This overload requires an inner exception, unlike the parameterless one.
			Guard.ArgumentNotNull(inner, "inner");
		}

		/// <summary>
		/// Creates the instance using the serialization information and a stream context.
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2229:ImplementSerializationConstructors")]
		protected ModelBuilderException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			Guard.ArgumentNotNull(info, "info");

			// This reads the key that GetObjectData writes only when a message was set.
			foreach(SerializationEntry entry in info)
				if(entry.Name == _OptMessageIdentifier)
					_OptMessage = (string)entry.Value;
		}

		/// <summary>
		/// Sets with the <see cref="SerializationInfo"/> with information about the exception.
		/// </summary>
		/// <param name="info">The System.Runtime.Serialization.SerializationInfo that holds the serialized object data about the exception being thrown.</param>
		/// <param name="context">The System.Runtime.Serialization.StreamingContext that contains contextual information about the source or destination.</param>
		/// <exception cref="ArgumentNullException">Throws new ArgumentNullException when the <paramref name="info"/> is null.</exception>
		[SecurityPermissionAttribute(SecurityAction.LinkDemand, Flags=SecurityPermissionFlag.SerializationFormatter)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			Guard.ArgumentNotNull(info, "info");

			// An empty message is not written to the stream.
			if(!string.IsNullOrEmpty(_OptMessage))
				info.AddValue(_OptMessageIdentifier, _OptMessage);

			// The base exception data is added after the optional message.
			base.GetObjectData(info, context);
		}

		/// <summary>
		/// Gets a string with additional information.
		/// </summary>
		public string OptMessage
		{
			get
			{
				return _OptMessage;
			}
		}

		readonly string _OptMessage;

		/// <summary>
		/// This key must match between GetObjectData and the serialization constructor.
		/// </summary>
		const string _OptMessageIdentifier = "OptMessage";
	}
}
