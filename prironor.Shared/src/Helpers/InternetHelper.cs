/*
 * Probes a fixed web address with a two-second timeout and reports whether a response came back;
 * any exception counts as no connection.
 */
using System;
using System.Net;
using prironor.Shared.Notifications;
using prironor.Mvvm.Messenging;


namespace prironor.Shared.Helpers;

public static class InternetHelper
{
    #region Methods

    public static bool IsInternetConnectionAvailable(bool showMessage)
    {
        try
        {
            var request = (HttpWebRequest)WebRequest.Create("https://www.vendor-site.example/app/");
            request.KeepAlive = false;
            request.Timeout = 2000;
            using (var response = (HttpWebResponse)request.GetResponse())
            {
                return true;
            }
        }
        catch (Exception)
        {
            // GetResponse throws a WebException for error status codes too, so a reachable server
            // that answers with an error also returns false.
            if (showMessage)
            {
                Messenger.Default.Send(new NotificationNoInternetMessage("No internet connection available."));
            }

            return false;
        }
    }

    #endregion
}
