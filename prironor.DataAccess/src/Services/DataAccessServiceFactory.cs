/*
 * Resolves an IDataAccessService<T> from MEF. When lookup returns nothing or throws, it falls back
 * to a new DataAccessServiceBase<T>, logging a warning only on the exception path.
 */
using prironor.Shared.Interfaces.Dtos;
using prironor.Shared.Interfaces.Services;
using prironor.Shared.Services;
using NLog;
using prironor.Mef;
using System.ComponentModel.Composition;
using prironor.DataAccess.Base;

namespace prironor.DataAccess.Services
{
	[Export]
	public class DataAccessServiceFactory
	{
		protected static readonly ILogger Log = LogManager.GetLogger(ApplicationService.ApplicationLogName);

		public static IDataAccessService<T> GetDataAccessService<T>() where T : class, IDto, new()
		{
			IDataAccessService<T> svc;

			try
			{
				svc = MefService.GetExportedValueOrDefault<IDataAccessService<T>>();

				if (svc != null)
					return svc;
			}
			catch (System.Exception ex)
			{
				Log.Warn(ex, "Error finding suitable DataAccessService. Returning empty service.");
				svc = new DataAccessServiceBase<T>();
			}

			// Covers a lookup that returned null without throwing, so callers never receive null.
			return svc ?? new DataAccessServiceBase<T>();
		}
	}
}
