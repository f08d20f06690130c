using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TALVEVEX.DorsaLin.BasicOperAndNet.FindParse;
using TALVEVEX.DorsaLin.BasicOperAndNet.FindParse.Utils;
using TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer;
using TALVEVEX.NIT.IESimulator.InternetOptions;
using Xunit;

namespace WELSAVIO.Tests.IESimulator
{
    /// <summary>
    /// J32: the Internet Options dialog and its sub-dialogs (run under xvfb-run) edit the settings file,
    /// and 003's HTTP scorer reads what they saved.
    /// </summary>
    // Not beside other classes that open forms (see WindowTests).
    [Collection("ProgramProbe")]
    public class InternetOptionsDlgTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "iesim-" + Guid.NewGuid().ToString("N"));

        public InternetOptionsDlgTests()
        {
            Directory.CreateDirectory(dir);
            IESimulatorConst.IESimultFullPathFile = Path.Combine(dir, IESimulatorConst.XmlFileName);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        private static T Get<T>(Form form, string field)
        {
            return (T)form.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// The candidate's answer for one HTTP scoring key, as 003's scorer reads it from the folder.
        /// </summary>
        private string Score(string propKey, string define1 = null)
        {
            var answer = (KsAnswerOfString)new OperParseParamOfHttp { PropKey = propKey, Define1 = define1 }.GetKsAnswer(dir, "");
            return answer.ErrInfo ?? answer.KsAnswerTxt;
        }

        /// <summary>
        /// Clicks the opener, then the given button of the modal sub-dialog T once it shows.
        /// </summary>
        private static void ClickInModal<T>(Button opener, string button) where T : Form
        {
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    var sub = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                    if (sub != null)
                    {
                        timer.Stop();
                        Get<Button>(sub, button).PerformClick();
                    }
                };
                timer.Start();
                opener.PerformClick();
            }
        }

        [Fact]
        public void OptionsDialog_LoadsSettings_EditEnablesApply_OkSaves_ScorerReads()
        {
            File.WriteAllText(IESimulatorConst.IESimultFullPathFile, "<WinIE><IEOptions>"
                + "<InternetOptionsGeneral SID='1' Name='g' IsDelViewHistoryWhenQuit='0' HomePageUrl='http://old.example/'/>"
                + "<InternetOptionsSecurity SID='1' Name='s' TrackBarInternetLvl='2' TrackBarIntranetLvl='1' TrackBarTrustedLvl='2' TrackBarRestrictedLvl='4' IsProtectMode_Internet='1'/>"
                + "</IEOptions></WinIE>");
            using (var dlg = new InternetOptionsDlg())
            {
                dlg.Show();
                var apply = Get<Button>(dlg, "btnApply");
                var homePage = Get<TextBox>(dlg, "tbHomePage");
                Assert.Equal("http://old.example/", homePage.Text);
                Assert.Equal(2, Get<TrackBar>(dlg, "trackBarInternet").Value);
                Assert.Equal(1, Get<TrackBar>(dlg, "trackBarIntranet").Value);
                Assert.False(apply.Enabled);
                var protectMode = Get<CheckBox>(dlg, "chkProtectMode");
                Assert.True(protectMode.Checked);
                protectMode.Checked = false;
                Assert.True(apply.Enabled);

                homePage.Text = "http://www.example.com/";
                Assert.True(apply.Enabled);
                Get<CheckBox>(dlg, "chbDelHistoryWhenQuit").Checked = true;
                Assert.False(Get<RadioButton>(dlg, "rdHomePage").Enabled);
                Get<TrackBar>(dlg, "trackBarIntranet").Value = 3;
                Get<Button>(dlg, "btnOK").PerformClick();
                Assert.False(dlg.Visible);
            }

            Assert.Equal("http://www.example.com/", Score("HomePageUrl"));
            Assert.Equal("1", Score("IsDelViewHistoryWhenQuit"));
            Assert.Equal("2", Score("InternetOpt_SecurityLevel"));
            Assert.Equal("3", Score("InternetOpt_SecurityLevel", "1"));
            Assert.Contains("IsProtectMode_Internet=\"0\"", File.ReadAllText(IESimulatorConst.IESimultFullPathFile));
        }

        [Fact]
        public void SubDialogs_SaveTheirNodes_ScorerReads_AndLoadThemAgain()
        {
            using (var dlg = new WebHistorySettingDlg())
            {
                dlg.Show();
                Get<RadioButton[]>(dlg, "rdCheckPageNewVer")[3].Checked = true;
                Get<NumericUpDown>(dlg, "nudUseDiskSpace").Value = 500;
                Get<NumericUpDown>(dlg, "nudSaveWebDays").Value = 30;
                Get<CheckBox>(dlg, "chbAllUseCacheAndDb").Checked = false;
                Get<Button>(dlg, "btnOK").PerformClick();
                Assert.Equal(DialogResult.OK, dlg.DialogResult);
            }
            using (var dlg = new DelBrowseHistoryDlg())
            {
                dlg.Show();
                Get<CheckBox>(dlg, "chbFormData").Checked = true;
                Get<Button>(dlg, "btnOK").PerformClick();
            }
            using (var dlg = new InternetTabDlg())
            {
                dlg.Show();
                Get<ComboBox>(dlg, "cmbNewOptionPage").SelectedIndex = 2;
                Get<RadioButton[]>(dlg, "rdPopWindow")[1].Checked = true;
                Get<RadioButton[]>(dlg, "rdOpenTheLinkPos")[0].Checked = true;
                Get<Button>(dlg, "btnOK").PerformClick();
            }

            Assert.Equal(new[] { "3", "500", "30", "0" }, new[] { "CheckPageNewVerIndex", "UseDiskSpace", "SaveWebDays", "chbAllUseCacheAndDb" }.Select(k => Score(k)));
            Assert.Equal(new[] { "1", "1", "1", "0" }, new[] { "CookieAndWebSiteData", "HistoryRecord", "FormData", "DownloadHistory" }.Select(k => Score(k)));
            Assert.Equal(new[] { "2", "1", "0" }, new[] { "NewOptionPage", "PopWindow", "OpenTheLinkPos" }.Select(k => Score(k)));

            using (var dlg = new WebHistorySettingDlg())
            {
                dlg.Show();
                Assert.True(Get<RadioButton[]>(dlg, "rdCheckPageNewVer")[3].Checked);
                Assert.Equal(30, Get<NumericUpDown>(dlg, "nudSaveWebDays").Value);
                Assert.False(Get<CheckBox>(dlg, "chbAllUseCacheAndDb").Checked);
            }
        }

        [Fact]
        public void OptionsDialog_SubDialogOkEnablesApply_CancelSavesNothing()
        {
            using (var dlg = new InternetOptionsDlg())
            {
                dlg.Show();
                var apply = Get<Button>(dlg, "btnApply");
                ClickInModal<InternetTabDlg>(Get<Button>(dlg, "btnTabPage"), "btnCancel");
                Assert.False(apply.Enabled);
                Assert.Equal("未设置Internet选项-选项卡浏览操作（在打开新选项卡后，打开页面、遇到弹出窗口时、打开来自其他程序的链接位置）", Score("PopWindow"));

                ClickInModal<InternetTabDlg>(Get<Button>(dlg, "btnTabPage"), "btnOK");
                Assert.True(apply.Enabled);
                Assert.Equal("0", Score("PopWindow"));
            }
        }
    }
}
