/*
 * Keeps collections in memory by string key and, for multi-user licenses, evicts entries that
 * other users have changed. Reads of non-static collections check whether five minutes have passed
 * since the last check. If so, they query message-queue rows recorded since that time and drop
 * every cached key those rows name. The license flag starts false and is set only by a
 * LicenseAppliedMessage, so no refresh runs until a license arrives.
 */
using prironor.Mvvm.Messenging;
using prironor.Shared.Base;
using prironor.Shared.Extensions;
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Exceptions;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.DTOs.Database;
using prironor.Shared.Messages;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;

namespace prironor.DataAccess.Services
{
	[Export(typeof(ICachingService))]
	public class CachingService : MtServiceBase, ICachingService
	{
		[ImportingConstructor]
		public CachingService(IExceptionService exceptionSvc, IDataService dataSvc)
		{
			_exceptionSvc = exceptionSvc;
			_dataSvc = dataSvc;
			_lastRefreshCheck = DateTime.Now;
			Messenger.Default.Register<LicenseAppliedMessage>(this, ProcessLicenseAppliedMessage);
		}

		#region ICachingService

		public BindingList<IDto> GetCachedCollection(string key, bool isStaticCollection = false)
		{
			// Example: last check at 10:00, a read at 10:06 refreshes first, while a read at 10:04
			// does not.
			if (!isStaticCollection && _isMultiUserLicense && _lastRefreshCheck.AddMinutes(_refreshCheckIntervalMinutes) < DateTime.Now)
				RefreshCache();

			// A missing key leaves cached null, so callers get null.
			_collectionCache.TryGetValue(key, out var cached);

			return cached;
		}

		public void SetCachedCollection(string key, BindingList<IDto> data)
		{
			// Removing first lets Add replace an existing key instead of throwing on a duplicate.
			RemoveCollectionFromCache(key);
			_collectionCache.Add(key, data);
		}

		public void RemoveCollectionFromCache(string key)
		{
			_collectionCache.Remove(key);
		}

		private void RefreshCache()
		{
			BindingList<MessageQueueDto> list;
			try
			{
				list = _dataSvc.GetCollection<MessageQueueDto>("1", _lastRefreshCheck.ToSqlDateTimeString());
			}
			catch (Exception ex)
			{
				// The timestamp stays unchanged, so the next eligible read retries the same
				// window.
				_exceptionSvc.HandleException(ex);
				return;
			}

			// Set only after a successful query, so later reads ask only for newer rows.
			_lastRefreshCheck = DateTime.Now;

			foreach (var dto in list)
			{
				RemoveCollectionFromCache(dto.MessageKey);
			}
		}

		#endregion ICachingService

		#region Event handling

		private void ProcessLicenseAppliedMessage(LicenseAppliedMessage msg)
		{
			_isMultiUserLicense = msg.License.IsMultiUser;
		}

		#endregion Event handling

		#region Class memebers

		private readonly IDataService _dataSvc;
		private readonly IExceptionService _exceptionSvc;

		private readonly Dictionary<string, BindingList<IDto>> _collectionCache = new Dictionary<string, BindingList<IDto>>();

		private readonly int _refreshCheckIntervalMinutes = 5;
		private DateTime _lastRefreshCheck;
		private bool _isMultiUserLicense;

		#endregion Class memebers
	}
}
