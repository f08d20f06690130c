using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CefSharp;
using CefSharp.WinForms;
using WELSAVIO.Base.JSB;
using WELSAVIO.Base.Util;
using WELSAVIO.Business;
using WELSAVIO.Business.Engine;
using WELSAVIO.Business.Exam;

namespace WELSAVIO.Base.Form
{
    /// <summary>
    /// 页面窗口：浏览器控件加载程序目录下的页面，并向页面绑定宿主对象
    /// </summary>
    public class WebForm : System.Windows.Forms.Form
    {
        private static readonly List<WebForm> OpenedForms = new List<WebForm>();
        private static int _lastIndex;

        private readonly ChromiumWebBrowser _browser;
        private bool _forceClose;

        /// <summary>
        /// 窗口序号，按创建顺序递增
        /// </summary>
        public int Index { get; }

        /// <summary>
        /// 为 true 时只能通过 Close(true) 关闭
        /// </summary>
        public bool PreventClose { get; set; }

        /// <summary>
        /// 页面设置的关闭原因
        /// </summary>
        public string CloseCase { get; set; }

        /// <summary>
        /// 为 true 时窗口位置不超出屏幕工作区
        /// </summary>
        public bool BlockPositionOutWorkArea { get; set; }

        public WebForm(string title, string url, int width, int height, IDictionary<string, object> initValues,
            string name, List<JsbDescriptor> descriptors)
        {
            lock (OpenedForms)
            {
                Index = ++_lastIndex;
            }

            Text = title ?? string.Empty;
            Name = name ?? string.Empty;
            StartPosition = FormStartPosition.CenterScreen;
            var defaultSize = UiUtil.GetDeviceRelativeDefaultWindowSize(this);
            ClientSize = new Size(width < 0 ? defaultSize.Width : UiUtil.DpiSensitivePixel(this, width),
                height < 0 ? defaultSize.Height : UiUtil.DpiSensitivePixel(this, height));

            _browser = new ChromiumWebBrowser(url)
            {
                Dock = DockStyle.Fill,
                MenuHandler = new HiddenContextMenuHandler()
            };
            var repository = _browser.JavascriptObjectRepository;
            repository.Register(nameof(HostEnvironment), new HostEnvironment(initValues), false);
            repository.Register(nameof(WebForm), this, false);
            repository.Register(nameof(UserMgr), UserMgr.Instance, false);
            repository.Register(nameof(Shareable), Shareable.Instance, false);
            repository.Register(nameof(EEngineWrapper), new EEngineWrapper(this), false);
            repository.Register(nameof(ExamEngineWrapper), new ExamEngineWrapper(this), false);
            repository.Register(nameof(PaperUtilExport), PaperUtilExport.Instance, false);
            foreach (var descriptor in descriptors ?? new List<JsbDescriptor>())
            {
                if ((descriptor.Type & JsbDescriptor.JsbType.Sync) != 0)
                {
                    repository.Register(descriptor.Name, descriptor.Object, false);
                }

                if ((descriptor.Type & JsbDescriptor.JsbType.ASync) != 0)
                {
                    repository.Register(descriptor.Name + "Async", descriptor.Object, true);
                }
            }

            Controls.Add(_browser);
            lock (OpenedForms)
            {
                OpenedForms.Add(this);
            }
        }

        public static WebForm CreateLocalFileBaseApplicationPath(string url)
        {
            return CreateLocalFileBaseApplicationPath(null, url);
        }

        /// <summary>
        /// 打开程序目录下的页面，宽高为 -1 时取与屏幕相称的默认大小
        /// </summary>
        public static WebForm CreateLocalFileBaseApplicationPath(string title, string url, int width = -1,
            int height = -1, IDictionary<string, object> initValues = null, string name = null)
        {
            return new WebForm(title, Application.StartupPath + url, width, height, initValues, name, null);
        }

        /// <summary>
        /// 查找已打开的同名窗口
        /// </summary>
        public static List<WebForm> FindByName(string name)
        {
            lock (OpenedForms)
            {
                return OpenedForms.Where(form => form.Name == name).ToList();
            }
        }

        public ChromiumWebBrowser GetBrowser()
        {
            return _browser;
        }

        /// <summary>
        /// 关闭窗口，force 为 true 时忽略 PreventClose
        /// </summary>
        public void Close(bool force)
        {
            _forceClose = force;
            Close();
        }

        public void Redraw()
        {
            _browser.Invalidate();
            Invalidate(true);
            Update();
        }

        /// <summary>
        /// 居中于所在屏幕的工作区，窗口比工作区大时贴左上角
        /// </summary>
        public void CenterToScreenSafety()
        {
            var area = Screen.FromControl(this).WorkingArea;
            Location = new Point(area.Left + Math.Max(0, (area.Width - Width) / 2),
                area.Top + Math.Max(0, (area.Height - Height) / 2));
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (PreventClose && !_forceClose)
            {
                e.Cancel = true;
                return;
            }

            base.OnFormClosing(e);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            lock (OpenedForms)
            {
                OpenedForms.Remove(this);
            }

            base.OnFormClosed(e);
        }

        protected override void OnLocationChanged(EventArgs e)
        {
            base.OnLocationChanged(e);
            KeepInWorkArea();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            KeepInWorkArea();
        }

        private void KeepInWorkArea()
        {
            if (!BlockPositionOutWorkArea || !Visible || WindowState != FormWindowState.Normal)
            {
                return;
            }

            var area = Screen.FromControl(this).WorkingArea;
            var x = Math.Max(area.Left, Math.Min(Left, area.Right - Width));
            var y = Math.Max(area.Top, Math.Min(Top, area.Bottom - Height));
            if (x != Left || y != Top)
            {
                Location = new Point(x, y);
            }
        }
    }
}
