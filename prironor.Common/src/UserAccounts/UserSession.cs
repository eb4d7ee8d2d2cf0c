/*
 * Plain holder for a session user, retry count and timeout.
 */
using System.Xml.Serialization;

namespace UserAccounts
{
    internal class UserSession
    {
        public Prironor.DataModel.Common.UserBase CurrentUser;
        public int RetryCount;
        public int TimeoutSeconds;
    }
}
