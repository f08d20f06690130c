/*
 * Drives an options dialog whose tabs are filled from, and written back to, an XML settings store
 * through one IECommonBLL instance. On load, each Init method reads its own IEOptions child node,
 * sets its controls, and only then attaches change handlers, so filling the form does not enable
 * Apply. Every user change goes through SetApplyBtn(true), and the Apply button's Enabled state is
 * the dirty flag that SaveAll checks before writing. The security tab keeps one protected-mode
 * flag per zone in fields. It shares one checkbox and one info control among four zones, keyed by
 * the zone index 0 to 3.
 */
using TALVEVEX.DorsaLin.Log;
using TALVEVEX.NIT.IESimulator.BLL;
using TALVEVEX.NIT.IESimulator.Model;
using TALVEVEX.DorsaLin.BasicOperAndNet.FindParse.OsSimulXml;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TALVEVEX.NIT.IESimulator.InternetOptions {
  public partial class InternetOptionsDlg : Form {

    /// <summary>
    /// Stored as the home page when the box is blank or whitespace, and set by the new-tab button;
    /// its casing differs from the designer's initial "about:blank".
    /// </summary>
    private const string BLANKURL = "About:Blank";

    public string CurrentIEAddress { get; set; }


    ILogger log = LoggerClient.GetLogger("TALVEVEX.NIT.IESimulator.InternetOptions.InternetOptionsDlg");

    /// <summary>
    /// The one store gateway used for every load and save; each call names its node through
    /// Level2NodeName and Level3NodeName.
    /// </summary>
    private IECommonBLL osBll = new IECommonBLL();

    //安全级别
    private bool isChkInternetLvl = false;
    /// <summary>
    /// These flags, with isChkInternetLvl above, hold each zone's protected-mode state in
    /// zone-index order. chkProtectMode shows only the selected zone's flag, so these fields, not
    /// the checkbox, are what SaveSecurityTp writes.
    /// </summary>
    private bool isChkIntranetLvl = false;
    private bool isChkTrustedLvl = false;
    private bool isChkRestrictedLvl = false;
    // Zone index whose panels and flag chkProtectMode currently show; starts on Internet.
    private int shownZoneIndex = 0;

    public InternetOptionsDlg() {
      InitializeComponent();
    }
    /// <summary>
    /// The Init calls are independent. Content and Connection do nothing, and Program and Advanced
    /// only set fixed UI state, so only General, Security and Privacy read the store.
    /// </summary>
    private void InternetOptionsDlg_Load(object sender, EventArgs e) {
      InitGeneralTp();
      InitSecurityTp();
      InitPrivacyTp();
      InitContentTp();
      InitConnectionTp();
      InitProgramTp();
      InitAdvanceTp();
    }

    #region 常规
    private void InitGeneralTp() {
      CommonModel dataModel = new CommonModel {
        Level2NodeName = "IEOptions",
        Level3NodeName = "InternetOptionsGeneral",
      };
      // On a null result the controls keep their designer values, and the handlers below are still
      // attached.
      dataModel = osBll.LoadXmlNode(dataModel);
      if (dataModel != null) {
        string val = dataModel.GetNodePropVal("IsDelViewHistoryWhenQuit");
        // A missing property gives null, which compares false, so anything other than the string 1
        // leaves the box unchecked.
        chbDelHistoryWhenQuit.Checked = "1".Equals(val) ? true : false;
        // The start-up radio buttons are enabled only while history is not deleted on exit.
        SetRadioButtonStatus(!chbDelHistoryWhenQuit.Checked);

        val = dataModel.GetNodePropVal("HomePageUrl");
        tbHomePage.Text = val;
      }
      // Handlers are attached after the stored values are assigned, so loading does not fire them
      // and Apply stays disabled until the user changes something.
      tbHomePage.TextChanged += tbHomePage_TextChanged;
      chbDelHistoryWhenQuit.CheckedChanged += chbDelHistoryWhenQuit_CheckedChanged;
    }




    private void chbDelHistoryWhenQuit_CheckedChanged(object sender, EventArgs e) {
      SetRadioButtonStatus(!chbDelHistoryWhenQuit.Checked);
      SetApplyBtn(true);
    }
    private void SetRadioButtonStatus(bool status) {
      rdLastLabelPage.Enabled = status;
      rdHomePage.Enabled = status;
    }
    #endregion

    #region 安全
    private void InitSecurityTp() {
      CommonModel dataModel = new CommonModel {
        Level2NodeName = "IEOptions",
        Level3NodeName = "InternetOptionsSecurity",
      };
      dataModel = osBll.LoadXmlNode(dataModel);
      if (dataModel != null) {
        string val = dataModel.GetNodePropVal("TrackBarInternetLvl");
        // An empty value falls back to a default: Internet 1, Intranet 2, Trusted 2, Restricted 4.
        // A non-numeric value makes Convert.ToInt32 throw. A number outside the bar's range makes
        // the Value setter throw; the designer sets Maximum to 2 here and 4 on the other bars.
        trackBarInternet.Value = string.IsNullOrEmpty(val) ? 1 : Convert.ToInt32(val);

        val = dataModel.GetNodePropVal("IsProtectMode_Internet");
        isChkInternetLvl = "1".Equals(val) ? true : false;


        val = dataModel.GetNodePropVal("TrackBarIntranetLvl");
        trackBarIntranet.Value = string.IsNullOrEmpty(val) ? 2 : Convert.ToInt32(val);

        val = dataModel.GetNodePropVal("IsProtectMode_Intranet");
        isChkIntranetLvl = "1".Equals(val) ? true : false;


        val = dataModel.GetNodePropVal("TrackBarTrustedLvl");
        trackBarTrusted.Value = string.IsNullOrEmpty(val) ? 2 : Convert.ToInt32(val);

        val = dataModel.GetNodePropVal("IsProtectMode_Trusted");
        isChkTrustedLvl = "1".Equals(val) ? true : false;


        val = dataModel.GetNodePropVal("TrackBarRestrictedLvl");
        trackBarRestricted.Value = string.IsNullOrEmpty(val) ? 4 : Convert.ToInt32(val);

        val = dataModel.GetNodePropVal("IsProtectMode_Restricted");
        isChkRestrictedLvl = "1".Equals(val) ? true : false;

        // The shared checkbox starts on the Internet zone. Its CheckedChanged handler is wired in
        // the designer and is detached around this assignment, so it does not enable Apply.
        chkProtectMode.CheckedChanged -= chkProtectMode_CheckedChanged;
        chkProtectMode.Checked = isChkInternetLvl;
        chkProtectMode.CheckedChanged += chkProtectMode_CheckedChanged;
      }

      // The info control first shows zone 0, matching the checkbox; the trackbar handlers later
      // pass 1 to 3 for the other zones.
      securityLevelInfoCtl1.InitData(0, trackBarInternet.Value);

      trackBarInternet.ValueChanged += trackBarInternet_ValueChanged;
      trackBarIntranet.ValueChanged += trackBarIntranet_ValueChanged;
      trackBarTrusted.ValueChanged += trackBarTrusted_ValueChanged;
      trackBarRestricted.ValueChanged += trackBarRestricted_ValueChanged;
    }
    #endregion

    #region 隐私
    private void InitPrivacyTp() {
      CommonModel dataModel = new CommonModel {
        Level2NodeName = "IEOptions",
        Level3NodeName = "InternetOptionsPrivacy"
      };
      dataModel = osBll.LoadXmlNode(dataModel);
      if (dataModel != null) {
        string val = dataModel.GetNodePropVal("IsAllowYourPosition");
        // The key IsAllowYourPosition is paired with chbNotAllowYourPosition both here and in
        // SavePrivacyTp, so a stored 1 means this box is checked.
        chbNotAllowYourPosition.Checked = "1".Equals(val) ? true : false;

        val = dataModel.GetNodePropVal("IsEnablePopWindow");
        chbEnablePopWindow.Checked = "1".Equals(val) ? true : false;

        val = dataModel.GetNodePropVal("IsInPrivateDisableExt");
        chbInPrivateDisableExt.Checked = "1".Equals(val) ? true : false;
      }

      chbNotAllowYourPosition.CheckedChanged += chbForApplyButtonStatus_CheckedChanged;
      chbEnablePopWindow.CheckedChanged += chbForApplyButtonStatus_CheckedChanged;
      chbInPrivateDisableExt.CheckedChanged += chbForApplyButtonStatus_CheckedChanged;
    }

    private void chbForApplyButtonStatus_CheckedChanged(object sender, EventArgs e) {
      SetApplyBtn(true);
    }
    #endregion

    #region 内容
    private void InitContentTp() {

    }
    #endregion

    #region 连接
    private void InitConnectionTp() {

    }
    #endregion

    #region 程序
    private void InitProgramTp() {
      // These are fixed selections only; nothing for this tab is read from or saved to the store.
      cmbOpenLinkType.SelectedIndex = 0;
      cmbHtmlEditor.SelectedIndex = 1;
    }
    #endregion

    #region 高级
    private void InitAdvanceTp() {
      // Expands every group so all options are visible, since the designer hides plus/minus
      // buttons and lines.
      tvAdvanceSetting.ExpandAll();
    }

    /// <summary>
    /// Root nodes (Level 0, the group headings) are painted by hand, so they show no check box;
    /// deeper nodes use default drawing and keep theirs. Selected takes precedence over Hot when
    /// both state bits are set.
    /// </summary>
    private void tvAdvanceSetting_DrawNode(object sender, DrawTreeNodeEventArgs e) {

      if (IsRootNode(e.Node)) {
        Color backColor, foreColor;
        if ((e.State & TreeNodeStates.Selected) == TreeNodeStates.Selected) {
          backColor = SystemColors.Highlight;
          foreColor = SystemColors.HighlightText;
        }
        else if ((e.State & TreeNodeStates.Hot) == TreeNodeStates.Hot) {
          backColor = SystemColors.HotTrack;
          foreColor = SystemColors.HighlightText;
        }
        else {
          backColor = e.Node.BackColor;
          foreColor = e.Node.ForeColor;
        }

        //// Draw the background rectangle to highlite if the node selected or focused.
        using (SolidBrush backBrush = new SolidBrush(backColor)) {
          e.Graphics.FillRectangle(backBrush, e.Node.Bounds);
        }

        // Draw the node text.
        TextRenderer.DrawText(e.Graphics, e.Node.Text, tvAdvanceSetting.Font,
            e.Node.Bounds, foreColor, backColor);

        // If the node has focus, draw the focus rectangle large, making it
        // appear similar to an item in a ListBox.
        if ((e.State & TreeNodeStates.Focused) == TreeNodeStates.Focused) {
          ControlPaint.DrawFocusRectangle(e.Graphics, e.Node.Bounds, foreColor, backColor);
        }
        // Stops the TreeView from drawing its own default rendering for this node on top of the
        // custom painting.
        e.DrawDefault = false;
      }
      else {
        e.DrawDefault = true;
      }
    }

    private bool IsRootNode(TreeNode node) {
      return node.Level == 0;
    }
    #endregion


    #region app, ok, cancel btn
    private void btnOK_Click(object sender, EventArgs e) {
      // SaveAll writes only while Apply is enabled, so pressing OK after Apply with no further
      // change closes without writing again.
      SaveAll();
      Close();
    }
    private void btnApply_Click(object sender, EventArgs e) {
      SaveAll();
      SetApplyBtn(false);
    }
    /// <summary>
    /// Closes without saving; values already written by Apply stay in the store.
    /// </summary>
    private void btnCancel_Click(object sender, EventArgs e) {
      Close();
    }
    private void SaveAll() {
      // Apply's Enabled state is the only dirty flag. Every tab is written together, including the
      // Save methods with empty bodies.
      if (btnApply.Enabled) {
        SaveGeneralTp();
        SaveSecurityTp();
        SavePrivacyTp();
        SaveContentTp();
        SaveConnectionTp();
        SaveProgramTp();
        SaveAdvanceTp();
      }
    }
    private void SetApplyBtn(bool bStatus) {
      btnApply.Enabled = bStatus;
    }
    #endregion

    private void SaveGeneralTp() {
      CommonModel dataModel = new CommonModel {
        Level2NodeName = "IEOptions",
        Level3NodeName = "InternetOptionsGeneral",
        Name = "文件夹选项-常规"
      };
      dataModel.AddNodePropKv(new NodeKeyValue("IsDelViewHistoryWhenQuit", chbDelHistoryWhenQuit.Checked ? "1" : "0"));
      // Blank or whitespace-only text is stored as BLANKURL; for example "  " saves About:Blank.
      // Any other text, including several lines, is stored as typed.
      dataModel.AddNodePropKv(new NodeKeyValue("HomePageUrl", string.IsNullOrWhiteSpace(tbHomePage.Text) ? BLANKURL : tbHomePage.Text));
      osBll.UpdateSettingXml(dataModel);
    }

    private void SaveSecurityTp() {
      CommonModel dataModel = new CommonModel {
        Level2NodeName = "IEOptions",
        Level3NodeName = "InternetOptionsSecurity",
        Name = "文件夹选项-安全"
      };
      dataModel.AddNodePropKv(new NodeKeyValue("TrackBarInternetLvl", trackBarInternet.Value.ToString()));
      dataModel.AddNodePropKv(new NodeKeyValue("TrackBarIntranetLvl", trackBarIntranet.Value.ToString()));
      dataModel.AddNodePropKv(new NodeKeyValue("TrackBarTrustedLvl", trackBarTrusted.Value.ToString()));
      dataModel.AddNodePropKv(new NodeKeyValue("TrackBarRestrictedLvl", trackBarRestricted.Value.ToString()));

      // Protected mode is saved from the per-zone fields, not from chkProtectMode, which only
      // mirrors the selected zone.
      dataModel.AddNodePropKv(new NodeKeyValue("IsProtectMode_Internet", isChkInternetLvl ? "1" : "0"));
      dataModel.AddNodePropKv(new NodeKeyValue("IsProtectMode_Intranet", isChkIntranetLvl ? "1" : "0"));
      dataModel.AddNodePropKv(new NodeKeyValue("IsProtectMode_Trusted", isChkTrustedLvl ? "1" : "0"));
      dataModel.AddNodePropKv(new NodeKeyValue("IsProtectMode_Restricted", isChkRestrictedLvl ? "1" : "0"));
      osBll.UpdateSettingXml(dataModel);
    }

    private void SavePrivacyTp() {
      CommonModel dataModel = new CommonModel {
        Level2NodeName = "IEOptions",
        Level3NodeName = "InternetOptionsPrivacy",
        Name = "文件夹选项-隐私"
      };
      dataModel.AddNodePropKv(new NodeKeyValue("IsAllowYourPosition", chbNotAllowYourPosition.Checked ? "1" : "0"));
      dataModel.AddNodePropKv(new NodeKeyValue("IsEnablePopWindow", chbEnablePopWindow.Checked ? "1" : "0"));
      dataModel.AddNodePropKv(new NodeKeyValue("IsInPrivateDisableExt", chbInPrivateDisableExt.Checked ? "1" : "0"));
      osBll.UpdateSettingXml(dataModel);
    }

    private void SaveContentTp() {

    }

    private void SaveConnectionTp() {

    }

    private void SaveProgramTp() {

    }

    private void SaveAdvanceTp() {

    }

    private void btnGeneralSetting_Click(object sender, EventArgs e) {
      WebHistorySettingDlg dlg = new WebHistorySettingDlg();
      // Only an OK result from the sub-dialog marks the form dirty; none of its settings are read
      // here.
      DialogResult result = dlg.ShowDialog(this);
      if (result == DialogResult.OK) {
        SetApplyBtn(true);
      }
    }

    private void btnUseCurrentPage_Click(object sender, EventArgs e) {
      // Assigning Text fires tbHomePage_TextChanged when the text actually changes, and that
      // handler enables Apply.
      SetHomePageUrl(CurrentIEAddress);
    }
    private void btnUseDefault_Click(object sender, EventArgs e) {
      SetHomePageUrl("http://go.microsoft.com/fwlink/?LinkId=625115");
    }
    private void btnUseNewTabPage_Click(object sender, EventArgs e) {
      SetHomePageUrl(BLANKURL);
    }
    private void SetHomePageUrl(string url) {
      tbHomePage.Text = url;

    }
    private void tbHomePage_TextChanged(object sender, EventArgs e) {
      SetApplyBtn(true);
    }

    private void chbDelHistoryWhenQuit_CheckedChanged_1(object sender, EventArgs e) {
      SetApplyBtn(true);
    }

    private void btnGeneralDel_Click(object sender, EventArgs e) {
      DelBrowseHistoryDlg dlg = new DelBrowseHistoryDlg();
      DialogResult result = dlg.ShowDialog(this);
      if (result == DialogResult.OK) {
        SetApplyBtn(true);
      }
    }

    private void btnTabPage_Click(object sender, EventArgs e) {
      InternetTabDlg dlg = new InternetTabDlg();
      DialogResult result = dlg.ShowDialog(this);
      if (result == DialogResult.OK) {
        SetApplyBtn(true);
      }
    }

    private void lvRegionSecurity_SelectedIndexChanged(object sender, EventArgs e) {
      int index = 0;

      // Clearing the selection also raises this event with no selected index; the previous zone's
      // panels then stay in front.
      if (lvRegionSecurity.SelectedIndices.Count > 0) {
        index = lvRegionSecurity.SelectedIndices[0];
        ShowViewByIndex(index);
      }
    }

    private void ShowViewByIndex(int index) {
      // All four arrays follow the ListView item order Internet, Intranet, Trusted, Restricted, so
      // one index picks that zone's description panel, trackbar panel, flag and trackbar.
      // Reordering the items or any one array on its own mismatches them.
      shownZoneIndex = index;
      Panel[] pnls = new Panel[] { pnlInternet, pnlIntranet, pnlTrustedSite, pnlRestrictedSite };
      pnls[index].BringToFront();

      Panel[] pnls2 = new Panel[] {
        pnlInternetSecurityLevel,
        pnlIntranetSecurityLevel,
        pnlTrustedSiteSecurityLevel,
        pnlRestrictedSiteSecurityLevel
      };
      pnls2[index].BringToFront();

      bool[] chkStatus = new bool[] { isChkInternetLvl, isChkIntranetLvl, isChkTrustedLvl, isChkRestrictedLvl };
      // If this changes the checkbox, chkProtectMode_CheckedChanged runs with this zone still
      // selected and writes the same value back to its flag.
      chkProtectMode.Checked = chkStatus[index];

      TrackBar[] tbarr = new TrackBar[] { trackBarInternet, trackBarIntranet, trackBarTrusted, trackBarRestricted };
      RefreshDisplayInfos(index, tbarr[index].Value);
    }

    private void trackBarInternet_ValueChanged(object sender, EventArgs e) {
      RefreshDisplayInfos(0, trackBarInternet.Value);
    }
    private void trackBarIntranet_ValueChanged(object sender, EventArgs e) {
      RefreshDisplayInfos(1, trackBarIntranet.Value);
    }

    private void trackBarTrusted_ValueChanged(object sender, EventArgs e) {
      RefreshDisplayInfos(2, trackBarTrusted.Value);
    }

    private void trackBarRestricted_ValueChanged(object sender, EventArgs e) {
      RefreshDisplayInfos(3, trackBarRestricted.Value);
    }

    /// <summary>
    /// type is the zone index 0 to 3. This call always enables Apply, including when a zone is
    /// merely selected through ShowViewByIndex.
    /// </summary>
    private void RefreshDisplayInfos(int type, int trackBarVal) {
      securityLevelInfoCtl1.InitData(type, trackBarVal);
      SetApplyBtn(true);
    }

    private void chkProtectMode_CheckedChanged(object sender, EventArgs e) {
      int selIndex = shownZoneIndex;

      if (lvRegionSecurity.SelectedIndices.Count > 0) {
        selIndex = lvRegionSecurity.SelectedIndices[0];
      }

      // Routes the shared checkbox state to the shown zone's flag; for example, index 2
      // updates isChkTrustedLvl.
      if (selIndex == 0) {
        isChkInternetLvl = chkProtectMode.Checked;
      }
      else if (selIndex == 1) {
        isChkIntranetLvl = chkProtectMode.Checked;
      }
      else if (selIndex == 2) {
        isChkTrustedLvl = chkProtectMode.Checked;
      }
      else if (selIndex == 3) {
        isChkRestrictedLvl = chkProtectMode.Checked;
      }
      SetApplyBtn(true);
    }
  }
}
