using System;

namespace SYNETOR.Infrastructure.OS
{
    /// <summary>
    /// 操作系统位数
    /// </summary>
    public static class WinOS
    {
        /// <summary>
        /// 是否32位操作系统
        /// </summary>
        public static bool IsSys32()
        {
            return !Environment.Is64BitOperatingSystem;
        }

        /// <summary>
        /// 是否64位操作系统
        /// </summary>
        public static bool IsSys64()
        {
            return Environment.Is64BitOperatingSystem;
        }
    }
}
