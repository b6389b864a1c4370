/*
 * Groups form tasks so they act as one task: Execute runs every stored task, in insertion order,
 * against the same form. Add rejects null and silently drops NulloFormTask placeholders, so the
 * list holds only real tasks. The internal indexer and RemoveAt accept out-of-range indexes
 * without throwing.
 */
namespace Dorrezo.Fxr.Dsl {
    using System.Collections.Generic;
    using Dorrezo.Fxr.Common.Extensions;
    using Dorrezo.Fxr.Elements;

    /// <summary>
    /// Defines a collection of <see cref="IFormTask"/> implementations.
    /// </summary>
    [System.Serializable]
    public class FormTaskCollection : IFormTask, IEnumerable<IFormTask> {
        /// <summary>
        /// Adds the specified task to the collection.
        /// </summary>
        /// <param name="task">The task to be added.</param>
        public void Add(IFormTask task) {
            Dorrezo.Common.Guard.ArgumentNotNull(task, "task");

            if (IsTaskValid(task))
                _Tasks.Add(task);
        }

        /// <see cref="IFormTask.Execute"/>
        public void Execute(IForm form) {
            // The list is enumerated directly, so a task that adds to or removes from this
            // collection while running makes List<T> throw.
            foreach (IFormTask task in _Tasks)
                task.Execute(form);
        }

        internal int Count {
            get {
                return _Tasks.Count;
            }
        }

        internal IFormTask this[int index] {
            get {
                // An index out of range returns the shared placeholder, which does nothing. With
                // two tasks, both this[2] and this[-1] return it.
                return (index < 0 || index >= Count) ? _NulloTask : _Tasks[index];
            }
        }

        internal void RemoveAt(int index) {
            // An index out of range is ignored.
            if (index >= 0 && index < Count)
                _Tasks.RemoveAt(index);
        }

        internal void Clear() {
            _Tasks.Clear();
        }

        private static bool IsTaskValid(IFormTask task) {
            return !task.IsOfType<NulloFormTask>();
        }

        #region IEnumerable<IFormTask> implementation
        public IEnumerator<IFormTask> GetEnumerator() {
            return _Tasks.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
            return GetEnumerator();
        }
        #endregion

        private readonly IList<IFormTask> _Tasks = new List<IFormTask>();
        private readonly IFormTask _NulloTask = new NulloFormTask();
    }
}
