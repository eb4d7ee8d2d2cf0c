using System;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace prironor.Shared.Services
{
    /// <summary>
    /// The name and address of this machine, recorded with logins and sent e-mail queues.
    /// </summary>
    public static class IpService
    {
        public static string GetHostName()
        {
            return Dns.GetHostName();
        }

        /// <summary>
        /// The first IPv4 address of an active, non-loopback network interface; "0.0.0.0" when
        /// the machine has none.
        /// </summary>
        public static string GetLocalIpAddress()
        {
            try
            {
                IPAddress address = NetworkInterface.GetAllNetworkInterfaces()
                                                    .Where(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                                                    .SelectMany(n => n.GetIPProperties().UnicastAddresses)
                                                    .Select(a => a.Address)
                                                    .FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(a));

                return address?.ToString() ?? IPAddress.Any.ToString();
            }
            catch (NetworkInformationException)
            {
                return IPAddress.Any.ToString();
            }
        }
    }
}
