using System;
using Dorrezo.Evlerio.Services.FormRuntime.Entity.Contract;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Common;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Common;
using Dorrezo.Common.Services;
using Dorrezo.Fxr.Foundation;
using DataContext = Dorrezo.Fxr.Foundation.DataContext;
using FormEntityClient = Dorrezo.Evlerio.Services.FormRuntime.Entity.Contract.FormEntityClient;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Core
{
	/// <summary>
	///     The instance is used to load the backing entity for a form using the web service on the classic backend.
	/// </summary>
	public class FormEntityAgent : ServiceAgent, IFormEntityAgent, IFormEntityService<ReferenceRecord>
	{
		/// <summary>
		///     Delegates the loading of the entity to the backend.
		/// </summary>
		/// <remarks>
		///     An <code>Guard.ArgumentNotNull{T}(identity, &#34;identity&#34;)</code> is performed on the behalf of the input
		///     parameters.
		/// </remarks>
		public LoadByIdentityResponse LoadByIdentity(ReferenceRecord identiy)
		{
			Guard.ArgumentNotNull(identiy, "identity");
			ThrowOnInvalidRecord(identiy);

			var request = CreateRequestForLoadByIdentity(identiy);
			FormEntityClient.LoadRecordByIdentityResponse response;
			using (var proxy = ServiceManager.GetService<FormEntityClient.IFormEntityClient>())
			{
				response = proxy.LoadRecordByIdentity(request);
			}

			ThrowOnFailedBackendRequest(response);
			FillRecordIdentifier(identiy, response);

			return ConvertToFrontendResponse(response);
		}

		/// <summary>
		///     Delegates the persisting of the instance to the backend.
		/// </summary>
		/// <remarks>
		///     If the form has a primary key, this will be parsed from the data context. The connected record will be
		///     persisted if it has unsaved changes. A new record will be created if the form has no identity.
		///     An <code>Guard.ArgumentNotNull{T}(dataContext, &#34;dataContext&#34;)</code> is performed on the behalf of the
		///     input parameters.
		///     An <code>Guard.ArgumentNotNull{T}(paramerters, &#34;paramerters&#34;)</code> is performed on the behalf of the
		///     input parameters.
		/// </remarks>
		public ReferenceRecord Persist(ReferenceRecord identity, DataContext dataContext, OperationParameters parameters)
		{
			Guard.ArgumentNotNull(dataContext, "dataContext");
			Guard.ArgumentNotNull(parameters, "paramerters");

			// Attempt to access the underlaying webservice and CRUD the document
			var request = CreateRequestForPersistRecord(identity, dataContext, parameters);
			FormEntityClient.PersistRecordResponse response;
			using (var proxy = ServiceManager.GetService<FormEntityClient.IFormEntityClient>())
			{
				response = proxy.PersistRecord(request);
			}

			ThrowOnFailedBackendRequest(response);

			return ConvertRecord(response.Record);
		}

		/// <summary>
		///     Delegates the deleting of the instance to the backend.
		/// </summary>
		/// <remarks>
		///     An <code>Guard.ArgumentNotNull{T}(identity, &#34;identity&#34;)</code> is performed on the behalf of the input
		///     parameters.
		/// </remarks>
		public void Delete(ReferenceRecord identity, bool force)
		{
			Guard.ArgumentNotNull(identity, "identity");

			// Attempt to access the underlaying webservice and PHYSICALLY delete the document
			var request = CreateRequestForDeleteRecord(identity, force);
			FormEntityClient.DeleteRecordResponse response;
			using (var proxy = ServiceManager.GetService<FormEntityClient.IFormEntityClient>())
			{
				response = proxy.DeleteRecord(request);
			}

			ThrowOnFailedBackendRequest(response);
		}

		/// <summary>
		///     Delegates the marking as printed of the instance to the backend.
		/// </summary>
		/// <remarks>
		///     An <code>Guard.ArgumentNotNull{T}(record, &#34;record&#34;)</code> is performed on the behalf of the input
		///     parameters.
		///     An <code>Guard.ArgumentNotNull{T}(parameters, &#34;parameters&#34;)</code> is performed on the behalf of the input
		///     parameters.
		/// </remarks>
		public void MarkPrinted(ReferenceRecord record, OperationParameters parameters)
		{
			Guard.ArgumentNotNull(record, "record");
			Guard.ArgumentNotNull(parameters, "parameters");
			ThrowOnInvalidRecord(record);

			// Attempt to access the underlaying webservice and CRUD the document
			var request = CreateRequestForMarkPrinted(record, parameters);
			FormEntityClient.MarkRecordPrintedResponse response;
			using (var proxy = ServiceManager.GetService<FormEntityClient.IFormEntityClient>())
			{
				response = proxy.MarkRecordPrinted(request);
			}

			ThrowOnFailedBackendRequest(response);
		}

		/// <summary>
		///     Throws a <see cref="System.InvalidOperationException" /> if the id is invalid.
		/// </summary>
		private static void ThrowOnInvalidRecord(ReferenceRecord identiy)
		{
			if (identiy.Id <= 0)
			{
				throw new InvalidOperationException(Resources.InvalidIdSupplied);
			}
		}

		/// <summary>
		///     Stores required extra information from the backend round trip into the record identifier.
		/// </summary>
		/// <remarks>
		///     The <paramref name="recordIdentifier" /> parameter must be pre filled with information. In this method information
		///     concerning date and detail pk is provided from the backend response.
		/// </remarks>
		private static void FillRecordIdentifier(ReferenceRecord recordIdentifier, FormEntityClient.LoadRecordByIdentityResponse serviceResponse)
		{
			var serviceIdentifier = ConvertRecord(serviceResponse.FullRecord);

			recordIdentifier.DetailId = serviceIdentifier.DetailId;
			recordIdentifier.DateCreated = serviceIdentifier.DateCreated;
		}

		/// <summary>
		///     Maps from a backend response to the frontend response.
		/// </summary>
		private static LoadByIdentityResponse ConvertToFrontendResponse(FormEntityClient.LoadRecordByIdentityResponse serviceResponse)
		{
			// Clean up the clone after it has been handed off from the backend, before handing it to the client
			var dataContext = serviceResponse.Data;
			dataContext.MarkClean();

			return new LoadByIdentityResponse(serviceResponse.Template, dataContext, serviceResponse.FullRecord.Created.Value);
		}

		/// <summary>
		///     Constructs a backend request of type <see cref="FormEntityClient.LoadRecordByIdentityRequest" />.
		/// </summary>
		private static FormEntityClient.LoadRecordByIdentityRequest CreateRequestForLoadByIdentity(ReferenceRecord identiy)
		{
			return new FormEntityClient.LoadRecordByIdentityRequest {Identity = ConvertRecord(identiy)};
		}

		/// <summary>
		///     Constructs a backend request of type <see cref="FormEntityClient.PersistRecordRequest" />.
		/// </summary>
		/// <remarks>
		///     The record identity MAY be null, OR/AND primary key MAY be null.
		/// </remarks>
		private static FormEntityClient.PersistRecordRequest CreateRequestForPersistRecord(ReferenceRecord identity, DataContext dataContext, OperationParameters parameters)
		{
			return new FormEntityClient.PersistRecordRequest
			{
				Record = ConvertRecord(identity),
				Parameters = parameters,
				Data = dataContext
			};
		}

		/// <summary>
		///     Constructs a backend request of type <see cref="FormEntityClient.DeleteRecordRequest" />.
		/// </summary>
		private static FormEntityClient.DeleteRecordRequest CreateRequestForDeleteRecord(ReferenceRecord identity, bool force)
		{
			return new FormEntityClient.DeleteRecordRequest {Record = ConvertRecord(identity), Force = force};
		}

		/// <summary>
		///     Constructs a backend request of type <see cref="FormEntityClient.MarkRecordPrintedRequest" />.
		/// </summary>
		private static FormEntityClient.MarkRecordPrintedRequest CreateRequestForMarkPrinted(ReferenceRecord record, OperationParameters parameters)
		{
			return new FormEntityClient.MarkRecordPrintedRequest {Identity = ConvertRecord(record), Parameters = parameters};
		}

		private static FormEntityClient.ReferenceRecordDto ConvertRecord(ReferenceRecord identiy)
		{
			FormEntityClient.ReferenceRecordDto result = null;

			if (identiy != null)
			{
				result = new FormEntityClient.ReferenceRecordDto
				{
					Id = identiy.Id,
					RegistryType = ConvertRegistryType(identiy.RegistryType),
					DetailId = identiy.DetailId,
					Created = identiy.DateCreated
				};
			}

			return result;
		}

		private static ReferenceRecord ConvertRecord(FormEntityClient.ReferenceRecordDto dto)
		{
			return new ReferenceRecord
			{
				Id = dto.Id.Value,
				RegistryType = ConvertRegistryType(dto.RegistryType),
				DetailId = dto.DetailId.Value,
				DateCreated = dto.Created.Value
			};
		}

		private static FormEntityClient.RegistryTypeDto ConvertRegistryType(RegistryType registryType)
		{
			var result = FormEntityClient.RegistryTypeDto.DefaultReferenceRecord;
			if (registryType == RegistryType.Phr) result = FormEntityClient.RegistryTypeDto.Phr;

			return result;
		}

		private static RegistryType ConvertRegistryType(FormEntityClient.RegistryTypeDto registryTypeDto)
		{
			var result = RegistryType.DefaultReferenceRecord;
			if (registryTypeDto == FormEntityClient.RegistryTypeDto.Phr) result = RegistryType.Phr;

			return result;
		}
	}
}
