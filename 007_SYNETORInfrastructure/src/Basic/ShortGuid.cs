/*
 * A new GUID written in 22 characters: its 16 bytes in Base64 with "/" and "+" turned into "_" and
 * "-" (safe in file names and URLs) and the "==" padding dropped.
 */
using System;

namespace SYNETOR.Infrastructure.Basic
{
    public static class ShortGuid
    {
        public static string NewFormatedString()
        {
            return Convert.ToBase64String(Guid.NewGuid().ToByteArray())
                .Replace("/", "_").Replace("+", "-").Substring(0, 22);
        }
    }
}
