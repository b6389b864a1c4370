/*
 * Shows an error to the user, choosing the dialog by the kind of exception.
 */
using System;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Services.Communication.Telematics;

namespace Dorrezo.Evlerio.Services.Communication.TelematicsModule
{
   internal static class ExceptionDialog
   {
      /// <summary>
      /// With no exception, only the description is shown. A RecordContainerException, as Storage
      /// throws, opens an info dialog with the error container's message in an opened detail area.
      /// Any other exception has its message appended on a new line of an error dialog.
      /// </summary>
      public static void Show(string description, Exception exception)
      {
         if (exception == null)
         {
            Client.UI.MessageDialog.ShowError(description);
         }

         else if (exception is RecordContainerException)
         {
            RecordContainerException recordException = (RecordContainerException)exception;
            MessageDialogWithDetail.ShowInfoWithDetailOpened(description, recordException.ErrorContainer.Message);
         }
         else
         {
            Client.UI.MessageDialog.ShowError(description + Environment.NewLine + exception.Message);
         }
      }
   }
}
