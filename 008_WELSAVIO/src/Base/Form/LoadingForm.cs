using System;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace WELSAVIO.Base.Form
{
    /// <summary>
    /// 等待窗口：后台线程执行任务，期间以模态方式显示提示信息，完成后在界面线程回调
    /// </summary>
    public class LoadingForm : System.Windows.Forms.Form
    {
        private static int _lastIndex;

        private readonly Label _messageLabel;
        private readonly Stopwatch _stopwatch = Stopwatch.StartNew();

        private LoadingForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            ClientSize = new Size(320, 80);
            _messageLabel = new Label
            {
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleCenter,
                Text = "正在加载，请稍候..."
            };
            Controls.Add(_messageLabel);
        }

        /// <summary>
        /// 显示的提示信息，可在后台线程设置
        /// </summary>
        public string MessageInfo
        {
            get => _messageLabel.Text;
            set
            {
                if (IsHandleCreated && InvokeRequired)
                {
                    BeginInvoke(new Action(() => _messageLabel.Text = value));
                }
                else
                {
                    _messageLabel.Text = value;
                }
            }
        }

        /// <summary>
        /// 任务完成过快时等待至窗口至少显示 milliseconds 毫秒，避免一闪而过
        /// </summary>
        public void WaitIfNeed(int milliseconds)
        {
            var remain = milliseconds - _stopwatch.ElapsedMilliseconds;
            if (remain > 0)
            {
                Thread.Sleep((int) remain);
            }
        }

        /// <summary>
        /// 在后台线程执行 work（参数为等待窗口与其序号），成功时以其结果回调 success，失败时回调 error；
        /// 两个回调都在界面线程执行，窗口在 work 结束前以模态方式显示
        /// </summary>
        public static void Initialize(Func<LoadingForm, int, object> work, Action<Exception> error,
            Action<object> success, IWin32Window owner = null)
        {
            var form = new LoadingForm();
            var index = Interlocked.Increment(ref _lastIndex);
            object result = null;
            Exception exception = null;
            form.Shown += (sender, args) =>
            {
                Task.Factory.StartNew(() =>
                {
                    try
                    {
                        result = work(form, index);
                    }
                    catch (Exception e)
                    {
                        exception = e;
                    }
                }).ContinueWith(task => form.BeginInvoke(new Action(form.Close)));
            };
            form.ShowDialog(owner);
            form.Dispose();
            if (exception != null)
            {
                error?.Invoke(exception);
            }
            else
            {
                success?.Invoke(result);
            }
        }
    }
}
