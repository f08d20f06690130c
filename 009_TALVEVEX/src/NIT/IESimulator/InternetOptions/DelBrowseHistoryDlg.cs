using TALVEVEX.DorsaLin.BasicOperAndNet.FindParse.OsSimulXml;
using TALVEVEX.DorsaLin.BasicOperAndNet.FindParse.Utils;
using TALVEVEX.NIT.IESimulator.Model;
using System.Drawing;
using System.Windows.Forms;

namespace TALVEVEX.NIT.IESimulator.InternetOptions {
  /// <summary>
  /// 删除浏览历史记录：按“删除”时把所选项写入 IEOptions/DelBrowseHistoryOper 节点（1 删除，0 不删除）。
  /// </summary>
  public class DelBrowseHistoryDlg : IEOptionsSubDlg {
    private CheckBox chbCookieAndWebSiteData = new CheckBox { Text = "Cookie 和网站数据(O)", Checked = true };
    private CheckBox chbHistoryRecord = new CheckBox { Text = "历史记录(H)", Checked = true };
    private CheckBox chbDownloadHistory = new CheckBox { Text = "下载历史记录(W)" };
    private CheckBox chbFormData = new CheckBox { Text = "表单数据(F)" };

    public DelBrowseHistoryDlg() {
      CheckBox[] chbs = { chbCookieAndWebSiteData, chbHistoryRecord, chbDownloadHistory, chbFormData };
      string[] descs = {
        "网站存储在你的计算机上的文件或数据库，用于保存首选项或提高网站性能。",
        "你已访问网站的列表。",
        "你已下载文件的列表。",
        "保存在表单中的信息。"
      };
      for (int i = 0; i < chbs.Length; i++) {
        chbs[i].Font = new Font("宋体", 9F, FontStyle.Bold);
        chbs[i].Location = new Point(15, 12 + i * 44);
        chbs[i].Size = new Size(350, 20);
        Controls.Add(chbs[i]);
        Controls.Add(new Label { Text = descs[i], Location = new Point(33, 33 + i * 44), Size = new Size(345, 18) });
      }

      InitDialog("删除浏览历史记录", "删除(D)", 230, IESimulatorConst.DelBrowseHistoryOper, "Internet选项-删除浏览历史记录");
    }

    protected override void ShowValues(CommonModel dataModel) {
      chbCookieAndWebSiteData.Checked = "1".Equals(dataModel.GetNodePropVal("CookieAndWebSiteData"));
      chbHistoryRecord.Checked = "1".Equals(dataModel.GetNodePropVal("HistoryRecord"));
      chbFormData.Checked = "1".Equals(dataModel.GetNodePropVal("FormData"));
      chbDownloadHistory.Checked = "1".Equals(dataModel.GetNodePropVal("DownloadHistory"));
    }

    protected override void AddValues(CommonModel dataModel) {
      dataModel.AddNodePropKv(new NodeKeyValue("CookieAndWebSiteData", chbCookieAndWebSiteData.Checked ? "1" : "0"));
      dataModel.AddNodePropKv(new NodeKeyValue("HistoryRecord", chbHistoryRecord.Checked ? "1" : "0"));
      dataModel.AddNodePropKv(new NodeKeyValue("FormData", chbFormData.Checked ? "1" : "0"));
      dataModel.AddNodePropKv(new NodeKeyValue("DownloadHistory", chbDownloadHistory.Checked ? "1" : "0"));
    }
  }
}
