using TALVEVEX.DorsaLin.BasicOperAndNet.FindParse.OsSimulXml;
using TALVEVEX.DorsaLin.BasicOperAndNet.FindParse.Utils;
using TALVEVEX.NIT.IESimulator.Model;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TALVEVEX.NIT.IESimulator.InternetOptions {
  /// <summary>
  /// 选项卡浏览设置：确定时把三个选项的序号写入 IEOptions/InternetTab 节点
  /// （NewOptionPage 打开新选项卡后打开的页面、PopWindow 遇到弹出窗口时、OpenTheLinkPos 打开来自其他程序的链接位置）。
  /// </summary>
  public class InternetTabDlg : IEOptionsSubDlg {
    private ComboBox cmbNewOptionPage = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(15, 32), Size = new Size(200, 20) };
    private RadioButton[] rdPopWindow;
    private RadioButton[] rdOpenTheLinkPos;

    public InternetTabDlg() {
      cmbNewOptionPage.Items.AddRange(new object[] { "新标签页", "空白页", "你的第一个主页" });
      cmbNewOptionPage.SelectedIndex = 0;
      Controls.Add(new Label { Text = "在打开新选项卡后，打开(O):", Location = new Point(12, 12), AutoSize = true });
      Controls.Add(cmbNewOptionPage);

      GroupBox gbPop = new GroupBox { Text = "遇到弹出窗口时:", Location = new Point(12, 65), Size = new Size(366, 105) };
      rdPopWindow = AddRadios(gbPop, "由 Internet Explorer 决定如何打开弹出窗口(I)", "始终在新窗口中打开弹出窗口(W)", "始终在新选项卡中打开弹出窗口(T)");
      rdPopWindow[0].Checked = true;

      GroupBox gbLink = new GroupBox { Text = "打开来自其他程序的链接，位置:", Location = new Point(12, 180), Size = new Size(366, 105) };
      rdOpenTheLinkPos = AddRadios(gbLink, "新窗口(N)", "当前窗口中的新选项卡(B)", "当前选项卡或窗口(C)");
      rdOpenTheLinkPos[1].Checked = true;

      Controls.AddRange(new Control[] { gbPop, gbLink });
      InitDialog("选项卡浏览设置", "确定", 340, IESimulatorConst.InternetTab, "Internet选项-选项卡浏览设置");
    }

    private static RadioButton[] AddRadios(GroupBox gb, params string[] texts) {
      RadioButton[] rds = new RadioButton[texts.Length];
      for (int i = 0; i < texts.Length; i++) {
        rds[i] = new RadioButton { Text = texts[i], Location = new Point(15, 22 + i * 25), Size = new Size(340, 20) };
        gb.Controls.Add(rds[i]);
      }
      return rds;
    }

    protected override void ShowValues(CommonModel dataModel) {
      string val = dataModel.GetNodePropVal("NewOptionPage");
      cmbNewOptionPage.SelectedIndex = string.IsNullOrEmpty(val) ? 0 : Convert.ToInt32(val);

      val = dataModel.GetNodePropVal("PopWindow");
      rdPopWindow[string.IsNullOrEmpty(val) ? 0 : Convert.ToInt32(val)].Checked = true;

      val = dataModel.GetNodePropVal("OpenTheLinkPos");
      rdOpenTheLinkPos[string.IsNullOrEmpty(val) ? 1 : Convert.ToInt32(val)].Checked = true;
    }

    protected override void AddValues(CommonModel dataModel) {
      dataModel.AddNodePropKv(new NodeKeyValue("NewOptionPage", cmbNewOptionPage.SelectedIndex.ToString()));
      dataModel.AddNodePropKv(new NodeKeyValue("PopWindow", Array.FindIndex(rdPopWindow, r => r.Checked).ToString()));
      dataModel.AddNodePropKv(new NodeKeyValue("OpenTheLinkPos", Array.FindIndex(rdOpenTheLinkPos, r => r.Checked).ToString()));
    }
  }
}
