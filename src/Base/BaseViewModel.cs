/*
 * Gives view models a snapshot of their own state and reflection-based ways to roll back to it or
 * detect changes against it. SaveState stores a shallow copy; RestoreState and IsDirty then walk
 * the public properties, pair each with the same-named property on the copy, and skip properties
 * that are collections of reference types. SaveState must run before either of them.
 * IsNullOrDefaultValue is a standalone check for empty-like values.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ApiTools.Base
{
    /// <summary>
    /// Should be inherited by every Api DTO Model
    /// </summary>
    public abstract class BaseViewModel : IBaseViewModel
    {
        /// <summary>
        /// Null until SaveState runs; the copy has the same runtime type as this instance, so each
        /// public property finds its match.
        /// </summary>
        private object? _PriorState;

        public BaseViewModel()
        {
        }

        /// <summary>
        /// MemberwiseClone() does not create a copy of IEnumerable<TEntity> properties, reverting properties will be a reference to IEnumerable<TEntity> properties.
        /// </summary>
        public void SaveState()
        {
            _PriorState = MemberwiseClone();
        }

        /// <summary>
        /// Copies each matching non-collection value back through the public setter; properties
        /// without a public setter are passed over by the null-conditional call. Before any
        /// SaveState, _PriorState is null and the GetType call throws.
        /// </summary>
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
            if (_PriorState is null)
            {
                throw new ArgumentNullException(
                    $"This method is dependant upon {nameof(SaveState)}(). Please call {GetType().Name}.{nameof(SaveState)}() before using this method.",
                    new ArgumentNullException(nameof(_PriorState)));
            }

            var state = _PriorState.GetType();

            foreach (var targetProperty in GetType().GetProperties())
            {
                var property = state.GetProperties().Where(p => p.Name == targetProperty.Name).SingleOrDefault();

                if (property is not null && !typeof(IEnumerable<object>).IsAssignableFrom(property.PropertyType) && targetProperty.PropertyType.IsAssignableFrom(property.PropertyType))
                {
                    var mGet = property.GetGetMethod();
                    var originalValue = mGet!.Invoke(_PriorState, null);
                    var currentValue = mGet!.Invoke(this, null);

                    // Values are compared with object.Equals, so reference types without their own
                    // Equals count as changed only when the reference differs; a nested object
                    // edited in place after SaveState shares its reference with the copy and is
                    // not reported.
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

        /// <summary>
        /// Treats null, empty or whitespace strings, Guid.Empty, and DateTime or DateTimeOffset
        /// values equal to MinValue or to 1 January 1979 as empty; any other value, such as an int
        /// 0 or false, returns false.
        /// </summary>
        public bool IsNullOrDefaultValue(object value)
        {
            if (value == null) return true;

            if (value is string s && string.IsNullOrWhiteSpace(s)) return true;

            if (value is Guid guid)
            {
                // Check for long form null or empty guid: 00000000000000000000000000000000
                if (guid == Guid.Empty) return true;
            }

            if (value.GetType() == typeof(DateTimeOffset))
            {
                // The DateTimeOffset is built from a DateTime of unspecified kind, so it takes the
                // local offset, and equality compares instants, so only the same instant as local
                // midnight on that date matches.
                if ((DateTimeOffset)value == new DateTimeOffset(new DateTime(1979, 1, 1)) ||
                    (DateTimeOffset)value == DateTimeOffset.MinValue) return true;
            }

            if (value.GetType() == typeof(DateTime))
            {
                if ((DateTime)value == new DateTime(1979, 1, 1) ||
                    (DateTime)value == DateTime.MinValue) return true;
            }

            return false;
        }
    }
}
