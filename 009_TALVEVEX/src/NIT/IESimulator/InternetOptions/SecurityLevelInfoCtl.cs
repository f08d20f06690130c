using System.Drawing;
using System.Windows.Forms;

namespace TALVEVEX.NIT.IESimulator.InternetOptions {
  /// <summary>
  /// 安全选项卡中显示所选区域当前安全级别的名称和说明。
  /// </summary>
  public class SecurityLevelInfoCtl : UserControl {
    /// <summary>
    /// Internet 区域（0）的滑块为 0..2，即 中、中高、高；其他区域（1..3）的滑块为 0..4，即 低、中低、中、中高、高。
    /// </summary>
    private static readonly string[] levelNames = { "低", "中低", "中", "中高", "高" };
    private static readonly string[] levelDescs = {
      "- 最小的安全措施和警告提示\n- 下载大多数内容并且运行时不提示\n- 所有活动内容都可以运行\n- 适用于绝对信任的网站",
      "- 适用于本地网络(Intranet)上的网站\n- 大多数内容运行时都不提示\n- 不下载未签名的 ActiveX 控件",
      "- 下载潜在的不安全内容前提示\n- 不下载未签名的 ActiveX 控件",
      "- 适用于大多数网站\n- 下载潜在的不安全内容前提示\n- 不下载未签名的 ActiveX 控件",
      "- 适用于可能含有有害内容的网站\n- 最大安全级别\n- 禁用安全性较低的功能"
    };

    private Label lblLevel = new Label();
    private Label lblDesc = new Label();

    public SecurityLevelInfoCtl() {
      lblLevel.Font = new Font("宋体", 9F, FontStyle.Bold);
      lblLevel.Location = new Point(3, 3);
      lblLevel.Size = new Size(250, 20);
      lblDesc.Location = new Point(3, 28);
      lblDesc.Size = new Size(250, 120);
      Controls.Add(lblLevel);
      Controls.Add(lblDesc);
    }

    /// <summary>
    /// 显示区域 zone（0 Internet、1 本地Intranet、2 受信任的站点、3 受限制的站点）在滑块值 level 下的安全级别。
    /// </summary>
    public void InitData(int zone, int level) {
      int index = zone == 0 ? level + 2 : level;
      lblLevel.Text = levelNames[index];
      lblDesc.Text = levelDescs[index];
    }
  }
}
