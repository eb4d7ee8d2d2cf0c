/*
 * Asks an NTP server once over UDP for its time and returns the difference from the local UTC
 * clock in ticks: server minus local, positive when the server is ahead. Any failure, including no
 * reply within 3 s, returns 0.
 */
using Prironor.Log;
using System;

namespace Prironor.Common.Utilities
{
    public class NTPTimeHelper
    {
        public static long GetNtpDiffTime()
        {
            var localDateTime = DateTime.UtcNow;
            //拼接SNTP数据包
            byte[] ntpData = new byte[48];      // RFC 2030，默认长度为48
            // The 48-byte request carries only this first byte; the same buffer then receives the
            // reply.
            ntpData[0] = 0x1B;  // Set the protocol header
            try
            {
                System.Net.IPEndPoint netPoint = new System.Net.IPEndPoint(System.Net.Dns.GetHostEntry("ntp3.aliyun.com").AddressList[0], 123);

                var socket = new System.Net.Sockets.Socket(System.Net.Sockets.AddressFamily.InterNetwork, System.Net.Sockets.SocketType.Dgram, System.Net.Sockets.ProtocolType.Udp);
                socket.Connect(netPoint);

                socket.ReceiveTimeout = 3000;
                socket.Send(ntpData);
                // 获取正确的信息NTP响应
                int receiveCount = socket.Receive(ntpData);
                socket.Close();
                if (receiveCount <= 0) 
                {
                    return 0;
                }
            }
            catch (Exception ex)
            {
                NLogger.LogSysError(ex, "NTPTimeHelper.getNtpDiffTime");
                return 0;
            }
            var w = DateTime.UtcNow;
            // Bytes 40 to 47 of the reply hold the server's transmit time: big-endian seconds
            // since 1900, followed by a 32-bit fraction of a second.
            ulong intPart = BitConverter.ToUInt32(ntpData, 40);
            ulong fractPart = BitConverter.ToUInt32(ntpData, 44);
            intPart = swapEndian(intPart);
            fractPart = swapEndian(fractPart);

            // Example: a fraction of 0x80000000 gives 0x80000000 * 1000 / 0x100000000 = 500 ms.
            var milliseconds = (intPart * 1000ul) + ((fractPart * 1000ul) / 0x100000000ul);

            var networkDateTime = new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds((long)milliseconds);
            TimeSpan dt = networkDateTime - w;
            return dt.Ticks;//整体差值
        }

        /// <summary>
        /// Reverses the byte order of the low 32 bits, so 0x11223344 becomes 0x44332211.
        /// BitConverter reads bytes in machine order, so on a little-endian machine this restores
        /// the value as sent on the wire.
        /// </summary>
        public static uint swapEndian(ulong x)                      // 将大端字节转换为小端字节
        {
            return (uint)(((x & 0x000000ff) << 24) +
                          ((x & 0x0000ff00) << 8) +
                          ((x & 0x00ff0000) >> 8) +
                          ((x & 0xff000000) >> 24));
        }
    }
}
