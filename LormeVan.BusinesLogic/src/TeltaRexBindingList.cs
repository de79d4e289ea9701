/*
 * A BindingList for data binding that adds reflection-based find, single-property sort and a text
 * filter over one or more properties. A private master list, exposed as OriginalList, holds every
 * item. The visible Items hold either all of those items or the subset matching Filter. Setting
 * Filter rebuilds Items from the master list, filters them, and re-sorts when a sort is active.
 * Additions and removals keep the master list in step through OnListChanged and RemoveItem. Bulk
 * rebuilds run with RaiseListChangedEvents off and end with a single Reset notification.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace LormeVan.BusinesLogic {
	public class TeltaRexBindingList<T> : BindingList<T>, IBindingListView {
		/// <summary>
		/// True gives substring matching in the filter; false needs the whole value to be equal.
		/// Both ignore case through ToLower.
		/// </summary>
		public bool isLike = true;

		private List<T> List = new List<T>();

		public List<T> OriginalList => this.List;
		public event Action<T> ItemAdded;
		/// <summary>
		/// Inserts at position 0, so the newest item appears first, and ItemAdded fires after
		/// insertion. This method hides the base Add, so calls through a BindingList&lt;T&gt; or
		/// IList reference append at the end instead.
		/// </summary>
		public void Add(T obj) {
			base.Insert(0, obj);
			ItemAdded?.Invoke(obj);
		}
		protected override bool SupportsSearchingCore => true;
		/// <summary>
		/// A linear scan from indexlist comparing with Equals. A null key returns -1. Boxed types
		/// must match: an int key 5 finds an int property holding 5, but a long key 5 does not.
		/// </summary>
		protected override int FindCore(PropertyDescriptor prop, object key) {
			PropertyInfo propertyInfo = typeof(T).GetProperty(prop.Name);
			if (key != null) {
				for (int i = indexlist; i < this.Count; ++i) {
					T item = this.Items[i];
					object objAttr = propertyInfo.GetValue(item, null);
					if (objAttr != null && objAttr.Equals(key)) return i;
				}
			}
			return -1;
		}
		public int Find(string property, object key) {
			
			// Looks up the property by name ignoring case. An unknown name returns -1.
			PropertyDescriptor prop = TypeDescriptor.GetProperties(typeof(T)).Find(property, true);
			if (prop == null) return -1;
			return FindCore(prop, key);
		}
		protected override bool SupportsSortingCore { get { return true; } }
		protected override bool IsSortedCore { get { return this.isSorted; } }

		protected override PropertyDescriptor SortPropertyCore { get { return SortProperty; } }
		protected override ListSortDirection SortDirectionCore { get { return SortDirection; } }
		public void ApplySort(string property, ListSortDirection direction) {
			PropertyDescriptor prop = TypeDescriptor.GetProperties(typeof(T)).Find(property, true);
			if (prop != null) ApplySortCore(prop, direction);
		}
		protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction) {
			if (prop == null) return;
			// The cast needs Items to be a List<T>. With the collection constructor, BindingList
			// wraps the given list, so sorting then needs a List<T> argument.
			List<T> items = (List<T>)this.Items;
			PropertyInfo propertyInfo = typeof(T).GetProperty(prop.Name);
			if (propertyInfo == null) return;
			// Nulls sort first in both directions, because the null checks ignore direction.
			// Values that are not IComparable compare as equal, and List.Sort does not keep the
			// order of equal items.
			items.Sort((x, y) => {
				object xValue = propertyInfo.GetValue(x);
				object yValue = propertyInfo.GetValue(y);
				if (xValue == null && yValue == null) return 0;
				if (xValue == null) return -1;
				if (yValue == null) return 1;
				if (xValue is IComparable comparableX) return direction == ListSortDirection.Ascending ? comparableX.CompareTo(yValue) : ((IComparable)yValue).CompareTo(xValue);
				return 0;
			});

			this.isSorted = true;
			this.SortProperty = prop;
			this.SortDirection = direction;

			OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
		}
		protected override void RemoveSortCore() {
			this.RaiseListChangedEvents = false;
			// A rebuild happens only when UnsortedBList is set and the master list has items.
			// Otherwise the call just re-enables list-change events.
			if (UnsortedBList != null && List.Count > 0) {
				
				this.Clear();
				if (Filter != null) {
					UnsortedBList.Filter = Filter;
					foreach (var item in UnsortedBList) Add(item);
				} else {
					foreach (var item in List) Add(item);
				}
				this.isSorted = false;
				this.RaiseListChangedEvents = true;
				OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
			}
			this.RaiseListChangedEvents = true;
		}
		public void RemoveSort() => RemoveSortCore();
		public override void EndNew(int itemIndex) {
			// When a committed new row is the last row, but not the only one, the list is
			// re-sorted so the row moves to its sorted place.
			if (this.IsSortedCore && itemIndex > 0 && (itemIndex == this.Count - 1)) {
				this.ApplySortCore(this.SortProperty, this.SortDirection);
			}
			base.EndNew(itemIndex);
		}
		private String FilterCurValue;
		private int indexlist;
		private ListSortDirection SortDirection;
		private PropertyDescriptor SortProperty;
		private TeltaRexBindingList<T> UnsortedBList;
		private ArrayList SortedArrList;
		private bool isSorted;
		public bool SupportsAdvancedSorting => false;
		public ListSortDescriptionCollection SortDescriptions => null;
		public void ApplySort(ListSortDescriptionCollection sorts) {
			throw new NotSupportedException();
		}
		public bool SupportsFiltering => true;
		public void RemoveFilter() {
			if (this.Filter != null) Filter = null;
		}
		public string Filter {
			get { return FilterCurValue; }
			set {
				// Setting the same value is a no-op, so re-applying a filter needs a different
				// value in between.
				if (this.FilterCurValue == value) return;
				this.RaiseListChangedEvents = false;
				ResetList();
				if (!String.IsNullOrWhiteSpace(value)) {
					ApplyFilter(this.GetFilterValue(value), this.GetPropNames(value));
				}
				FilterCurValue = value;
				RaiseListChangedEvents = true;
				OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
			}
		}
		public TeltaRexBindingList() {
		}

		public TeltaRexBindingList(IList<T> collection) : base(collection) {
			this.List.AddRange(collection);
		}

		/// <summary>
		/// "Name, Code=ab" yields the names "Name" and " Code", which are trimmed later, and the
		/// value "ab". A filter with no '=' makes String.Remove throw ArgumentOutOfRangeException.
		/// </summary>
		private string[] GetPropNames(string script) => script.Remove(script.IndexOf('=')).Split(',');

		private string GetFilterValue(string script) => script.Remove(0, script.IndexOf('=') + 1).Trim();

		private void ResetList() {
			// Items.Add bypasses InsertItem, so refilling from the master list raises no ItemAdded
			// and mirrors nothing back into it.
			this.ClearItems();

			foreach (var item in List) {
				this.Items.Add(item);
			}

			if(IsSortedCore)
				ApplySortCore(SortPropertyCore,SortDirectionCore);
		}
		protected override void OnListChanged(ListChangedEventArgs e) {
			try {
				if (e.ListChangedType == ListChangedType.Reset) {
					if (!String.IsNullOrWhiteSpace(this.Filter)) {
						// New rows are refused while a filter is set, and allowed again once it is
						// blank.
						AllowNew = false;
					} else {
						AllowNew = true;
					}
				}
				if (e.ListChangedType == ListChangedType.ItemAdded) {
					// Added items are mirrored into OriginalList at the end. RemoveItem removes
					// the same item from OriginalList.
					this.OriginalList.Add(this[e.NewIndex]);
					// Clearing Filter and then restoring it forces a re-filter past the setter's
					// same-value check. The new item stays visible only if it matches.
					if (!String.IsNullOrWhiteSpace(this.Filter)) {
						var thioObj = this.Filter;
						this.Filter = "";
						this.Filter = thioObj;
					}
				}
			} finally {
				base.OnListChanged(e);
			}
		}
		protected override void RemoveItem(int index) {
			// List.Remove uses Equals and removes only the first equal item from the master list.
			this.OriginalList.Remove(this[index]);
			base.RemoveItem(index);
		}
		/// <summary>
		/// An item is kept if any named property matches. Null property values compare as an empty
		/// string. Property names must match exactly after Trim, so an unknown name leaves the view
		/// empty. For example, with isLike on, filter "ab" keeps an item whose Name is "CAB".
		/// </summary>
		private void ApplyFilter(string filter, params string[] NamesProp) {
			List<T> NewList = new List<T>();
			foreach (T obj in this) {
				foreach (PropertyDescriptor prop in TypeDescriptor.GetProperties(typeof(T))) {
					foreach (var propName in NamesProp) {
						if (propName.Trim() == prop.Name) {
							var curPropVal = prop.GetValue(obj);
							string propValue = string.Empty;
							if (curPropVal != null)
								propValue = curPropVal.ToString().ToLower();
							if (isLike) {
								if (propValue.Contains(filter.ToLower()) && !NewList.Contains(obj))
									NewList.Add(obj);
							} else {
								if (propValue == filter.ToLower() && !NewList.Contains(obj))
									NewList.Add(obj);
							}
						}
					}
				}
			}
			this.ClearItems();
			// Items are appended directly, so the filtered items keep their order and raise no
			// ItemAdded.
			foreach (T obj in NewList) if (!this.Contains(obj)) this.Items.Add(obj);
		}

	}
}
