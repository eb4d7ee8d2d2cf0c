using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace prironor.Shared.Base
{
    /// <summary>
    /// Base for objects that notify bindings of property changes, by property name or by a
    /// property expression such as () =&gt; Title.
    /// </summary>
    public class ObservableObject : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The current PropertyChanged subscribers, null when there are none.
        /// </summary>
        protected PropertyChangedEventHandler PropertyChangedHandler => PropertyChanged;

        /// <summary>
        /// Set by derived types that validate their values; nothing is in error by default.
        /// </summary>
        [Browsable(false)]
        [XmlIgnore]
        [JsonIgnore]
        public bool HasErrors { get; protected set; }

        protected virtual void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            // The handler is copied to a local so an unsubscribe between the check and the call
            // cannot null it.
            PropertyChangedEventHandler handler = PropertyChanged;
            handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void RaisePropertyChanged<T>(Expression<Func<T>> propertyExpression)
        {
            PropertyChangedEventHandler handler = PropertyChanged;

            // The expression is only parsed when there are subscribers.
            if (handler == null)
            {
                return;
            }

            handler(this, new PropertyChangedEventArgs(GetPropertyName(propertyExpression)));
        }

        /// <summary>
        /// Only a property access such as () =&gt; Title is accepted, and it yields "Title".
        /// Fields, method calls and converted expressions throw ArgumentException.
        /// </summary>
        protected static string GetPropertyName<T>(Expression<Func<T>> propertyExpression)
        {
            if (propertyExpression == null)
            {
                throw new ArgumentNullException(nameof(propertyExpression));
            }

            if (!(propertyExpression.Body is MemberExpression body))
            {
                throw new ArgumentException("Invalid argument", nameof(propertyExpression));
            }

            if (!(body.Member is PropertyInfo property))
            {
                throw new ArgumentException("Argument is not a property", nameof(propertyExpression));
            }

            return property.Name;
        }
    }
}
