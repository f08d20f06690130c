/*
 * Compares IP addresses byte by byte, with a zero byte in the second address acting as a wildcard,
 * and builds a local-address check on top of that.
 */
using System;
using System.Net;

namespace SYNETOR.Infrastructure.Basic
{
    public static class IPAddressUtils
    {
        public static bool Match(IPAddress target, IPAddress mask)
        {
            if (target == null)
            {
                throw new ArgumentNullException("target");
            }
            if (mask == null)
            {
                throw new ArgumentNullException("mask");
            }
            byte[] targetBytes = target.GetAddressBytes();
            byte[] maskBytes = mask.GetAddressBytes();
            // An IPv4 address (4 bytes) and an IPv6 address (16 bytes) never match.
            if (targetBytes.Length != maskBytes.Length)
            {
                return false;
            }
            for (int i = 0; i < targetBytes.Length; i++)
            {
                if (targetBytes[i] != maskBytes[i] && maskBytes[i] != 0)
                {
                    return false;
                }
            }
            return true;
        }

        public static bool IsValid(string ipStr)
        {
            IPAddress address;
            return IPAddress.TryParse(ipStr, out address);
        }

        public static bool IsLocal(string ipAddr_target, string ipAddr_local)
        {
            return Match(IPAddress.Parse(ipAddr_target), IPAddress.Parse(ipAddr_local)) ||
                   Match(IPAddress.Parse(ipAddr_target), IPAddress.Parse("127.0.0.1"));
        }
    }
}
