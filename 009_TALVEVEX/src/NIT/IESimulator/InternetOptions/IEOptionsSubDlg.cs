using TALVEVEX.DorsaLin.BasicOperAndNet.FindParse.Utils;
using TALVEVEX.NIT.IESimulator.BLL;
using TALVEVEX.NIT.IESimulator.Model;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TALVEVEX.NIT.IESimulator.InternetOptions {
  /// <summary>
  /// Internet 选项的子对话框共用部分：载入时读 IEOptions 下本对话框的节点，按确定（或删除）时写回该节点。
  /// </summary>
  public abstract class IEOptionsSubDlg : Form {
    private IECommonBLL osBll = new IECommonBLL();
    private string nodeName;
    private string settingName;

    protected Button btnOK = new Button { Size = new Size(75, 23) };
    protected Button btnCancel = new Button { Text = "取消", Size = new Size(75, 23), DialogResult = DialogResult.Cancel };

    /// <summary>
    /// 由子类在加入自己的控件之后调用：加上两个按钮并设置对话框外观。
    /// </summary>
    protected void InitDialog(string title, string okText, int height, string nodeName, string settingName) {
      this.nodeName = nodeName;
      this.settingName = settingName;
      btnOK.Text = okText;
      btnOK.Location = new Point(218, height - 35);
      btnCancel.Location = new Point(303, height - 35);
      btnOK.Click += btnOK_Click;
      Controls.AddRange(new Control[] { btnOK, btnCancel });
      AcceptButton = btnOK;
      CancelButton = btnCancel;
      ClientSize = new Size(390, height);
      FormBorderStyle = FormBorderStyle.FixedDialog;
      MaximizeBox = false;
      MinimizeBox = false;
      ShowIcon = false;
      ShowInTaskbar = false;
      StartPosition = FormStartPosition.CenterParent;
      Text = title;
      Load += SubDlg_Load;
    }

    /// <summary>
    /// 把节点中保存的值显示到控件
    /// </summary>
    protected abstract void ShowValues(CommonModel dataModel);

    /// <summary>
    /// 把控件的值加入要保存的节点
    /// </summary>
    protected abstract void AddValues(CommonModel dataModel);

    private void SubDlg_Load(object sender, EventArgs e) {
      CommonModel dataModel = new CommonModel {
        Level2NodeName = IESimulatorConst.IEOptions,
        Level3NodeName = nodeName,
      };
      dataModel = osBll.LoadXmlNode(dataModel);
      if (dataModel != null) {
        ShowValues(dataModel);
      }
    }

    private void btnOK_Click(object sender, EventArgs e) {
      CommonModel dataModel = new CommonModel {
        Level2NodeName = IESimulatorConst.IEOptions,
        Level3NodeName = nodeName,
        Name = settingName
      };
      AddValues(dataModel);
      osBll.UpdateSettingXml(dataModel);
      DialogResult = DialogResult.OK;
    }
  }
}
