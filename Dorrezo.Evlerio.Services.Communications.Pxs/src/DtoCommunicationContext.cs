using System;
using Dorrezo.Common;

namespace Dorrezo.Evlerio.Services.Communications.Pxs
{
	/// <summary>
	/// Provides data transfer object used to provide the context of current Pxs communication for the communicator.
	/// </summary>
	[Serializable]
	public class DtoCommunicationContext : IDtoCommunicationContext
	{
		private readonly ICommunication _Communication;

		/// <summary>
		/// Creates a new instance of DtoCommunicationContext with the specified parameters.
		/// </summary>
		/// <param name="communication">Communication with context information</param>
		/// <exception cref="ArgumentNullException">Raised when <paramref name="communication" /> is null</exception>
		public DtoCommunicationContext(ICommunication communication)
		{
			Guard.ArgumentNotNull(communication, "communication");
			_Communication = communication;
		}

		/// <summary>
		/// Creates a new instance of DtoCommunicationContext with the specified parameters.
		/// </summary>
		/// <param name="context">Passed in context</param>
		/// <exception cref="ArgumentNullException">Raised when <paramref name="context" /> is null</exception>
		public DtoCommunicationContext(DtoCommunicationContext context)
		{
			Guard.ArgumentNotNull(context, "context");
			// Shares the same communication, so both contexts read and write the same property
			// bag.
			_Communication = context.Communication;
		}

		/// <summary>
		/// Gets or sets alias of the care receiver(e.g. MDC)
		/// </summary>
		public string CareProviderAlias 
		{ 
			get { return (string)GetProperty("CareProviderAlias"); }
			set { SetProperty("CareProviderAlias", value); }
		}
		/// <summary>
		/// Gets or sets the string for cost center in context
		/// </summary>		
		public string CostCenterIdentification
		{
			get { return  (string)GetProperty("CostCenterIdentification"); }
			set { SetProperty("CostCenterIdentification", value); }
		}
		/// <summary>
		/// Gets or sets the ID of current patient in context
		/// </summary>
		public long CurrentPatientID
		{
			get { return GetLongProperty("CurrentPatientID"); }
			set { SetProperty("CurrentPatientID", value); }
		}
		/// <summary>
		/// Gets or sets the ID of current logged user in context
		/// </summary>
		public long CurrentUserID
		{
			get { return GetLongProperty("CurrentUserID"); }
			set { SetProperty("CurrentUserID", value); }
		}
		/// <summary>
		/// Gets or sets the HTTP host of the Pxs SDK.
		/// </summary>
		public string HostUrl
		{
			get { return (string)GetProperty("HostUrl"); }
			set { SetProperty("HostUrl", (value == null) ? value : value.TrimEnd(new char[] { '/', ' ' })); }
		}
		/// <summary>
		/// Gets or sets PHR OIDs
		/// </summary>
		public PxsOids PxsOids
		{
			get { return (PxsOids)GetProperty("PxsOids"); }
			set { SetProperty("PxsOids", value); }
		}
		/// <summary>
		/// Gets or sets the value for Pxs authentication or thumbprint of certificate.
		/// </summary>
		public string PxsSystemAuthentication
		{
			get { return (string)GetProperty("PxsSystemAuthentication"); }
			set{ SetProperty("PxsSystemAuthentication", value); }
		}
		/// <summary>
		/// Gets or sets the value for Pxs username
		/// </summary>
		public string PxsSystemUsername
		{
			get { return (string)GetProperty("PxsSystemUsername"); }
			set { SetProperty("PxsSystemUsername", value); }
		}
		/// <summary>
		/// Gets or sets the ID of currently selected care unit in context
		/// </summary>
		public long SelectedCareProviderID
		{
			get { return GetLongProperty("SelectedCareProviderID"); }
			set { SetProperty("SelectedCareProviderID", value); }
		}
		/// <summary>
		/// Gets or sets the ID of currently selected cost center in context.
		/// </summary>
		public long SelectedCostCenterID
		{
			get { return GetLongProperty("SelectedCostCenterID"); }
			set { SetProperty("SelectedCostCenterID", value); }
		}
		/// <summary>
		/// True if certificates are used for authentication to Pxs instead of Pxs username and password
		/// </summary>
		public bool UseCertificate
		{
			get { return GetBoolProperty("UseCertificate"); }
			set { SetProperty("UseCertificate", value); }
		}

		/// <summary>
		/// Gets the communication with context information as specified in constructor. 
		/// </summary>
		protected ICommunication Communication
		{
			get { return _Communication; }
		}

		/// <summary>
		/// Gets a boolean property.
		/// </summary>
		/// <param name="name">Name of the property.</param>
		/// <returns>Property with the specified <paramref name="name"/>.</returns>
		protected bool GetBoolProperty(string name)
		{
			object value = GetProperty(name);
			// Unset values read as false; a stored value of another type throws on the cast.
			return ((value != null) ? (bool)value : false);
		}

		/// <summary>
		/// Gets a DateTime property.
		/// </summary>
		/// <param name="name">Name of the property.</param>
		/// <returns>Property with the specified <paramref name="name"/>.</returns>
		protected DateTime GetDateTimeProperty(string name)
		{
			object value = GetProperty(name);
			// Unset values read as DateTime's default value rather than null.
			return (value != null) ? (DateTime)value : new DateTime();
		}

		/// <summary>
		/// Gets a long property.
		/// </summary>
		/// <param name="name">Name of the property.</param>
		/// <returns>Property with the specified <paramref name="name"/>.</returns>
		protected long GetLongProperty(string name)
		{
			object value = GetProperty(name);
			// Unset values read as 0; the unboxing cast requires a stored long, so a boxed int
			// throws.
			return ((value != null) ? (long)value : 0);
		}

		/// <summary>
		/// Gets the property.
		/// </summary>
		/// <param name="name">Name of the property.</param>
		/// <returns>Property with the specified <paramref name="name"/>.</returns>
		protected object GetProperty(string name)
		{
			// When the communication has no property bag, every property reads as null and the
			// typed getters fall back to their defaults.
			return (_Communication.Properties != null) ? _Communication.Properties[name] : null;
		}

		/// <summary>
		/// Sets the property.
		/// </summary>
		/// <param name="name">Name of the property to set.</param>
		/// <param name="value">A value to set.</param>
		protected void SetProperty(string name, object value)
		{
			// Writes are silently dropped when the communication has no property bag.
			if (_Communication.Properties != null)
			{
				_Communication.Properties[name] = value;
			}
		}
	}
}
