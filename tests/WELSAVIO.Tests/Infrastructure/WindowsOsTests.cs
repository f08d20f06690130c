using System;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Runtime.InteropServices;
using SYNETOR.Infrastructure.OS;
using Xunit;

namespace WELSAVIO.Tests.Infrastructure
{
    // Not beside EnvironmentTests' screen lock: both write the user's Ctrl+Alt+Del policies.
    [Collection("ProgramProbe")]
    public class WindowsOsTests
    {
        private const string TestKey = @"HKEY_CURRENT_USER\Software\WELSAVIO.Tests\";

        [Fact]
        public void WinRegistry_WritesAndReadsValues_CreatingTheKeyOnlyWhenAsked()
        {
            var key = TestKey + Guid.NewGuid().ToString("N");
            try
            {
                WinRegistry.SetStringValue(key, "name", "value");
                Assert.Null(WinRegistry.GetStringValue(key, "name"));

                WinRegistry.SetStringValue(key, "name", "value", true);
                WinRegistry.SetDWordValue(key, "count", 12);
                Assert.Equal("value", WinRegistry.GetStringValue("hkey_current_user" + key.Substring("HKEY_CURRENT_USER".Length), "name"));
                Assert.Equal(12u, WinRegistry.GetDWordValue(key, "count"));
                Assert.Equal("12", WinRegistry.GetStringValue(key, "count"));

                WinRegistry.DeleteRegistryKeyValue(key, "count");
                Assert.Null(WinRegistry.GetDWordValue(key, "count"));
            }
            finally
            {
                WinRegistry.DeleteRegistryKey(key, true);
            }
            Assert.Null(WinRegistry.GetStringValue(key, "name"));
        }

        [Fact]
        public void WinRegistryHive_CreatesTheKeyAndOverwritesItsValue()
        {
            var key = TestKey + Guid.NewGuid().ToString("N");
            try
            {
                Assert.Null(WinRegistryHive.GetStringValue(key, "name"));
                WinRegistryHive.SetStringValue(key, "name", "first");
                WinRegistryHive.SetStringValue(key, "name", "second");
                Assert.Equal("second", WinRegistryHive.GetStringValue(key, "name"));
            }
            finally
            {
                WinRegistry.DeleteRegistryKey(key, true);
            }
        }

        [Fact]
        public void WinMemoryAndWinHost_AnswerThisMachinesMemoryAddressAndMac()
        {
            var memTotal = ulong.Parse(File.ReadAllLines("/proc/meminfo").First(x => x.StartsWith("MemTotal:")).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)[1]);
            Assert.Equal(memTotal, WinMemory.GetPhysicalMemorySizeWithOS());
            Assert.Equal(memTotal * 1024, WinMemory.GetPhysicalMemorySize());

            var ip = WinHost.GetIPv4();
            var adapter = NetworkInterface.GetAllNetworkInterfaces().Single(x => x.GetIPProperties().UnicastAddresses.Any(a => a.Address.ToString() == ip));
            Assert.NotEqual(NetworkInterfaceType.Loopback, adapter.NetworkInterfaceType);
            Assert.Equal(File.ReadAllText("/sys/class/net/" + adapter.Name + "/address").Trim().ToUpperInvariant(), WinHost.GetMAC());
            Assert.Equal(adapter.GetIPProperties().GatewayAddresses[0].Address.ToString(), WinHost.GetGateway());
        }

        [Fact]
        public void WinTaskManager_ShieldingIsWrittenToTheUserPolicies()
        {
            WinTaskManager.StartShieldingAll();
            try
            {
                Assert.True(WinTaskManager.IsShielding(WinTaskManager.CADType.DisableTaskMgr));
                Assert.True(WinTaskManager.IsShielding(WinTaskManager.CADType.NoLogoff));
            }
            finally
            {
                WinTaskManager.StopShieldingAll();
            }
            Assert.False(WinTaskManager.IsShielding(WinTaskManager.CADType.DisableTaskMgr));
        }

        /// <summary>Native KBDLLHOOKSTRUCT memory as a low-level keyboard hook hands it over.</summary>
        private static IntPtr NativeKey(int vkCode, int flags)
        {
            var p = Marshal.AllocHGlobal(24);
            Marshal.WriteInt32(p, 0, vkCode);
            Marshal.WriteInt32(p, 4, 0x1d);
            Marshal.WriteInt32(p, 8, flags);
            Marshal.WriteInt32(p, 12, 123456);
            Marshal.WriteInt64(p, 16, 0);
            return p;
        }

        private static bool Shielded(int vkCode, int flags)
        {
            var p = NativeKey(vkCode, flags);
            try
            {
                return WinKeyboard.IsShielded(KeyboardHookStruct.MakeFromWinMsg(new WinMessage(0, (IntPtr)0x104, p)));
            }
            finally
            {
                Marshal.FreeHGlobal(p);
            }
        }

        [Fact]
        public void IsShielded_BlocksWindowsKeysAndAltCombinations_ButNotPlainKeys()
        {
            Assert.True(Shielded(WinKeyboard.VK_LWIN, 0));
            Assert.True(Shielded(WinKeyboard.VK_RWIN, 0));
            Assert.True(Shielded(WinKeyboard.VK_TAB, 32));   // Alt + Tab
            Assert.True(Shielded(WinKeyboard.VK_F4, 32));    // Alt + F4
            Assert.True(Shielded(WinKeyboard.VK_SPACE, 32)); // Alt + Space
            Assert.False(Shielded(0x41, 32));                // Alt + A
            Assert.False(Shielded(WinKeyboard.VK_F4, 0));
        }

        [Fact]
        public void SysHook_SwallowsAKeyItsHandlerRefusesToPassOn()
        {
            var hook = WinHookFactory.MakeWinSysHook();
            Assert.NotNull(hook);
            var seen = 0;
            hook.KeyboardEvent += (sender, e) =>
            {
                seen++;
                e.CallNext = !WinKeyboard.IsShielded(KeyboardHookStruct.MakeFromWinMsg(e.WinMsg));
            };
            var proc = typeof(WinHookBase).GetMethod("KeyboardHookProc", BindingFlags.Instance | BindingFlags.NonPublic);
            var p = NativeKey(WinKeyboard.VK_LWIN, 0);
            try
            {
                Assert.Equal((IntPtr)1, proc.Invoke(hook, new object[] { 0, (IntPtr)0x100, p }));
            }
            finally
            {
                Marshal.FreeHGlobal(p);
            }
            Assert.Equal(1, seen);
        }
    }
}
