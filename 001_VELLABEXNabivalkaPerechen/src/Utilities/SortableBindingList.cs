/*
 * A BindingList that sorts in place through the standard sorting hooks and keeps earlier sort
 * columns as tie-breakers. Each ApplySortCore call puts its property at the front of a priority
 * list, sorts the backing List<T> with Compare, and raises a Reset so bound controls redraw.
 * RemoveSortCore empties that list and restores the defaults.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace VELLABEX.Nabivalka.Perechen.Utilities
{
    public class SortableBindingList<T>: BindingList<T> where T: class
    {
        private ListSortDirection _sortDirection = ListSortDirection.Ascending;
        private bool _isSorted;
        private PropertyDescriptor _sortProperty;
        /// <summary>
        /// Sort keys, newest first. Each property appears at most once, because ApplySortCore
        /// removes any earlier entry for the same property before it inserts at the front.
        /// </summary>
        private List<KeyValuePair<PropertyDescriptor, ListSortDirection>> _priorityOrderSort = new List<KeyValuePair<PropertyDescriptor, ListSortDirection>>();
        /// <summary>
        /// Direction of the key that OnComparison examined last. Compare reads it straight after
        /// that call to decide whether to negate, so the two methods share this state.
        /// </summary>
        private ListSortDirection _lastSortDirectionComparison;

        #region BindingList implementation

        protected override bool SupportsSortingCore
        {
            get { return true; }
        }

        protected override bool IsSortedCore
        {
            get { return _isSorted; }
        }

        protected override ListSortDirection SortDirectionCore
        {
            get { return _sortDirection; }
        }

        protected override PropertyDescriptor SortPropertyCore
        {
            get { return _sortProperty; }
        }

        protected override void RemoveSortCore()
        {
            _priorityOrderSort.Clear();
            _isSorted = false;
            _sortDirection = ListSortDirection.Ascending;
            _sortProperty = null;
        }

        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
        {
            _sortProperty = prop;
            _sortDirection = direction;

            var orderSort = new KeyValuePair<PropertyDescriptor, ListSortDirection>(prop, direction);
            // Example: sorting by Name and then by Date leaves [Date, Name]. Rows are ordered by
            // Date, and rows with equal dates are ordered by Name.
            _priorityOrderSort.RemoveAll(x => x.Key.Equals(orderSort.Key));
            _priorityOrderSort.Insert(0, orderSort);

            // Sorting needs the backing store to be a List<T>. Otherwise the method returns after
            // recording the key, with no sort and no event.
            var itemsList = Items as List<T>;

            if (itemsList == null)
                return;

            itemsList.Sort(Compare);

            _isSorted = true;

            // A Reset with index -1 tells bound views that the whole list changed.
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }
        #endregion
        /// <summary>
        /// The negation uses the direction of the key that decided the result, so each key keeps
        /// its own direction. With [Date desc, Name asc], a difference in Date is flipped, but a
        /// Date tie broken by Name is not.
        /// </summary>
        int Compare(T lhs, T rhs)
        {
            var result = OnComparison(lhs, rhs);
            // Invert if we were in a descending mode   
            if (_lastSortDirectionComparison == ListSortDirection.Descending)
                result = -result;
            return result;
        }

        int OnComparison(T lhs, T rhs)
        {
            int result = 0;
            foreach (var order in _priorityOrderSort)
            {
                _lastSortDirectionComparison = order.Value;
                
                // A null item yields a null value, so it is ordered the same way as an item whose
                // property is null.
                var lhsValue = lhs == null ? null : order.Key.GetValue(lhs);
                var rhsValue = rhs == null ? null : order.Key.GetValue(rhs);
                // A null sorts before any value in ascending order and, once Compare negates the
                // result, after it in descending order.
                if (lhsValue == null)
                    if (rhsValue == null)
                        continue; //nulls are equal   
                    else
                        return -1; //first has no value, second does   
                if (rhsValue == null)
                    return 1; //first has value, second doesn't   
                if (lhsValue is IComparable) //can ask if one value is greater than (or less than) another   
                {
                    result = ((IComparable) lhsValue).CompareTo(rhsValue);
                    if (result == 0) continue;
                    return result;
                }
                if (lhsValue.Equals(rhsValue)) //can only check if two items are equal   
                    continue;
                result = lhsValue.ToString().CompareTo(rhsValue.ToString()); //not comparable, compare ToString   
                if (result == 0) continue;
                return result;
            }
            // Equal values on every key, or no keys at all, give 0, and negation leaves 0
            // unchanged.
            return 0;
        }
    }
}
