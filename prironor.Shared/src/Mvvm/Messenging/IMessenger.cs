using System;

namespace prironor.Mvvm.Messenging
{
    /// <summary>
    /// Passes messages between objects that do not know each other. A recipient registers an action
    /// for a message type, optionally under a token, and every matching Send calls that action.
    /// </summary>
    public interface IMessenger
    {
        /// <summary>
        /// Registers an action for messages of type TMessage that are sent without a token.
        /// </summary>
        void Register<TMessage>(object recipient, Action<TMessage> action);

        /// <summary>
        /// Registers an action for messages of type TMessage sent with an equal token. A null token
        /// is the same as registering without one.
        /// </summary>
        void Register<TMessage>(object recipient, object token, Action<TMessage> action);

        /// <summary>
        /// With receiveDerivedMessagesToo set, messages of any type derived from (or implementing)
        /// TMessage reach the action as well.
        /// </summary>
        void Register<TMessage>(object recipient, bool receiveDerivedMessagesToo, Action<TMessage> action);

        /// <summary>
        /// Delivers the message to every live recipient registered for its type without a token.
        /// </summary>
        void Send<TMessage>(TMessage message);

        /// <summary>
        /// Delivers the message to every live recipient registered for its type with an equal token.
        /// </summary>
        void Send<TMessage>(TMessage message, object token);

        /// <summary>
        /// Removes every registration of the recipient, for all message types and tokens.
        /// </summary>
        void Unregister(object recipient);

        /// <summary>
        /// Removes the recipient's registrations for messages of type TMessage.
        /// </summary>
        void Unregister<TMessage>(object recipient);

        /// <summary>
        /// Removes the recipient's registrations of this action for messages of type TMessage.
        /// </summary>
        void Unregister<TMessage>(object recipient, Action<TMessage> action);
    }
}
