using System.Collections.Generic;

namespace DotsUtilities
{
    /// <summary>
    /// Reports handled exceptions, breadcrumbs and user details to a crash-reporting service.
    /// </summary>
    public interface IErrorReporter
    {
        void LogHandledException(System.Exception e);

        void LeaveBreadcrumb(string breadcrumb);

        void SetUser(string id, string email = null, string username = null, Dictionary<string, string> extras = null);
    }
}
