// Stand-in for the data descriptors of Telerik UI for WinForms (Telerik.WinControls.Data): sort and
// filter descriptors and their collections, as the grid applies them to its rows.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace Telerik.WinControls.Data
{
    public enum FilterOperator
    {
        None, IsLike, IsNotLike, IsLessThan, IsLessThanOrEqualTo, IsEqualTo, IsNotEqualTo, IsGreaterThanOrEqualTo,
        IsGreaterThan, StartsWith, EndsWith, Contains, NotContains, IsNull, IsNotNull, IsContainedIn, IsNotContainedIn
    }

    /// <summary>Sorts rows by one property.</summary>
    public class SortDescriptor
    {
        public SortDescriptor() { }

        public SortDescriptor(string propertyName, ListSortDirection direction)
        {
            PropertyName = propertyName;
            Direction = direction;
        }

        public string PropertyName { get; set; }
        public ListSortDirection Direction { get; set; }
    }

    /// <summary>Keeps rows whose property compares to Value by Operator. An empty PropertyName keeps all rows.</summary>
    public class FilterDescriptor
    {
        public FilterDescriptor() { }

        public FilterDescriptor(string propertyName, FilterOperator filterOperator, object value)
        {
            PropertyName = propertyName;
            Operator = filterOperator;
            Value = value;
        }

        public string PropertyName { get; set; }
        public FilterOperator Operator { get; set; }
        public object Value { get; set; }
        public bool IsFilterEditor { get; set; }

        /// <summary>True when the row value passes this filter.</summary>
        public bool Matches(object rowValue)
        {
            if (string.IsNullOrEmpty(PropertyName) || Operator == FilterOperator.None) return true;
            var text = Convert.ToString(rowValue) ?? string.Empty;
            var valueText = Convert.ToString(Value) ?? string.Empty;
            switch (Operator)
            {
                case FilterOperator.IsNull: return rowValue == null || rowValue is DBNull;
                case FilterOperator.IsNotNull: return !(rowValue == null || rowValue is DBNull);
                case FilterOperator.StartsWith: return text.StartsWith(valueText, StringComparison.CurrentCultureIgnoreCase);
                case FilterOperator.EndsWith: return text.EndsWith(valueText, StringComparison.CurrentCultureIgnoreCase);
                case FilterOperator.Contains:
                // IsLike and IsNotLike are plain case-insensitive substring tests here, so
                // wildcard characters in Value are matched as literal text. Telerik instead reads
                // Value as a LIKE pattern.
                case FilterOperator.IsLike: return text.IndexOf(valueText, StringComparison.CurrentCultureIgnoreCase) >= 0;
                case FilterOperator.NotContains:
                case FilterOperator.IsNotLike: return text.IndexOf(valueText, StringComparison.CurrentCultureIgnoreCase) < 0;
            }
            int cmp = Compare(rowValue, Value);
            switch (Operator)
            {
                case FilterOperator.IsEqualTo: return cmp == 0;
                case FilterOperator.IsNotEqualTo: return cmp != 0;
                case FilterOperator.IsLessThan: return cmp < 0;
                case FilterOperator.IsLessThanOrEqualTo: return cmp <= 0;
                case FilterOperator.IsGreaterThan: return cmp > 0;
                case FilterOperator.IsGreaterThanOrEqualTo: return cmp >= 0;
                // IsContainedIn and IsNotContainedIn end up here and let every row pass in this
                // stub. Telerik instead tests the row value against the items of Value.
                default: return true;
            }
        }

        /// <summary>Compares two values, converting the second to the first's type where it can.</summary>
        public static int Compare(object a, object b)
        {
            if (a == null || a is DBNull) return b == null || b is DBNull ? 0 : -1;
            if (b == null || b is DBNull) return 1;
            if (a.GetType() != b.GetType())
            {
                try
                {
                    var type = Nullable.GetUnderlyingType(a.GetType()) ?? a.GetType();
                    b = type.IsEnum ? Enum.ToObject(type, b) : Convert.ChangeType(b, type);
                }
                catch (Exception)
                {
                    return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCultureIgnoreCase);
                }
            }
            if (a is string sa) return string.Compare(sa, (string)b, StringComparison.CurrentCultureIgnoreCase);
            if (a is IComparable c) return c.CompareTo(b);
            return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCultureIgnoreCase);
        }
    }

    /// <summary>A list that tells its owner when it changes.</summary>
    public class NotifyingCollection<T> : Collection<T>
    {
        public event EventHandler CollectionChanged;

        public void AddRange(params T[] items)
        {
            foreach (var item in items) base.InsertItem(Count, item);
            CollectionChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); CollectionChanged?.Invoke(this, EventArgs.Empty); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); CollectionChanged?.Invoke(this, EventArgs.Empty); }
        protected override void SetItem(int index, T item) { base.SetItem(index, item); CollectionChanged?.Invoke(this, EventArgs.Empty); }
        protected override void ClearItems() { base.ClearItems(); CollectionChanged?.Invoke(this, EventArgs.Empty); }
    }

    public class SortDescriptorCollection : NotifyingCollection<SortDescriptor>
    {
        public void Add(string propertyName, ListSortDirection direction) => Add(new SortDescriptor(propertyName, direction));
    }

    public class FilterDescriptorCollection : NotifyingCollection<FilterDescriptor>
    {
        public void Add(string propertyName, FilterOperator filterOperator, object value) => Add(new FilterDescriptor(propertyName, filterOperator, value));
    }
}
