using NLog;
using prironor.Shared.Services;

namespace prironor.Shared.Base
{
    /// <summary>
    /// Base for the exported services: gives each one the application logger.
    /// </summary>
    public abstract class MtServiceBase
    {
        protected static readonly ILogger Log = LogManager.GetLogger(ApplicationService.ApplicationLogName);

        protected MtServiceBase()
        {
        }
    }
}
