/*
 * Remembers forms through weak references, so being tracked does not keep a form alive. Queries
 * return only forms that are still alive and not disposed. Entries are never removed from the
 * list, so ReferenceCount also counts forms that have been collected or disposed.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Common;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Core
{
    public class InstanceTracker : IInstanceTracker
    {
        /// <summary>
        /// A form already tracked by reference identity is not added again. Because FindByCriteria
        /// skips disposed forms, and IsTracked ignores NulloClientForm matches, such forms are
        /// added again on each call.
        /// </summary>
        public void TrackInstance(IClientForm form)
        {
            Guard.ArgumentNotNull(form, "form");
            
            if (!IsTracked(form))
            {
                _References.Add(new WeakReference(form));
            }
        }
        
        /// <summary>
        /// Walks a snapshot of the list in tracking order and returns the first live, undisposed
        /// form that matches, or null.
        /// </summary>
        public IClientForm FindByCriteria(Predicate<IClientForm> criteria)
        {
            Guard.ArgumentNotNull(criteria, "criteria");
            IClientForm result = null;
            foreach (var reference in _References.ToArray())
            {
                if (reference.IsAlive)
                {
                    var formReference = (IClientForm)reference.Target;
                    if (formReference != null && !formReference.IsDisposed && criteria(formReference))
                    {
                        result = formReference;
                        break;
                    }
                }
            }
            return result;
        }

        public ReadOnlyCollection<IClientForm> TrackedInstances
        {               
            get
            {
                IList<IClientForm> trackedInstances = new List<IClientForm>();
                foreach (var reference in _References.ToArray())
                {
                    if (reference.IsAlive)
                    {
                        var formReference = (IClientForm)reference.Target;
                        if (formReference != null && !formReference.IsDisposed)
                        {
                            trackedInstances.Add(formReference);
                        }
                    }
                }
                return new ReadOnlyCollection<IClientForm>(trackedInstances);
            }
        }
        
        /// <summary>
        /// Looks only at the newest entry. If that form has been collected or disposed, the result
        /// is null even when older entries still hold live forms.
        /// </summary>
        public IClientForm LastTrackedInstance
        {
            get
            {
                IClientForm result = null;
                var reference = ReferenceCount > 0 ? _References[ReferenceCount - 1] : null;
                if (reference != null && reference.IsAlive)
                {
                    var form = (IClientForm)reference.Target;
                    if (form != null && !form.IsDisposed)
                    {
                        result = form;
                    }
                }
                return result;
            }
        }
        
        private bool IsTracked(IClientForm form)
        {
            IClientForm result = FindByCriteria(tracked => ReferenceEquals(form, tracked));
            return result != null && !(result is NulloClientForm);
        }

        public int ReferenceCount
        {
            get { return _References.Count; }
        }
        
        private readonly List<WeakReference> _References = new List<WeakReference>();

    }
}
