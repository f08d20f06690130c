/*
 * Stand-in for iphlpapi.dll's SendARP, which 007 WinHost.GetMAC(IPAddress) calls to get the MAC
 * address of a host on the local network. It answers from the kernel's ARP table
 * (/proc/net/arp): an address with a complete entry there gets its 6-byte MAC, any other gets
 * ERROR_BAD_NET_NAME as when no ARP reply comes back. No ARP request is sent.
 */
#include <arpa/inet.h>
#include <stdio.h>
#include <string.h>
#include "standin.h"

#define NO_ERROR 0
#define ERROR_BAD_NET_NAME 67
#define ERROR_BUFFER_OVERFLOW 111
#define ATF_COM 0x2

EXPORT uint32_t WINAPI SendARP(uint32_t destIP, uint32_t srcIP, void *macAddr, uint32_t *physAddrLen)
{
    char line[256], ip[64], hw[64];
    unsigned int type, flags, b[6];
    uint32_t result = ERROR_BAD_NET_NAME;
    FILE *arp;

    if (macAddr == NULL || physAddrLen == NULL || *physAddrLen == 0)
        return ERROR_INVALID_PARAMETER;
    arp = fopen("/proc/net/arp", "r");
    if (arp == NULL)
        return ERROR_BAD_NET_NAME;
    while (result == ERROR_BAD_NET_NAME && fgets(line, sizeof line, arp) != NULL) {
        if (sscanf(line, "%63s 0x%x 0x%x %63s", ip, &type, &flags, hw) != 4 || !(flags & ATF_COM)
            || inet_addr(ip) != destIP
            || sscanf(hw, "%x:%x:%x:%x:%x:%x", &b[0], &b[1], &b[2], &b[3], &b[4], &b[5]) != 6)
            continue;
        if (*physAddrLen < 6) {
            result = ERROR_BUFFER_OVERFLOW;
        } else {
            for (int i = 0; i < 6; i++)
                ((unsigned char *)macAddr)[i] = (unsigned char)b[i];
            result = NO_ERROR;
        }
        *physAddrLen = 6;
    }
    fclose(arp);
    return result;
}
