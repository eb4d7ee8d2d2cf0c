/*
 * Holds one configurable trading shortcut: a modifier and key combination paired with the order
 * parameters it carries, exposed as bindable properties. Each setter stores its value and raises
 * PropertyChanged only when the value actually differs. Modifiers and Key also announce
 * ShortcutKeyString, because that display text is computed from them on every read. Copy and the
 * copying constructor go through the same setters, so listeners see only the values that really
 * change.
 */
using Prironor.Common.Utilities;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;

namespace Prironor.Common.Config
{
    public class ShortcutKeyTradeItem : INotifyPropertyChanged
    {
        private static readonly string CtrlKey = "Ctrl";
        private static readonly string AltKey = "Alt";
        private static readonly string ShiftKey = "Shift";
        /// <summary>
        /// Keyed by the upper-cased names "CTRL", "ALT" and "SHIFT", so any lookup must upper-case
        /// its input first or it will miss.
        /// </summary>
        private static readonly Dictionary<string, ModifierKeys> ModifierKeyDict =
            new Dictionary<string, ModifierKeys>()
            {
                {CtrlKey.ToUpper(),ModifierKeys.Control},
                {AltKey.ToUpper(),ModifierKeys.Alt},
                {ShiftKey.ToUpper(),ModifierKeys.Shift}
            };

        public event PropertyChangedEventHandler PropertyChanged;
        public void RaisePropertyChanged(string propertyName)
        {
            // With no subscribers the event is null, so raising is skipped rather than throwing.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// A new item has no shortcut assigned; MoreTick is not set here and keeps the int default
        /// of 0.
        /// </summary>
        public ShortcutKeyTradeItem()
        {
            this.Modifiers = ModifierKeys.None;
            this.Key = Key.None;
            this.Action = 0;
            this.OffsetFlag = 'A';
            this.Direction = '1';
            this.PriceType = '1';
            this.OrderAmount = 1;
        }
        public ShortcutKeyTradeItem(ShortcutKeyTradeItem item)
        {
            // Runs on a fresh instance that has no subscribers yet, so the copy raises no visible
            // notifications.
            Copy(item);
        }
        /// <summary>
        /// Passing null throws on the first property read, before anything has been assigned.
        /// </summary>
        public void Copy(ShortcutKeyTradeItem item)
        {
            this.Modifiers = item.Modifiers;
            this.Key = item.Key;
            this.Action = item.Action;
            this.OffsetFlag = item.OffsetFlag;
            this.Direction = item.Direction;
            this.PriceType = item.PriceType;
            this.MoreTick = item.MoreTick;
            this.OrderAmount = item.OrderAmount;
        }

        /// <summary>
        /// These private auto-properties serve as backing storage; writing them directly skips
        /// change notification and the ShortcutKeyString update.
        /// </summary>
        private ModifierKeys modifiers { get; set; }
        public ModifierKeys Modifiers
        {
            get { return modifiers; }
            set
            {
                if (modifiers != value)
                {
                    modifiers = value;
                    this.RaisePropertyChanged("Modifiers");
                    // ShortcutKeyString has no stored state, so bound displays refresh only
                    // because of this second notification.
                    this.RaisePropertyChanged("ShortcutKeyString");
                }
            }
        }
        private Key key { get; set; }
        public Key Key
        {
            get { return key; }
            set
            {
                if (key != value)
                {
                    key = value;
                    this.RaisePropertyChanged("Key");
                    // Same reasoning as for Modifiers: the shortcut text depends on the key.
                    this.RaisePropertyChanged("ShortcutKeyString");
                }
            }
        }
        private int action { get; set; }
        public int Action
        {
            get { return action; }
            set
            {
                if (action != value)
                {
                    action = value;
                    this.RaisePropertyChanged("Action");
                }
            }
        }

        private char offsetFlag { get; set; }
        public char OffsetFlag
        {
            get { return offsetFlag; }
            set
            {
                if (offsetFlag != value)
                {
                    offsetFlag = value;
                    this.RaisePropertyChanged("OffsetFlag");
                }
            }
        }
        private char direction { get; set; }
        public char Direction
        {
            get { return direction; }
            set
            {
                if (direction != value)
                {
                    direction = value;
                    this.RaisePropertyChanged("Direction");
                }
            }
        }
        private char priceType { get; set; }
        public char PriceType
        {
            get { return priceType; }
            set
            {
                if (priceType != value)
                {
                    priceType = value;
                    this.RaisePropertyChanged("PriceType");
                }
            }
        }
        private int moreTick { get; set; }
        public int MoreTick
        {
            get { return moreTick; }
            set
            {
                if (moreTick != value)
                {
                    moreTick = value;
                    this.RaisePropertyChanged("MoreTick");
                }
            }
        }
        private int orderAmount { get; set; }
        public int OrderAmount
        {
            get { return orderAmount; }
            set
            {
                if (orderAmount != value)
                {
                    orderAmount = value;
                    this.RaisePropertyChanged("OrderAmount");
                }
            }
        }

        /// <summary>
        /// Modifiers are always emitted in the fixed order Ctrl, Alt, Shift, each followed by " +
        /// ", then the key text. For example, Control|Shift with Key.F5 gives "Ctrl + Shift + "
        /// followed by the F5 text. With Key.None, the result keeps its trailing " + ", or is empty
        /// if no modifiers are set.
        /// </summary>
        public string ShortcutKeyString
        {
            get
            {
                string result = "";
                // ModifierKeys flag values are non-negative, so any set bit makes the masked value
                // greater than zero.
                if ((modifiers & ModifierKeys.Control) > 0)
                {
                    result += CtrlKey + " + ";
                }
                if ((modifiers & ModifierKeys.Alt) > 0)
                {
                    result += AltKey + " + ";
                }
                if ((modifiers & ModifierKeys.Shift) > 0)
                {
                    result += ShiftKey + " + ";
                }
                result += KeyToStr(key);
                return result;
            }
            // Assignments are ignored; the text changes only through Modifiers and Key.
            set { }
        }
        /// <summary>
        /// Key.None maps to an empty string. Keys from NumPad0 through NumPad9, a contiguous range
        /// in the Key enum, get the prefix "NumPad " in front of the KeyCharTool text.
        /// </summary>
        private static string KeyToStr(Key key)
        {
            if (key == Key.None)
            {
                return string.Empty;
            }
            string result = KeyCharTool.KeyCodeToStr(key);
            if (key >= Key.NumPad0 && key <= Key.NumPad9)
            {
                return "NumPad " + result;
            }
            return result;
        }
    }
}
