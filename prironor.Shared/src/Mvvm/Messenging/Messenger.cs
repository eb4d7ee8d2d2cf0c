using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace prironor.Mvvm.Messenging
{
    /// <summary>
    /// The application-wide message hub. Recipients are held through weak references: once a
    /// recipient has been collected its registrations are dropped and it receives nothing more, so
    /// a form or view model that forgets to unregister is not kept alive by the messenger.
    /// Messages sent without a token reach only registrations made without a token; messages sent
    /// with a token reach only registrations made with an equal token.
    /// </summary>
    public class Messenger : IMessenger
    {
        #region Fields

        private static readonly object CreationLock = new object();
        private static IMessenger _defaultInstance;

        private readonly object _registrationLock = new object();
        private readonly List<Registration> _registrations = new List<Registration>();

        /// <summary>
        /// The actions that are not methods of their recipient, kept alive by that recipient.
        /// </summary>
        private static readonly ConditionalWeakTable<object, List<Delegate>> RecipientActions = new ConditionalWeakTable<object, List<Delegate>>();

        #endregion

        #region Default

        /// <summary>
        /// The shared instance, created on first use.
        /// </summary>
        public static IMessenger Default
        {
            get
            {
                if (_defaultInstance == null)
                {
                    lock (CreationLock)
                    {
                        if (_defaultInstance == null)
                        {
                            _defaultInstance = new Messenger();
                        }
                    }
                }

                return _defaultInstance;
            }
        }

        #endregion

        #region Register

        public virtual void Register<TMessage>(object recipient, Action<TMessage> action)
        {
            Register(recipient, null, false, action);
        }

        public virtual void Register<TMessage>(object recipient, object token, Action<TMessage> action)
        {
            Register(recipient, token, false, action);
        }

        public virtual void Register<TMessage>(object recipient, bool receiveDerivedMessagesToo, Action<TMessage> action)
        {
            Register(recipient, null, receiveDerivedMessagesToo, action);
        }

        private void Register<TMessage>(object recipient, object token, bool receiveDerivedMessagesToo, Action<TMessage> action)
        {
            if (action == null)
            {
                throw new ArgumentNullException(nameof(action));
            }

            lock (_registrationLock)
            {
                // Registrations of collected recipients are swept here as well as on Send, so the
                // list does not grow with recipients that never receive a message again.
                _registrations.RemoveAll(r => !r.IsAlive);
                _registrations.Add(new Registration<TMessage>(recipient, token, receiveDerivedMessagesToo, action));
            }
        }

        #endregion

        #region Send

        public virtual void Send<TMessage>(TMessage message)
        {
            SendToTargets(message, null);
        }

        public virtual void Send<TMessage>(TMessage message, object token)
        {
            SendToTargets(message, token);
        }

        private void SendToTargets<TMessage>(TMessage message, object token)
        {
            Type messageType = typeof(TMessage);
            List<Registration> targets;

            // The handlers run outside the lock on a copy of the list, so a handler may register or
            // unregister (itself or others) while the message is being delivered.
            lock (_registrationLock)
            {
                targets = _registrations.Where(r => r.Accepts(messageType, token)).ToList();
            }

            bool foundDead = false;

            foreach (Registration registration in targets)
            {
                // A registration removed by an earlier handler of this same message is skipped.
                if (registration.IsRemoved)
                {
                    continue;
                }

                if (!registration.Deliver(message))
                {
                    foundDead = true;
                }
            }

            if (foundDead)
            {
                lock (_registrationLock)
                {
                    _registrations.RemoveAll(r => !r.IsAlive);
                }
            }
        }

        #endregion

        #region Unregister

        public virtual void Unregister(object recipient)
        {
            RemoveWhere(r => r.IsFor(recipient));
        }

        public virtual void Unregister<TMessage>(object recipient)
        {
            RemoveWhere(r => r.MessageType == typeof(TMessage) && r.IsFor(recipient));
        }

        public virtual void Unregister<TMessage>(object recipient, Action<TMessage> action)
        {
            RemoveWhere(r => r.MessageType == typeof(TMessage) && r.IsFor(recipient) && r.HasAction(action));
        }

        private void RemoveWhere(Predicate<Registration> match)
        {
            lock (_registrationLock)
            {
                foreach (Registration registration in _registrations.Where(r => match(r)))
                {
                    registration.IsRemoved = true;
                    registration.Release();
                }

                _registrations.RemoveAll(r => r.IsRemoved || !r.IsAlive);
            }
        }

        #endregion

        #region Registration

        /// <summary>
        /// One registered action. When the action is a method of the recipient itself, only the
        /// method is kept and the delegate is rebuilt on the live recipient at delivery. Any other
        /// action (a lambda, a static method, a method of another object) is kept alive by the
        /// recipient, not by the registration. Either way the registration holds no strong
        /// reference to the recipient; only a registration without a recipient keeps its action.
        /// </summary>
        private abstract class Registration
        {
            private readonly WeakReference _recipient;
            private readonly bool _hasRecipient;

            protected Registration(object recipient, Type messageType, object token, bool receiveDerivedMessagesToo)
            {
                _hasRecipient = recipient != null;
                _recipient = new WeakReference(recipient);
                MessageType = messageType;
                Token = token;
                ReceiveDerivedMessagesToo = receiveDerivedMessagesToo;
            }

            public Type MessageType { get; }

            public object Token { get; }

            public bool ReceiveDerivedMessagesToo { get; }

            public volatile bool IsRemoved;

            /// <summary>
            /// A registration made without a recipient lives until it is unregistered.
            /// </summary>
            public bool IsAlive => !IsRemoved && (!_hasRecipient || _recipient.IsAlive);

            protected object Recipient => _recipient.Target;

            protected bool HasRecipient => _hasRecipient;

            public bool IsFor(object recipient)
            {
                return _hasRecipient && recipient != null && ReferenceEquals(_recipient.Target, recipient);
            }

            public bool Accepts(Type messageType, object token)
            {
                if (!IsAlive || !Equals(Token, token))
                {
                    return false;
                }

                return MessageType == messageType || (ReceiveDerivedMessagesToo && MessageType.IsAssignableFrom(messageType));
            }

            public abstract bool HasAction(Delegate action);

            /// <summary>
            /// Drops what the registration keeps alive through its recipient.
            /// </summary>
            public abstract void Release();

            /// <summary>
            /// Returns false, without calling the action, when the recipient has been collected.
            /// </summary>
            public abstract bool Deliver(object message);
        }

        private sealed class Registration<TMessage> : Registration
        {
            private readonly Action<TMessage> _action;
            private readonly WeakReference _recipientBoundAction;
            private readonly MethodInfo _recipientMethod;

            public Registration(object recipient, object token, bool receiveDerivedMessagesToo, Action<TMessage> action)
                : base(recipient, typeof(TMessage), token, receiveDerivedMessagesToo)
            {
                if (recipient == null)
                {
                    _action = action;
                }
                else if (ReferenceEquals(action.Target, recipient))
                {
                    _recipientMethod = action.Method;
                }
                else
                {
                    // A lambda often captures the recipient itself. The action is kept alive by the
                    // recipient (through the table, which does not keep its keys alive), so it
                    // lives exactly as long as the recipient does.
                    _recipientBoundAction = new WeakReference(action);
                    List<Delegate> actions = RecipientActions.GetOrCreateValue(recipient);

                    lock (actions)
                    {
                        actions.Add(action);
                    }
                }
            }

            public override bool HasAction(Delegate action)
            {
                if (action == null)
                {
                    return false;
                }

                if (_recipientMethod != null)
                {
                    return action.Method == _recipientMethod && ReferenceEquals(action.Target, Recipient);
                }

                Delegate own = _action ?? (Delegate)_recipientBoundAction.Target;

                return own != null && own.Method == action.Method && ReferenceEquals(own.Target, action.Target);
            }

            public override void Release()
            {
                object recipient = Recipient;

                if (_recipientBoundAction?.Target is Delegate action && recipient != null && RecipientActions.TryGetValue(recipient, out List<Delegate> actions))
                {
                    lock (actions)
                    {
                        actions.Remove(action);
                    }
                }
            }

            public override bool Deliver(object message)
            {
                object recipient = Recipient;

                if (HasRecipient && recipient == null)
                {
                    return false;
                }

                Action<TMessage> action = _recipientMethod != null
                    ? (Action<TMessage>)Delegate.CreateDelegate(typeof(Action<TMessage>), recipient, _recipientMethod)
                    : _action ?? (Action<TMessage>)_recipientBoundAction.Target;

                if (action == null)
                {
                    return false;
                }

                action((TMessage)message);

                // Keeps the recipient reachable until its action has returned.
                GC.KeepAlive(recipient);

                return true;
            }
        }

        #endregion
    }
}
