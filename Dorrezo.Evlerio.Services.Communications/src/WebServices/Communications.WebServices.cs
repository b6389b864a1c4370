/*
 * Exposes an ICommunicationRepository as a SOAP web service and converts between the interface and
 * the serializable Communication type at the boundary. Each wrapped repository call rethrows any
 * exception as a SoapException that carries the binary-serialized original, which
 * ExceptionHelper.FromSoapException can restore. FindCommunications returns its results as a
 * binary-formatted byte array, while GetCommunications returns the array itself. The inner
 * repository comes from the constructor argument or, with the parameterless constructor, from
 * ServiceManager.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Web;
using System.Web.Services;
using System.Web.Services.Description;

using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Services.Communications;
using Dorrezo.Evlerio.Services.Records.WebServices;
using Dorrezo.Common.Services;
using Microsoft.Web.Services3;

namespace Dorrezo.Evlerio.Services.Communications.WebServices
{
	[WebService(Namespace = "http://dorrezo.example/p4m", Name = "CommunicationRepository")]
	[WebServiceBinding(Name = "CommunicationRepositoryBinding", Namespace = "http://dorrezo.example/p4m", ConformsTo = WsiProfiles.BasicProfile1_1, EmitConformanceClaims = true)]
	[Microsoft.Web.Services3.Policy("ServerPolicy")]
	public class CommunicationRepositoryEdge
	{
		/// <summary>
		/// Every delegating web method goes through this repository; it is set only in the
		/// constructors.
		/// </summary>
		private readonly ICommunicationRepository _InnerRepository;

		public CommunicationRepositoryEdge( ICommunicationRepository innerRepository )
		{
			Dorrezo.Common.Guard.ArgumentNotNull(innerRepository, "innerRepository");
			_InnerRepository = innerRepository;
		}

		/// <summary>
		/// ASMX hosting creates the service through a parameterless constructor, so the repository
		/// is looked up here, and the guard throws if none is registered.
		/// </summary>
		public CommunicationRepositoryEdge()
		{
			ICommunicationRepository repository = Dorrezo.Common.Services.ServiceManager.GetService<ICommunicationRepository>();
			Dorrezo.Common.Guard.ArgumentNotNull(repository, "innerRepository");
			_InnerRepository = repository;
		}

		[WebMethod]
		public byte[] FindCommunications( CommunicationFindFilter filter )
		{
			try
			{
				List<Communication> communications = new List<Communication>();

				IEnumerable<ICommunication> iComs = _InnerRepository.FindCommunications(filter);

				// A null result from the inner repository yields an empty array rather than null.
				if ( iComs != null )
				{
					foreach ( ICommunication iCom in iComs )
					{
						// Each interface instance is wrapped in a new Communication so that it can
						// be serialized.
						communications.Add(new Communication(iCom));
					}
				}

				return this.Serialize(communications.ToArray());
			}
			catch ( Exception e )
			{
				// The SoapException carries the original exception in its detail, so the client
				// can rethrow the real type.
				throw ExceptionHelper.ToSoapException(e);
			}
		}
		
		private byte[] Serialize(Communication[] communications)
		{
			using (MemoryStream ms = new MemoryStream())
			{
				BinaryFormatter formatter = new BinaryFormatter();
				formatter.Serialize(ms, communications);
				ms.Flush();

				return ms.ToArray();
			}
		}

		[WebMethod]
		public void DeleteCommunications( CommunicationFindFilter filter )
		{
			try
			{
				_InnerRepository.DeleteCommunications(filter);
			}
			catch ( Exception e )
			{
				throw ExceptionHelper.ToSoapException(e);
			}
		}

		[WebMethod]
		public Communication[] GetCommunications( Guid[] ids )
		{
			try
			{
				List<Communication> communications = new List<Communication>();

				// A null ids array makes the List constructor throw ArgumentNullException, which
				// reaches the client as a SoapException.
				IEnumerable<ICommunication> iComs = _InnerRepository.GetCommunications(new List<Guid>(ids));

				if ( iComs != null )
				{
					foreach ( ICommunication iCom in iComs )
					{
						communications.Add(new Communication(iCom));
					}
				}

				return communications.ToArray();
			}
			catch ( Exception e )
			{
				throw ExceptionHelper.ToSoapException(e);
			}
		}

		[WebMethod]
		public DateTime? GetLastImportCreatedDateTime( string communicator )
		{
			return null;
		}

		[WebMethod]
		public void SaveCommunications( Communication[] communications )
		{
			try
			{
				List<ICommunication> iComs = new List<ICommunication>();
				// The AddRange call compiles because Communication implements ICommunication; a
				// null array throws ArgumentNullException, which is converted like any other
				// failure.
				iComs.AddRange(communications);

				_InnerRepository.SaveCommunications(iComs);
			}
			catch ( Exception e )
			{
				throw ExceptionHelper.ToSoapException(e);
			}
		}
	}
}
