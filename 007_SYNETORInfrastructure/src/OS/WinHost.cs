using SYNETOR.Infrastructure.Basic;
using System;
using System.Net;
using System.Runtime.InteropServices;

namespace SYNETOR.Infrastructure.OS
{
    /// <summary>
    /// 主机助手类
    /// </summary>
    public static class WinHost
    {
        public const string WIN32_NETWORKADAPTERCONFIGURATION = "Win32_NetworkAdapterConfiguration";
        public const string FIELD_IPENABLED = "ipEnabled";
        public const string FIELD_MACADDRESS = "MacAddress";
        public const string FIELD_IPADDRESS = "IPAddress";
        public const string FIELD_IPSUBNET = "IPSubnet";
        public const string FIELD_DEFAULTIPGATEWAY = "DefaultIPGateway";

        /// <summary>
        /// SendARP函数
        /// </summary>
        /// <param name="destIP">目的IP</param>
        /// <param name="srcIP">源IP</param>
        /// <param name="macAddr">Mac地址</param>
        /// <param name="phyAddrLen">长度</param>
        /// <returns>是否成功</returns>
        [DllImport("Iphlpapi.dll")]
        static extern int SendARP(Int32 destIP, Int32 srcIP, ref Int64 macAddr, ref int phyAddrLen);

        /// <summary>
        /// inet_addr函数
        /// </summary>
        /// <param name="ip">ip</param>
        /// <returns>整数ip</returns>
        [DllImport("ws2_32.dll")]
        static extern Int32 inet_addr(string ip);

        /// <summary>
        /// 获取主机名
        /// </summary>
        /// <returns>主机名</returns>
        public static string GetHostName()
        {
            return Dns.GetHostName();
        }

        /// <summary>
        /// 获取主机名
        /// </summary>
        /// <param name="ipAddress">IP地址</param>
        /// <returns>主机名</returns>
        public static string GetHostName(IPAddress ipAddress)
        {
            return Dns.GetHostEntry(ipAddress).HostName;
        }

        /// <summary>
        /// 获取IPv4地址
        /// </summary>
        /// <returns>IP地址</returns>
        public static string GetIPv4()
        {
            return NetworkUtils.GetIPv4();
        }

        /// <summary>
        /// 获取IPv4地址
        /// </summary>
        /// <returns>IP地址</returns>
        public static string GetIPv4(string domain)
        {
            domain = domain.Replace("http://", "").Replace("https://", "");
            if (domain.ToLower() == "localhost")
            {
                return "127.0.0.1";
            }
            var ipe = new IPEndPoint(Dns.GetHostEntry(domain).AddressList[0], 0);
            return ipe.Address.ToString();
        }

        /// <summary>
        /// 获取MAC地址
        /// </summary>
        /// <returns>MAC地址</returns>
        public static string GetMAC()
        {
            return NetworkUtils.GetMAC();
        }

        /// <summary>
        /// 获取MAC地址
        /// </summary>
        /// <param name="ipAddress">IP地址</param>
        /// <returns>MAC地址</returns>
        public static string GetMAC(IPAddress ipAddress)
        {
            Int64 macAddr = 0;
            Int32 phyAddrLen = 6;
            string mac = string.Empty;
            try
            {
                SendARP(inet_addr(ipAddress.ToString()), 0, ref macAddr, ref phyAddrLen);
                if(macAddr == 0)
                {
                    return mac;
                }
                mac = macAddr.ToString("X12");
                mac = string.Format("{10}{11}-{8}{9}-{6}{7}-{4}{5}-{2}{3}-{0}{1}",
                    mac[0], mac[1], mac[2], mac[3], mac[4], mac[5],
                    mac[6], mac[7], mac[8], mac[9], mac[10], mac[11]);
                return mac;
            }
            catch
            {
                return mac;
            }
        }

        /// <summary>
        /// 获取子网掩码
        /// </summary>
        /// <returns>子网掩码</returns>
        public static string GetSubnet()
        {
            return NetworkUtils.GetSubnet();
        }

        /// <summary>
        /// 获取网关
        /// </summary>
        /// <returns>网关</returns>
        public static string GetGateway()
        {
            return NetworkUtils.GetGateway();
        }

        /// <summary>
        /// 获取本机IP段
        /// </summary>
        /// <returns>IP段</returns>
        public static string GetNetseg()
        {
            IPAddress ip = IPAddress.Parse(GetIPv4());
            IPAddress subnet = IPAddress.Parse(GetSubnet());
            byte[] arrayip = ip.GetAddressBytes();
            byte[] subarray = subnet.GetAddressBytes();
            byte[] tmpIP = new byte[arrayip.Length];
            for (int i = 0; i < tmpIP.Length; i++)
                tmpIP[i] = (byte)(arrayip[i] & subarray[i]);
            return new IPAddress(tmpIP).ToString();
        }

        /// <summary>
        /// 获取IP段
        /// </summary>
        /// <param name="ip">IP地址</param>
        /// <param name="subnet">子网</param>
        /// <returns>IP段</returns>
        public static IPAddress GetNetseg(IPAddress ip, IPAddress subnet)
        {
            byte[] arrayip = ip.GetAddressBytes();
            byte[] subarray = subnet.GetAddressBytes();
            byte[] tmpIP = new byte[arrayip.Length];
            for (int i = 0; i < tmpIP.Length; i++)
                tmpIP[i] = (byte)(arrayip[i] & subarray[i]);
            return new IPAddress(tmpIP);
        }
    }
}
