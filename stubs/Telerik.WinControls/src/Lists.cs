// Stand-in for the list controls of Telerik UI for WinForms: RadDropDownList (with item filters),
// RadListControl, RadCheckedListBox, RadCheckedDropDownList and RadTreeView (relational binding).
// Built on System.Windows.Forms ComboBox, ListBox, CheckedListBox and TreeView.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Telerik.WinControls.Data;
using Telerik.WinControls.Enumerations;

namespace Telerik.WinControls.UI
{
    /// <summary>Reads list items' members by name.</summary>
    internal static class ListBinding
    {
        /// <summary>
        /// Binds WinForms combo, list, checked-list and tree controls to data sources, reading each
        /// item's members by name through TypeDescriptor in ListBinding. The checked lists write
        /// checks back to CheckedMember and reload when their IBindingList changes. RadDropDownList
        /// builds a filtered copy of its source when Filter or FilterExpression is set, and
        /// RadTreeView rebuilds its nodes level by level from DataSource and its RelationBindings.
        /// </summary>
        public static object Member(object item, string member)
        {
            if (item == null || string.IsNullOrEmpty(member)) return item;
            var property = TypeDescriptor.GetProperties(item).Find(member, true);
            return property == null ? null : property.GetValue(item);
        }

        public static void SetMember(object item, string member, object value)
        {
            if (item == null || string.IsNullOrEmpty(member)) return;
            var property = TypeDescriptor.GetProperties(item).Find(member, true);
            if (property == null || property.IsReadOnly) return;
            try
            {
                property.SetValue(item, value);
            }
            catch (ArgumentException)
            {
            }
        }

        public static IEnumerable<object> Items(object source)
        {
            if (source is IListSource listSource) source = listSource.GetList();
            if (source is IEnumerable enumerable && !(source is string))
            {
                foreach (var item in enumerable) yield return item;
            }
        }

