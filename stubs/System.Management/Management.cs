// Stand-in for WMI (System.Management: Mono's copy throws NotImplementedException), with the members
// the program calls (WinMemory, NetworkUtils, UiUtil): ManagementClass(name).GetInstances(), the
// collection and its disposable enumerator, and a ManagementObject's indexer and
// Properties[name].Value. The four classes the program asks answer from this machine:
//   Win32_OperatingSystem: TotalVisibleMemorySize, TotalVirtualMemorySize (memory and swap) and
//       FreePhysicalMemory (available), in KB as ulong, from /proc/meminfo;
//   Win32_PhysicalMemory: Capacity in bytes as ulong (the memory /proc/meminfo reports);
//   Win32_NetworkAdapterConfiguration: one entry per network interface that is up, loopback aside
//       (System.Net.NetworkInformation): IPEnabled, ServiceName (the interface name), MACAddress
//       (AA:BB:..), IPAddress (IPv4 first), IPSubnet (the IPv4 masks), DefaultIPGateway (null when
//       there is none, as WMI gives it);
//   Win32_DesktopMonitor: PixelsPerXLogicalInch and PixelsPerYLogicalInch of the screen.
// Any other class has no instances.
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace System.Management
{
    public class ManagementBaseObject : IDisposable
    {
        private readonly Dictionary<string, object> values;

        internal ManagementBaseObject(Dictionary<string, object> values)
        {
            this.values = values;
        }

        public object this[string propertyName] => values[propertyName];

        public PropertyDataCollection Properties => new PropertyDataCollection(this);

        public void Dispose()
        {
        }
    }

    public class ManagementObject : ManagementBaseObject
    {
        internal ManagementObject(Dictionary<string, object> values) : base(values)
        {
        }
    }

    public class PropertyDataCollection
    {
        private readonly ManagementBaseObject owner;

        internal PropertyDataCollection(ManagementBaseObject owner)
        {
            this.owner = owner;
        }

        public PropertyData this[string propertyName] => new PropertyData(owner[propertyName]);
    }

    public class PropertyData
    {
        internal PropertyData(object value)
        {
            Value = value;
        }

        public object Value { get; }
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        private readonly List<ManagementObject> instances;

        internal ManagementObjectCollection(List<ManagementObject> instances)
        {
            this.instances = instances;
        }

        public ManagementObjectEnumerator GetEnumerator() => new ManagementObjectEnumerator(instances.GetEnumerator());

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        public void Dispose()
        {
        }

        public class ManagementObjectEnumerator : IEnumerator, IDisposable
        {
            private List<ManagementObject>.Enumerator inner;

            internal ManagementObjectEnumerator(List<ManagementObject>.Enumerator inner)
            {
                this.inner = inner;
            }

            public ManagementBaseObject Current => inner.Current;

            object IEnumerator.Current => Current;

            public bool MoveNext() => inner.MoveNext();

            public void Reset() => throw new NotSupportedException();

            public void Dispose() => inner.Dispose();
        }
    }

    public class ManagementClass : IDisposable
    {
        private readonly string className;

        public ManagementClass(string path)
        {
            className = path;
        }

        public ManagementObjectCollection GetInstances()
        {
            var instances = new List<ManagementObject>();
            switch (className)
            {
                case "Win32_OperatingSystem":
                    var memInfo = MemInfo();
                    instances.Add(new ManagementObject(new Dictionary<string, object>
                    {
                        ["TotalVisibleMemorySize"] = memInfo["MemTotal"],
                        ["TotalVirtualMemorySize"] = memInfo["MemTotal"] + memInfo["SwapTotal"],
                        ["FreePhysicalMemory"] = memInfo["MemAvailable"]
                    }));
                    break;
                case "Win32_PhysicalMemory":
                    instances.Add(new ManagementObject(new Dictionary<string, object> { ["Capacity"] = MemInfo()["MemTotal"] * 1024 }));
                    break;
                case "Win32_NetworkAdapterConfiguration":
                    foreach (var adapter in NetworkInterface.GetAllNetworkInterfaces()
                        .Where(x => x.OperationalStatus == OperationalStatus.Up && x.NetworkInterfaceType != NetworkInterfaceType.Loopback))
                    {
                        var properties = adapter.GetIPProperties();
                        var addresses = properties.UnicastAddresses.OrderBy(x => x.Address.AddressFamily == AddressFamily.InterNetwork ? 0 : 1).ToList();
                        var mac = adapter.GetPhysicalAddress().GetAddressBytes();
                        instances.Add(new ManagementObject(new Dictionary<string, object>
                        {
                            ["IPEnabled"] = addresses.Count > 0,
                            ["ServiceName"] = adapter.Name,
                            ["MACAddress"] = mac.Length == 0 ? null : string.Join(":", mac.Select(x => x.ToString("X2"))),
                            ["IPAddress"] = addresses.Count == 0 ? null : addresses.Select(x => x.Address.ToString()).ToArray(),
                            ["IPSubnet"] = addresses.Count == 0 ? null : addresses.Where(x => x.Address.AddressFamily == AddressFamily.InterNetwork).Select(x => x.IPv4Mask.ToString()).ToArray(),
                            ["DefaultIPGateway"] = properties.GatewayAddresses.Count == 0 ? null : properties.GatewayAddresses.Select(x => x.Address.ToString()).ToArray()
                        }));
                    }
                    break;
                case "Win32_DesktopMonitor":
                    using (var graphics = Graphics.FromHwnd(IntPtr.Zero))
                    {
                        instances.Add(new ManagementObject(new Dictionary<string, object>
                        {
                            ["PixelsPerXLogicalInch"] = (uint)graphics.DpiX,
                            ["PixelsPerYLogicalInch"] = (uint)graphics.DpiY
                        }));
                    }
                    break;
            }
            return new ManagementObjectCollection(instances);
        }

        // "MemTotal:  24575876 kB" lines, in KB
        private static Dictionary<string, ulong> MemInfo()
        {
            return File.ReadAllLines("/proc/meminfo").Select(x => x.Split(new[] { ':', ' ' }, StringSplitOptions.RemoveEmptyEntries))
                .ToDictionary(x => x[0], x => ulong.Parse(x[1]));
        }

        public void Dispose()
        {
        }
    }
}
