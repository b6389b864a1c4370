/*
 * Keeps form tasks in insertion order and applies the DSL's condition steps to whichever task is
 * at the end. When appends a new ConditionFormTask, and And, Or, Then and Else modify the last
 * task, cast to IConditioFormTask. Lookups past either end return a per-queue NulloFormTask
 * instead of null, and End folds trailing conditional tasks into else chains.
 */
using Dorrezo.Common;
using Dorrezo.Fxr.Common.Extensions;
using System;
using System.Collections.Generic;

namespace Dorrezo.Fxr.Dsl
{
    [Serializable]
    public sealed class FormConfigurationTaskQueue : IEnumerable<IFormTask>
    {
        readonly FormTaskCollection _Queue = new FormTaskCollection();
        /// <summary>
        /// A single placeholder, returned by Last, NextToLast and the indexer when the position is
        /// missing. The Has* methods check for its type to tell a real task from an empty slot.
        /// </summary>
        readonly IFormTask _NulloTask = new NulloFormTask();

        /// <summary>
        /// adds a task to the queue
        /// </summary>
        /// <param name="task"></param>
        public void Add(IFormTask task)
        {
            _Queue.Add(task);
        }

        /// <summary>
        /// creates a new ConditionFormTask and adds it to the queue
        /// </summary>
        public void When(ComponentCondition condition)
        {
            Add(new ConditionFormTask(condition));
        }

        public void And(ComponentCondition condition)
        {
            // Relies on the last task being a conditional one. Last<T> uses an as-cast, so if the
            // last task is any other kind, the result here is null.
            Last<IConditioFormTask>().AndCondition(condition);
        }

        public void Or(ComponentCondition condition)
        {
            Last<IConditioFormTask>().OrCondition(condition);
        }

        public void Then(IFormTask task)
        {
            Last<IConditioFormTask>().True(task);
        }

        public void Else(IFormTask task)
        {
            Last<IConditioFormTask>().False(task);
        }

        public void End()
        {
            // Repeats while the last task and the one before it are conditional tasks; each pass
            // pops the last task into that task's else branch, so a chain A, B, C becomes A with
            // else B, and B with else C. A plain task ends the chain and stays unconditional.
            while (HasNextToLast<IConditioFormTask>() && HasLast<IConditioFormTask>())
            {
                NextToLast<IConditioFormTask>().False(PopLast());
            }
        }

        public IEnumerator<IFormTask> GetEnumerator()
        {
            return _Queue.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        internal IFormTask Last()
        {
            // On an empty queue this returns the placeholder rather than throwing.
            return (Count >= 1) ? this[Count - 1] : _NulloTask;
        }

        internal IFormTask PopLast()
        {
            var result = Last();
            // On an empty queue, Count - 1 is -1, which RemoveAt ignores. Popping an empty queue
            // therefore returns the placeholder and changes nothing.
            RemoveAt(Count - 1);
            return result;
        }

        internal T Last<T>() where T : class, IFormTask
        {
            return Last() as T;
        }

        internal T PopLast<T>() where T : class, IFormTask
        {
            var result = Last<T>();
            RemoveAt(Count - 1);
            return result;
        }

        internal IFormTask NextToLast()
        {
            return (Count >= 2) ? this[Count - 2] : _NulloTask;
        }

        internal bool HasNextToLast<T>() where T : class, IFormTask
        {
            // True only when an item two from the end exists and is a T. The as-cast gives null
            // for other types, and the type check rules out the placeholder in case it implements
            // T.
            var nextToLast = NextToLast<T>();
            return nextToLast.IsNotNull() && !nextToLast.IsOfType<NulloFormTask>();
        }

        internal IFormTask PopNextToLast()
        {
            var result = NextToLast();
            RemoveAt(Count - 2);
            return result;
        }

        internal T NextToLast<T>() where T : class, IFormTask
        {
            return NextToLast() as T;
        }

        internal T PopNextToLast<T>() where T : class, IFormTask
        {
            var result = NextToLast<T>();
            RemoveAt(Count - 2);
            return result;
        }

        internal bool HasNextToLast()
        {
            return !NextToLast().IsOfType<NulloFormTask>();
        }

        internal bool HasLast()
        {
            return !Last().IsOfType<NulloFormTask>();
        }

        internal bool HasLast<T>() where T : class, IFormTask
        {
            var last = Last<T>();
            return last.IsNotNull() && !last.IsOfType<NulloFormTask>();
        }

        internal int Count
        {
            get
            {
                return _Queue.Count;
            }
        }

        internal IFormTask this[int index]
        {
            get
            {
                // A negative index yields the placeholder rather than an exception.
                return (index < 0 || index > Count) ? _NulloTask : _Queue[index];
            }
        }

        internal void RemoveAt(int index)
        {
            if (index >= 0 && index <= Count)
                _Queue.RemoveAt(index);
        }

        internal void Clear()
        {
            _Queue.Clear();
        }
    }

}