        public static bool IsChecked(object value)
        {
            switch (value)
            {
                case bool b: return b;
                case ToggleState t: return t == ToggleState.On;
                case CheckState c: return c == CheckState.Checked;
                case string s: return s == "Y" || s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase);
                case null: return false;
                default:
                    try { return Convert.ToBoolean(value, CultureInfo.InvariantCulture); }
                    catch (Exception) { return false; }
            }
        }
    }

    /// <summary>An item of a list control: the bound object with its text and value.</summary>
    public class RadListDataItem
    {
        public RadListDataItem() { }
        public RadListDataItem(string text) { Text = text; }
        public RadListDataItem(string text, object value) { Text = text; Value = value; }

        public object DataBoundItem { get; internal set; }
        public string Text { get; set; }
        public object Value { get; set; }
        public object Tag { get; set; }
        public bool Selected { get; set; }
        public bool Enabled { get; set; } = true;
        public override string ToString() => Text ?? string.Empty;
    }

    public class RadCheckedListDataItem : RadListDataItem
    {
        internal Action<RadCheckedListDataItem> CheckedChangedCallback { get; set; }
        private bool _checked;

        public bool Checked
        {
            get => _checked;
            set
            {
                if (_checked == value) return;
                _checked = value;
                CheckedChangedCallback?.Invoke(this);
            }
        }
    }

    public class RadCheckedListDataItemEventArgs : EventArgs
    {
        public RadCheckedListDataItemEventArgs(RadCheckedListDataItem item) { Item = item; }
        public RadCheckedListDataItem Item { get; }
    }

    public delegate void RadCheckedListDataItemEventHandler(object sender, RadCheckedListDataItemEventArgs e);
    public delegate void ToolTipTextNeededEventHandler(object sender, ToolTipTextNeededEventArgs e);

    #region Drop-down list

    /// <summary>
    /// A drop-down list bound to DataSource. Filter (a predicate on the items) or FilterExpression
    /// ("Member op value" joined by AND) narrows the items shown. SelectedValue is the item itself
    /// when no ValueMember is set; setting it selects the matching item, or none (NullText shown).
    /// </summary>
    public class RadDropDownList : ComboBox, RadControl, ISupportInitialize
    {
        private RadElement _root;
        private string _toolTipText;
        private object _source;
        private Predicate<RadListDataItem> _filter;
        private string _filterExpression;
        private bool _quiet;
        /// <summary>
        /// Only stored: no theme is applied in this stub, unlike Telerik's controls, where setting
        /// ThemeName restyles the control.
        /// </summary>
        public string ThemeName { get; set; }
        public RadElement RootElement => _root ?? (_root = new RadElement { OwnerControl = this });
        public void BeginInit() { }
        public void EndInit() { }

        public RadDropDownList()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            AutoCompleteSource = AutoCompleteSource.ListItems;
            FormattingEnabled = true;
            // A cleared list writes null to its bound value: the binding's own null, DBNull, fits
            // no object property.
            DataBindings.CollectionChanged += (s, e) =>
            {
                if (e.Element is Binding binding && binding.PropertyName == nameof(SelectedValue)) binding.DataSourceNullValue = null;
            };
        }

        public string NullText { get; set; }
        /// <summary>
        /// DropDownAnimationEnabled and ShowItemToolTips are only stored in this stub and change
        /// nothing, whereas Telerik's list animates its drop-down and shows item tool tips when
        /// they are set.
        /// </summary>
        public bool DropDownAnimationEnabled { get; set; }
        public bool ShowItemToolTips { get; set; }

        public int DefaultItemsCountInDropDown
        {
            get => MaxDropDownItems;
            set => MaxDropDownItems = Math.Max(1, Math.Min(100, value));
        }

        public string ToolTipText
        {
            get => _toolTipText;
            set { _toolTipText = value; SharedToolTip.Set(this, value); }
        }

        [Bindable(true)]
        [AttributeProvider(typeof(IListSource))]
        public new object DataSource
        {
            get => _source;
            set
            {
                _source = value;
                ApplyView();
            }
        }

        public Predicate<RadListDataItem> Filter
        {
            get => _filter;
            set { _filter = value; ApplyView(); }
        }

        public string FilterExpression
        {
            get => _filterExpression;
            set { _filterExpression = value; ApplyView(); }
        }

        public bool IsFilterActive => _filter != null || !string.IsNullOrEmpty(_filterExpression);

        /// <summary>
        /// The selected item's ValueMember (the item itself without one). A value no item has
        /// (null too) clears the selection, so what is shown and a bound value stay in step.
        /// </summary>
        [Bindable(true)]
        public new object SelectedValue
        {
            get => base.SelectedValue;
            set
            {
                if (DataManager == null) return;
                int index = -1;
                for (int i = 0; i < Items.Count && index < 0; i++)
                {
                    if (Equals(value, ListBinding.Member(Items[i], ValueMember))) index = i;
                }
                SelectedIndex = index;
            }
        }

        public override int SelectedIndex
        {
            get => base.SelectedIndex;
            set
            {
                // A bound list clears only from its first row: from another, the list's position
                // moves to the first row and selects it again. It is moved there quietly first.
                if (value < 0 && DataManager != null && DataManager.Position > 0)
                {
                    _quiet = true;
                    try { DataManager.Position = 0; }
                    finally { _quiet = false; }
                }
                base.SelectedIndex = value;
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (_quiet) return;
            base.OnSelectedIndexChanged(e);
            Invalidate();
        }

        protected override void OnSelectedValueChanged(EventArgs e)
        {
            if (!_quiet) base.OnSelectedValueChanged(e);
        }

        /// <summary>
        /// Items show their DisplayMember even when it is not browsable, as Telerik's do; the
        /// WinForms list looks among browsable properties only.
        /// </summary>
        protected override void OnFormat(ListControlConvertEventArgs e)
        {
            if (!string.IsNullOrEmpty(DisplayMember) && e.ListItem != null)
                e.Value = Convert.ToString(ListBinding.Member(e.ListItem, DisplayMember), CultureInfo.CurrentCulture);
            base.OnFormat(e);
        }

        /// <summary>With nothing selected, the list shows its NullText.</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (SelectedIndex >= 0 || DropDownStyle != ComboBoxStyle.DropDownList || string.IsNullOrEmpty(NullText)) return;
            TextRenderer.DrawText(e.Graphics, NullText, Font, new Rectangle(3, 0, Width - 20, Height), Focused ? SystemColors.HighlightText : SystemColors.GrayText,
                TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis);
        }

        /// <summary>The selected item as a list item, or null.</summary>
        public RadListDataItem SelectedListItem => SelectedItem == null ? null : MakeItem(SelectedItem);

        private RadListDataItem MakeItem(object item)
        {
            return new RadListDataItem
            {
                DataBoundItem = item,
                Text = Convert.ToString(ListBinding.Member(item, DisplayMember), CultureInfo.CurrentCulture),
                Value = ListBinding.Member(item, ValueMember)
            };
        }

        private void ApplyView()
        {
            if (_source == null)
            {
                base.DataSource = null;
                return;
            }
            if (!IsFilterActive)
            {
                base.DataSource = _source is IList || _source is IListSource ? _source : ListBinding.Items(_source).ToList();
                return;
            }
            var previous = string.IsNullOrEmpty(ValueMember) ? SelectedItem : SelectedValue;
            var itemType = ListBindingHelper.GetListItemType(_source) ?? typeof(object);
            var list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(itemType));
            var conditions = ParseExpression(_filterExpression);
            foreach (var item in ListBinding.Items(_source))
            {
                if (_filter != null && !_filter(MakeItem(item))) continue;
                if (conditions.Any(c => !c.Matches(ListBinding.Member(item, c.PropertyName)))) continue;
                list.Add(item);
            }
            base.DataSource = list;
            if (previous != null)
            {
                if (string.IsNullOrEmpty(ValueMember)) { if (list.Contains(previous)) SelectedItem = previous; }
                else SelectedValue = previous;
            }
        }

        private static List<FilterDescriptor> ParseExpression(string expression)
        {
            var result = new List<FilterDescriptor>();
            if (string.IsNullOrWhiteSpace(expression)) return result;
            // Only simple conditions joined by AND are read, and a part of any other shape is
            // skipped, so it filters nothing; Telerik's filter expressions also accept OR.
            foreach (var part in Regex.Split(expression, @"\s+AND\s+", RegexOptions.IgnoreCase))
            {
                var m = Regex.Match(part.Trim(), @"^\[?(\w+)\]?\s*(<=|>=|<>|!=|=|<|>|LIKE)\s*(.+)$", RegexOptions.IgnoreCase);
                if (!m.Success) continue;
                var text = m.Groups[3].Value.Trim();
                object value = text.StartsWith("'") && text.EndsWith("'") && text.Length >= 2 ? (object)text.Substring(1, text.Length - 2) : text;
                if (value is string s && decimal.TryParse(s, NumberStyles.Any, CultureInfo.InvariantCulture, out var d) && !text.StartsWith("'")) value = d;
                FilterOperator op;
                switch (m.Groups[2].Value.ToUpperInvariant())
                {
                    case "<=": op = FilterOperator.IsLessThanOrEqualTo; break;
                    case ">=": op = FilterOperator.IsGreaterThanOrEqualTo; break;
                    case "<": op = FilterOperator.IsLessThan; break;
                    case ">": op = FilterOperator.IsGreaterThan; break;
                    case "<>":
                    case "!=": op = FilterOperator.IsNotEqualTo; break;
                    case "LIKE": op = FilterOperator.Contains; value = Convert.ToString(value).Trim('%', '*'); break;
                    default: op = FilterOperator.IsEqualTo; break;
                }
                result.Add(new FilterDescriptor(m.Groups[1].Value, op, value));
            }
            return result;
        }
    }

    #endregion

    /// <summary>A list box bound to DataSource.</summary>
    public class RadListControl : ListBox, RadControl, ISupportInitialize
    {
        private RadElement _root;
        private string _toolTipText;
        public string ThemeName { get; set; }
        public RadElement RootElement => _root ?? (_root = new RadElement { OwnerControl = this });
        public void BeginInit() { }
        public void EndInit() { }

        public string ToolTipText
        {
            get => _toolTipText;
            set { _toolTipText = value; SharedToolTip.Set(this, value); }
        }
    }

    #region Checked list box

    /// <summary>An item of a RadCheckedListBox.</summary>
    public class ListViewDataItem
    {
        private readonly RadCheckedListBox _owner;
        private ToggleState _checkState;

        internal ListViewDataItem(RadCheckedListBox owner, object item, string text, object value, bool isChecked)
        {
            _owner = owner;
            DataBoundItem = item;
            Text = text;
            Value = value;
            _checkState = isChecked ? ToggleState.On : ToggleState.Off;
        }

        public object DataBoundItem { get; }
        public string Text { get; }
        public object Value { get; }
        public object Tag { get; set; }

        public ToggleState CheckState
        {
            get => _checkState;
            set
            {
                if (_checkState == value) return;
                _checkState = value;
                _owner.OnItemCheckChanged(this);
            }
        }

        public bool Checked
        {
            get => _checkState == ToggleState.On;
            set => CheckState = value ? ToggleState.On : ToggleState.Off;
        }

        public override string ToString() => Text ?? string.Empty;
    }

    public class ListViewItemEventArgs : EventArgs
    {
        public ListViewItemEventArgs(ListViewDataItem item) { Item = item; }
        public ListViewDataItem Item { get; }
    }

    public delegate void ListViewItemEventHandler(object sender, ListViewItemEventArgs e);

    public class ListViewDataItemCollection : IEnumerable<ListViewDataItem>
    {
        private readonly List<ListViewDataItem> _items;

        internal ListViewDataItemCollection(List<ListViewDataItem> items) { _items = items; }

        public int Count => _items.Count;
        public ListViewDataItem this[int index] => _items[index];
        public IEnumerator<ListViewDataItem> GetEnumerator() => _items.ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>The checked items of a RadCheckedListBox at the time it was read.</summary>
    public class ListViewCheckedItemCollection : IEnumerable<ListViewDataItem>
    {
        private readonly List<ListViewDataItem> _items;

        internal ListViewCheckedItemCollection(IEnumerable<ListViewDataItem> items) { _items = items.ToList(); }

        public int Count => _items.Count;
        public ListViewDataItem this[int index] => _items[index];
        public IEnumerator<ListViewDataItem> GetEnumerator() => _items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>A list of check boxes bound to DataSource; CheckedMember reads and writes each item's check.</summary>
    public class RadCheckedListBox : Control, RadControl, ISupportInitialize
    {
        private RadElement _root;
        private readonly CheckedListBox _list = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, IntegralHeight = false };
        private readonly List<ListViewDataItem> _items = new List<ListViewDataItem>();
        private object _dataSource;
        private IBindingList _bindingList;
        private string _displayMember;
        private string _checkedMember;
        private bool _syncing;
        public string ThemeName { get; set; }
        public RadElement RootElement => _root ?? (_root = new RadElement { OwnerControl = this });
        public void BeginInit() { }
        public void EndInit() { }

        public event ListViewItemEventHandler ItemCheckedChanged;

        public RadCheckedListBox()
        {
            Items = new ListViewDataItemCollection(_items);
            _list.ItemCheck += List_ItemCheck;
            Controls.Add(_list);
        }

        public ListViewDataItemCollection Items { get; }
        public ListViewCheckedItemCollection CheckedItems => new ListViewCheckedItemCollection(_items.Where(i => i.Checked));
        /// <summary>
        /// AllowRemove through AutoScroll are only stored in this stub and change nothing, while in
        /// Telerik's RadCheckedListBox they change how the list behaves and looks.
        /// </summary>
        public bool AllowRemove { get; set; }
        public CheckOnClickMode CheckOnClickMode { get; set; }
        public ScrollState HorizontalScrollState { get; set; }
        public ScrollState VerticalScrollState { get; set; }
        public bool SelectLastAddedItem { get; set; }
        public bool ShowColumnHeaders { get; set; }
        public bool AutoScroll { get; set; }
        public string ValueMember { get; set; }

        public string DisplayMember { get => _displayMember; set { _displayMember = value; Reload(); } }
        public string CheckedMember { get => _checkedMember; set { _checkedMember = value; Reload(); } }

        [Bindable(true)]
        public object DataSource
        {
            get => _dataSource;
            set
            {
                if (_bindingList != null) _bindingList.ListChanged -= BindingList_ListChanged;
                _dataSource = value;
                _bindingList = (value is IListSource s ? s.GetList() : value) as IBindingList;
                if (_bindingList != null) _bindingList.ListChanged += BindingList_ListChanged;
                Reload();
            }
        }

        private void BindingList_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (!_syncing) Reload();
        }

        private void Reload()
        {
            _syncing = true;
            try
            {
                _items.Clear();
                _list.BeginUpdate();
                _list.Items.Clear();
                foreach (var item in ListBinding.Items(_dataSource))
                {
                    var text = Convert.ToString(ListBinding.Member(item, _displayMember), CultureInfo.CurrentCulture);
                    var isChecked = !string.IsNullOrEmpty(_checkedMember) && ListBinding.IsChecked(ListBinding.Member(item, _checkedMember));
                    var dataItem = new ListViewDataItem(this, item, text, ListBinding.Member(item, ValueMember), isChecked);
                    _items.Add(dataItem);
                    _list.Items.Add(dataItem, isChecked);
                }
                _list.EndUpdate();
            }
            finally
            {
                _syncing = false;
            }
        }

        private void List_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (_syncing || e.Index < 0 || e.Index >= _items.Count) return;
            _items[e.Index].CheckState = e.NewValue == CheckState.Checked ? ToggleState.On : ToggleState.Off;
        }

        protected override void OnContextMenuStripChanged(EventArgs e)
        {
            _list.ContextMenuStrip = ContextMenuStrip;
            base.OnContextMenuStripChanged(e);
        }

        internal void OnItemCheckChanged(ListViewDataItem item)
        {
            var index = _items.IndexOf(item);
            _syncing = true;
            try
            {
                if (index >= 0 && _list.GetItemChecked(index) != item.Checked) _list.SetItemChecked(index, item.Checked);
                if (!string.IsNullOrEmpty(_checkedMember)) ListBinding.SetMember(item.DataBoundItem, _checkedMember, item.Checked);
            }
            finally
            {
                _syncing = false;
            }
            ItemCheckedChanged?.Invoke(this, new ListViewItemEventArgs(item));
        }
    }

    #endregion

    #region Checked drop-down list

    public class RadCheckedListDataItemCollection : IEnumerable<RadCheckedListDataItem>
    {
        private readonly List<RadCheckedListDataItem> _items;

        internal RadCheckedListDataItemCollection(List<RadCheckedListDataItem> items) { _items = items; }

        public int Count => _items.Count;
        public RadCheckedListDataItem this[int index] => _items[index];
        public IEnumerator<RadCheckedListDataItem> GetEnumerator() => _items.ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>The checked items; Clear unchecks them all.</summary>
    public class CheckedItemCollection : IEnumerable<RadCheckedListDataItem>
    {
        private readonly List<RadCheckedListDataItem> _items;

        internal CheckedItemCollection(List<RadCheckedListDataItem> items) { _items = items; }

        public int Count => _items.Count(i => i.Checked);

        public void Clear()
        {
            foreach (var item in _items.Where(i => i.Checked).ToList()) item.Checked = false;
        }

        public IEnumerator<RadCheckedListDataItem> GetEnumerator() => _items.Where(i => i.Checked).ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>
    /// A box listing the checked items' texts; its button drops down the items with check boxes.
    /// CheckedMember reads and writes each bound item's check.
    /// </summary>
    public class RadCheckedDropDownList : Control, RadControl, ISupportInitialize
    {
        private RadElement _root;
        private readonly TextBox _display = new TextBox { ReadOnly = true, Dock = DockStyle.Fill, BackColor = SystemColors.Window };
        private readonly Button _button = new Button { Text = "▾", Dock = DockStyle.Right, Width = 20 };
        private readonly CheckedListBox _list = new CheckedListBox { CheckOnClick = true, IntegralHeight = false, BorderStyle = BorderStyle.None };
        private readonly ToolStripDropDown _dropDown = new ToolStripDropDown { Padding = Padding.Empty };
        private readonly ToolTip _toolTip = new ToolTip();
        private readonly List<RadCheckedListDataItem> _items = new List<RadCheckedListDataItem>();
        private object _dataSource;
        private IBindingList _bindingList;
        private string _displayMember;
        private string _checkedMember;
        private bool _syncing;
        public string ThemeName { get; set; }
        public RadElement RootElement => _root ?? (_root = new RadElement { OwnerControl = this });
        public void BeginInit() { }
        public void EndInit() { }

        public event RadCheckedListDataItemEventHandler ItemCheckedChanged;
        public event ToolTipTextNeededEventHandler ToolTipTextNeeded;

        public RadCheckedDropDownList()
        {
            Items = new RadCheckedListDataItemCollection(_items);
            CheckedItems = new CheckedItemCollection(_items);
            _dropDown.Items.Add(new ToolStripControlHost(_list) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false });
            _list.ItemCheck += List_ItemCheck;
            _button.Click += (s, e) => ShowDropDown();
            _display.Click += (s, e) => ShowDropDown();
            _display.MouseHover += (s, e) => ShowToolTip();
            Controls.Add(_display);
            Controls.Add(_button);
            Size = new Size(150, 22);
            UpdateText();
        }

        public RadCheckedListDataItemCollection Items { get; }
        public CheckedItemCollection CheckedItems { get; }
        public string ValueMember { get; set; }
        /// <summary>
        /// ShowCheckAllItems and DropDownAnimationEnabled are only stored here: no check-all item
        /// is added and the drop-down is not animated, as they would be in Telerik's control.
        /// </summary>
        public bool ShowCheckAllItems { get; set; }
        public bool DropDownAnimationEnabled { get; set; }
        public int DefaultItemsCountInDropDown { get; set; } = 6;
        public string NullText { get => _nullText; set { _nullText = value; UpdateText(); } }
        private string _nullText;

        public string DisplayMember { get => _displayMember; set { _displayMember = value; Reload(); } }
        public string CheckedMember { get => _checkedMember; set { _checkedMember = value; Reload(); } }

        [Bindable(true)]
        public object DataSource
        {
            get => _dataSource;
            set
            {
                if (_bindingList != null) _bindingList.ListChanged -= BindingList_ListChanged;
                _dataSource = value;
                _bindingList = (value is IListSource s ? s.GetList() : value) as IBindingList;
                if (_bindingList != null) _bindingList.ListChanged += BindingList_ListChanged;
                Reload();
            }
        }

        public override string Text
        {
            get => _display.Text;
            set { }
        }

        private void BindingList_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (!_syncing) Reload();
        }

        private void Reload()
        {
            _syncing = true;
            try
            {
                _items.Clear();
                _list.Items.Clear();
                foreach (var item in ListBinding.Items(_dataSource))
                {
                    var dataItem = new RadCheckedListDataItem
                    {
                        DataBoundItem = item,
                        Text = Convert.ToString(ListBinding.Member(item, _displayMember), CultureInfo.CurrentCulture),
                        Value = ListBinding.Member(item, ValueMember)
                    };
                    dataItem.Checked = !string.IsNullOrEmpty(_checkedMember) && ListBinding.IsChecked(ListBinding.Member(item, _checkedMember));
                    dataItem.CheckedChangedCallback = OnItemChecked;
                    _items.Add(dataItem);
                    _list.Items.Add(dataItem, dataItem.Checked);
                }
            }
            finally
            {
                _syncing = false;
            }
            UpdateText();
        }

        private void List_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (_syncing || e.Index < 0 || e.Index >= _items.Count) return;
            _items[e.Index].Checked = e.NewValue == CheckState.Checked;
        }

        private void OnItemChecked(RadCheckedListDataItem item)
        {
            var index = _items.IndexOf(item);
            _syncing = true;
            try
            {
                if (index >= 0 && _list.GetItemChecked(index) != item.Checked) _list.SetItemChecked(index, item.Checked);
                if (!string.IsNullOrEmpty(_checkedMember)) ListBinding.SetMember(item.DataBoundItem, _checkedMember, item.Checked);
            }
            finally
            {
                _syncing = false;
            }
            UpdateText();
            ItemCheckedChanged?.Invoke(this, new RadCheckedListDataItemEventArgs(item));
        }

        private void UpdateText()
        {
            var text = string.Join("; ", _items.Where(i => i.Checked).Select(i => i.Text));
            _display.Text = text.Length == 0 ? (_nullText ?? string.Empty) : text;
            _display.ForeColor = text.Length == 0 ? SystemColors.GrayText : SystemColors.WindowText;
        }

        private void ShowDropDown()
        {
            if (!Enabled) return;
            var rows = Math.Max(1, Math.Min(DefaultItemsCountInDropDown, Math.Max(1, _items.Count)));
            _list.Size = new Size(Width, rows * (_list.ItemHeight + 2) + 4);
            _dropDown.Items[0].Size = _list.Size;
            _dropDown.Show(this, new Point(0, Height));
        }

        private void ShowToolTip()
        {
            var args = new ToolTipTextNeededEventArgs(this, _display.Text);
            ToolTipTextNeeded?.Invoke(this, args);
            if (!string.IsNullOrEmpty(args.ToolTipText))
            {
                _toolTip.Show(args.ToolTipText, _display, args.Offset.Width, _display.Height + args.Offset.Height, 4000);
            }
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            _display.Enabled = _button.Enabled = Enabled;
            base.OnEnabledChanged(e);
        }
    }

    #endregion

    #region Tree view

    public class RadTreeNode : TreeNode
    {
        public RadTreeNode() { }
        public RadTreeNode(string text) : base(text) { }

        public object DataBoundItem { get; internal set; }
        public object Value { get; set; }
    }

    public class RadTreeViewEventArgs : EventArgs
    {
        public RadTreeViewEventArgs(RadTreeNode node) { Node = node; }
        public RadTreeNode Node { get; }
    }

    public class RadTreeViewCancelEventArgs : CancelEventArgs
    {
        public RadTreeViewCancelEventArgs(RadTreeNode node) { Node = node; }
        public RadTreeNode Node { get; }
    }

    public class TreeNodeImageElement : RadElement
    {
        public Image Image { get; set; }
    }

    public class TreeNodeElement : RadElement
    {
        public TreeNodeImageElement ImageElement { get; } = new TreeNodeImageElement();
    }

    public class TreeNodeFormattingEventArgs : EventArgs
    {
        public TreeNodeFormattingEventArgs(RadTreeNode node, TreeNodeElement element) { Node = node; NodeElement = element; }
        public RadTreeNode Node { get; }
        public TreeNodeElement NodeElement { get; }
    }

    public delegate void RadTreeViewEventHandler(object sender, RadTreeViewEventArgs e);
    public delegate void RadTreeViewCancelEventHandler(object sender, RadTreeViewCancelEventArgs e);
    public delegate void TreeNodeFormattingEventHandler(object sender, TreeNodeFormattingEventArgs e);

    /// <summary>One level below the tree's top level: its items hang under the parent whose ParentMember equals their ChildMember.</summary>
    public class RelationBinding
    {
        public RelationBinding(object dataSource, string displayMember, string parentMember, string childMember, string valueMember)
        {
            DataSource = dataSource;
            DisplayMember = displayMember;
            ParentMember = parentMember;
            ChildMember = childMember;
            ValueMember = valueMember;
        }

        public object DataSource { get; }
        public string DisplayMember { get; }
        public string ParentMember { get; }
        public string ChildMember { get; }
        public string ValueMember { get; }
    }

    public class RelationBindingCollection : NotifyingCollection<RelationBinding>
    {
        public void Add(object dataSource, string displayMember, string parentMember, string childMember, string valueMember)
        {
            Add(new RelationBinding(dataSource, displayMember, parentMember, childMember, valueMember));
        }
    }

    /// <summary>
    /// A tree bound to DataSource (top level) and RelationBindings (one per level below it).
    /// </summary>
    public class RadTreeView : TreeView, RadControl, ISupportInitialize
    {
        private RadElement _root;
        private object _dataSource;
        private string _displayMember;
        private readonly List<IBindingList> _watched = new List<IBindingList>();
        public string ThemeName { get; set; }
        public RadElement RootElement => _root ?? (_root = new RadElement { OwnerControl = this });
        public void BeginInit() { }
        public void EndInit() { }

        public event RadTreeViewEventHandler SelectedNodeChanged;
        public event RadTreeViewCancelEventHandler SelectedNodeChanging;
        public event TreeNodeFormattingEventHandler NodeFormatting;

        public RadTreeView()
        {
            HideSelection = false;
            RelationBindings.CollectionChanged += (s, e) => Rebuild();
        }

        public RelationBindingCollection RelationBindings { get; } = new RelationBindingCollection();
        public string ValueMember { get; set; }
        /// <summary>
        /// Only stored in this stub; Telerik's tree uses it to space its nodes.
        /// </summary>
        public int SpacingBetweenNodes { get; set; }

        public string DisplayMember { get => _displayMember; set { _displayMember = value; Rebuild(); } }

        [Bindable(true)]
        public object DataSource
        {
            get => _dataSource;
            set { _dataSource = value; Rebuild(); }
        }

        public new RadTreeNode SelectedNode
        {
            get => base.SelectedNode as RadTreeNode;
            set => base.SelectedNode = value;
        }

        protected override void OnBeforeSelect(TreeViewCancelEventArgs e)
        {
            base.OnBeforeSelect(e);
            var args = new RadTreeViewCancelEventArgs(e.Node as RadTreeNode);
            SelectedNodeChanging?.Invoke(this, args);
            if (args.Cancel) e.Cancel = true;
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            SelectedNodeChanged?.Invoke(this, new RadTreeViewEventArgs(e.Node as RadTreeNode));
        }

        private void Watch(object source)
        {
            var list = (source is IListSource s ? s.GetList() : source) as IBindingList;
            if (list == null || _watched.Contains(list)) return;
            list.ListChanged += (sender, e) => { if (IsHandleCreated) BeginInvoke((Action)Rebuild); else Rebuild(); };
            _watched.Add(list);
        }

        private void Rebuild()
        {
            var selected = SelectedNode?.DataBoundItem;
            BeginUpdate();
            Nodes.Clear();
            ImageList = null;
            Watch(_dataSource);
            foreach (var relation in RelationBindings) Watch(relation.DataSource);
            var level = new List<RadTreeNode>();
            foreach (var item in ListBinding.Items(_dataSource))
            {
                var node = CreateNode(item, _displayMember, ValueMember);
                Nodes.Add(node);
                level.Add(node);
            }
            foreach (var relation in RelationBindings)
            {
                var children = ListBinding.Items(relation.DataSource).ToList();
                var next = new List<RadTreeNode>();
                foreach (var parent in level)
                {
                    var key = ListBinding.Member(parent.DataBoundItem, relation.ParentMember);
                    foreach (var child in children.Where(c => Equals(Normalize(ListBinding.Member(c, relation.ChildMember)), Normalize(key))))
                    {
                        var node = CreateNode(child, relation.DisplayMember, relation.ValueMember);
                        parent.Nodes.Add(node);
                        next.Add(node);
                    }
                }
                level = next;
            }
            EndUpdate();
            if (selected != null) SelectedNode = FindNode(Nodes, selected);
        }

        private static object Normalize(object value)
        {
            if (value == null) return null;
            var type = value.GetType();
            if (type.IsEnum || value is int || value is long || value is short || value is byte || value is uint || value is ulong) return Convert.ToInt64(value, CultureInfo.InvariantCulture);
            return value;
        }

        private static RadTreeNode FindNode(TreeNodeCollection nodes, object item)
        {
            foreach (RadTreeNode node in nodes)
            {
                if (ReferenceEquals(node.DataBoundItem, item)) return node;
                var found = FindNode(node.Nodes, item);
                if (found != null) return found;
            }
            return null;
        }

        private RadTreeNode CreateNode(object item, string displayMember, string valueMember)
        {
            var node = new RadTreeNode(Convert.ToString(ListBinding.Member(item, displayMember), CultureInfo.CurrentCulture))
            {
                DataBoundItem = item,
                Value = ListBinding.Member(item, valueMember)
            };
            var args = new TreeNodeFormattingEventArgs(node, new TreeNodeElement());
            // Raised once per node while the tree is built, and only the image set on the element
            // is used; Telerik raises NodeFormatting whenever a node's element is formatted for
            // display.
            NodeFormatting?.Invoke(this, args);
            var image = args.NodeElement.ImageElement.Image;
            if (image != null)
            {
                if (ImageList == null)
                {
                    // Image 0 is blank: nodes without an image of their own show nothing.
                    ImageList = new ImageList { ColorDepth = ColorDepth.Depth32Bit, ImageSize = new Size(Math.Min(256, image.Width), Math.Min(256, image.Height)) };
                    ImageList.Images.Add("none", new Bitmap(image.Width, image.Height));
                }
                var key = "img" + ImageList.Images.Count;
                ImageList.Images.Add(key, image);
                node.ImageKey = key;
                node.SelectedImageKey = key;
            }
            return node;
        }
    }

    #endregion
}
