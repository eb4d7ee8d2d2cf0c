/*
 * Measures TCP connect latency to a list of servers. doSocket resolves each SpeedAdress's IP
 * string, either as a literal address or as a host name through DNS taking the first address. It
 * opens a socket of the matching family, waits up to 200 ms for the connection, and writes isconn,
 * dtStart, dtend and speed back onto the same object. An error on one entry is logged and the loop
 * moves on to the next.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using Mt.Log;

namespace Sydalio
{
    /// <summary>
    /// 功能描述    ：Telnet工具包
    /// </summary>
    public class TelNet
    {
        /// <summary>
        /// 判断服务器地址是否为IP
        /// </summary>
        /// <param name="ipStr"></param>
        /// <returns></returns>
        public bool IsIpServer(string ipStr)
        {
            IPAddress ipAddress;
            if (IPAddress.TryParse(ipStr, out ipAddress))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        public void doSocket(List<SpeedAdress> lst)
        {
            for (var i = 0; i < lst.Count; i++)
            {
                try
                {
                    var speedAdress = lst[i];
                    IPAddress ip=null;
                    if (IsIpServer(speedAdress.IP))
                    {
                        try
                        {
                            ip = IPAddress.Parse(speedAdress.IP);
                            if (IPAddress.TryParse(speedAdress.IP, out ip))
                            {
                                // The address family read here decides between an IPv6 and an IPv4
                                // socket below.
                                speedAdress.addressFamily=ip.AddressFamily;
                            }
                        }
                        catch (Exception ex)
                        {
                            NLogger.LogSysError(ex, "测速IP错误");

                        }
                    }
                    else
                    {
                        try
                        {
                            var host = Dns.GetHostEntry(speedAdress.IP);
                            // Only the first DNS result is tried, whatever its family.
                            ip = host.AddressList[0];
                            speedAdress.addressFamily = ip.AddressFamily;
                        }
                        catch (Exception ex)
                        {
                            NLogger.LogSysError(ex, "测速域名错误");

                        }
                    }
                    // If resolution failed, ip stays null and addressFamily keeps its previous
                    // value. BeginConnect then throws, and the outer catch logs it.
                    Socket socket;
                    if (speedAdress.addressFamily==AddressFamily.InterNetworkV6)
                    {
                        socket = new Socket(AddressFamily.InterNetworkV6, SocketType.Stream, ProtocolType.Tcp);
                    }
                    else
                    {
                        socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                    }
                    speedAdress.dtStart = DateTime.UtcNow;
                    speedAdress.speed = 0;
                    // WaitOne returns after 200 ms even if the attempt is still pending. Connected
                    // is then false, the socket is closed, and speed stays 0.
                    socket.BeginConnect(ip, speedAdress.port, null, null).AsyncWaitHandle.WaitOne(200, true);
                    speedAdress.isconn = socket.Connected;
                    if (!socket.Connected)
                    {
                        socket.Close();
                        continue;
                    }
                   
                    speedAdress.dtend = DateTime.UtcNow;
                    var ts = speedAdress.dtend - speedAdress.dtStart;
                    // dtStart is taken after name resolution, so speed counts only the connect
                    // time. Milliseconds is the whole-millisecond component; for example, 45.7 ms
                    // gives 45.
                    speedAdress.speed = ts.Milliseconds;
                    socket.Close();
                }
                catch (Exception ex)
                {
                    NLogger.LogSysError(ex, "doSocket");

                }
            }
        }

        
    }
    /// <summary>
    /// 功能描述    ：测速地址
    /// </summary>
    public class SpeedAdress
    {
        public string Name { get; set; }
        public string IP { get; set; }
        public string Key { get; set; }
        public int port { get; set; }
        /// <summary>
        /// Connect time in whole milliseconds, or 0 when the connection failed or was never
        /// attempted.
        /// </summary>
        public double speed { get; set; }
        public DateTime dtStart { get; set; }
        public DateTime dtend { get; set; }
        public bool isconn { get; set; }
        /// <summary>
        /// Defaults to AddressFamily.Unspecified until a resolution succeeds. Only InterNetworkV6
        /// makes doSocket open an IPv6 socket; every other value gives IPv4.
        /// </summary>
        public AddressFamily addressFamily { get; set; }
    }

}
