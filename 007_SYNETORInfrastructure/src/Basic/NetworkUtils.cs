/*
 * Reads network adapter settings from WMI's Win32_NetworkAdapterConfiguration class.
 * GetNetworkAddressInfos collects each IP-enabled adapter whose service name lacks every excluded
 * substring, pairing each address with the subnet and gateway at the same index. The "ByFirst"
 * getters take the first collected adapter and its first IPv4 entry. GetIPv4 falls back to a DNS
 * host lookup when that yields nothing, while the MAC, subnet and gateway getters simply forward.
 * Every call repeats the full WMI query.
 */
using System.Collections.Generic;
using System.Management;
using System.Net;
using System.Net.Sockets;

namespace SYNETOR.Infrastructure.Basic
{
    public class NetworkUtils
    {
        public class NetworkAddressInfo
        {
            public string MACAddress;

            /// <summary>
            /// Returns the first entry that looks like IPv4, in the order WMI listed the addresses,
            /// or null.
            /// </summary>
            public NetworkIPInfo GetIPInfoByIPv4()
            {
                foreach (var ipinfo in IPInfos)
                {
                    if (ipinfo.IsIPv4())
                        return ipinfo;
                }

                return null;
            }

            public List<NetworkIPInfo> IPInfos = new List<NetworkIPInfo>();
        }

        public class NetworkIPInfo
        {
            public string IPAddress;

            public string IPSubnet;

            public string DefaultIPGateway;

            public bool IsIPv4()
            {
                return !string.IsNullOrWhiteSpace(IPAddress) && IPAddress.IndexOf('.') > 0;
            }
        }

        /// <summary>
        /// Returns null rather than throwing when no adapter qualifies; "first" follows WMI's
        /// enumeration order.
        /// </summary>
        public static NetworkAddressInfo GetNetworkAddressInfoByFirst()
        {
            var networkInfos = GetNetworkAddressInfos();

            if (networkInfos.Count > 0)
                return networkInfos[0];
            else
                return null;
        }

        public static List<NetworkAddressInfo> GetNetworkAddressInfos()
        {
            var netInfos = new List<NetworkAddressInfo>();

            using (var mc = new ManagementClass("Win32_NetworkAdapterConfiguration"))
            using (var moc = mc.GetInstances())

            foreach (var mo in moc)
            {
                var mob = (ManagementObject)mo;
                try
                {
                   // A null ServiceName makes ToLower throw, and unboxing a null IPEnabled throws
                   // too; both surface as NullReferenceException, which the catch below turns into
                   // skipping the adapter.
                   var serviceName = mob["ServiceName"] as string;
                    // The excluded substrings are matched against the lowercased service name, so
                    // the match ignores case.
                    if ((bool)mob["IPEnabled"] && !serviceName.ToLower().Contains("vmnetadapter") && !serviceName.ToLower().Contains("ppoe")
                        && !serviceName.ToLower().Contains("bthpan") && !serviceName.ToLower().Contains("tapvpn")
                        && !serviceName.ToLower().Contains("ndisip") && !serviceName.ToLower().Contains("sinforvnic") && !serviceName.ToLower().Contains("vbox"))
                    {
                        var macAddress = mob["MACAddress"] as string;
                        var ipAddresses = mob["IPAddress"] as string[];
                        var subnets = mob["IPSubnet"] as string[];
                        var gateways = mob["DefaultIPGateway"] as string[];

                        var netInfo = new NetworkAddressInfo();
                        netInfo.MACAddress = macAddress;

                        // An adapter without an IPAddress array is never added, so it cannot
                        // become the "first" adapter.
                        if (ipAddresses != null)
                        {
                            for (var i = 0; i < ipAddresses.Length; i++)
                            {
                                var ipinfo = new NetworkIPInfo();
                                ipinfo.IPAddress = ipAddresses[i];
                                // The index checks let the subnet and gateway arrays be shorter
                                // than the address array; missing positions become null.
                                ipinfo.IPSubnet = subnets != null && i < subnets.Length ? subnets[i] : null;
                                ipinfo.DefaultIPGateway = gateways != null && i < gateways.Length ? gateways[i] : null;

                                netInfo.IPInfos.Add(ipinfo);
                            }

                            netInfos.Add(netInfo);
                        }
                    }

                    continue;
                }
                catch (System.NullReferenceException) //忽略提示的异常错误
                {
                    continue;
                }
                finally
                {
                    // Each ManagementObject is disposed after it is read, including when it was
                    // skipped.
                    mob.Dispose();
                }
            }

            return netInfos;
        }

        /// <summary>
        /// 获取MAC.
        /// </summary>
        /// <returns></returns>
        public static string GetMACByFirst()
        {
            // Returns null when no adapter qualifies.
            var net = GetNetworkAddressInfoByFirst();
            if (net == null) return null;
            return net.MACAddress;
        }

        /// <summary>
        /// 获取IP地址.
        /// </summary>
        /// <returns></returns>
        public static string GetIPByFirst()
        {
            var net = GetNetworkAddressInfoByFirst();
            if (net == null) return null;
            var ip = net.GetIPInfoByIPv4();

            return ip == null ? null : ip.IPAddress;
        }

        /// <summary>
        /// 获取IP地址.
        /// </summary>
        /// <returns></returns>
        public static string GetIPByDNS()
        {
            // Uses DNS resolution of the local host name instead of WMI, and returns an empty
            // string when DNS gives no addresses.
            var addressList = Dns.GetHostEntry(Dns.GetHostName()).AddressList;

            if (addressList.Length == 0) return string.Empty;

            var ipList = new List<IPAddress>(addressList);
            // Picks the first IPv4 address in the order DNS returned them.
            var ipv4 = ipList.Find(item => item.AddressFamily == AddressFamily.InterNetwork);
            return ipv4 == null ? string.Empty : ipv4.ToString();
        }

        /// <summary>
        /// 获取子网掩码.
        /// </summary>
        /// <returns></returns>
        public static string GetSubnetByFirst()
        {
            var net = GetNetworkAddressInfoByFirst();
            if (net == null) return null;
            var ip = net.GetIPInfoByIPv4();

            return ip == null ? null : ip.IPSubnet;
        }

        /// <summary>
        /// 获取默认网关.
        /// </summary>
        /// <returns></returns>
        public static string GetGatewayByFirst()
        {
            var net = GetNetworkAddressInfoByFirst();
            if (net == null) return null;
            var ip = net.GetIPInfoByIPv4();

            return ip == null ? null : ip.DefaultIPGateway;
        }

        /// <summary>
        /// 获取IP地址.
        /// </summary>
        /// <returns></returns>
        public static string GetIPv4()
        {
            // The WMI-derived address is preferred; the DNS lookup runs only when it is null,
            // empty or whitespace.
            var ip = GetIPByFirst();
            if (!string.IsNullOrWhiteSpace(ip)) return ip;

            return GetIPByDNS();
        }

        /// <summary>
        /// 获取Mac.
        /// </summary>
        /// <returns></returns>
        public static string GetMAC()
        {
            // Forwards to the first-adapter lookup, so the result is null when no adapter
            // qualifies.
            return GetMACByFirst();
        }

        /// <summary>
        /// 获取子网掩码.
        /// </summary>
        /// <returns></returns>
        public static string GetSubnet()
        {
            return GetSubnetByFirst();
        }

        /// <summary>
        /// 默认网关.
        /// </summary>
        /// <returns></returns>
        public static string GetGateway()
        {
            return GetGatewayByFirst();
        }
    }
}
