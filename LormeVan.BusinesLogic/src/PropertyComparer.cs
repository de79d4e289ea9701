/*
 * Compares two objects of type T by one property read through a PropertyDescriptor, so a list can
 * be sorted by a property chosen at run time. The constructor gets Comparer<PropertyType>.Default
 * through reflection and turns the sort direction into a factor of 1 or -1. Compare multiplies
 * that comparer's result by the factor.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace LormeVan.BusinesLogic
{
    public class PropertyComparer<T> : IComparer<T>
    {
        private readonly IComparer comparer;
        private PropertyDescriptor propertyDescriptor;

        private int reverse;

        public PropertyComparer(PropertyDescriptor property, ListSortDirection direction)
        {
            this.propertyDescriptor = property;
            var comparerForPropertyType =
                typeof(Comparer<>)
                .MakeGenericType(new[] { property.PropertyType });
            this.comparer =
                (IComparer)comparerForPropertyType.InvokeMember(
                    "Default",
                    BindingFlags.Static | BindingFlags.Public
                    | BindingFlags.GetProperty,
                    null, null, null);

            SetListSortDirection(direction);
        }

        #region IComparer<T>

        public int Compare(T x, T y)
        {
            // For example, property values 3 and 5 give a negative result from the default
            // comparer; ascending keeps it negative (3 first), descending makes it positive (5
            // first).
            return reverse * comparer.Compare(
                propertyDescriptor.GetValue(x),
                propertyDescriptor.GetValue(y));
        }

        #endregion

        private void SetPropertyDescriptor(PropertyDescriptor descriptor)
        {
            this.propertyDescriptor = descriptor;
        }

        private void SetListSortDirection(ListSortDirection direction)
        {
            // Any value other than Ascending counts as descending.
            reverse = direction == ListSortDirection.Ascending ? 1 : -1;
        }

        public void SetPropertyAndDirection(PropertyDescriptor descriptor, ListSortDirection direction)
        {
            this.SetPropertyDescriptor(descriptor);
            this.SetListSortDirection(direction);
        }
    }
}
