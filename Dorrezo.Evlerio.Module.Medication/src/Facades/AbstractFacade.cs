namespace Dorrezo.Evlerio.Module.Medication.Facades
{
    using System;
    using Dorrezo.Common.Services;

    /// <summary>
    /// Base class for facade implementations.
    /// </summary>
    internal abstract class AbstractFacade
    {
        /// <summary>
        /// Convenience method to retrieve a service task for a specific type.
        /// </summary>
        /// <typeparam name="T">The type of the task to retrieve.</typeparam>
        /// <returns>The task instance.</returns>
        protected virtual T GetTask<T>() where T : class
        {
            // Lookup goes through the shared service manager, so the service must be registered
            // before any facade method runs.
            T task = ServiceManager.GetService<T>();
            // A missing service fails here with the type name, instead of failing later as a null
            // reference.
            if (task == null)
            {
                throw new InvalidOperationException("task " + typeof(T) + " not found.");
            }

            return task;
        }
    }
}
