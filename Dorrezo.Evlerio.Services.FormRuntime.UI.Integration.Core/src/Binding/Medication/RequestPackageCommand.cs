/*
 * Routes a search typed into a MedicationSelector either to the medication service or to the aid
 * service. Execute finds the selector's form instance id and its enclosing Document. A radio
 * button whose id is held in _AuxiliaryRadioButtonIdentifier decides the route. Neither service is
 * called when the selector has no form instance id in the lookup.
 */
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.Services.Aids;
using Dorrezo.Evlerio.Client.Services.Medication;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Util;
using Dorrezo.Fxr.Common.Extensions;
using Dorrezo.Fxr.Elements;
using Dorrezo.Fxr.Foundation;
using Dorrezo.Fxr.Interaction;
using System;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Medication
{
    internal class RequestPackageCommand
    {
        private const string _AuxiliaryRadioButtonIdentifier = "hilfsmittel";

        private readonly BindingContext _Context;
        private readonly BindableInstanceLookup _Lookup;

        internal RequestPackageCommand(BindingContext context, BindableInstanceLookup lookup)
        {
            _Context = context;
            _Lookup = lookup;
        }

        internal void Execute(MedicationSelector selector, string searchText)
        {
            var formInstanceId = _Lookup.GetFormInstanceId(selector);
            var document = FindDocument(selector);
            // Medication search is keyed by the form instance id. Aid search instead receives the
            // active sub view of the active child window and the document's creation date; there
            // the id is only checked for presence.
            if (IsMedicationSearch(selector))
            {
                var service = _Context.Get<IMedicationService>();
                if (!string.IsNullOrEmpty(formInstanceId))
                {
                    service.ProcessMedicationSearch(formInstanceId, searchText);
                }
            }
            else
            {
                var service = _Context.Get<IAidService>();
                if (!string.IsNullOrEmpty(formInstanceId))
                {
                    service.ProcessAidSearch(searchText, AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView, true, document.DateCreated);
                }
            }           
        }


        /// <summary>
        /// Searches forward from the enclosing document for a component with that id. When no such
        /// radio button is found, medication search is used; otherwise medication search is used
        /// only while the button is unchecked.
        /// </summary>
        private static bool IsMedicationSearch(MedicationSelector selector)
        {
            var auxiliaryRadioButton = new Interaction<Component>(FindDocument(selector))
                .Find(DirectionKind.Forward, component => component.Id.Equals(_AuxiliaryRadioButtonIdentifier)) as RadioButton;
            if (!auxiliaryRadioButton.IsNotNull())
                return true;
            return !auxiliaryRadioButton.Checked;
        }

        /// <summary>
        /// Walks backwards from the selector to the first component the Document filter accepts;
        /// the cast yields null if that component is not a Document.
        /// </summary>
        private static Document FindDocument(MedicationSelector selector)
        {
            return new Interaction<Component>(selector).Find(DirectionKind.Backward, Filters.Document) as Document;
        }
    }
}
