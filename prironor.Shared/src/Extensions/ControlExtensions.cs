using System;
using System.Drawing;
using System.Linq.Expressions;
using System.Windows.Forms;
using prironor.Shared.Services;

namespace prironor.Shared.Extensions
{
    /// <summary>
    /// Layout helpers and the lambda forms of the BindingService calls, where the control property
    /// is named by a lambda such as () =&gt; tbName.Text as well.
    /// </summary>
    public static class ControlExtensions
    {
        /// <summary>
        /// Centers the control in its parent's client area; a control without a parent stays put.
        /// </summary>
        public static void Center(this Control control)
        {
            if (control.Parent == null)
            {
                return;
            }

            Size area = control.Parent.ClientSize;
            control.Location = new Point(Math.Max(0, (area.Width - control.Width) / 2), Math.Max(0, (area.Height - control.Height) / 2));
        }

        /// <summary>
        /// Binds the control property, named by a lambda over the control such as c =&gt; c.Text,
        /// to the source property; edits update the source as they are made.
        /// </summary>
        public static void Set<TControl, TProperty, TSource>(this TControl control, Expression<Func<TControl, TProperty>> controlProperty, object dataSource,
            Expression<Func<TSource>> sourceProperty) where TControl : Control
        {
            if (!(controlProperty.Body is MemberExpression member))
            {
                throw new ArgumentException("The expression must name a property, such as c => c.Text.", nameof(controlProperty));
            }

            BindingService.Set(control, member.Member.Name, dataSource, sourceProperty);
        }

        /// <summary>
        /// Binds the control property to the source property; edits update the source as they are
        /// made. formattingEnabled turns on the binding's value formatting and parsing.
        /// </summary>
        public static void SetTwoWayBinding<TControl, TSource>(this Control control, Expression<Func<TControl>> controlProperty, object dataSource,
            Expression<Func<TSource>> sourceProperty, bool formattingEnabled = false)
        {
            BindingService.Set(control, GetMemberName(controlProperty), dataSource, sourceProperty, DataSourceUpdateMode.OnPropertyChanged, formattingEnabled);
        }

        /// <summary>
        /// Binds the control property to the source property without writing back to the source.
        /// </summary>
        public static void SetOneWayBinding<TControl, TSource>(this Control control, Expression<Func<TControl>> controlProperty, object dataSource,
            Expression<Func<TSource>> sourceProperty)
        {
            BindingService.SetOneWay(control, GetMemberName(controlProperty), dataSource, sourceProperty);
        }

        /// <summary>
        /// Removes all of the control's bindings.
        /// </summary>
        public static void RemoveBinding(this Control control)
        {
            BindingService.Remove(control);
        }

        private static string GetMemberName<T>(Expression<Func<T>> propertyExpression)
        {
            if (!(propertyExpression.Body is MemberExpression member))
            {
                throw new ArgumentException("The expression must name a property, such as () => tbName.Text.", nameof(propertyExpression));
            }

            return member.Member.Name;
        }
    }
}
