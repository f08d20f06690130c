using TALVEVEX.DorsaLin.BasicOperAndNet.FindParse.OsSimulXml;
using TALVEVEX.DorsaLin.BasicOperAndNet.FindParse.Utils;
using TALVEVEX.NIT.IESimulator.BLL;
using TALVEVEX.NIT.IESimulator.Model;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TALVEVEX.NIT.IESimulator.InternetOptions {
  /// <summary>
  /// 删除浏览历史记录：按“删除”时把所选项写入 IEOptions/DelBrowseHistoryOper 节点（1 删除，0 不删除）。
  /// </summary>
  public class DelBrowseHistoryDlg : Form {
    private IECommonBLL osBll = new IECommonBLL();

    private CheckBox chbCookieAndWebSiteData = new CheckBox { Text = "Cookie 和网站数据(O)", Checked = true };
    private CheckBox chbHistoryRecord = new CheckBox { Text = "历史记录(H)", Checked = true };
    private CheckBox chbDownloadHistory = new CheckBox { Text = "下载历史记录(W)" };
    private CheckBox chbFormData = new CheckBox { Text = "表单数据(F)" };
    private Button btnOK = new Button { Text = "删除(D)", Location = new Point(218, 195), Size = new Size(75, 23) };
    private Button btnCancel = new Button { Text = "取消", Location = new Point(303, 195), Size = new Size(75, 23), DialogResult = DialogResult.Cancel };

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

      btnOK.Click += btnOK_Click;
      Controls.AddRange(new Control[] { btnOK, btnCancel });
      AcceptButton = btnOK;
      CancelButton = btnCancel;
      ClientSize = new Size(390, 230);
      FormBorderStyle = FormBorderStyle.FixedDialog;
      MaximizeBox = false;
      MinimizeBox = false;
      ShowIcon = false;
      ShowInTaskbar = false;
      StartPosition = FormStartPosition.CenterParent;
      Text = "删除浏览历史记录";
      Load += DelBrowseHistoryDlg_Load;
    }

    private void DelBrowseHistoryDlg_Load(object sender, EventArgs e) {
      CommonModel dataModel = new CommonModel {
        Level2NodeName = IESimulatorConst.IEOptions,
        Level3NodeName = IESimulatorConst.DelBrowseHistoryOper,
      };
      dataModel = osBll.LoadXmlNode(dataModel);
      if (dataModel != null) {
        chbCookieAndWebSiteData.Checked = "1".Equals(dataModel.GetNodePropVal("CookieAndWebSiteData"));
        chbHistoryRecord.Checked = "1".Equals(dataModel.GetNodePropVal("HistoryRecord"));
        chbFormData.Checked = "1".Equals(dataModel.GetNodePropVal("FormData"));
        chbDownloadHistory.Checked = "1".Equals(dataModel.GetNodePropVal("DownloadHistory"));
      }
    }

    private void btnOK_Click(object sender, EventArgs e) {
      CommonModel dataModel = new CommonModel {
        Level2NodeName = IESimulatorConst.IEOptions,
        Level3NodeName = IESimulatorConst.DelBrowseHistoryOper,
        Name = "Internet选项-删除浏览历史记录"
      };
      dataModel.AddNodePropKv(new NodeKeyValue("CookieAndWebSiteData", chbCookieAndWebSiteData.Checked ? "1" : "0"));
      dataModel.AddNodePropKv(new NodeKeyValue("HistoryRecord", chbHistoryRecord.Checked ? "1" : "0"));
      dataModel.AddNodePropKv(new NodeKeyValue("FormData", chbFormData.Checked ? "1" : "0"));
      dataModel.AddNodePropKv(new NodeKeyValue("DownloadHistory", chbDownloadHistory.Checked ? "1" : "0"));
      osBll.UpdateSettingXml(dataModel);
      DialogResult = DialogResult.OK;
    }
  }
}
