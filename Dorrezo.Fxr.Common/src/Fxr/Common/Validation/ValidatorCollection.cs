using System;
using System.Collections;
using System.Collections.Generic;
using Dorrezo.Common;
using Dorrezo.Common.Validation;

namespace Dorrezo.Fxr.Common.Validation
{
    /// <summary>
    ///   Represents a collection of IValidators<ValidatorTarget>
    /// </summary>
    public class ValidatorCollection : IEnumerable<FormElementValidatorBase>, ICloneable
    {
        /// <summary>
        ///   Adds an instance at the end of this collection
        ///   If the collection already contains the instance the
        ///   old instance will be replaced with the new instance
        /// </summary>
        /// <param name="instance">Instance IValidator to add</param>
        public void Add(FormElementValidatorBase instance)
        {
            // A null instance is rejected before any list change.
            Guard.ArgumentNotNull(instance, "instance");

            // Contains uses the list's equality, so Replace puts an equal instance back at the
            // same index and the order is kept.
            if (!Contains(instance)) _Instances.Add(instance);
            else Replace(instance);
        }

        /// <summary>
        ///   Adds all instances from range to this collection appending
        /// </summary>
        /// <param name="range">Validator instances to add</param>
        public void AddRange(IEnumerable<FormElementValidatorBase> range)
        {
            Guard.ArgumentNotNull(range, "range");

            foreach (var instance in range) Add(instance);
        }

        /// <summary>
        ///   Adds all instances from range to this collection appending
        /// </summary>
        /// <param name="range">Validator instances to add</param>
        public void AddRange(IEnumerable<IValidator<ValidatorTarget>> range)
        {
            Guard.ArgumentNotNull(range, "range");

            foreach (var instance in range)
            {
                // A validator that is not a FormElementValidatorBase throws InvalidCastException,
                // which can leave earlier items already added.
                var formElementValidatorBase = (FormElementValidatorBase)instance;
                Add(formElementValidatorBase);
            }
        }

        /// <summary>
        ///   Removes an instance from the collection.
        ///   Whithing the collection will removed the instance 
        ///   if collection contains it
        /// </summary>
        /// <param name="instance">Instance IValidator to remove</param>
        public void Remove(FormElementValidatorBase instance)
        {
            Guard.ArgumentNotNull(instance, "instance");
            // Removing an item that is not there does nothing.
            if (Contains(instance)) _Instances.Remove(instance);
        }

        /// <summary>
        ///   Removes all instances from range to this collection appending
        /// </summary>
        /// <param name="range">Validator instances to remove</param>
        public void RemoveRange(IEnumerable<FormElementValidatorBase> range)
        {
            Guard.ArgumentNotNull(range, "range");

            foreach (var instance in range) Remove(instance);
        }

        /// <summary>
        ///   Replace the instance with the instance with the same TypeName and Id
        /// </summary>
        /// <param name="instance">Instance IValidator to be replaced with the current in the collection</param>
        public void Replace(FormElementValidatorBase instance)
        {
            Guard.ArgumentNotNull(instance, "instance");

            if (Contains(instance))
            {
                // replace instance
                var index = IndexOf(instance);
                // Remove takes out the equal element, then the new one goes in at its old index.
                _Instances.Remove(instance);
                _Instances.Insert(index, instance);
            }
        }

        /// <summary>
        ///   Insert an instance to a given index in the collection
        /// </summary>
        /// <param name="index">Index to add the instance</param>
        /// <param name="instance">Instance which has to be added to the collection</param>
        public void Insert(int index, FormElementValidatorBase instance)
        {
            Guard.ArgumentNotNull(instance, "instance");

            // An index equal to Count is allowed and appends; an out-of-range index is ignored
            // without error.
            if (IsIndexValid(index))
            {
                // An instance already present is removed first, so it is never held twice.
                _Instances.Remove(instance);
                _Instances.Insert(Math.Min(index, _Instances.Count), instance);
            }
        }

        /// <summary>
        ///   Returns whether the instance IValidator is contained in this collection or not.
        /// </summary>
        /// <param name="instance">Instance IValidator</param>
        /// <returns>true if the instance is contained, else false</returns>
        public bool Contains(FormElementValidatorBase instance)
        {
            Guard.ArgumentNotNull(instance, "instance");
            return _Instances.Contains(instance);
        }

        /// <summary>
        ///   Returns the count of the containting instances IValidator
        /// </summary>
        public int Count => _Instances.Count;

        /// <summary>
        ///   Move a specified instance up to the next index (-1)
        /// </summary>
        /// <param name="instance">Instance to move up</param>
        public void MoveUp(FormElementValidatorBase instance)
        {
            Guard.ArgumentNotNull(instance, "instance");
            Move(instance, -1);
        }

        /// <summary>
        /// determines if the instance can be moved up or not
        /// </summary>
        /// <param name="instance">Instance to determine if it can move up or not</param>
        /// <returns>true if the instance can move, else false</returns>
        public bool CanMoveUp(FormElementValidatorBase instance)
        {
            Guard.ArgumentNotNull(instance, "instance");
            return CanMoveToIndex(instance, IndexOf(instance) - 1);
        }

