namespace prironor.Mvvm.Messenging
{
    /// <summary>
    /// Broadcast by a view model when a property changes and the change is to be announced to
    /// other objects, carrying the old and the new value.
    /// </summary>
    public class PropertyChangedMessage<T>
    {
        public PropertyChangedMessage(object sender, T oldValue, T newValue, string propertyName)
        {
            Sender = sender;
            OldValue = oldValue;
            NewValue = newValue;
            PropertyName = propertyName;
        }

        /// <summary>
        /// The object whose property changed.
        /// </summary>
        public object Sender { get; }

        public T OldValue { get; }

        public T NewValue { get; }

        public string PropertyName { get; }
    }
}
