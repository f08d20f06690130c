using System;
using System.Drawing;
using System.Management;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using log4net;

namespace WELSAVIO.Base.Util
{
    /// <summary>
    /// UI工具集，大部分用来退役黑科技而生，如果你修改清楚修改原因请更新备注
    /// </summary>
    public class UiUtil
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(UiUtil));
        private const Single StandardDpi = 96.0f;

        [DllImport("gdi32.dll")]
        private static extern Int32 GetDeviceCaps(IntPtr hdc, Int32 nIndex);

        /// <summary>
        /// https://msdn.microsoft.com/en-us/library/ms724834%28v=vs.85%29.aspx
        /// </summary>
        public static bool IsWinVistaOrHigher()
        {
            return Environment.OSVersion.Version.Major > 5;
        }

        /// <summary>
        /// 为DPI设定(Vista or higher)做基础设施类测处理
        /// </summary>
        /// <param name="pixel">根据DPI调整后的数值</param>
        public static int DpiSensitivePixel(System.Windows.Forms.Form activeForm, int pixel)
        {
            if (activeForm == null || !IsWinVistaOrHigher())
            {
                return pixel;
            }

            return (int) (GetScaleFactor() * pixel + 0.5f);
        }

        public static Single GetScaleFactor()
        {
            using (var g = Graphics.FromHwnd(IntPtr.Zero))
            {
                IntPtr desktop = g.GetHdc();
                Int32 LOGPIXELSX = GetDeviceCaps(desktop, (Int32) DeviceCap.LOGPIXELSX);
                g.ReleaseHdc(desktop); // Mono 的 Graphics.Dispose 不释放 HDC，未释放时抛出 ObjectBusy
                return ((Single) LOGPIXELSX) / StandardDpi;
            }
        }

        public static Single GetScaleFactorFromManagedObject()
        {
            using (var mc = new ManagementClass("Win32_DesktopMonitor"))
            using (var moc = mc.GetInstances())
            {
                var res = 0;
                foreach (var o in moc)
                {
                    var mo = (ManagementObject) o;
                    //获取水平分辨率
                    res = int.Parse(mo.Properties["PixelsPerXLogicalInch"].Value.ToString());
                    //获取垂直分辨率
                    int.Parse(mo.Properties["PixelsPerYLogicalInch"].Value.ToString());
                }

                return res / 96F;
            }
        }

        public enum DeviceCap
        {
            VERTRES = 10,
            DESKTOPVERTRES = 117,
            // http://pinvoke.net/default.aspx/gdi32.GetDeviceCaps
            LOGPIXELSX = 88,
        }

        /// <summary>
        /// 获得符合设备 DPI、分辨率的窗体默认大小
        /// </summary>
        public static Size GetDeviceRelativeDefaultWindowSize(System.Windows.Forms.Form form)
        {
            Rectangle windowsArea;
            var screen = Screen.FromControl(form);
            try
            {
                windowsArea = screen.WorkingArea;
            }
            catch (Exception)
            {
                screen = Screen.PrimaryScreen;
                windowsArea = Screen.PrimaryScreen.WorkingArea;
            }

            var size = new Size();
            if (screen.Bounds.Width >= DpiSensitivePixel(form, 1920) && screen.Bounds.Height >= DpiSensitivePixel(form, 1080))
            {
                size.Width = 1300;
                size.Height = 928;
            }
            else if (screen.Bounds.Width >= DpiSensitivePixel(form, 1600) && screen.Bounds.Height >= DpiSensitivePixel(form, 900))
            {
                size.Width = 1120;
                size.Height = 800;
            }
            else if (screen.Bounds.Width >= DpiSensitivePixel(form, 1400) && screen.Bounds.Height >= DpiSensitivePixel(form, 900))
            {
                size.Width = 1000;
                size.Height = 760;
            }
            else
            {
                size.Width = 890;
                size.Height = 580;
            }

            if (size.Width > windowsArea.Width)
            {
                size.Width = windowsArea.Width;
            }

            if (size.Height > windowsArea.Height)
            {
                size.Height = windowsArea.Height;
            }

            return size;
        }
    }
}