        /// <summary>
        ///   Move a specified instance down to the next index (+1)
        /// </summary>
        /// <param name="instance">Instance to move down</param>
        public void MoveDown(FormElementValidatorBase instance)
        {
            Guard.ArgumentNotNull(instance, "instance");
            Move(instance, 1);
        }

        /// <summary>
        /// determines if the instance can be moved down or not
        /// </summary>
        /// <param name="instance">Instance to determine if it can move down or not</param>
        /// <returns>true if the instance can move, else false</returns>
        public bool CanMoveDown(FormElementValidatorBase instance)
        {
            Guard.ArgumentNotNull(instance, "instance");
            return CanMoveToIndex(instance, IndexOf(instance) + 1);
        }

        /// <summary>
        ///   Clear contained instances IValidator
        /// </summary>
        public void Clear()
        {
            _Instances.Clear();
        }

        /// <summary>
        ///   Retrieves the index of the specified instance IValidator
        /// </summary>
        /// <param name="instance">Instance to find in collection</param>
        /// <returns>index of the specified instance </returns>
        /// <remarks>
        /// -1 if not found
        /// </remarks>
        public int IndexOf(FormElementValidatorBase instance)
        {
            Guard.ArgumentNotNull(instance, "instance");
            // This returns -1 when the instance is not present, and the move checks depend on
            // that.
            return Contains(instance) ? _Instances.IndexOf(instance) : -1;
        }

        /// <summary>
        ///   Retrieves the instance at a given index integer.
        /// </summary>
        /// <param name="i">Index of the instance IValidator to retrieve</param>
        /// <returns>A instance IValidator</returns>
        public FormElementValidatorBase this[int i]
        {
            get
            {
                FormElementValidatorBase result = null;
                // IsIndexValid accepts Count, so this second bound keeps [Count] from throwing;
                // invalid indexes return null.
                if (IsIndexValid(i) && i < Count) result = _Instances[i];
                return result;
            }
        }

        /// <summary>
        ///   Returns the instances in the validator collection as a array
        /// </summary>
        public FormElementValidatorBase[] ToArray()
        {
            var result = new FormElementValidatorBase[Count];
            for (var i = 0; i < Count; ++i) result[i] = _Instances[i];
            return result;
        }

        /// <summary>
        ///   Returns a deep memberwise clone of this object
        /// </summary>
        /// <returns></returns>
        public ValidatorCollection CreateClone()
        {
            return Clone() as ValidatorCollection;
        }

        #region Implementation of IEnumerable

        /// <summary>
        ///   Returns an enumerator for all containing IValidator instances.
        /// </summary>
        /// <returns>An enumerator of IValidator instances</returns>
        public IEnumerator<FormElementValidatorBase> GetEnumerator() 
        {
            return _Instances.GetEnumerator();
        }

        /// <summary>
        ///   Returns an enumerator for all containing IValidator instances.
        /// </summary>
        /// <returns>An enumerator of IValidator instances</returns>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        #endregion

        #region Implementation of ICloneable

        /// <summary>
        ///   Creates a deep memberwise clone
        /// </summary>
        /// <returns>The cloned object</returns>
        public object Clone()
        {
            var result = new ValidatorCollection();
            // Each item is cloned through its own Clone, so the copies share no validator
            // instances.
            foreach (var instance in _Instances)
                result.Add(instance.Clone() as FormElementValidatorBase);

            return result;
        }

        #endregion

        /// <summary>
        ///   Moves a IValidator instance in this collection to new position
        /// </summary>
        /// <param name="instance">IValidator instance to move</param>
        /// <param name="step">the step to move the instance -1 for up +1 for down</param>
        private void Move(FormElementValidatorBase instance, int step)
        {
            var newIndex = IndexOf(instance) + step;
            // Moving is skipped at the ends and for items not in the list.
            if (CanMoveToIndex(instance, newIndex))
            {
                _Instances.Remove(instance);
                _Instances.Insert(newIndex, instance);
            }
        }

        private bool CanMoveToIndex(FormElementValidatorBase instance, int index)
        {
            var result = false;
            if (Contains(instance))
            {
                var maxIndex = IndexOf(instance) + 1;
                // Upward targets must be at least 0; downward targets must be below Count, so
                // index 2 in a list of 3 is allowed.
                result = (index < maxIndex) ? (index >= 0) : ((index + 1) <= _Instances.Count);
            }
            return result;
        }

        /// <summary>
        ///   Checks if the index is valid
        /// </summary>
        /// <param name="index">index to check</param>
        private bool IsIndexValid(int index)
        {
            // Count itself is valid here, which allows an insert at the end.
            return !(index < 0 || index > Count);
        }

        // member variables
        private readonly IList<FormElementValidatorBase> _Instances = new List<FormElementValidatorBase>();
    }
}
