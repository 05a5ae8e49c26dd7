/*
 * Record counterpart of BaseViewModel with the same snapshot, restore and change check, but
 * without IsNullOrDefaultValue. IsDirty here has no guard, so calling it or RestoreState before
 * SaveState fails on the null _PriorState.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ApiTools.Base
{
    /// <summary>
    /// Should be inherited by every Api DTO Model
    /// </summary>
    public abstract record BaseViewModelRecord : IBaseViewModel
    {
        /// <summary>
        /// Synthesized record equality compares every instance field, so this private snapshot
        /// takes part in Equals: two records with equal properties but different saved states are
        /// unequal.
        /// </summary>
        private object? _PriorState;

        /// <summary>
        /// MemberwiseClone() does not create a copy of IEnumerable<TEntity> properties, reverting properties will be a reference to IEnumerable<TEntity> properties.
        /// </summary>
        public void SaveState()
        {
            // MemberwiseClone bypasses the record's copy constructor and copies all fields,
            // including this record's current _PriorState, into the snapshot.
            _PriorState = MemberwiseClone();
        }

        public void RestoreState()
        {
            var state = _PriorState.GetType();

            foreach (var targetProperty in GetType().GetProperties())
            {
                var mSet = targetProperty.GetSetMethod();

                var property = state.GetProperties().Where(p => p.Name == targetProperty.Name).SingleOrDefault();

                if (property is not null && !typeof(IEnumerable<object>).IsAssignableFrom(property.PropertyType) && targetProperty.PropertyType.IsAssignableFrom(property.PropertyType))
                {
                    var originalValue = property.GetGetMethod()!.Invoke(_PriorState, null);
                    mSet?.Invoke(this, new[] { originalValue });
                }
            }
        }

        /// <summary>
        /// Returns whether any base properties are marked dirty, this does NOT include Navigation Properties
        /// </summary>
        public bool IsDirty()
        {
            var state = _PriorState.GetType();

            foreach (var targetProperty in GetType().GetProperties())
            {
                var property = state.GetProperties().Where(p => p.Name == targetProperty.Name).SingleOrDefault();

                if (property is not null && !typeof(IEnumerable<object>).IsAssignableFrom(property.PropertyType) && targetProperty.PropertyType.IsAssignableFrom(property.PropertyType))
                {
                    var mGet = property.GetGetMethod();
                    var originalValue = mGet!.Invoke(_PriorState, null);
                    var currentValue = mGet!.Invoke(this, null);

                    // Property values that are themselves records compare by value here, while
                    // other reference types compare by reference unless they override Equals.
                    if ((originalValue == null && currentValue != null) ||
                        (originalValue != null && currentValue == null) ||
                        (originalValue != null && currentValue != null && !originalValue.Equals(currentValue)))
                    {
                        return true;
                    }
                }
            }

            return false;
        }
    }
}
