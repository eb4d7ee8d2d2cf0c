/*
 * Adds value setting and optional messenger broadcasting on top of ObservableObject's change
 * notification. Each SetValue overload compares with EqualityComparer<T>.Default, and only on a
 * real change does it assign the field, raise PropertyChanged and return true. When broadcast is
 * true, a PropertyChangedMessage carrying the old and new values also goes out through
 * MessengerInstance, which falls back to Messenger.Default until one is assigned.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using prironor.Mvvm.Messenging;
using prironor.Shared.Services;
using NLog;

namespace prironor.Shared.Base
{
	public abstract class ViewModelBase : ObservableObject
	{
		private IMessenger _messengerInstance;
		protected static readonly ILogger Log = LogManager.GetLogger(ApplicationService.ApplicationLogName);

		protected ViewModelBase()
		{
		}

		protected IMessenger MessengerInstance
		{
			// Assigning null brings back the fallback to Messenger.Default.
			get { return _messengerInstance ?? Messenger.Default; }
			set { _messengerInstance = value; }
		}

		protected virtual void Broadcast<T>(T oldValue, T newValue, string propertyName)
		{
			MessengerInstance.Send(new PropertyChangedMessage<T>(this, oldValue, newValue, propertyName));
		}


		/// <summary>
		/// CallerMemberName fills propertyName with the calling member's name, such as "Title" from
		/// the Title setter; a null or empty name throws ArgumentException.
		/// </summary>
		protected virtual void RaisePropertyChanged<T>([CallerMemberName] string propertyName = null, T oldValue = default(T), T newValue = default(T), bool broadcast = false)
		{
			if (string.IsNullOrEmpty(propertyName))
			{
				throw new ArgumentException("This method cannot be called with an empty string", "propertyName");
			}

			RaisePropertyChanged(propertyName);

			if (broadcast)
			{
				Broadcast(oldValue, newValue, propertyName);
			}
		}

		protected virtual void RaisePropertyChanged<T>(Expression<Func<T>> propertyExpression, T oldValue, T newValue, bool broadcast)
		{
			var handler = PropertyChangedHandler;
			// With no subscribers and no broadcast there is nothing to do, so the name lookup from
			// the expression is skipped.
			if (handler == null && !broadcast)
			{
				return;
			}

			var propertyName = GetPropertyName(propertyExpression);
			handler?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));

			if (broadcast)
			{
				Broadcast(oldValue, newValue, propertyName);
			}
		}

		protected bool SetValue<T>(Expression<Func<T>> propertyExpression, ref T field, T newValue, bool broadcast)
		{
			// An equal value returns false without any notification, so setting a property to its
			// current value raises nothing.
			if (EqualityComparer<T>.Default.Equals(field, newValue))
			{
				return false;
			}

			var oldValue = field;
			field = newValue;

			var propertyName = GetPropertyName(propertyExpression);
			// The field is assigned before notification, so handlers that read the property see
			// the new value.
			RaisePropertyChanged(propertyName, oldValue, field, broadcast);

			return true;
		}

		protected bool SetValue<T>(string propertyName, ref T field, T newValue = default(T), bool broadcast = false)
		{
			if (EqualityComparer<T>.Default.Equals(field, newValue))
			{
				return false;
			}

			var oldValue = field;
			field = newValue;
			RaisePropertyChanged(propertyName, oldValue, field, broadcast);

			return true;
		}

		/// <summary>
		/// propertyName comes last so that it can default through CallerMemberName when a property
		/// setter calls SetValue(ref field, value).
		/// </summary>
		protected bool SetValue<T>(ref T field, T newValue = default(T), bool broadcast = false, [CallerMemberName] string propertyName = null)
		{
			if (EqualityComparer<T>.Default.Equals(field, newValue))
			{
				return false;
			}

			var oldValue = field;
			field = newValue;
			RaisePropertyChanged(propertyName, oldValue, field, broadcast);

			return true;
		}

		
	}
}
