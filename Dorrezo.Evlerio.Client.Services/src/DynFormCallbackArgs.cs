using System;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Common;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Client.Services
{
    /// <summary>
    /// Diese Methoden werden aufgerufen, wenn die Trennblättuer-Rückruffunktion aufgerufen wird.
    /// </summary>
    public class DynFormCallbackArgs : EventArgs, IComponentQueryable
    {
        private readonly ServiceCallResult _Result;
        private readonly Guid _ServiceCallId;
        private readonly IComponentQueryable _Queryable;
        private readonly Patient _RecordPatient;

        /// <summary>
        /// Ctor.
        /// </summary>
        /// <param name="result">Call result</param>
        /// <param name="serviceCallId">Service call id</param>
        /// <param name="patient">Assigned patient</param>
        /// <param name="queryable">IComponentQueryable für den Dialog </param>

        /// <exception cref="ArgumentNullException"><paramref name="patient"/> is <see langword="null"/>.</exception>
        /// <exception cref="ArgumentOutOfRangeException">Thrown if <paramref name="result"/> does not represent any defined constant.</exception>
        public DynFormCallbackArgs(ServiceCallResult result, Guid serviceCallId, Patient patient, IComponentQueryable queryable)
        {
            // Result must be a defined enum member; a cast integer outside the enum throws.
            Guard.EnumValueIsDefined(typeof(ServiceCallResult), result);
            // Guid is a value type, so this check can never fail; the empty Guid is accepted.
            Guard.ArgumentNotNull(serviceCallId, "serviceCallId");
            Guard.ArgumentNotNull(patient, "patient");
            Guard.ArgumentNotNull(queryable, "queryable");

            _Result = result;
            _ServiceCallId = serviceCallId;
            _RecordPatient = patient;
            _Queryable = queryable;
        }

        /// <summary>
        /// Result.
        /// </summary>
        public ServiceCallResult Result { get { return _Result; } }

        /// <summary>
        /// Service call id.
        /// </summary>
        public Guid ServiceCallId { get { return _ServiceCallId; } }

        /// <summary>
        /// Assigned patient.
        /// </summary>
        public Patient RecordPatient { get { return _RecordPatient; } }

        #region IComponentQueryable implementation

        /// <summary>
        /// Gets the first component that matches the supplied predicate.
        /// </summary>
        /// <param name="predicate">Rule that determines a match.</param>
        /// <returns>The first found component.</returns>
        public Component Find(Predicate<Component> predicate)
        {
            return _Queryable.Find(predicate);
        }

        /// <summary>
        /// Gets a list of components that match the supplied predicate.
        /// </summary>
        /// <param name="predicate">Rule that determines a match.</param>
        /// <returns>List of components that satisfy the predicate.</returns>
        public Component[] FindAll(Predicate<Component> predicate)
        {
            return _Queryable.FindAll(predicate);
        }

        /// <summary>
        /// Gets the first component that matches the supplied predicate and is <i>castable</i> to the supplied type.
        /// </summary>
        /// <typeparam name="T">The type as which the returned component must be castable.</typeparam>
        /// <param name="predicate">Rule that must be satisfied.</param>
        /// <returns>The first component that can satisfy the predicate and is castable.</returns>
        public T FindAndCast<T>(Predicate<Component> predicate) where T : Component
        {
            return _Queryable.FindAndCast<T>(predicate);
        }

        /// <summary>
        /// Gets the first component with the supplied id.
        /// </summary>
        /// <param name="id">Id of the sought component.</param>
        /// <returns>The first component with the supplied id.</returns>
        public Component FindById(string id)
        {
            return _Queryable.FindById(id);
        }

        /// <summary>
        /// Gets the first component with the supplied id and is <i>castable</i> to the supplied type.
        /// </summary>
        /// <typeparam name="T">The type as which the returned component must be castable.</typeparam>
        /// <param name="id">Id of the sought component.</param>
        /// <returns>The first component that has the supplied id and is castable.</returns>
        public T FindByIdAndCast<T>(string id) where T : Component
        {
            return _Queryable.FindByIdAndCast<T>(id);
        }

        /// <summary>
        /// Performs the given action with all components that match.
        /// </summary>
        /// <param name="action">Action delegate.</param>
        public void ForEach(Action<Component> action)
        {
            _Queryable.ForEach(action);
        }

        /// <summary>
        /// Performs the given action with all components that can satisfy the provided predicate.
        /// </summary>
        /// <param name="predicate">Rule that determines a match.</param>
        /// <param name="action">Action delegate.</param>
        public void ForEachMatch(Predicate<Component> predicate, Action<Component> action)
        {
            _Queryable.ForEachMatch(predicate, action);
        }

        #endregion IComponentQueryable implementation
    }
}
