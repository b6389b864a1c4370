using System;
using System.Collections.ObjectModel;
namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Contract {
        /// <summary>
        /// Keeps a registry of form instances that are tracked.
        /// </summary>
        public interface IInstanceTracker {

                /// <summary>
                /// Tracks a given form instance.
                /// </summary>
                /// <param name="form">The form instance to track.</param>
                void TrackInstance(IClientForm form);

                /// <summary>
                /// Finds a tracked form instance by a given criteria predicate.
                /// </summary>
                /// <param name="criteria">The criteria which the target form has to fulfill.</param>
                /// <returns></returns>
                IClientForm FindByCriteria(Predicate<IClientForm> criteria);

                /// <summary>
                /// All instances currently tracked.
                /// </summary>
                ReadOnlyCollection<IClientForm> TrackedInstances { get; }

                /// <summary>
                /// The last tracked instance.
                /// </summary>
                IClientForm LastTrackedInstance { get; }
        }
}
