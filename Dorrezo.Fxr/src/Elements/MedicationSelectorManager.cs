/*
 * Groups MedicationSelector components by the Part that directly contains them, and forwards state
 * reads, state writes and printing to one PartMedicationSelectorManager per part. Registration
 * creates a part manager for the first selector in a part, and unregistration removes that manager
 * once it manages no components, so the dictionary holds only parts with live selectors. Every
 * lookup casts each selector's Parent to Part, so a selector must sit directly in a Part. State
 * and print passes walk a snapshot array of the managers rather than the dictionary itself.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Fxr.Elements
{
    /// <summary>
    /// Provides management of <see cref="MedicationSelector" /> instances
    /// </summary>
    /// <remarks>This component will manage all registered MedicationSelector instances to handle
    /// that all states etc are handled in the correct order</remarks>
    public sealed class MedicationSelectorManager : GenericComponentManager<MedicationSelector>
    {
        /// <summary>
        /// An entry is stored under the manager's PartId but looked up by the part's Id, so the two
        /// must match for later selectors in the same part to reuse the manager.
        /// </summary>
        private readonly IDictionary<string, PartMedicationSelectorManager> _Managers = new Dictionary<string, PartMedicationSelectorManager>();

        /// <see cref="GenericComponentManager{T}.OnComponentRegistered" />
        protected override void OnComponentRegistered(MedicationSelector component)
        {
            // This runs before the base call, so the part manager already knows the selector when
            // the base registration happens.
            PartMedicationSelectorManager manager = UntypedGetManagerForSurroundingContainer(component);

            if (manager == null)
            {
                Part page = (Part)component.Parent;
                manager = new PartMedicationSelectorManager(page);
                _Managers.Add(manager.PartId, manager);
            }

            manager.RegisterMember(component);
            base.OnComponentRegistered(component);
        }

        /// <see cref="GenericComponentManager{T}.OnComponentUnregistered" />
        protected override void OnComponentUnregistered(MedicationSelector component)
        {
            PartMedicationSelectorManager manager = UntypedGetManagerForSurroundingContainer(component);

            if (manager != null)
            {
                manager.UnregisterMember(component);

                // The manager is dropped once its last selector leaves, so the next selector in
                // that part starts a fresh manager.
                if (manager.AmountOfManagedComponents == 0) _Managers.Remove(manager.PartId);
            }

            base.OnComponentUnregistered(component);
        }

        PartMedicationSelectorManager UntypedGetManagerForSurroundingContainer(MedicationSelector component)
        {
            PartMedicationSelectorManager manager;
            var part = (Part) component.Parent;
            _Managers.TryGetValue(part.Id, out manager);

            return manager;
        }

        /// <see cref="GenericComponentManager{T}.OnReadState" />
        protected override void OnReadState(DataContext dataCtx)
        {
            // Iterating a copy keeps the loop valid if a call changes _Managers, which would
            // otherwise make the dictionary enumerator throw.
            PartMedicationSelectorManager[] managers = CreateCopyOfManagerCollection();
            foreach (PartMedicationSelectorManager mgr in managers)
            {
                mgr.ReadState(dataCtx);
            }
        }

        /// <see cref="GenericComponentManager{T}.OnWriteState" />
        protected override void OnWriteState(DataContext dataCtx)
        {
            PartMedicationSelectorManager[] managers = CreateCopyOfManagerCollection();
            foreach (PartMedicationSelectorManager mgr in managers)
            {
                mgr.WriteState(dataCtx);
            }
        }

        /// <see cref="GenericComponentManager{T}.OnPrinting" />
        protected override void OnPrinting(Graphics gfx, PrintSettings settings)
        {
            PartMedicationSelectorManager[] managers = CreateCopyOfManagerCollection();

            //Part by part this doesn't matter as long as managers for the same part are executed
            //in the right order
            foreach (PartMedicationSelectorManager mgr in managers)
            {
                // Only the first manager with components on the page being printed draws; the
                // break skips any other manager for that page.
                if (mgr.ManagesComponentsOnPage(settings.Page))
                {
                    mgr.Print(gfx, settings);
                    break;
                }
            }
        }

        PartMedicationSelectorManager[] CreateCopyOfManagerCollection()
        {
            var exposedManagers = new PartMedicationSelectorManager[_Managers.Count];
            _Managers.Values.CopyTo(exposedManagers, 0);
            return exposedManagers;
        }
    }
}
