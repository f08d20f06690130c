/*
 * Sets the computer's local clock from a string or a DateTime. It copies the date and time fields
 * into a SystemTime struct and passes it to the Windows SetLocalTime function, returning that
 * function's success flag. The struct's eight 16-bit fields follow the order the native call
 * expects. Both overloads fill the same six fields, so the day of week and milliseconds are always
 * sent as zero.
 */
using System;
using System.Runtime.InteropServices;

namespace SYNETOR.Infrastructure.OS
{
    /// <summary>
    /// 计算机时间
    /// </summary>
    public class WinTime
    {

        /// <summary>
        /// 系统时间
        /// </summary>
        public struct SystemTime
        {
            /// <summary>
            /// The fields are eight 16-bit values in this exact order: year, month, day of week,
            /// day, hour, minute, second, milliseconds.
            /// </summary>
            public ushort wYear;
            public ushort wMonth;
            public ushort wDayOfWeek;
            public ushort wDay;
            public ushort wHour;
            public ushort wMinute;
            public ushort wSecond;
            public ushort wMiliseconds;
        }
        //设置Windows系统时间
        [DllImport("Kernel32.dll")]
        static extern bool SetSystemTime(ref SystemTime sysTime);

        //设置本地时间
        [DllImport("Kernel32.dll")]
        static extern bool SetLocalTime(ref SystemTime sysTime);

        //读取 Windows 系统时间
        [DllImport("Kernel32.dll")]
        static extern void GetSystemTime(ref SystemTime sysTime);

        //读取本地时间
        [DllImport("Kernel32.dll")]
        static extern void GetLocalTime(ref SystemTime sysTime);

        /// <summary>
        /// 设置计算机的时间
        /// </summary>
        /// <param name="dateTimeString">时间字符串格式：yyyy-MM-dd HH:mm:ss</param>
        public static bool SetLocalTimeEx(string dateTimeString)
        {
            // Convert.ToDateTime parses with the current culture. A string it cannot parse throws
            // FormatException before the clock is touched.
            DateTime newDateTime = Convert.ToDateTime(dateTimeString);
            // A new struct starts with all fields zero, so any sub-second part is dropped: for
            // example, 12:30:15.750 sets the clock to 12:30:15.000.
            SystemTime set_SysDate = new SystemTime();
            set_SysDate.wYear = Convert.ToUInt16(newDateTime.Year);
            set_SysDate.wMonth = Convert.ToUInt16(newDateTime.Month);
            set_SysDate.wDay = Convert.ToUInt16(newDateTime.Day);
            set_SysDate.wHour = Convert.ToUInt16(newDateTime.Hour);
            set_SysDate.wMinute = Convert.ToUInt16(newDateTime.Minute);
            set_SysDate.wSecond = Convert.ToUInt16(newDateTime.Second);
            // The result is false when Windows refuses the change, for example when the process
            // lacks the right to change the system time.
            return SetLocalTime(ref set_SysDate);
        }

        public static bool SetLocalTimeEx(DateTime dateTime)
        {
            SystemTime set_SysDate = new SystemTime();
            // DateTime.Kind is not consulted, so the fields are written exactly as they read. A
            // UTC DateTime therefore sets the local clock to its UTC reading.
            set_SysDate.wYear = Convert.ToUInt16(dateTime.Year);
            set_SysDate.wMonth = Convert.ToUInt16(dateTime.Month);
            set_SysDate.wDay = Convert.ToUInt16(dateTime.Day);
            set_SysDate.wHour = Convert.ToUInt16(dateTime.Hour);
            set_SysDate.wMinute = Convert.ToUInt16(dateTime.Minute);
            set_SysDate.wSecond = Convert.ToUInt16(dateTime.Second);
            return SetLocalTime(ref set_SysDate);
        }
    }
}
