using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CefSharp;
using WELSAVIO.Business;

namespace WELSAVIO.Base.Form
{
    /// <summary>
    /// 答题时屏幕顶部的工具栏，页面按引擎给出的按钮（AppBarButtonEnum）显示，点击时回调 ButtonClicked
    /// </summary>
    public class FormAppBar : ApplicationBar
    {
        private const string PageUrl = "/Resource/html/app-bar.html";

        public Action AppBarHelpClicked;
        public Action AppBarProgressClicked;
        public Action AppBarSubmitClicked;
        public Action AppBarReplyWindowClicked;
        public Action FinishChoiceQuestionClicked;
        public Action ReQuestionClicked;
        public Action ExitChoiceQuestionClicked;
        public Action AppBarExitExplanationClicked;

        public FormAppBar(List<JsbDescriptor> descriptors) : base(null, Application.StartupPath + PageUrl, -1, -1,
            descriptors)
        {
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            GetBrowser().JavascriptObjectRepository.Register("AppBar", this, false);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            RegisterBar();
        }

        /// <summary>
        /// 页面点击按钮时调用，参数为 AppBarButtonEnum 的名称
        /// </summary>
        public void ButtonClicked(string button)
        {
            if (!Enum.TryParse(button, out AppBarButtonEnum buttonEnum))
            {
                return;
            }

            Action action = null;
            switch (buttonEnum)
            {
                case AppBarButtonEnum.Help:
                    action = AppBarHelpClicked;
                    break;
                case AppBarButtonEnum.ReplyProgress:
                    action = AppBarProgressClicked;
                    break;
                case AppBarButtonEnum.SubmitPaper:
                case AppBarButtonEnum.SubmitHomework:
                    action = AppBarSubmitClicked;
                    break;
                case AppBarButtonEnum.ShowOrHidAnswerPanel:
                    action = AppBarReplyWindowClicked;
                    break;
                case AppBarButtonEnum.SubmitChoice:
                    action = FinishChoiceQuestionClicked;
                    break;
                case AppBarButtonEnum.ReQuestion:
                    action = ReQuestionClicked;
                    break;
                case AppBarButtonEnum.ExitChoiceExplanation:
                    action = ExitChoiceQuestionClicked;
                    break;
                case AppBarButtonEnum.ExitExplanation:
                    action = AppBarExitExplanationClicked;
                    break;
                case AppBarButtonEnum.ExpandOrShrink:
                    action = () =>
                    {
                        AlwaysOnTop = !AlwaysOnTop;
                        UpdateBar();
                    };
                    break;
            }

            if (action == null)
            {
                return;
            }

            if (InvokeRequired)
            {
                BeginInvoke(action);
            }
            else
            {
                action();
            }
        }

        /// <summary>
        /// 通知页面刷新计时
        /// </summary>
        public void RefreshTimer()
        {
            GetBrowser().EvaluateScriptAsync("refreshTimer()");
        }

        /// <summary>
        /// 通知页面刷新按钮与数据
        /// </summary>
        public void RefreshData()
        {
            GetBrowser().EvaluateScriptAsync("refreshData()");
        }
    }
}
