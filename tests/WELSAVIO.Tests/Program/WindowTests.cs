using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using WELSAVIO.Base.Form;
using WELSAVIO.Base.JSB;
using WELSAVIO.Business;
using WELSAVIO.Business.Exam;
using Xunit;

namespace WELSAVIO.Tests.Program
{
    /// <summary>J2: page windows, their bound objects, closing, the app bar and the loading window.</summary>
    // Not beside other classes that open forms: under Mono a modal dialog on any thread disables every other open form,
    // and libgdiplus crashes now and then when forms are measured on two threads at once.
    [Collection("ProgramProbe")]
    public class WindowTests
    {
        [Fact]
        public void PageWindow_HoldsThePage_BindsThePageObjects_AndIsFoundByName()
        {
            ProgramKit.Sta(() =>
            {
                var form = WebForm.CreateLocalFileBaseApplicationPath("帮助", Pages.Instance.TextAnalyze(), 640, 480,
                    new Dictionary<string, object> { { "itemId", "IT1" } }, "TextAnalyzeWindow");
                var browser = form.GetBrowser();
                Assert.Equal(Application.StartupPath + "/Resource/html/common/text-analyze.html", browser.Address);
                foreach (var name in new[] { "UserMgr", "Shareable", "EEngineWrapper", "ExamEngineWrapper", "PaperUtilExport", "WebForm" })
                {
                    Assert.True(browser.JavascriptObjectRepository.IsBound(name), name);
                }

                var environment = (HostEnvironment) browser.JavascriptObjectRepository["HostEnvironment"];
                Assert.Equal("\"IT1\"", environment.GetProperty("itemId"));
                Assert.Null(HostEnvironment.Instance.GetProperty("itemId"));

                form.Show();
                Assert.Same(form, WebForm.FindByName("TextAnalyzeWindow")[0]);
                form.Close();
                Assert.Empty(WebForm.FindByName("TextAnalyzeWindow"));
            });
        }

        [Fact]
        public void PreventClose_KeepsTheWindowUntilAForcedClose()
        {
            ProgramKit.Sta(() =>
            {
                var form = WebForm.CreateLocalFileBaseApplicationPath(null, Pages.Instance.Index(), -1, -1, null, "Main");
                form.PreventClose = true;
                form.Show();
                form.Close();
                Assert.False(form.IsDisposed);
                Assert.Single(WebForm.FindByName("Main"));
                form.Close(true);
                Assert.True(form.IsDisposed);
                Assert.Empty(WebForm.FindByName("Main"));
            });
        }

        [Fact]
        public void DialogWindow_ReturnsTheResultAndCloseCaseThePageSets()
        {
            ProgramKit.Sta(() =>
            {
                var dialog = WebForm.CreateLocalFileBaseApplicationPath(Pages.Instance.AppNotCloseTip());
                var page = (WebForm) dialog.GetBrowser().JavascriptObjectRepository["WebForm"];
                dialog.Shown += (sender, args) =>
                {
                    page.CloseCase = "ContinueReply";
                    page.DialogResult = DialogResult.Yes;
                };
                Assert.Equal(DialogResult.Yes, dialog.ShowDialog());
                Assert.Equal("ContinueReply", dialog.CloseCase);
            });
        }

        [Fact]
        public void AppBar_BindsTheRunningEngineAsPaperEngine_AndPassesButtonClicks()
        {
            ProgramKit.Sta(() =>
            {
                var launcher = WebForm.CreateLocalFileBaseApplicationPath(Pages.Instance.Index());
                var engine = ExamEngine.Instance(launcher);
                try
                {
                    var bar = engine.CreateAppBar();
                    var objects = bar.GetBrowser().JavascriptObjectRepository;
                    Assert.Same(engine, objects["PaperEngine"]);
                    Assert.Same(engine, objects["PaperEngineAsync"]);

                    var clicked = new List<string>();
                    bar.AppBarSubmitClicked += () => clicked.Add("submit");
                    bar.FinishChoiceQuestionClicked += () => clicked.Add("choice");
                    bar.ButtonClicked(AppBarButtonEnum.SubmitPaper.ToString());
                    bar.ButtonClicked(AppBarButtonEnum.SubmitChoice.ToString());
                    bar.ButtonClicked("NoSuchButton");
                    Assert.Equal(new[] { "submit", "choice" }, clicked);
                    bar.Dispose();
                }
                finally
                {
                    engine.OnDestroyInstance();
                }
            });
        }

        [Fact]
        public void LoadingForm_WorksInTheBackground_AndAnswersOnTheCallersThread()
        {
            ProgramKit.Sta(() =>
            {
                var uiThread = Thread.CurrentThread.ManagedThreadId;
                int workThread = 0, successThread = 0;
                object result = null;
                LoadingForm.Initialize((form, index) =>
                {
                    workThread = Thread.CurrentThread.ManagedThreadId;
                    form.MessageInfo = "正在评分，请稍候...";
                    form.WaitIfNeed(100);
                    return 42;
                }, e => throw e, data =>
                {
                    successThread = Thread.CurrentThread.ManagedThreadId;
                    result = data;
                });
                Assert.Equal(42, result);
                Assert.NotEqual(uiThread, workThread);
                Assert.Equal(uiThread, successThread);

                Exception error = null;
                var succeeded = false;
                LoadingForm.Initialize((form, index) => throw new Exception("资源校验失败"), e => error = e, data => succeeded = true);
                Assert.Equal("资源校验失败", error.Message);
                Assert.False(succeeded);
            });
        }
    }
}
