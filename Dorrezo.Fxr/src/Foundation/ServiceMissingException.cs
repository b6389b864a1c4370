using System;
using System.Security.Permissions;
using System.Runtime.Serialization;
using System.Text;
using Dorrezo.Common;

namespace Dorrezo.Fxr.Foundation
{
	/// <summary>
	/// This exception occurs when a service cannot be resolved using the <see cref="ServiceContainer"/>.
	/// </summary>
	[Serializable]
	public class ServiceMissingException : Exception
	{
		/// <summary>
		/// Constructs.
		/// </summary>
		public ServiceMissingException()
		{
		}

		/// <summary>
		/// Constructs to use specific service name.
		/// </summary>
		/// <param name="serviceName">The name of the service.</param>
		public ServiceMissingException(string serviceName)
			: base(SR.UnableToFindService)
		{
			Guard.ArgumentNotNullOrEmptyString(serviceName, "serviceName");
			_ServiceName = serviceName;
		}

		/// <summary>
		/// Constructs using a specified service name and inner exception.
		/// </summary>
		/// <param name="serviceName"></param>
		/// <param name="inner"></param>
		public ServiceMissingException(string serviceName, Exception inner)
			: base(SR.UnableToFindService, inner)
		{
			Guard.ArgumentNotNullOrEmptyString(serviceName, "serviceName");
			_ServiceName = serviceName;
		}

		/// <summary>
		/// Constructs using serialization information and a stream context.
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2229:ImplementSerializationConstructors", Justification = "this constructor is supported")]
		protected ServiceMissingException(SerializationInfo info, StreamingContext context) 
			: base(info, context)
		{
			Guard.ArgumentNotNull(info, "info");

			// The name is read back under the same key that GetObjectData writes, so both must
			// change together.
			foreach(SerializationEntry entry in info)
				if(entry.Name == _ServiceNameIdentifier)
					_ServiceName = (string)entry.Value;
		}

        /// <summary>
        /// Sets with the <see cref="SerializationInfo"/> with information about the exception.
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        [SecurityPermissionAttribute(SecurityAction.LinkDemand, Flags=SecurityPermissionFlag.SerializationFormatter)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			Guard.ArgumentNotNull(info, "info");

			// An unset name is left out of the stream rather than written as null.
			if(!string.IsNullOrEmpty(_ServiceName))
				info.AddValue(_ServiceNameIdentifier, _ServiceName);

			// The base data is added after the name, so one info object carries both.
			base.GetObjectData(info, context);
		}

		/// <summary>
		/// Gets the service name that triggered the exception.
		/// </summary>
		public string ServiceName
		{
			get
			{
				return _ServiceName;
			}
		}

		readonly string _ServiceName;

		/// <summary>
		/// This key is shared by the serialization constructor and GetObjectData.
		/// </summary>
		const string _ServiceNameIdentifier = "ServiceName";
	}
}
