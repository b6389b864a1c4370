/*
 * Deletes form records through the entity agent, disposes the tracked form view of the deleted
 * record and raises FormDeleted. The first delete is sent unforced. If the backend refuses it with
 * the error code that requires forcing, the user is asked through the dialog service, and a Yes
 * answer repeats the delete with force set.
 */
using System;
using System.Windows.Forms;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Common;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Common;
using Dorrezo.Common.Services;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Core
{
	public class FormRecordManagementService : CommonServiceBase, IFormRecordManagementService
	{
		private IMessageDialogService _DialogService;

		private IInstanceTracker _Tracker;

		private IFormEntityAgent _EntityAgent;

		/// <summary>
		/// Backend error code that sends DeleteRecord into the confirmation dialog instead of
		/// rethrowing.
		/// </summary>
		private const long _ERROR_CODE_DELETION_MUST_BE_FORCED = 101;

		private const string _ServiceName = "FormRecordManagementService";

		public FormRecordManagementService(IFormEntityAgent entityAgent, IInstanceTracker tracker, IMessageDialogService dialogService)
			: base(Guid.NewGuid(), _ServiceName, "Service manages records representing a form")
		{
			_EntityAgent = entityAgent;
			_Tracker = tracker;
			_DialogService = dialogService;
		}

		public event EventHandler<FormDeletedEventArgs> FormDeleted;

		public event EventHandler<FormSavedEventArgs> FormSaved;

		public void ThrowFormDeleted(long formId)
		{
			FormDeleted?.Invoke(this, new FormDeletedEventArgs(formId));
		}

		public void ThrowFormSaved(long formId)
		{
			FormSaved?.Invoke(this, new FormSavedEventArgs(formId));
		}

		public bool DeleteRecord(long recordId, RegistryType type)
		{
			Guard.EnumValueIsDefined(typeof(RegistryType), type);

			ReferenceRecord identifier = ReferenceRecord.CreateRecordIdentifier(recordId, type);

			// The backend delete must succeed before the view is disposed and FormDeleted is
			// raised, so a failed delete leaves the view open and sends no event.
			try
			{
				_EntityAgent.Delete(identifier, false);
				DisposeViewsOfTheDeletedForm(identifier);
				ThrowFormDeleted(identifier.DetailId);
				return true;
			}
			catch (FormsBackendException exception)
			{
				if (exception.ErrorCode == _ERROR_CODE_DELETION_MUST_BE_FORCED)
				{
					return HandleDeletionOfFormMustBeForced(identifier, exception);
				}

				// Any other backend error code is rethrown unchanged to the caller.
				throw;
			}
		}

		/// <summary>
		///     When a form must be deleted forcibly, ask the user for confirmation before proceeding with deletion.
		/// </summary>
		/// <returns> true if the form was deleted, false if not. </returns>
		private bool HandleDeletionOfFormMustBeForced(ReferenceRecord record, FormsBackendException exception)
		{
			var dialogResult = _DialogService.YesNo(Resources.FormManagmentService_DeletePrintedFormCaption, exception.Message, MessageBoxIcon.Question);

			if (dialogResult == DialogResult.Yes)
			{
				_EntityAgent.Delete(record, true);
				DisposeViewsOfTheDeletedForm(record);
				ThrowFormDeleted(record.DetailId);
				return true;
			}

			// Answering No leaves the record and its view untouched and returns false.
			return false;
		}

		private void DisposeViewsOfTheDeletedForm(ReferenceRecord record)
		{
			// Only a tracked form whose Identity equals the record is disposed; forms with no
			// identity are skipped by the null check.
			IClientForm form = _Tracker.FindByCriteria(
				delegate (IClientForm formCandidate) { return formCandidate.Identity != null && formCandidate.Identity.Equals(record); });

			// If the form is not found, we do nothing since there's no need to dispose a non-existing view.
			if (form != null) form.Dispose();
		}
	}
}
