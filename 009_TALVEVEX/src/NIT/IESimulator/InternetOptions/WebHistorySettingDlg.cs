using TALVEVEX.DorsaLin.BasicOperAndNet.FindParse.OsSimulXml;
using TALVEVEX.DorsaLin.BasicOperAndNet.FindParse.Utils;
using TALVEVEX.NIT.IESimulator.Model;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TALVEVEX.NIT.IESimulator.InternetOptions {
  /// <summary>
  /// 网站数据设置（Internet 临时文件、历史记录、缓存和数据库）：确定时写入 IEOptions/BrowseHistoryRecSetting 节点。
  /// </summary>
  public class WebHistorySettingDlg : IEOptionsSubDlg {
    private RadioButton[] rdCheckPageNewVer;
    private NumericUpDown nudUseDiskSpace = new NumericUpDown { Location = new Point(220, 133), Size = new Size(80, 21), Minimum = 8, Maximum = 1024, Value = 250 };
    private NumericUpDown nudSaveWebDays = new NumericUpDown { Location = new Point(220, 26), Size = new Size(80, 21), Minimum = 0, Maximum = 999, Value = 20 };
    private CheckBox chbAllUseCacheAndDb = new CheckBox { Text = "允许网站缓存和数据库(A)", Location = new Point(15, 24), Size = new Size(300, 20), Checked = true };

    public WebHistorySettingDlg() {
      string[] texts = { "每次访问网页时(E)", "每次启动 Internet Explorer 时(S)", "自动(A)", "从不(N)" };
      rdCheckPageNewVer = new RadioButton[texts.Length];
      GroupBox gbTemp = new GroupBox { Text = "Internet 临时文件", Location = new Point(12, 12), Size = new Size(366, 165) };
      gbTemp.Controls.Add(new Label { Text = "检查存储的页面的较新版本:", Location = new Point(15, 20), AutoSize = true });
      for (int i = 0; i < texts.Length; i++) {
        rdCheckPageNewVer[i] = new RadioButton { Text = texts[i], Location = new Point(30, 40 + i * 22), Size = new Size(300, 20) };
        gbTemp.Controls.Add(rdCheckPageNewVer[i]);
      }
      rdCheckPageNewVer[2].Checked = true;
      gbTemp.Controls.Add(new Label { Text = "要使用的磁盘空间(8-1024MB)(D):", Location = new Point(15, 136), AutoSize = true });
      gbTemp.Controls.Add(nudUseDiskSpace);

      GroupBox gbHistory = new GroupBox { Text = "历史记录", Location = new Point(12, 185), Size = new Size(366, 60) };
      gbHistory.Controls.Add(new Label { Text = "网页保存在历史记录中的天数(K):", Location = new Point(15, 29), AutoSize = true });
      gbHistory.Controls.Add(nudSaveWebDays);

      GroupBox gbCache = new GroupBox { Text = "缓存和数据库", Location = new Point(12, 253), Size = new Size(366, 60) };
      gbCache.Controls.Add(chbAllUseCacheAndDb);

      Controls.AddRange(new Control[] { gbTemp, gbHistory, gbCache });
      InitDialog("网站数据设置", "确定", 370, IESimulatorConst.BrowseHistoryRecSetting, "Internet选项-网站数据设置");
    }

    protected override void ShowValues(CommonModel dataModel) {
      string val = dataModel.GetNodePropVal("CheckPageNewVerIndex");
      rdCheckPageNewVer[string.IsNullOrEmpty(val) ? 2 : Convert.ToInt32(val)].Checked = true;

      val = dataModel.GetNodePropVal("UseDiskSpace");
      nudUseDiskSpace.Value = string.IsNullOrEmpty(val) ? 250 : Convert.ToInt32(val);

      val = dataModel.GetNodePropVal("SaveWebDays");
      nudSaveWebDays.Value = string.IsNullOrEmpty(val) ? 20 : Convert.ToInt32(val);

      val = dataModel.GetNodePropVal("chbAllUseCacheAndDb");
      chbAllUseCacheAndDb.Checked = "1".Equals(val);
    }

    protected override void AddValues(CommonModel dataModel) {
      dataModel.AddNodePropKv(new NodeKeyValue("CheckPageNewVerIndex", Array.FindIndex(rdCheckPageNewVer, r => r.Checked).ToString()));
      dataModel.AddNodePropKv(new NodeKeyValue("UseDiskSpace", nudUseDiskSpace.Value.ToString()));
      dataModel.AddNodePropKv(new NodeKeyValue("SaveWebDays", nudSaveWebDays.Value.ToString()));
      dataModel.AddNodePropKv(new NodeKeyValue("chbAllUseCacheAndDb", chbAllUseCacheAndDb.Checked ? "1" : "0"));
    }
  }
}
