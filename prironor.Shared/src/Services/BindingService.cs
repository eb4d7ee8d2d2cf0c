namespace prironor.Shared.Services
{
    #region [ Using ]

    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Linq.Expressions;
    using System.Reflection;
    using CustomControls;
    using Exceptions;
    using Telerik.WinControls.UI;

    #endregion

    /// <summary>
    /// Binds a control property to a data-source property named by a lambda such as () =&gt;
    /// vm.Name, so renames are checked at compile time.
    /// </summary>
    public static class BindingService
    {
        private const DataSourceUpdateMode DefaultMode = DataSourceUpdateMode.OnPropertyChanged;

        /// <summary>
        /// Also callable as control.Set(...). ignoreScreenValidation lets focus leave the control
        /// when its value cannot be written to the source; the form's own validation rules check
        /// it instead.
        /// </summary>
        public static void Set<T>(this Control control, string controlProperty, object classDataSource,
            Expression<Func<T>> classProperty, DataSourceUpdateMode updateMode = DefaultMode, bool allowFormatting = true,
            bool ignoreScreenValidation = false)
        {

            var propertyInfo = GetPropertyInfo(classProperty);

            try
            {
                // Only the property name is taken from the lambda. The binding itself is made
                // against classDataSource, not against the object the lambda captures. A cleared
                // control writes null to a property of a reference or nullable type, as the framework's binding
                // does; Mono's would write DBNull, which such a property refuses. Mono also writes
                // the control's value back while the binding is added ("" over a null text), so a
                // record only shown counted as edited: the binding updates its source once added.
                var binding = new Binding(controlProperty, classDataSource, propertyInfo.Name) { FormattingEnabled = allowFormatting, DataSourceUpdateMode = DataSourceUpdateMode.Never,
                    DataSourceNullValue = propertyInfo.PropertyType.IsValueType && Nullable.GetUnderlyingType(propertyInfo.PropertyType) == null ? DBNull.Value : null };
                control.DataBindings.Add(binding);
                binding.DataSourceUpdateMode = updateMode;
                ReadOnSourceChange(binding, classDataSource, propertyInfo.Name);
                if (ignoreScreenValidation)
                {
                    binding.BindingComplete += (sender, e) =>
                    {
                        if (e.BindingCompleteContext == BindingCompleteContext.DataSourceUpdate)
                        {
                            e.Cancel = false;
                        }
                    };
                }
            }
            catch (Exception ex)
            {
                var msg = $"Unable to bind property {propertyInfo.Name}\n\n" + ex.Message;
                // Any binding failure is rethrown as BindingServiceException with the property
                // name added; the original exception is kept only as message text.
                throw new BindingServiceException(msg);
            }

            SetAttributes(control, propertyInfo);
        }

        /// <summary>
        /// Same as above, except nullValue is what the control shows when the source value is null
        /// or DBNull.
        /// </summary>
        public static void Set<T>(Control control, string controlProperty, object classDataSource,
            Expression<Func<T>> classProperty, object nullValue, DataSourceUpdateMode updateMode = DefaultMode, bool allowFormatting = true)
        {
            var propertyInfo = GetPropertyInfo(classProperty);

            try
            {
                var binding = control.DataBindings.Add(controlProperty, classDataSource, propertyInfo.Name, allowFormatting, updateMode, nullValue);
                ReadOnSourceChange(binding, classDataSource, propertyInfo.Name);
            }
            catch (Exception ex)
            {
                var msg = $"Unable to bind property {propertyInfo.Name}\n\n" + ex.Message;
                throw new BindingServiceException(msg);
            }

            SetAttributes(control, propertyInfo);
        }

        /// <summary>
        /// Also callable as control.SetOneWay(...).
        /// </summary>
        public static void SetOneWay<T>(this Control control, string controlProperty, object classDataSource, Expression<Func<T>> classProperty)
        {
            var propertyInfo = GetPropertyInfo(classProperty);

            try
            {
                // Formatting is off and the source is never updated, so edits in the control do
                // not flow back to the data.
                var binding = control.DataBindings.Add(controlProperty, classDataSource, propertyInfo.Name, false, DataSourceUpdateMode.Never);
                ReadOnSourceChange(binding, classDataSource, propertyInfo.Name);
            }
            catch (Exception ex)
            {
                var msg = $"Unable to bind one-way property {propertyInfo.Name}\n\n" + ex.Message;
                throw new BindingServiceException(msg);
            }

            SetAttributes(control, propertyInfo);
        }

        /// <summary>
        /// Same as Set, with the control property named by a lambda such as p =&gt; p.Value.
        /// </summary>
        public static void Set<TControl, TValue, T>(TControl control, Expression<Func<TControl, TValue>> controlProperty,
            object classDataSource, Expression<Func<T>> classProperty) where TControl : Control
        {
            Set(control, GetControlPropertyName(controlProperty), classDataSource, classProperty);
        }

        /// <summary>
        /// Same as SetOneWay, with the control property named by a lambda such as p =&gt; p.Enabled.
        /// </summary>
        public static void SetOneWay<TControl, TValue, T>(TControl control, Expression<Func<TControl, TValue>> controlProperty,
            object classDataSource, Expression<Func<T>> classProperty) where TControl : Control
        {
            SetOneWay(control, GetControlPropertyName(controlProperty), classDataSource, classProperty);
        }

        public static void Remove(Control control)
        {
            // Mono keeps a removed binding hooked to its control's change events, so it would go on
            // writing what the control shows into its old source (the record shown before): it is
            // set to move no value either way before it goes.
            foreach (Binding binding in control.DataBindings)
            {
                binding.DataSourceUpdateMode = DataSourceUpdateMode.Never;
                binding.ControlUpdateMode = ControlUpdateMode.Never;
            }
            control.DataBindings.Clear();
        }

        /// <summary>
        /// Children are cleared before the parent, covering the whole control tree.
        /// </summary>
        public static void RemoveCascade(Control control)
        {
            foreach (Control display in control.Controls)
            {
                RemoveCascade(display);
            }

            Remove(control);
        }

        private static void SetAttributes(IDisposable control, MemberInfo propertyInfo)
        {
            // Only these two control types have MaxLength copied from the property's MaxLength
            // attribute; the Rad cases in SetMaxLength are not reached from here.
            if (control is MtTextBoxControl || control is MtComboBoxEdit)
            {
                var attribute = propertyInfo.GetCustomAttribute<MaxLengthAttribute>();

                if (attribute != null)
                    SetMaxLength(control, attribute);
            }
        }

        #region ------------- Private Methods -------------------------------

        /// <summary>
        /// Mono's Binding does not follow INotifyPropertyChanged on the data source, so there the
        /// control re-reads the value when the source raises PropertyChanged for the bound property
        /// (or for all of them). A focused two-way control is the one being edited: its change is
        /// not read back, as the framework's own binding does; a list's DataSource is not edited
        /// in the control, so a new list is always shown.
        /// </summary>
        private static void ReadOnSourceChange(Binding binding, object classDataSource, string propertyName)
        {
            if (Type.GetType("Mono.Runtime") == null || !(classDataSource is INotifyPropertyChanged source))
                return;

            source.PropertyChanged += (sender, e) =>
            {
                var control = binding.Control;
                if (!string.IsNullOrEmpty(e.PropertyName) && e.PropertyName != propertyName) return;
                if (control == null || control.IsDisposed || control.DataBindings[binding.PropertyName] != binding) return;
                if (binding.DataSourceUpdateMode != DataSourceUpdateMode.Never && binding.PropertyName != "DataSource" && control.ContainsFocus) return;

                // Mono writes the control's new value back to the source while reading it, so the
                // binding is kept from updating the source during the read.
                void Read()
                {
                    // A value the control already shows came from the control: it is not read
                    // back. Mono's modal dialogs disable a form's controls, and an Enabled read
                    // back from them would keep them disabled after the dialog.
                    if (Equals(TypeDescriptor.GetProperties(control).Find(binding.PropertyName, false)?.GetValue(control),
                            TypeDescriptor.GetProperties(source).Find(propertyName, false)?.GetValue(source)))
                        return;

                    var mode = binding.DataSourceUpdateMode;
                    binding.DataSourceUpdateMode = DataSourceUpdateMode.Never;
                    try { binding.ReadValue(); }
                    finally { binding.DataSourceUpdateMode = mode; }
                }

                if (control.InvokeRequired)
                    control.BeginInvoke((Action)Read);
                else
                    Read();
            };
        }

        /// <summary>
        /// The name of the property in p =&gt; p.Prop.
        /// </summary>
        private static string GetControlPropertyName<TControl, TValue>(Expression<Func<TControl, TValue>> propertyExpression)
        {
            if (!(propertyExpression.Body is MemberExpression memberExpression))
                throw new ArgumentException("Invalid argument", "propertyExpression");

            return memberExpression.Member.Name;
        }

        private static PropertyInfo GetPropertyInfo<T>(Expression<Func<T>> propertyExpression)
        {
            if (propertyExpression == null)
                throw new ArgumentNullException("propertyExpression");

            // Only a plain member access such as () => obj.Prop is accepted. Method calls,
            // conversions or fields throw ArgumentException.
            var memberExpression = propertyExpression.Body as MemberExpression;

            if (memberExpression == null)
                throw new ArgumentException("Invalid argument", "propertyExpression");

            var property = memberExpression.Member as PropertyInfo;

            if (property == null)
                throw new ArgumentException("Argument is not a property", "propertyExpression");

            return property;
        }

        private static void SetMaxLength(IDisposable control, MaxLengthAttribute attribute)
        {
            if (attribute == null)
                return;

            switch (control)
            {
                case MtTextBoxControl boxControl:
                    boxControl.MaxLength = attribute.Length;
                    break;

                case MtComboBoxEdit comboBoxEdit:
                    comboBoxEdit.MaxLength = attribute.Length;
                    break;

                case RadTextBox textBox:
                    textBox.MaxLength = attribute.Length;
                    textBox.BackColor = Color.Yellow;
                    break;

                case RadTextBoxControl rtbControl:
                    rtbControl.MaxLength = attribute.Length;
                    rtbControl.BackColor = Color.Yellow;
                    break;

            }
        }

        #endregion
    }
}
