/*
 * Callback type passed to BeginListAllKnownTemplates to receive the loaded template list.
 */
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Core
{
    public delegate void ListAllKnownTemplatesCompletedDelegate(FormInfo[] knownForms);

}
