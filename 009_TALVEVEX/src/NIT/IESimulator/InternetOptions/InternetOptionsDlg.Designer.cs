namespace TALVEVEX.NIT.IESimulator.InternetOptions {
  partial class InternetOptionsDlg {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("Internet", 0);
      System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("本地Intranet", 1);
      System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem("受信任的站点", 2);
      System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem("受限制的站点", 3);
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InternetOptionsDlg));
      System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("使用 HTTP 1.1");
      System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("使用 HTTP 1.2");
      System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("通过代理连接使用 HTTP 1.1");
      System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("HTTP设置", new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3});
      System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("不将加密的页存盘");
      System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("对证书地址不匹配发出警告*");
      System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("关闭浏览器时清空\"Internet 临时文件\"文件夹");
      System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("检查发行商的证书是否已吊销");
      System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("检查服务器证书是否已吊销*");
      System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode("检查所下载程序的签名");
      System.Windows.Forms.TreeNode treeNode11 = new System.Windows.Forms.TreeNode("将提交的POST重定向到不允许发送的区域时发出警告");
      System.Windows.Forms.TreeNode treeNode12 = new System.Windows.Forms.TreeNode("启用 DOM 存储");
      System.Windows.Forms.TreeNode treeNode13 = new System.Windows.Forms.TreeNode("启用 Windows Defender SmartScreen");
      System.Windows.Forms.TreeNode treeNode14 = new System.Windows.Forms.TreeNode("启用本机 XMLHTTP 支持");
      System.Windows.Forms.TreeNode treeNode15 = new System.Windows.Forms.TreeNode("启用集成 Windows 验证*");
      System.Windows.Forms.TreeNode treeNode16 = new System.Windows.Forms.TreeNode("启用增强保护模式*");
      System.Windows.Forms.TreeNode treeNode17 = new System.Windows.Forms.TreeNode("使用 SSL 3.0");
      System.Windows.Forms.TreeNode treeNode18 = new System.Windows.Forms.TreeNode("使用 TLS 1.0");
      System.Windows.Forms.TreeNode treeNode19 = new System.Windows.Forms.TreeNode("使用 TLS 1.1");
      System.Windows.Forms.TreeNode treeNode20 = new System.Windows.Forms.TreeNode("使用 TLS 1.2");
      System.Windows.Forms.TreeNode treeNode21 = new System.Windows.Forms.TreeNode("向你在Internet Explorer 中访问的站点发送\"请勿跟踪\"请求*");
      System.Windows.Forms.TreeNode treeNode22 = new System.Windows.Forms.TreeNode("允许活动内容在\"我的电脑\"的文件中运行*");
      System.Windows.Forms.TreeNode treeNode23 = new System.Windows.Forms.TreeNode("允许来自 CD 的活动内容在\"我的电脑\"中运行*");
      System.Windows.Forms.TreeNode treeNode24 = new System.Windows.Forms.TreeNode("允许运行或安装软件，即使签名无效");
      System.Windows.Forms.TreeNode treeNode25 = new System.Windows.Forms.TreeNode("在安全和非安全模式之间切换时发出警告");
      System.Windows.Forms.TreeNode treeNode26 = new System.Windows.Forms.TreeNode("针对增强保护模式启用 64 位进程*");
      System.Windows.Forms.TreeNode treeNode27 = new System.Windows.Forms.TreeNode("阻止混合了其他内容的不安全图形");
      System.Windows.Forms.TreeNode treeNode28 = new System.Windows.Forms.TreeNode("安全", new System.Windows.Forms.TreeNode[] {
            treeNode5,
            treeNode6,
            treeNode7,
            treeNode8,
            treeNode9,
            treeNode10,
            treeNode11,
            treeNode12,
            treeNode13,
            treeNode14,
            treeNode15,
            treeNode16,
            treeNode17,
            treeNode18,
            treeNode19,
            treeNode20,
            treeNode21,
            treeNode22,
            treeNode23,
            treeNode24,
            treeNode25,
            treeNode26,
            treeNode27});
      System.Windows.Forms.TreeNode treeNode29 = new System.Windows.Forms.TreeNode("使用 HTTP 1.1");
      System.Windows.Forms.TreeNode treeNode30 = new System.Windows.Forms.TreeNode("使用 HTTP 1.2");
      System.Windows.Forms.TreeNode treeNode31 = new System.Windows.Forms.TreeNode("通过代理连接使用 HTTP 1.1");
      System.Windows.Forms.TreeNode treeNode32 = new System.Windows.Forms.TreeNode("HTTP设置", new System.Windows.Forms.TreeNode[] {
            treeNode29,
            treeNode30,
            treeNode31});
      System.Windows.Forms.TreeNode treeNode33 = new System.Windows.Forms.TreeNode("不将加密的页存盘");
      System.Windows.Forms.TreeNode treeNode34 = new System.Windows.Forms.TreeNode("对证书地址不匹配发出警告*");
      System.Windows.Forms.TreeNode treeNode35 = new System.Windows.Forms.TreeNode("关闭浏览器时清空\"Internet 临时文件\"文件夹");
      System.Windows.Forms.TreeNode treeNode36 = new System.Windows.Forms.TreeNode("检查发行商的证书是否已吊销");
      System.Windows.Forms.TreeNode treeNode37 = new System.Windows.Forms.TreeNode("检查服务器证书是否已吊销*");
      System.Windows.Forms.TreeNode treeNode38 = new System.Windows.Forms.TreeNode("检查所下载程序的签名");
      System.Windows.Forms.TreeNode treeNode39 = new System.Windows.Forms.TreeNode("将提交的POST重定向到不允许发送的区域时发出警告");
      System.Windows.Forms.TreeNode treeNode40 = new System.Windows.Forms.TreeNode("启用 DOM 存储");
      System.Windows.Forms.TreeNode treeNode41 = new System.Windows.Forms.TreeNode("启用 Windows Defender SmartScreen");
      System.Windows.Forms.TreeNode treeNode42 = new System.Windows.Forms.TreeNode("启用本机 XMLHTTP 支持");
      System.Windows.Forms.TreeNode treeNode43 = new System.Windows.Forms.TreeNode("启用集成 Windows 验证*");
      System.Windows.Forms.TreeNode treeNode44 = new System.Windows.Forms.TreeNode("启用增强保护模式*");
      System.Windows.Forms.TreeNode treeNode45 = new System.Windows.Forms.TreeNode("使用 SSL 3.0");
      System.Windows.Forms.TreeNode treeNode46 = new System.Windows.Forms.TreeNode("使用 TLS 1.0");
      System.Windows.Forms.TreeNode treeNode47 = new System.Windows.Forms.TreeNode("使用 TLS 1.1");
      System.Windows.Forms.TreeNode treeNode48 = new System.Windows.Forms.TreeNode("使用 TLS 1.2");
      System.Windows.Forms.TreeNode treeNode49 = new System.Windows.Forms.TreeNode("向你在Internet Explorer 中访问的站点发送\"请勿跟踪\"请求*");
      System.Windows.Forms.TreeNode treeNode50 = new System.Windows.Forms.TreeNode("允许活动内容在\"我的电脑\"的文件中运行*");
      System.Windows.Forms.TreeNode treeNode51 = new System.Windows.Forms.TreeNode("允许来自 CD 的活动内容在\"我的电脑\"中运行*");
      System.Windows.Forms.TreeNode treeNode52 = new System.Windows.Forms.TreeNode("允许运行或安装软件，即使签名无效");
      System.Windows.Forms.TreeNode treeNode53 = new System.Windows.Forms.TreeNode("在安全和非安全模式之间切换时发出警告");
      System.Windows.Forms.TreeNode treeNode54 = new System.Windows.Forms.TreeNode("针对增强保护模式启用 64 位进程*");
      System.Windows.Forms.TreeNode treeNode55 = new System.Windows.Forms.TreeNode("阻止混合了其他内容的不安全图形");
      System.Windows.Forms.TreeNode treeNode56 = new System.Windows.Forms.TreeNode("安全", new System.Windows.Forms.TreeNode[] {
            treeNode33,
            treeNode34,
            treeNode35,
            treeNode36,
            treeNode37,
            treeNode38,
            treeNode39,
            treeNode40,
            treeNode41,
            treeNode42,
            treeNode43,
            treeNode44,
            treeNode45,
            treeNode46,
            treeNode47,
            treeNode48,
            treeNode49,
            treeNode50,
            treeNode51,
            treeNode52,
            treeNode53,
            treeNode54,
            treeNode55});
      this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
      this.btnApply = new System.Windows.Forms.Button();
      this.btnCancel = new System.Windows.Forms.Button();
      this.btnOK = new System.Windows.Forms.Button();
      this.tabControl1 = new System.Windows.Forms.TabControl();
      this.tabPage1 = new System.Windows.Forms.TabPage();
      this.btnLanguage = new System.Windows.Forms.Button();
      this.btnFont = new System.Windows.Forms.Button();
      this.btnAuxFunc = new System.Windows.Forms.Button();
      this.btnColor = new System.Windows.Forms.Button();
      this.groupBox5 = new System.Windows.Forms.GroupBox();
      this.label8 = new System.Windows.Forms.Label();
      this.btnGeneralDel = new System.Windows.Forms.Button();
      this.btnGeneralSetting = new System.Windows.Forms.Button();
      this.btnTabPage = new System.Windows.Forms.Button();
      this.chbDelHistoryWhenQuit = new System.Windows.Forms.CheckBox();
      this.label7 = new System.Windows.Forms.Label();
      this.label6 = new System.Windows.Forms.Label();
      this.groupBox4 = new System.Windows.Forms.GroupBox();
      this.label5 = new System.Windows.Forms.Label();
      this.groupBox3 = new System.Windows.Forms.GroupBox();
      this.label4 = new System.Windows.Forms.Label();
      this.rdHomePage = new System.Windows.Forms.RadioButton();
      this.rdLastLabelPage = new System.Windows.Forms.RadioButton();
      this.groupBox2 = new System.Windows.Forms.GroupBox();
      this.label3 = new System.Windows.Forms.Label();
      this.btnUseNewTabPage = new System.Windows.Forms.Button();
      this.btnUseDefault = new System.Windows.Forms.Button();
      this.btnUseCurrentPage = new System.Windows.Forms.Button();
      this.tbHomePage = new System.Windows.Forms.TextBox();
      this.label2 = new System.Windows.Forms.Label();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.label1 = new System.Windows.Forms.Label();
      this.tabPage2 = new System.Windows.Forms.TabPage();
      this.button3 = new System.Windows.Forms.Button();
      this.button2 = new System.Windows.Forms.Button();
      this.chkProtectMode = new System.Windows.Forms.CheckBox();
      this.groupBox6 = new System.Windows.Forms.GroupBox();
      this.trackBarInternet = new System.Windows.Forms.TrackBar();
      this.label12 = new System.Windows.Forms.Label();
      this.button1 = new System.Windows.Forms.Button();
      this.label11 = new System.Windows.Forms.Label();
      this.label10 = new System.Windows.Forms.Label();
      this.lvRegionSecurity = new System.Windows.Forms.ListView();
      this.imgListSecurity = new System.Windows.Forms.ImageList(this.components);
      this.label9 = new System.Windows.Forms.Label();
      this.tabPage3 = new System.Windows.Forms.TabPage();
      this.chbInPrivateDisableExt = new System.Windows.Forms.CheckBox();
      this.chbEnablePopWindow = new System.Windows.Forms.CheckBox();
      this.chbNotAllowYourPosition = new System.Windows.Forms.CheckBox();
      this.button7 = new System.Windows.Forms.Button();
      this.button6 = new System.Windows.Forms.Button();
      this.button5 = new System.Windows.Forms.Button();
      this.button4 = new System.Windows.Forms.Button();
      this.groupBox10 = new System.Windows.Forms.GroupBox();
      this.label20 = new System.Windows.Forms.Label();
      this.groupBox9 = new System.Windows.Forms.GroupBox();
      this.label19 = new System.Windows.Forms.Label();
      this.groupBox8 = new System.Windows.Forms.GroupBox();
      this.label18 = new System.Windows.Forms.Label();
      this.groupBox7 = new System.Windows.Forms.GroupBox();
      this.label17 = new System.Windows.Forms.Label();
      this.tabPage4 = new System.Windows.Forms.TabPage();
      this.button12 = new System.Windows.Forms.Button();
      this.label26 = new System.Windows.Forms.Label();
      this.label25 = new System.Windows.Forms.Label();
      this.label21 = new System.Windows.Forms.Label();
      this.button9 = new System.Windows.Forms.Button();
      this.button8 = new System.Windows.Forms.Button();
      this.button10 = new System.Windows.Forms.Button();
      this.button11 = new System.Windows.Forms.Button();
      this.groupBox12 = new System.Windows.Forms.GroupBox();
      this.label22 = new System.Windows.Forms.Label();
      this.groupBox13 = new System.Windows.Forms.GroupBox();
      this.label23 = new System.Windows.Forms.Label();
      this.groupBox14 = new System.Windows.Forms.GroupBox();
      this.label24 = new System.Windows.Forms.Label();
      this.tabPage5 = new System.Windows.Forms.TabPage();
      this.label30 = new System.Windows.Forms.Label();
      this.listBox1 = new System.Windows.Forms.ListBox();
      this.button17 = new System.Windows.Forms.Button();
      this.button16 = new System.Windows.Forms.Button();
      this.button15 = new System.Windows.Forms.Button();
      this.button14 = new System.Windows.Forms.Button();
      this.groupBox15 = new System.Windows.Forms.GroupBox();
      this.label29 = new System.Windows.Forms.Label();
      this.groupBox11 = new System.Windows.Forms.GroupBox();
      this.label28 = new System.Windows.Forms.Label();
      this.button13 = new System.Windows.Forms.Button();
      this.label27 = new System.Windows.Forms.Label();
      this.tabPage6 = new System.Windows.Forms.TabPage();
      this.label41 = new System.Windows.Forms.Label();
      this.button20 = new System.Windows.Forms.Button();
      this.button19 = new System.Windows.Forms.Button();
      this.label40 = new System.Windows.Forms.Label();
      this.label39 = new System.Windows.Forms.Label();
      this.cmbHtmlEditor = new System.Windows.Forms.ComboBox();
      this.label38 = new System.Windows.Forms.Label();
      this.button18 = new System.Windows.Forms.Button();
      this.label37 = new System.Windows.Forms.Label();
      this.cmbOpenLinkType = new System.Windows.Forms.ComboBox();
      this.label36 = new System.Windows.Forms.Label();
      this.groupBox20 = new System.Windows.Forms.GroupBox();
      this.label35 = new System.Windows.Forms.Label();
      this.groupBox19 = new System.Windows.Forms.GroupBox();
      this.label34 = new System.Windows.Forms.Label();
      this.groupBox18 = new System.Windows.Forms.GroupBox();
      this.label33 = new System.Windows.Forms.Label();
      this.groupBox17 = new System.Windows.Forms.GroupBox();
      this.label32 = new System.Windows.Forms.Label();
      this.groupBox16 = new System.Windows.Forms.GroupBox();
      this.label31 = new System.Windows.Forms.Label();
      this.tabPage7 = new System.Windows.Forms.TabPage();
      this.tvAdvanceSetting = new System.Windows.Forms.TreeView();
      this.label45 = new System.Windows.Forms.Label();
      this.button22 = new System.Windows.Forms.Button();
      this.label44 = new System.Windows.Forms.Label();
      this.button21 = new System.Windows.Forms.Button();
      this.groupBox22 = new System.Windows.Forms.GroupBox();
      this.label43 = new System.Windows.Forms.Label();
      this.groupBox21 = new System.Windows.Forms.GroupBox();
      this.label42 = new System.Windows.Forms.Label();
      this.pnlInternet = new System.Windows.Forms.Panel();
      this.pnlIntranet = new System.Windows.Forms.Panel();
      this.label46 = new System.Windows.Forms.Label();
      this.label47 = new System.Windows.Forms.Label();
      this.pnlTrustedSite = new System.Windows.Forms.Panel();
      this.label48 = new System.Windows.Forms.Label();
      this.label49 = new System.Windows.Forms.Label();
      this.label50 = new System.Windows.Forms.Label();
      this.pnlRestrictedSite = new System.Windows.Forms.Panel();
      this.label51 = new System.Windows.Forms.Label();
      this.label52 = new System.Windows.Forms.Label();
      this.label53 = new System.Windows.Forms.Label();
      this.pnlInternetSecurityLevel = new System.Windows.Forms.Panel();
      this.label54 = new System.Windows.Forms.Label();
      this.pnlIntranetSecurityLevel = new System.Windows.Forms.Panel();
      this.trackBarIntranet = new System.Windows.Forms.TrackBar();
      this.pnlTrustedSiteSecurityLevel = new System.Windows.Forms.Panel();
      this.trackBarTrusted = new System.Windows.Forms.TrackBar();
      this.pnlRestrictedSiteSecurityLevel = new System.Windows.Forms.Panel();
      this.trackBarRestricted = new System.Windows.Forms.TrackBar();
      this.securityLevelInfoCtl1 = new TALVEVEX.NIT.IESimulator.InternetOptions.SecurityLevelInfoCtl();
      this.flowLayoutPanel1.SuspendLayout();
      this.tabControl1.SuspendLayout();
      this.tabPage1.SuspendLayout();
      this.tabPage2.SuspendLayout();
      this.groupBox6.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarInternet)).BeginInit();
      this.tabPage3.SuspendLayout();
      this.tabPage4.SuspendLayout();
      this.tabPage5.SuspendLayout();
      this.tabPage6.SuspendLayout();
      this.tabPage7.SuspendLayout();
      this.pnlInternet.SuspendLayout();
      this.pnlIntranet.SuspendLayout();
      this.pnlTrustedSite.SuspendLayout();
      this.pnlRestrictedSite.SuspendLayout();
      this.pnlInternetSecurityLevel.SuspendLayout();
      this.pnlIntranetSecurityLevel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarIntranet)).BeginInit();
      this.pnlTrustedSiteSecurityLevel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarTrusted)).BeginInit();
      this.pnlRestrictedSiteSecurityLevel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarRestricted)).BeginInit();
      this.SuspendLayout();
      // 
      // flowLayoutPanel1
      // 
      this.flowLayoutPanel1.Controls.Add(this.btnApply);
      this.flowLayoutPanel1.Controls.Add(this.btnCancel);
      this.flowLayoutPanel1.Controls.Add(this.btnOK);
      this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
      this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 533);
      this.flowLayoutPanel1.Name = "flowLayoutPanel1";
      this.flowLayoutPanel1.Size = new System.Drawing.Size(463, 39);
      this.flowLayoutPanel1.TabIndex = 7;
      // 
      // btnApply
      // 
      this.btnApply.Enabled = false;
      this.btnApply.Location = new System.Drawing.Point(380, 3);
      this.btnApply.Margin = new System.Windows.Forms.Padding(3, 3, 8, 3);
      this.btnApply.Name = "btnApply";
      this.btnApply.Size = new System.Drawing.Size(75, 23);
      this.btnApply.TabIndex = 3;
      this.btnApply.Text = "应用(A)";
      this.btnApply.UseVisualStyleBackColor = true;
      this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
      // 
      // btnCancel
      // 
      this.btnCancel.Location = new System.Drawing.Point(294, 3);
      this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 3, 8, 3);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(75, 23);
      this.btnCancel.TabIndex = 1;
      this.btnCancel.Text = "取消";
      this.btnCancel.UseVisualStyleBackColor = true;
      this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
      // 
      // btnOK
      // 
      this.btnOK.Location = new System.Drawing.Point(213, 3);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(75, 23);
      this.btnOK.TabIndex = 2;
      this.btnOK.Text = "确定";
      this.btnOK.UseVisualStyleBackColor = true;
      this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
      // 
      // tabControl1
      // 
      this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.tabControl1.Controls.Add(this.tabPage1);
      this.tabControl1.Controls.Add(this.tabPage2);
      this.tabControl1.Controls.Add(this.tabPage3);
      this.tabControl1.Controls.Add(this.tabPage4);
      this.tabControl1.Controls.Add(this.tabPage5);
      this.tabControl1.Controls.Add(this.tabPage6);
      this.tabControl1.Controls.Add(this.tabPage7);
      this.tabControl1.Location = new System.Drawing.Point(2, 10);
      this.tabControl1.Margin = new System.Windows.Forms.Padding(5);
      this.tabControl1.Name = "tabControl1";
      this.tabControl1.SelectedIndex = 0;
      this.tabControl1.Size = new System.Drawing.Size(453, 517);
      this.tabControl1.TabIndex = 8;
      // 
      // tabPage1
      // 
      this.tabPage1.Controls.Add(this.btnLanguage);
      this.tabPage1.Controls.Add(this.btnFont);
      this.tabPage1.Controls.Add(this.btnAuxFunc);
      this.tabPage1.Controls.Add(this.btnColor);
      this.tabPage1.Controls.Add(this.groupBox5);
      this.tabPage1.Controls.Add(this.label8);
      this.tabPage1.Controls.Add(this.btnGeneralDel);
      this.tabPage1.Controls.Add(this.btnGeneralSetting);
      this.tabPage1.Controls.Add(this.btnTabPage);
      this.tabPage1.Controls.Add(this.chbDelHistoryWhenQuit);
      this.tabPage1.Controls.Add(this.label7);
      this.tabPage1.Controls.Add(this.label6);
      this.tabPage1.Controls.Add(this.groupBox4);
      this.tabPage1.Controls.Add(this.label5);
      this.tabPage1.Controls.Add(this.groupBox3);
      this.tabPage1.Controls.Add(this.label4);
      this.tabPage1.Controls.Add(this.rdHomePage);
      this.tabPage1.Controls.Add(this.rdLastLabelPage);
      this.tabPage1.Controls.Add(this.groupBox2);
      this.tabPage1.Controls.Add(this.label3);
      this.tabPage1.Controls.Add(this.btnUseNewTabPage);
      this.tabPage1.Controls.Add(this.btnUseDefault);
      this.tabPage1.Controls.Add(this.btnUseCurrentPage);
      this.tabPage1.Controls.Add(this.tbHomePage);
      this.tabPage1.Controls.Add(this.label2);
      this.tabPage1.Controls.Add(this.groupBox1);
      this.tabPage1.Controls.Add(this.label1);
      this.tabPage1.Location = new System.Drawing.Point(4, 22);
      this.tabPage1.Name = "tabPage1";
      this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
      this.tabPage1.Size = new System.Drawing.Size(445, 491);
      this.tabPage1.TabIndex = 0;
      this.tabPage1.Text = "常规";
      this.tabPage1.UseVisualStyleBackColor = true;
      // 
      // btnLanguage
      // 
      this.btnLanguage.Location = new System.Drawing.Point(149, 421);
      this.btnLanguage.Name = "btnLanguage";
      this.btnLanguage.Size = new System.Drawing.Size(90, 30);
      this.btnLanguage.TabIndex = 26;
      this.btnLanguage.Text = "语言(L)";
      this.btnLanguage.UseVisualStyleBackColor = true;
      // 
      // btnFont
      // 
      this.btnFont.Location = new System.Drawing.Point(245, 421);
      this.btnFont.Name = "btnFont";
      this.btnFont.Size = new System.Drawing.Size(90, 30);
      this.btnFont.TabIndex = 25;
      this.btnFont.Text = "字体(N)";
      this.btnFont.UseVisualStyleBackColor = true;
      // 
      // btnAuxFunc
      // 
      this.btnAuxFunc.Location = new System.Drawing.Point(339, 421);
      this.btnAuxFunc.Name = "btnAuxFunc";
      this.btnAuxFunc.Size = new System.Drawing.Size(90, 30);
      this.btnAuxFunc.TabIndex = 24;
      this.btnAuxFunc.Text = "辅助功能(E)";
      this.btnAuxFunc.UseVisualStyleBackColor = true;
      // 
      // btnColor
      // 
      this.btnColor.Location = new System.Drawing.Point(54, 421);
      this.btnColor.Name = "btnColor";
      this.btnColor.Size = new System.Drawing.Size(90, 30);
      this.btnColor.TabIndex = 23;
      this.btnColor.Text = "颜色(O)";
      this.btnColor.UseVisualStyleBackColor = true;
      // 
      // groupBox5
      // 
      this.groupBox5.Location = new System.Drawing.Point(69, 405);
      this.groupBox5.Name = "groupBox5";
      this.groupBox5.Size = new System.Drawing.Size(360, 5);
      this.groupBox5.TabIndex = 22;
      this.groupBox5.TabStop = false;
      // 
      // label8
      // 
      this.label8.AutoSize = true;
      this.label8.Location = new System.Drawing.Point(16, 401);
      this.label8.Name = "label8";
      this.label8.Size = new System.Drawing.Size(41, 12);
      this.label8.TabIndex = 21;
      this.label8.Text = "标签页";
      // 
      // btnGeneralDel
      // 
      this.btnGeneralDel.Location = new System.Drawing.Point(223, 359);
      this.btnGeneralDel.Name = "btnGeneralDel";
      this.btnGeneralDel.Size = new System.Drawing.Size(100, 30);
      this.btnGeneralDel.TabIndex = 20;
      this.btnGeneralDel.Text = "删除(D)...";
      this.btnGeneralDel.UseVisualStyleBackColor = true;
      this.btnGeneralDel.Click += new System.EventHandler(this.btnGeneralDel_Click);
      // 
      // btnGeneralSetting
      // 
      this.btnGeneralSetting.Location = new System.Drawing.Point(329, 359);
      this.btnGeneralSetting.Name = "btnGeneralSetting";
      this.btnGeneralSetting.Size = new System.Drawing.Size(100, 30);
      this.btnGeneralSetting.TabIndex = 19;
      this.btnGeneralSetting.Text = "设置(S)";
      this.btnGeneralSetting.UseVisualStyleBackColor = true;
      this.btnGeneralSetting.Click += new System.EventHandler(this.btnGeneralSetting_Click);
      // 
      // btnTabPage
      // 
      this.btnTabPage.Location = new System.Drawing.Point(319, 255);
      this.btnTabPage.Name = "btnTabPage";
      this.btnTabPage.Size = new System.Drawing.Size(110, 30);
      this.btnTabPage.TabIndex = 18;
      this.btnTabPage.Text = "选项卡(T)";
      this.btnTabPage.UseVisualStyleBackColor = true;
      this.btnTabPage.Click += new System.EventHandler(this.btnTabPage_Click);
      // 
      // chbDelHistoryWhenQuit
      // 
      this.chbDelHistoryWhenQuit.AutoSize = true;
      this.chbDelHistoryWhenQuit.Location = new System.Drawing.Point(51, 334);
      this.chbDelHistoryWhenQuit.Name = "chbDelHistoryWhenQuit";
      this.chbDelHistoryWhenQuit.Size = new System.Drawing.Size(174, 16);
      this.chbDelHistoryWhenQuit.TabIndex = 17;
      this.chbDelHistoryWhenQuit.Text = "退出时删除浏览历史记录(W)";
      this.chbDelHistoryWhenQuit.UseVisualStyleBackColor = true;
      // 
      // label7
      // 
      this.label7.AutoSize = true;
      this.label7.Location = new System.Drawing.Point(49, 308);
      this.label7.Name = "label7";
      this.label7.Size = new System.Drawing.Size(353, 12);
      this.label7.TabIndex = 16;
      this.label7.Text = "删除历史文件、历史记录、Cookie、保存的密码和网页表单信息。";
      // 
      // label6
      // 
      this.label6.AutoSize = true;
      this.label6.Location = new System.Drawing.Point(46, 261);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(173, 12);
      this.label6.TabIndex = 15;
      this.label6.Text = "更改网页在选项卡中的显示方式";
      // 
      // groupBox4
      // 
      this.groupBox4.Location = new System.Drawing.Point(108, 289);
      this.groupBox4.Name = "groupBox4";
      this.groupBox4.Size = new System.Drawing.Size(320, 5);
      this.groupBox4.TabIndex = 14;
      this.groupBox4.TabStop = false;
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.Location = new System.Drawing.Point(15, 285);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(77, 12);
      this.label5.TabIndex = 13;
      this.label5.Text = "浏览历史记录";
      // 
      // groupBox3
      // 
      this.groupBox3.Location = new System.Drawing.Point(68, 244);
      this.groupBox3.Name = "groupBox3";
      this.groupBox3.Size = new System.Drawing.Size(360, 5);
      this.groupBox3.TabIndex = 12;
      this.groupBox3.TabStop = false;
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Location = new System.Drawing.Point(15, 240);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(41, 12);
      this.label4.TabIndex = 11;
      this.label4.Text = "选项卡";
      // 
      // rdHomePage
      // 
      this.rdHomePage.AutoSize = true;
      this.rdHomePage.Checked = true;
      this.rdHomePage.Location = new System.Drawing.Point(46, 217);
      this.rdHomePage.Name = "rdHomePage";
      this.rdHomePage.Size = new System.Drawing.Size(101, 16);
      this.rdHomePage.TabIndex = 10;
      this.rdHomePage.TabStop = true;
      this.rdHomePage.Text = "从主页开始(H)";
      this.rdHomePage.UseVisualStyleBackColor = true;
      // 
      // rdLastLabelPage
      // 
      this.rdLastLabelPage.AutoSize = true;
      this.rdLastLabelPage.Location = new System.Drawing.Point(46, 195);
      this.rdLastLabelPage.Name = "rdLastLabelPage";
      this.rdLastLabelPage.Size = new System.Drawing.Size(185, 16);
      this.rdLastLabelPage.TabIndex = 9;
      this.rdLastLabelPage.Text = "从上次会话中的标签页开始(B)";
      this.rdLastLabelPage.UseVisualStyleBackColor = true;
      // 
      // groupBox2
      // 
      this.groupBox2.Location = new System.Drawing.Point(51, 168);
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.Size = new System.Drawing.Size(377, 5);
      this.groupBox2.TabIndex = 8;
      this.groupBox2.TabStop = false;
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(15, 164);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(29, 12);
      this.label3.TabIndex = 7;
      this.label3.Text = "启动";
      // 
      // btnUseNewTabPage
      // 
      this.btnUseNewTabPage.Location = new System.Drawing.Point(319, 123);
      this.btnUseNewTabPage.Name = "btnUseNewTabPage";
      this.btnUseNewTabPage.Size = new System.Drawing.Size(110, 30);
      this.btnUseNewTabPage.TabIndex = 6;
      this.btnUseNewTabPage.Text = "使用空白页(B)";
      this.btnUseNewTabPage.UseVisualStyleBackColor = true;
      this.btnUseNewTabPage.Click += new System.EventHandler(this.btnUseNewTabPage_Click);
      // 
      // btnUseDefault
      // 
      this.btnUseDefault.Location = new System.Drawing.Point(203, 123);
      this.btnUseDefault.Name = "btnUseDefault";
      this.btnUseDefault.Size = new System.Drawing.Size(110, 30);
      this.btnUseDefault.TabIndex = 5;
      this.btnUseDefault.Text = "使用默认值(F)";
      this.btnUseDefault.UseVisualStyleBackColor = true;
      this.btnUseDefault.Click += new System.EventHandler(this.btnUseDefault_Click);
      // 
      // btnUseCurrentPage
      // 
      this.btnUseCurrentPage.Location = new System.Drawing.Point(87, 123);
      this.btnUseCurrentPage.Name = "btnUseCurrentPage";
      this.btnUseCurrentPage.Size = new System.Drawing.Size(110, 30);
      this.btnUseCurrentPage.TabIndex = 4;
      this.btnUseCurrentPage.Text = "使用当前页(C)";
      this.btnUseCurrentPage.UseVisualStyleBackColor = true;
      this.btnUseCurrentPage.Click += new System.EventHandler(this.btnUseCurrentPage_Click);
      // 
      // tbHomePage
      // 
      this.tbHomePage.Location = new System.Drawing.Point(48, 57);
      this.tbHomePage.Multiline = true;
      this.tbHomePage.Name = "tbHomePage";
      this.tbHomePage.Size = new System.Drawing.Size(380, 59);
      this.tbHomePage.TabIndex = 3;
      this.tbHomePage.Text = "about:blank";
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(46, 32);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(263, 12);
      this.label2.TabIndex = 2;
      this.label2.Text = "若要创建多个标签也，请在每行输入一个地址(R)";
      // 
      // groupBox1
      // 
      this.groupBox1.Location = new System.Drawing.Point(51, 14);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(377, 5);
      this.groupBox1.TabIndex = 1;
      this.groupBox1.TabStop = false;
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(15, 10);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(29, 12);
      this.label1.TabIndex = 0;
      this.label1.Text = "主页";
      // 
      // tabPage2
      // 
      this.tabPage2.Controls.Add(this.pnlTrustedSite);
      this.tabPage2.Controls.Add(this.pnlRestrictedSite);
      this.tabPage2.Controls.Add(this.pnlIntranet);
      this.tabPage2.Controls.Add(this.pnlInternet);
      this.tabPage2.Controls.Add(this.button3);
      this.tabPage2.Controls.Add(this.button2);
      this.tabPage2.Controls.Add(this.chkProtectMode);
      this.tabPage2.Controls.Add(this.groupBox6);
      this.tabPage2.Controls.Add(this.button1);
      this.tabPage2.Controls.Add(this.lvRegionSecurity);
      this.tabPage2.Controls.Add(this.label9);
      this.tabPage2.Location = new System.Drawing.Point(4, 22);
      this.tabPage2.Name = "tabPage2";
      this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
      this.tabPage2.Size = new System.Drawing.Size(445, 491);
      this.tabPage2.TabIndex = 1;
      this.tabPage2.Text = "安全";
      this.tabPage2.UseVisualStyleBackColor = true;
      // 
      // button3
      // 
      this.button3.Enabled = false;
      this.button3.Location = new System.Drawing.Point(332, 438);
      this.button3.Name = "button3";
      this.button3.Size = new System.Drawing.Size(95, 25);
      this.button3.TabIndex = 8;
      this.button3.Text = "默认级别(D)";
      this.button3.UseVisualStyleBackColor = true;
      // 
      // button2
      // 
      this.button2.Location = new System.Drawing.Point(207, 438);
      this.button2.Name = "button2";
      this.button2.Size = new System.Drawing.Size(119, 25);
      this.button2.TabIndex = 7;
      this.button2.Text = "自定义级别(C)...";
      this.button2.UseVisualStyleBackColor = true;
      // 
      // chkProtectMode
      // 
      this.chkProtectMode.AutoSize = true;
      this.chkProtectMode.Location = new System.Drawing.Point(17, 443);
      this.chkProtectMode.Name = "chkProtectMode";
      this.chkProtectMode.Size = new System.Drawing.Size(114, 16);
      this.chkProtectMode.TabIndex = 6;
      this.chkProtectMode.Text = "启用保护模式(P)";
      this.chkProtectMode.UseVisualStyleBackColor = true;
      this.chkProtectMode.CheckedChanged += new System.EventHandler(this.chkProtectMode_CheckedChanged);
      // 
      // groupBox6
      // 
      this.groupBox6.Controls.Add(this.pnlInternetSecurityLevel);
      this.groupBox6.Controls.Add(this.pnlRestrictedSiteSecurityLevel);
      this.groupBox6.Controls.Add(this.pnlIntranetSecurityLevel);
      this.groupBox6.Controls.Add(this.pnlTrustedSiteSecurityLevel);
      this.groupBox6.Controls.Add(this.securityLevelInfoCtl1);
      this.groupBox6.Controls.Add(this.label54);
      this.groupBox6.Controls.Add(this.label12);
      this.groupBox6.Location = new System.Drawing.Point(17, 206);
      this.groupBox6.Name = "groupBox6";
      this.groupBox6.Size = new System.Drawing.Size(410, 221);
      this.groupBox6.TabIndex = 5;
      this.groupBox6.TabStop = false;
      this.groupBox6.Text = "该区域的安全级别(L)";
      // 
      // trackBarInternet
      // 
      this.trackBarInternet.LargeChange = 1;
      this.trackBarInternet.Location = new System.Drawing.Point(11, 14);
      this.trackBarInternet.Maximum = 2;
      this.trackBarInternet.Name = "trackBarInternet";
      this.trackBarInternet.Orientation = System.Windows.Forms.Orientation.Vertical;
      this.trackBarInternet.Size = new System.Drawing.Size(45, 125);
      this.trackBarInternet.TabIndex = 2;
      this.trackBarInternet.TickStyle = System.Windows.Forms.TickStyle.Both;
      this.trackBarInternet.Value = 1;
      // 
      // label12
      // 
      this.label12.AutoSize = true;
      this.label12.Location = new System.Drawing.Point(19, 29);
      this.label12.Name = "label12";
      this.label12.Size = new System.Drawing.Size(113, 12);
      this.label12.TabIndex = 1;
      this.label12.Text = "该区域的允许级别：";
      // 
      // button1
      // 
      this.button1.Location = new System.Drawing.Point(337, 131);
      this.button1.Name = "button1";
      this.button1.Size = new System.Drawing.Size(90, 25);
      this.button1.TabIndex = 4;
      this.button1.Text = "站点(S)";
      this.button1.UseVisualStyleBackColor = true;
      // 
      // label11
      // 
      this.label11.AutoSize = true;
      this.label11.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.label11.Location = new System.Drawing.Point(16, 7);
      this.label11.Name = "label11";
      this.label11.Size = new System.Drawing.Size(61, 12);
      this.label11.TabIndex = 3;
      this.label11.Text = "Internet";
      // 
      // label10
      // 
      this.label10.Location = new System.Drawing.Point(16, 30);
      this.label10.Name = "label10";
      this.label10.Size = new System.Drawing.Size(285, 33);
      this.label10.TabIndex = 2;
      this.label10.Text = "该区域适用于 Internet 网站，但不适用于在受信任和受限制区域中列出的网站。";
      // 
      // lvRegionSecurity
      // 
      this.lvRegionSecurity.HideSelection = false;
      this.lvRegionSecurity.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3,
            listViewItem4});
      this.lvRegionSecurity.LargeImageList = this.imgListSecurity;
      this.lvRegionSecurity.Location = new System.Drawing.Point(17, 36);
      this.lvRegionSecurity.Name = "lvRegionSecurity";
      this.lvRegionSecurity.Size = new System.Drawing.Size(410, 80);
      this.lvRegionSecurity.SmallImageList = this.imgListSecurity;
      this.lvRegionSecurity.TabIndex = 1;
      this.lvRegionSecurity.UseCompatibleStateImageBehavior = false;
      this.lvRegionSecurity.SelectedIndexChanged += new System.EventHandler(this.lvRegionSecurity_SelectedIndexChanged);
      // 
      // imgListSecurity
      // 
      this.imgListSecurity.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListSecurity.ImageStream")));
      this.imgListSecurity.TransparentColor = System.Drawing.Color.Transparent;
      this.imgListSecurity.Images.SetKeyName(0, "Windows8.1-21.png");
      this.imgListSecurity.Images.SetKeyName(1, "Windows8.1-32.png");
      this.imgListSecurity.Images.SetKeyName(2, "Windows8.1-37.png");
      this.imgListSecurity.Images.SetKeyName(3, "Windows8.1-38.png");
      // 
      // label9
      // 
      this.label9.AutoSize = true;
      this.label9.Location = new System.Drawing.Point(15, 20);
      this.label9.Name = "label9";
      this.label9.Size = new System.Drawing.Size(209, 12);
      this.label9.TabIndex = 0;
      this.label9.Text = "选择一个区域以查看或更改安全设置。";
      // 
      // tabPage3
      // 
      this.tabPage3.Controls.Add(this.chbInPrivateDisableExt);
      this.tabPage3.Controls.Add(this.chbEnablePopWindow);
      this.tabPage3.Controls.Add(this.chbNotAllowYourPosition);
      this.tabPage3.Controls.Add(this.button7);
      this.tabPage3.Controls.Add(this.button6);
      this.tabPage3.Controls.Add(this.button5);
      this.tabPage3.Controls.Add(this.button4);
      this.tabPage3.Controls.Add(this.groupBox10);
      this.tabPage3.Controls.Add(this.label20);
      this.tabPage3.Controls.Add(this.groupBox9);
      this.tabPage3.Controls.Add(this.label19);
      this.tabPage3.Controls.Add(this.groupBox8);
      this.tabPage3.Controls.Add(this.label18);
      this.tabPage3.Controls.Add(this.groupBox7);
      this.tabPage3.Controls.Add(this.label17);
      this.tabPage3.Location = new System.Drawing.Point(4, 22);
      this.tabPage3.Name = "tabPage3";
      this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
      this.tabPage3.Size = new System.Drawing.Size(445, 491);
      this.tabPage3.TabIndex = 2;
      this.tabPage3.Text = "隐私";
      this.tabPage3.UseVisualStyleBackColor = true;
      // 
      // chbInPrivateDisableExt
      // 
      this.chbInPrivateDisableExt.AutoSize = true;
      this.chbInPrivateDisableExt.Checked = true;
      this.chbInPrivateDisableExt.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chbInPrivateDisableExt.Location = new System.Drawing.Point(18, 240);
      this.chbInPrivateDisableExt.Name = "chbInPrivateDisableExt";
      this.chbInPrivateDisableExt.Size = new System.Drawing.Size(276, 16);
      this.chbInPrivateDisableExt.TabIndex = 16;
      this.chbInPrivateDisableExt.Text = "在 InPrivate 浏览启动时禁用工具栏和扩展(T)";
      this.chbInPrivateDisableExt.UseVisualStyleBackColor = true;
      // 
      // chbEnablePopWindow
      // 
      this.chbEnablePopWindow.AutoSize = true;
      this.chbEnablePopWindow.Location = new System.Drawing.Point(18, 180);
      this.chbEnablePopWindow.Name = "chbEnablePopWindow";
      this.chbEnablePopWindow.Size = new System.Drawing.Size(162, 16);
      this.chbEnablePopWindow.TabIndex = 15;
      this.chbEnablePopWindow.Text = "启用弹出窗口阻止程序(B)";
      this.chbEnablePopWindow.UseVisualStyleBackColor = true;
      // 
      // chbNotAllowYourPosition
      // 
      this.chbNotAllowYourPosition.AutoSize = true;
      this.chbNotAllowYourPosition.Enabled = false;
      this.chbNotAllowYourPosition.Location = new System.Drawing.Point(18, 111);
      this.chbNotAllowYourPosition.Name = "chbNotAllowYourPosition";
      this.chbNotAllowYourPosition.Size = new System.Drawing.Size(210, 16);
      this.chbNotAllowYourPosition.TabIndex = 14;
      this.chbNotAllowYourPosition.Text = "从不允许网站请求你的物理位置(L)";
      this.chbNotAllowYourPosition.UseVisualStyleBackColor = true;
      // 
      // button7
      // 
      this.button7.Enabled = false;
      this.button7.Location = new System.Drawing.Point(339, 171);
      this.button7.Name = "button7";
      this.button7.Size = new System.Drawing.Size(90, 25);
      this.button7.TabIndex = 13;
      this.button7.Text = "设置(E)";
      this.button7.UseVisualStyleBackColor = true;
      // 
      // button6
      // 
      this.button6.Enabled = false;
      this.button6.Location = new System.Drawing.Point(339, 106);
      this.button6.Name = "button6";
      this.button6.Size = new System.Drawing.Size(90, 25);
      this.button6.TabIndex = 12;
      this.button6.Text = "清除站点(C)";
      this.button6.UseVisualStyleBackColor = true;
      // 
      // button5
      // 
      this.button5.Location = new System.Drawing.Point(339, 38);
      this.button5.Name = "button5";
      this.button5.Size = new System.Drawing.Size(90, 25);
      this.button5.TabIndex = 11;
      this.button5.Text = "高级(V)";
      this.button5.UseVisualStyleBackColor = true;
      // 
      // button4
      // 
      this.button4.Location = new System.Drawing.Point(243, 38);
      this.button4.Name = "button4";
      this.button4.Size = new System.Drawing.Size(90, 25);
      this.button4.TabIndex = 10;
      this.button4.Text = "站点(S)";
      this.button4.UseVisualStyleBackColor = true;
      // 
      // groupBox10
      // 
      this.groupBox10.Location = new System.Drawing.Point(99, 220);
      this.groupBox10.Name = "groupBox10";
      this.groupBox10.Size = new System.Drawing.Size(330, 5);
      this.groupBox10.TabIndex = 9;
      this.groupBox10.TabStop = false;
      // 
      // label20
      // 
      this.label20.AutoSize = true;
      this.label20.Location = new System.Drawing.Point(16, 216);
      this.label20.Name = "label20";
      this.label20.Size = new System.Drawing.Size(59, 12);
      this.label20.TabIndex = 8;
      this.label20.Text = "InPrivate";
      // 
      // groupBox9
      // 
      this.groupBox9.Location = new System.Drawing.Point(129, 151);
      this.groupBox9.Name = "groupBox9";
      this.groupBox9.Size = new System.Drawing.Size(300, 5);
      this.groupBox9.TabIndex = 7;
      this.groupBox9.TabStop = false;
      // 
      // label19
      // 
      this.label19.AutoSize = true;
      this.label19.Location = new System.Drawing.Point(16, 147);
      this.label19.Name = "label19";
      this.label19.Size = new System.Drawing.Size(101, 12);
      this.label19.TabIndex = 6;
      this.label19.Text = "弹出窗口阻止程序";
      // 
      // groupBox8
      // 
      this.groupBox8.Location = new System.Drawing.Point(52, 86);
      this.groupBox8.Name = "groupBox8";
      this.groupBox8.Size = new System.Drawing.Size(377, 5);
      this.groupBox8.TabIndex = 5;
      this.groupBox8.TabStop = false;
      // 
      // label18
      // 
      this.label18.AutoSize = true;
      this.label18.Location = new System.Drawing.Point(16, 82);
      this.label18.Name = "label18";
      this.label18.Size = new System.Drawing.Size(29, 12);
      this.label18.TabIndex = 4;
      this.label18.Text = "位置";
      // 
      // groupBox7
      // 
      this.groupBox7.Location = new System.Drawing.Point(52, 18);
      this.groupBox7.Name = "groupBox7";
      this.groupBox7.Size = new System.Drawing.Size(377, 5);
      this.groupBox7.TabIndex = 3;
      this.groupBox7.TabStop = false;
      // 
      // label17
      // 
      this.label17.AutoSize = true;
      this.label17.Location = new System.Drawing.Point(16, 14);
      this.label17.Name = "label17";
      this.label17.Size = new System.Drawing.Size(29, 12);
      this.label17.TabIndex = 2;
      this.label17.Text = "设置";
      // 
      // tabPage4
      // 
      this.tabPage4.Controls.Add(this.button12);
      this.tabPage4.Controls.Add(this.label26);
      this.tabPage4.Controls.Add(this.label25);
      this.tabPage4.Controls.Add(this.label21);
      this.tabPage4.Controls.Add(this.button9);
      this.tabPage4.Controls.Add(this.button8);
      this.tabPage4.Controls.Add(this.button10);
      this.tabPage4.Controls.Add(this.button11);
      this.tabPage4.Controls.Add(this.groupBox12);
      this.tabPage4.Controls.Add(this.label22);
      this.tabPage4.Controls.Add(this.groupBox13);
      this.tabPage4.Controls.Add(this.label23);
      this.tabPage4.Controls.Add(this.groupBox14);
      this.tabPage4.Controls.Add(this.label24);
      this.tabPage4.Location = new System.Drawing.Point(4, 22);
      this.tabPage4.Name = "tabPage4";
      this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
      this.tabPage4.Size = new System.Drawing.Size(445, 491);
      this.tabPage4.TabIndex = 3;
      this.tabPage4.Text = "内容";
      this.tabPage4.UseVisualStyleBackColor = true;
      // 
      // button12
      // 
      this.button12.Location = new System.Drawing.Point(59, 68);
      this.button12.Name = "button12";
      this.button12.Size = new System.Drawing.Size(120, 25);
      this.button12.TabIndex = 35;
      this.button12.Text = "清除 SSL 状态(S)";
      this.button12.UseVisualStyleBackColor = true;
      // 
      // label26
      // 
      this.label26.AutoSize = true;
      this.label26.Location = new System.Drawing.Point(85, 34);
      this.label26.Name = "label26";
      this.label26.Size = new System.Drawing.Size(161, 12);
      this.label26.TabIndex = 34;
      this.label26.Text = "使用加密连接和标识的证书。";
      // 
      // label25
      // 
      this.label25.Location = new System.Drawing.Point(85, 129);
      this.label25.Name = "label25";
      this.label25.Size = new System.Drawing.Size(233, 33);
      this.label25.TabIndex = 33;
      this.label25.Text = "自动完成功能会存储以前在网页上输入的内容，并向你建议匹配项。";
      // 
      // label21
      // 
      this.label21.Location = new System.Drawing.Point(85, 210);
      this.label21.Name = "label21";
      this.label21.Size = new System.Drawing.Size(233, 33);
      this.label21.TabIndex = 32;
      this.label21.Text = "源和网页快讯提供可在 Internet Explorer 和其他程序中读取的网站更新内容。";
      // 
      // button9
      // 
      this.button9.Enabled = false;
      this.button9.Location = new System.Drawing.Point(341, 123);
      this.button9.Name = "button9";
      this.button9.Size = new System.Drawing.Size(90, 25);
      this.button9.TabIndex = 31;
      this.button9.Text = "设置(I)";
      this.button9.UseVisualStyleBackColor = true;
      // 
      // button8
      // 
      this.button8.Enabled = false;
      this.button8.Location = new System.Drawing.Point(341, 195);
      this.button8.Name = "button8";
      this.button8.Size = new System.Drawing.Size(90, 25);
      this.button8.TabIndex = 28;
      this.button8.Text = "设置(N)";
      this.button8.UseVisualStyleBackColor = true;
      // 
      // button10
      // 
      this.button10.Location = new System.Drawing.Point(311, 68);
      this.button10.Name = "button10";
      this.button10.Size = new System.Drawing.Size(120, 25);
      this.button10.TabIndex = 26;
      this.button10.Text = "发布者(B)";
      this.button10.UseVisualStyleBackColor = true;
      // 
      // button11
      // 
      this.button11.Location = new System.Drawing.Point(185, 68);
      this.button11.Name = "button11";
      this.button11.Size = new System.Drawing.Size(120, 25);
      this.button11.TabIndex = 25;
      this.button11.Text = "证书(C)";
      this.button11.UseVisualStyleBackColor = true;
      // 
      // groupBox12
      // 
      this.groupBox12.Location = new System.Drawing.Point(131, 184);
      this.groupBox12.Name = "groupBox12";
      this.groupBox12.Size = new System.Drawing.Size(300, 5);
      this.groupBox12.TabIndex = 22;
      this.groupBox12.TabStop = false;
      // 
      // label22
      // 
      this.label22.AutoSize = true;
      this.label22.Location = new System.Drawing.Point(18, 180);
      this.label22.Name = "label22";
      this.label22.Size = new System.Drawing.Size(77, 12);
      this.label22.TabIndex = 21;
      this.label22.Text = "源和网页快讯";
      // 
      // groupBox13
      // 
      this.groupBox13.Location = new System.Drawing.Point(81, 111);
      this.groupBox13.Name = "groupBox13";
      this.groupBox13.Size = new System.Drawing.Size(350, 5);
      this.groupBox13.TabIndex = 20;
      this.groupBox13.TabStop = false;
      // 
      // label23
      // 
      this.label23.AutoSize = true;
      this.label23.Location = new System.Drawing.Point(18, 108);
      this.label23.Name = "label23";
      this.label23.Size = new System.Drawing.Size(53, 12);
      this.label23.TabIndex = 19;
      this.label23.Text = "自动完成";
      // 
      // groupBox14
      // 
      this.groupBox14.Location = new System.Drawing.Point(54, 17);
      this.groupBox14.Name = "groupBox14";
      this.groupBox14.Size = new System.Drawing.Size(377, 5);
      this.groupBox14.TabIndex = 18;
      this.groupBox14.TabStop = false;
      // 
      // label24
      // 
      this.label24.AutoSize = true;
      this.label24.Location = new System.Drawing.Point(18, 13);
      this.label24.Name = "label24";
      this.label24.Size = new System.Drawing.Size(29, 12);
      this.label24.TabIndex = 17;
      this.label24.Text = "证书";
      // 
      // tabPage5
      // 
      this.tabPage5.Controls.Add(this.label30);
      this.tabPage5.Controls.Add(this.listBox1);
      this.tabPage5.Controls.Add(this.button17);
      this.tabPage5.Controls.Add(this.button16);
      this.tabPage5.Controls.Add(this.button15);
      this.tabPage5.Controls.Add(this.button14);
      this.tabPage5.Controls.Add(this.groupBox15);
      this.tabPage5.Controls.Add(this.label29);
      this.tabPage5.Controls.Add(this.groupBox11);
      this.tabPage5.Controls.Add(this.label28);
      this.tabPage5.Controls.Add(this.button13);
      this.tabPage5.Controls.Add(this.label27);
      this.tabPage5.Location = new System.Drawing.Point(4, 22);
      this.tabPage5.Name = "tabPage5";
      this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
      this.tabPage5.Size = new System.Drawing.Size(445, 491);
      this.tabPage5.TabIndex = 4;
      this.tabPage5.Text = "连接";
      this.tabPage5.UseVisualStyleBackColor = true;
      // 
      // label30
      // 
      this.label30.AutoSize = true;
      this.label30.Location = new System.Drawing.Point(18, 230);
      this.label30.Name = "label30";
      this.label30.Size = new System.Drawing.Size(251, 12);
      this.label30.TabIndex = 46;
      this.label30.Text = "如果要为连接配置代理服务器，请选择\"设置\".";
      // 
      // listBox1
      // 
      this.listBox1.FormattingEnabled = true;
      this.listBox1.ItemHeight = 12;
      this.listBox1.Location = new System.Drawing.Point(20, 102);
      this.listBox1.Name = "listBox1";
      this.listBox1.Size = new System.Drawing.Size(272, 112);
      this.listBox1.TabIndex = 45;
      // 
      // button17
      // 
      this.button17.Enabled = false;
      this.button17.Location = new System.Drawing.Point(298, 218);
      this.button17.Name = "button17";
      this.button17.Size = new System.Drawing.Size(120, 30);
      this.button17.TabIndex = 44;
      this.button17.Text = "设置(S)";
      this.button17.UseVisualStyleBackColor = true;
      // 
      // button16
      // 
      this.button16.Enabled = false;
      this.button16.Location = new System.Drawing.Point(298, 180);
      this.button16.Name = "button16";
      this.button16.Size = new System.Drawing.Size(120, 30);
      this.button16.TabIndex = 43;
      this.button16.Text = "删除(R)...";
      this.button16.UseVisualStyleBackColor = true;
      // 
      // button15
      // 
      this.button15.Location = new System.Drawing.Point(298, 141);
      this.button15.Name = "button15";
      this.button15.Size = new System.Drawing.Size(120, 30);
      this.button15.TabIndex = 42;
      this.button15.Text = "添加 VPN(P)...";
      this.button15.UseVisualStyleBackColor = true;
      // 
      // button14
      // 
      this.button14.Location = new System.Drawing.Point(298, 102);
      this.button14.Name = "button14";
      this.button14.Size = new System.Drawing.Size(120, 30);
      this.button14.TabIndex = 41;
      this.button14.Text = "添加(D)...";
      this.button14.UseVisualStyleBackColor = true;
      // 
      // groupBox15
      // 
      this.groupBox15.Location = new System.Drawing.Point(158, 319);
      this.groupBox15.Name = "groupBox15";
      this.groupBox15.Size = new System.Drawing.Size(260, 5);
      this.groupBox15.TabIndex = 40;
      this.groupBox15.TabStop = false;
      // 
      // label29
      // 
      this.label29.AutoSize = true;
      this.label29.Location = new System.Drawing.Point(18, 315);
      this.label29.Name = "label29";
      this.label29.Size = new System.Drawing.Size(95, 12);
      this.label29.TabIndex = 39;
      this.label29.Text = "局域网(LAN)设置";
      // 
      // groupBox11
      // 
      this.groupBox11.Location = new System.Drawing.Point(178, 71);
      this.groupBox11.Name = "groupBox11";
      this.groupBox11.Size = new System.Drawing.Size(240, 5);
      this.groupBox11.TabIndex = 38;
      this.groupBox11.TabStop = false;
      // 
      // label28
      // 
      this.label28.AutoSize = true;
      this.label28.Location = new System.Drawing.Point(18, 66);
      this.label28.Name = "label28";
      this.label28.Size = new System.Drawing.Size(137, 12);
      this.label28.TabIndex = 37;
      this.label28.Text = "拨号和虚拟专用网络设置";
      // 
      // button13
      // 
      this.button13.Location = new System.Drawing.Point(298, 23);
      this.button13.Name = "button13";
      this.button13.Size = new System.Drawing.Size(120, 30);
      this.button13.TabIndex = 36;
      this.button13.Text = "设置(U)";
      this.button13.UseVisualStyleBackColor = true;
      // 
      // label27
      // 
      this.label27.AutoSize = true;
      this.label27.Location = new System.Drawing.Point(59, 29);
      this.label27.Name = "label27";
      this.label27.Size = new System.Drawing.Size(209, 12);
      this.label27.TabIndex = 35;
      this.label27.Text = "要设置 Internet 连接，单击\"设置\"。";
      // 
      // tabPage6
      // 
      this.tabPage6.Controls.Add(this.label41);
      this.tabPage6.Controls.Add(this.button20);
      this.tabPage6.Controls.Add(this.button19);
      this.tabPage6.Controls.Add(this.label40);
      this.tabPage6.Controls.Add(this.label39);
      this.tabPage6.Controls.Add(this.cmbHtmlEditor);
      this.tabPage6.Controls.Add(this.label38);
      this.tabPage6.Controls.Add(this.button18);
      this.tabPage6.Controls.Add(this.label37);
      this.tabPage6.Controls.Add(this.cmbOpenLinkType);
      this.tabPage6.Controls.Add(this.label36);
      this.tabPage6.Controls.Add(this.groupBox20);
      this.tabPage6.Controls.Add(this.label35);
      this.tabPage6.Controls.Add(this.groupBox19);
      this.tabPage6.Controls.Add(this.label34);
      this.tabPage6.Controls.Add(this.groupBox18);
      this.tabPage6.Controls.Add(this.label33);
      this.tabPage6.Controls.Add(this.groupBox17);
      this.tabPage6.Controls.Add(this.label32);
      this.tabPage6.Controls.Add(this.groupBox16);
      this.tabPage6.Controls.Add(this.label31);
      this.tabPage6.Location = new System.Drawing.Point(4, 22);
      this.tabPage6.Name = "tabPage6";
      this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
      this.tabPage6.Size = new System.Drawing.Size(445, 491);
      this.tabPage6.TabIndex = 5;
      this.tabPage6.Text = "程序";
      this.tabPage6.UseVisualStyleBackColor = true;
      // 
      // label41
      // 
      this.label41.Location = new System.Drawing.Point(49, 371);
      this.label41.Name = "label41";
      this.label41.Size = new System.Drawing.Size(252, 32);
      this.label41.TabIndex = 61;
      this.label41.Text = "选择你希望默认由 Internet Explorer 打开的文件类型。";
      // 
      // button20
      // 
      this.button20.Location = new System.Drawing.Point(323, 371);
      this.button20.Name = "button20";
      this.button20.Size = new System.Drawing.Size(100, 30);
      this.button20.TabIndex = 60;
      this.button20.Text = "设置关联(A)";
      this.button20.UseVisualStyleBackColor = true;
      // 
      // button19
      // 
      this.button19.Location = new System.Drawing.Point(323, 297);
      this.button19.Name = "button19";
      this.button19.Size = new System.Drawing.Size(100, 30);
      this.button19.TabIndex = 59;
      this.button19.Text = "设置程序(S)";
      this.button19.UseVisualStyleBackColor = true;
      // 
      // label40
      // 
      this.label40.Location = new System.Drawing.Point(49, 294);
      this.label40.Name = "label40";
      this.label40.Size = new System.Drawing.Size(265, 32);
      this.label40.TabIndex = 58;
      this.label40.Text = "选择你希望其他 Internet 服务(如电子邮件)使用的程序。";
      // 
      // label39
      // 
      this.label39.AutoSize = true;
      this.label39.Location = new System.Drawing.Point(81, 232);
      this.label39.Name = "label39";
      this.label39.Size = new System.Drawing.Size(95, 12);
      this.label39.TabIndex = 57;
      this.label39.Text = "HTML 编辑器(H):";
      // 
      // cmbHtmlEditor
      // 
      this.cmbHtmlEditor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbHtmlEditor.Enabled = false;
      this.cmbHtmlEditor.FormattingEnabled = true;
      this.cmbHtmlEditor.Items.AddRange(new object[] {
            "Excel(桌面)",
            "Word(桌面)",
            "记事本"});
      this.cmbHtmlEditor.Location = new System.Drawing.Point(235, 229);
      this.cmbHtmlEditor.Name = "cmbHtmlEditor";
      this.cmbHtmlEditor.Size = new System.Drawing.Size(188, 20);
      this.cmbHtmlEditor.TabIndex = 56;
      // 
      // label38
      // 
      this.label38.AutoSize = true;
      this.label38.Location = new System.Drawing.Point(81, 200);
      this.label38.Name = "label38";
      this.label38.Size = new System.Drawing.Size(347, 12);
      this.label38.TabIndex = 55;
      this.label38.Text = "选择你希望 Internet Explorer 在编辑HTML文件时使用的程序。";
      // 
      // button18
      // 
      this.button18.Location = new System.Drawing.Point(323, 131);
      this.button18.Name = "button18";
      this.button18.Size = new System.Drawing.Size(100, 30);
      this.button18.TabIndex = 54;
      this.button18.Text = "管理加载项(M)";
      this.button18.UseVisualStyleBackColor = true;
      // 
      // label37
      // 
      this.label37.AutoSize = true;
      this.label37.Location = new System.Drawing.Point(81, 133);
      this.label37.Name = "label37";
      this.label37.Size = new System.Drawing.Size(233, 12);
      this.label37.TabIndex = 53;
      this.label37.Text = "启用或禁用安装在系统中的浏览器加载项。";
      // 
      // cmbOpenLinkType
      // 
      this.cmbOpenLinkType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbOpenLinkType.Enabled = false;
      this.cmbOpenLinkType.FormattingEnabled = true;
      this.cmbOpenLinkType.Items.AddRange(new object[] {
            "始终在桌面上的 Internet Explorer 中"});
      this.cmbOpenLinkType.Location = new System.Drawing.Point(83, 64);
      this.cmbOpenLinkType.Name = "cmbOpenLinkType";
      this.cmbOpenLinkType.Size = new System.Drawing.Size(340, 20);
      this.cmbOpenLinkType.TabIndex = 52;
      // 
      // label36
      // 
      this.label36.AutoSize = true;
      this.label36.Location = new System.Drawing.Point(81, 40);
      this.label36.Name = "label36";
      this.label36.Size = new System.Drawing.Size(143, 12);
      this.label36.TabIndex = 51;
      this.label36.Text = "选择打开链接的方式(L)。";
      // 
      // groupBox20
      // 
      this.groupBox20.Location = new System.Drawing.Point(103, 342);
      this.groupBox20.Name = "groupBox20";
      this.groupBox20.Size = new System.Drawing.Size(320, 5);
      this.groupBox20.TabIndex = 50;
      this.groupBox20.TabStop = false;
      // 
      // label35
      // 
      this.label35.AutoSize = true;
      this.label35.Location = new System.Drawing.Point(23, 338);
      this.label35.Name = "label35";
      this.label35.Size = new System.Drawing.Size(53, 12);
      this.label35.TabIndex = 49;
      this.label35.Text = "文件关联";
      // 
      // groupBox19
      // 
      this.groupBox19.Location = new System.Drawing.Point(143, 277);
      this.groupBox19.Name = "groupBox19";
      this.groupBox19.Size = new System.Drawing.Size(280, 5);
      this.groupBox19.TabIndex = 48;
      this.groupBox19.TabStop = false;
      // 
      // label34
      // 
      this.label34.AutoSize = true;
      this.label34.Location = new System.Drawing.Point(23, 273);
      this.label34.Name = "label34";
      this.label34.Size = new System.Drawing.Size(83, 12);
      this.label34.TabIndex = 47;
      this.label34.Text = "Internet 程序";
      // 
      // groupBox18
      // 
      this.groupBox18.Location = new System.Drawing.Point(103, 180);
      this.groupBox18.Name = "groupBox18";
      this.groupBox18.Size = new System.Drawing.Size(320, 5);
      this.groupBox18.TabIndex = 46;
      this.groupBox18.TabStop = false;
      // 
      // label33
      // 
      this.label33.AutoSize = true;
      this.label33.Location = new System.Drawing.Point(23, 177);
      this.label33.Name = "label33";
      this.label33.Size = new System.Drawing.Size(53, 12);
      this.label33.TabIndex = 45;
      this.label33.Text = "HTML编辑";
      // 
      // groupBox17
      // 
      this.groupBox17.Location = new System.Drawing.Point(115, 105);
      this.groupBox17.Name = "groupBox17";
      this.groupBox17.Size = new System.Drawing.Size(308, 5);
      this.groupBox17.TabIndex = 44;
      this.groupBox17.TabStop = false;
      // 
      // label32
      // 
      this.label32.AutoSize = true;
      this.label32.Location = new System.Drawing.Point(23, 101);
      this.label32.Name = "label32";
      this.label32.Size = new System.Drawing.Size(65, 12);
      this.label32.TabIndex = 43;
      this.label32.Text = "管理加载项";
      // 
      // groupBox16
      // 
      this.groupBox16.Location = new System.Drawing.Point(166, 20);
      this.groupBox16.Name = "groupBox16";
      this.groupBox16.Size = new System.Drawing.Size(260, 5);
      this.groupBox16.TabIndex = 42;
      this.groupBox16.TabStop = false;
      // 
      // label31
      // 
      this.label31.AutoSize = true;
      this.label31.Location = new System.Drawing.Point(23, 16);
      this.label31.Name = "label31";
      this.label31.Size = new System.Drawing.Size(137, 12);
      this.label31.TabIndex = 41;
      this.label31.Text = "打开 Internet Explorer";
      // 
      // tabPage7
      // 
      this.tabPage7.Controls.Add(this.tvAdvanceSetting);
      this.tabPage7.Controls.Add(this.label45);
      this.tabPage7.Controls.Add(this.button22);
      this.tabPage7.Controls.Add(this.label44);
      this.tabPage7.Controls.Add(this.button21);
      this.tabPage7.Controls.Add(this.groupBox22);
      this.tabPage7.Controls.Add(this.label43);
      this.tabPage7.Controls.Add(this.groupBox21);
      this.tabPage7.Controls.Add(this.label42);
      this.tabPage7.Location = new System.Drawing.Point(4, 22);
      this.tabPage7.Name = "tabPage7";
      this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
      this.tabPage7.Size = new System.Drawing.Size(445, 491);
      this.tabPage7.TabIndex = 6;
      this.tabPage7.Text = "高级";
      this.tabPage7.UseVisualStyleBackColor = true;
      // 
      // tvAdvanceSetting
      // 
      this.tvAdvanceSetting.CheckBoxes = true;
      this.tvAdvanceSetting.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
      this.tvAdvanceSetting.Location = new System.Drawing.Point(24, 39);
      this.tvAdvanceSetting.Name = "tvAdvanceSetting";
      treeNode1.Checked = true;
      treeNode1.Name = "节点1";
      treeNode1.Text = "使用 HTTP 1.1";
      treeNode2.Checked = true;
      treeNode2.Name = "节点2";
      treeNode2.Text = "使用 HTTP 1.2";
      treeNode3.Checked = true;
      treeNode3.Name = "节点3";
      treeNode3.Text = "通过代理连接使用 HTTP 1.1";
      treeNode4.Name = "节点0";
      treeNode4.Text = "HTTP设置";
      treeNode5.Name = "节点5";
      treeNode5.Text = "不将加密的页存盘";
      treeNode6.Checked = true;
      treeNode6.Name = "节点6";
      treeNode6.Text = "对证书地址不匹配发出警告*";
      treeNode7.Name = "节点7";
      treeNode7.Text = "关闭浏览器时清空\"Internet 临时文件\"文件夹";
      treeNode8.Checked = true;
      treeNode8.Name = "节点8";
      treeNode8.Text = "检查发行商的证书是否已吊销";
      treeNode9.Checked = true;
      treeNode9.Name = "节点9";
      treeNode9.Text = "检查服务器证书是否已吊销*";
      treeNode10.Checked = true;
      treeNode10.Name = "节点10";
      treeNode10.Text = "检查所下载程序的签名";
      treeNode11.Checked = true;
      treeNode11.Name = "节点11";
      treeNode11.Text = "将提交的POST重定向到不允许发送的区域时发出警告";
      treeNode12.Checked = true;
      treeNode12.Name = "节点12";
      treeNode12.Text = "启用 DOM 存储";
      treeNode13.Checked = true;
      treeNode13.Name = "节点13";
      treeNode13.Text = "启用 Windows Defender SmartScreen";
      treeNode14.Checked = true;
      treeNode14.Name = "节点14";
      treeNode14.Text = "启用本机 XMLHTTP 支持";
      treeNode15.Checked = true;
      treeNode15.Name = "节点15";
      treeNode15.Text = "启用集成 Windows 验证*";
      treeNode16.Name = "节点16";
      treeNode16.Text = "启用增强保护模式*";
      treeNode17.Name = "节点17";
      treeNode17.Text = "使用 SSL 3.0";
      treeNode18.Checked = true;
      treeNode18.Name = "节点18";
      treeNode18.Text = "使用 TLS 1.0";
      treeNode19.Checked = true;
      treeNode19.Name = "节点19";
      treeNode19.Text = "使用 TLS 1.1";
      treeNode20.Checked = true;
      treeNode20.Name = "节点20";
      treeNode20.Text = "使用 TLS 1.2";
      treeNode21.Name = "节点21";
      treeNode21.Text = "向你在Internet Explorer 中访问的站点发送\"请勿跟踪\"请求*";
      treeNode22.Name = "节点23";
      treeNode22.Text = "允许活动内容在\"我的电脑\"的文件中运行*";
      treeNode23.Name = "节点24";
      treeNode23.Text = "允许来自 CD 的活动内容在\"我的电脑\"中运行*";
      treeNode24.Name = "节点25";
      treeNode24.Text = "允许运行或安装软件，即使签名无效";
      treeNode25.Name = "节点26";
      treeNode25.Text = "在安全和非安全模式之间切换时发出警告";
      treeNode26.Name = "节点27";
      treeNode26.Text = "针对增强保护模式启用 64 位进程*";
      treeNode27.Name = "节点28";
      treeNode27.Text = "阻止混合了其他内容的不安全图形";
      treeNode28.Name = "节点4";
      treeNode28.Text = "安全";
      treeNode29.Checked = true;
      treeNode29.Name = "节点1";
      treeNode29.Text = "使用 HTTP 1.1";
      treeNode30.Checked = true;
      treeNode30.Name = "节点2";
      treeNode30.Text = "使用 HTTP 1.2";
      treeNode31.Checked = true;
      treeNode31.Name = "节点3";
      treeNode31.Text = "通过代理连接使用 HTTP 1.1";
      treeNode32.Name = "节点0";
      treeNode32.Text = "HTTP设置";
      treeNode33.Name = "节点5";
      treeNode33.Text = "不将加密的页存盘";
      treeNode34.Checked = true;
      treeNode34.Name = "节点6";
      treeNode34.Text = "对证书地址不匹配发出警告*";
      treeNode35.Name = "节点7";
      treeNode35.Text = "关闭浏览器时清空\"Internet 临时文件\"文件夹";
      treeNode36.Checked = true;
      treeNode36.Name = "节点8";
      treeNode36.Text = "检查发行商的证书是否已吊销";
      treeNode37.Checked = true;
      treeNode37.Name = "节点9";
      treeNode37.Text = "检查服务器证书是否已吊销*";
      treeNode38.Checked = true;
      treeNode38.Name = "节点10";
      treeNode38.Text = "检查所下载程序的签名";
      treeNode39.Checked = true;
      treeNode39.Name = "节点11";
      treeNode39.Text = "将提交的POST重定向到不允许发送的区域时发出警告";
      treeNode40.Checked = true;
      treeNode40.Name = "节点12";
      treeNode40.Text = "启用 DOM 存储";
      treeNode41.Checked = true;
      treeNode41.Name = "节点13";
      treeNode41.Text = "启用 Windows Defender SmartScreen";
      treeNode42.Checked = true;
      treeNode42.Name = "节点14";
      treeNode42.Text = "启用本机 XMLHTTP 支持";
      treeNode43.Checked = true;
      treeNode43.Name = "节点15";
      treeNode43.Text = "启用集成 Windows 验证*";
      treeNode44.Name = "节点16";
      treeNode44.Text = "启用增强保护模式*";
      treeNode45.Name = "节点17";
      treeNode45.Text = "使用 SSL 3.0";
      treeNode46.Checked = true;
      treeNode46.Name = "节点18";
      treeNode46.Text = "使用 TLS 1.0";
      treeNode47.Checked = true;
      treeNode47.Name = "节点19";
      treeNode47.Text = "使用 TLS 1.1";
      treeNode48.Checked = true;
      treeNode48.Name = "节点20";
      treeNode48.Text = "使用 TLS 1.2";
      treeNode49.Name = "节点21";
      treeNode49.Text = "向你在Internet Explorer 中访问的站点发送\"请勿跟踪\"请求*";
      treeNode50.Name = "节点23";
      treeNode50.Text = "允许活动内容在\"我的电脑\"的文件中运行*";
      treeNode51.Name = "节点24";
      treeNode51.Text = "允许来自 CD 的活动内容在\"我的电脑\"中运行*";
      treeNode52.Name = "节点25";
      treeNode52.Text = "允许运行或安装软件，即使签名无效";
      treeNode53.Name = "节点26";
      treeNode53.Text = "在安全和非安全模式之间切换时发出警告";
      treeNode54.Name = "节点27";
      treeNode54.Text = "针对增强保护模式启用 64 位进程*";
      treeNode55.Name = "节点28";
      treeNode55.Text = "阻止混合了其他内容的不安全图形";
      treeNode56.Name = "节点4";
      treeNode56.Text = "安全";
      this.tvAdvanceSetting.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode4,
            treeNode28,
            treeNode32,
            treeNode56});
      this.tvAdvanceSetting.ShowLines = false;
      this.tvAdvanceSetting.ShowPlusMinus = false;
      this.tvAdvanceSetting.ShowRootLines = false;
      this.tvAdvanceSetting.Size = new System.Drawing.Size(396, 241);
      this.tvAdvanceSetting.TabIndex = 66;
      this.tvAdvanceSetting.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.tvAdvanceSetting_DrawNode);
      // 
      // label45
      // 
      this.label45.AutoSize = true;
      this.label45.Location = new System.Drawing.Point(45, 405);
      this.label45.Name = "label45";
      this.label45.Size = new System.Drawing.Size(305, 12);
      this.label45.TabIndex = 65;
      this.label45.Text = "只有在浏览器处于无法使用的状态时，才应使用此设置。";
      // 
      // button22
      // 
      this.button22.Location = new System.Drawing.Point(263, 289);
      this.button22.Name = "button22";
      this.button22.Size = new System.Drawing.Size(157, 30);
      this.button22.TabIndex = 64;
      this.button22.Text = "还原高级设置(R)";
      this.button22.UseVisualStyleBackColor = true;
      // 
      // label44
      // 
      this.label44.AutoSize = true;
      this.label44.Location = new System.Drawing.Point(45, 357);
      this.label44.Name = "label44";
      this.label44.Size = new System.Drawing.Size(251, 12);
      this.label44.TabIndex = 63;
      this.label44.Text = "将 Internet Explorer 设置重置为默认设置。";
      // 
      // button21
      // 
      this.button21.Location = new System.Drawing.Point(320, 353);
      this.button21.Name = "button21";
      this.button21.Size = new System.Drawing.Size(100, 30);
      this.button21.TabIndex = 62;
      this.button21.Text = "重置(S)...";
      this.button21.UseVisualStyleBackColor = true;
      // 
      // groupBox22
      // 
      this.groupBox22.Location = new System.Drawing.Point(220, 334);
      this.groupBox22.Name = "groupBox22";
      this.groupBox22.Size = new System.Drawing.Size(200, 5);
      this.groupBox22.TabIndex = 54;
      this.groupBox22.TabStop = false;
      // 
      // label43
      // 
      this.label43.AutoSize = true;
      this.label43.Location = new System.Drawing.Point(20, 330);
      this.label43.Name = "label43";
      this.label43.Size = new System.Drawing.Size(167, 12);
      this.label43.TabIndex = 53;
      this.label43.Text = "重置 Internet Explorer 设置";
      // 
      // groupBox21
      // 
      this.groupBox21.Location = new System.Drawing.Point(69, 22);
      this.groupBox21.Name = "groupBox21";
      this.groupBox21.Size = new System.Drawing.Size(351, 5);
      this.groupBox21.TabIndex = 52;
      this.groupBox21.TabStop = false;
      // 
      // label42
      // 
      this.label42.AutoSize = true;
      this.label42.Location = new System.Drawing.Point(20, 18);
      this.label42.Name = "label42";
      this.label42.Size = new System.Drawing.Size(29, 12);
      this.label42.TabIndex = 51;
      this.label42.Text = "设置";
      // 
      // pnlInternet
      // 
      this.pnlInternet.Controls.Add(this.label10);
      this.pnlInternet.Controls.Add(this.label11);
      this.pnlInternet.Location = new System.Drawing.Point(17, 122);
      this.pnlInternet.Name = "pnlInternet";
      this.pnlInternet.Size = new System.Drawing.Size(314, 65);
      this.pnlInternet.TabIndex = 9;
      // 
      // pnlIntranet
      // 
      this.pnlIntranet.Controls.Add(this.label46);
      this.pnlIntranet.Controls.Add(this.label47);
      this.pnlIntranet.Location = new System.Drawing.Point(17, 122);
      this.pnlIntranet.Name = "pnlIntranet";
      this.pnlIntranet.Size = new System.Drawing.Size(314, 65);
      this.pnlIntranet.TabIndex = 10;
      // 
      // label46
      // 
      this.label46.Location = new System.Drawing.Point(16, 30);
      this.label46.Name = "label46";
      this.label46.Size = new System.Drawing.Size(285, 19);
      this.label46.TabIndex = 2;
      this.label46.Text = "该区域适用于在你的Intranet上找到的所有网站";
      // 
      // label47
      // 
      this.label47.AutoSize = true;
      this.label47.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.label47.Location = new System.Drawing.Point(16, 7);
      this.label47.Name = "label47";
      this.label47.Size = new System.Drawing.Size(61, 12);
      this.label47.TabIndex = 3;
      this.label47.Text = "Intranet";
      // 
      // pnlTrustedSite
      // 
      this.pnlTrustedSite.Controls.Add(this.label50);
      this.pnlTrustedSite.Controls.Add(this.label48);
      this.pnlTrustedSite.Controls.Add(this.label49);
      this.pnlTrustedSite.Location = new System.Drawing.Point(18, 121);
      this.pnlTrustedSite.Name = "pnlTrustedSite";
      this.pnlTrustedSite.Size = new System.Drawing.Size(314, 65);
      this.pnlTrustedSite.TabIndex = 11;
      // 
      // label48
      // 
      this.label48.Location = new System.Drawing.Point(16, 27);
      this.label48.Name = "label48";
      this.label48.Size = new System.Drawing.Size(295, 20);
      this.label48.TabIndex = 2;
      this.label48.Text = "该区域包含你确信不会损害你的计算机或文件的网站。";
      // 
      // label49
      // 
      this.label49.AutoSize = true;
      this.label49.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.label49.Location = new System.Drawing.Point(16, 7);
      this.label49.Name = "label49";
      this.label49.Size = new System.Drawing.Size(83, 12);
      this.label49.TabIndex = 3;
      this.label49.Text = "受信任的站点";
      // 
      // label50
      // 
      this.label50.Location = new System.Drawing.Point(16, 47);
      this.label50.Name = "label50";
      this.label50.Size = new System.Drawing.Size(295, 20);
      this.label50.TabIndex = 4;
      this.label50.Text = "该区域中有网站。";
      // 
      // pnlRestrictedSite
      // 
      this.pnlRestrictedSite.Controls.Add(this.label51);
      this.pnlRestrictedSite.Controls.Add(this.label52);
      this.pnlRestrictedSite.Controls.Add(this.label53);
      this.pnlRestrictedSite.Location = new System.Drawing.Point(17, 121);
      this.pnlRestrictedSite.Name = "pnlRestrictedSite";
      this.pnlRestrictedSite.Size = new System.Drawing.Size(314, 65);
      this.pnlRestrictedSite.TabIndex = 12;
      // 
      // label51
      // 
      this.label51.Location = new System.Drawing.Point(16, 47);
      this.label51.Name = "label51";
      this.label51.Size = new System.Drawing.Size(295, 20);
      this.label51.TabIndex = 4;
      this.label51.Text = "该区域中无网站。";
      // 
      // label52
      // 
      this.label52.Location = new System.Drawing.Point(16, 27);
      this.label52.Name = "label52";
      this.label52.Size = new System.Drawing.Size(295, 20);
      this.label52.TabIndex = 2;
      this.label52.Text = "该区域适用于可能会损害你的计算机或文件的网站。";
      // 
      // label53
      // 
      this.label53.AutoSize = true;
      this.label53.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.label53.Location = new System.Drawing.Point(16, 7);
      this.label53.Name = "label53";
      this.label53.Size = new System.Drawing.Size(83, 12);
      this.label53.TabIndex = 3;
      this.label53.Text = "受限制的站点";
      // 
      // pnlInternetSecurityLevel
      // 
      this.pnlInternetSecurityLevel.Controls.Add(this.trackBarInternet);
      this.pnlInternetSecurityLevel.Location = new System.Drawing.Point(20, 45);
      this.pnlInternetSecurityLevel.Name = "pnlInternetSecurityLevel";
      this.pnlInternetSecurityLevel.Size = new System.Drawing.Size(67, 154);
      this.pnlInternetSecurityLevel.TabIndex = 8;
      // 
      // label54
      // 
      this.label54.AutoSize = true;
      this.label54.Location = new System.Drawing.Point(138, 29);
      this.label54.Name = "label54";
      this.label54.Size = new System.Drawing.Size(41, 12);
      this.label54.TabIndex = 9;
      this.label54.Text = "中到高";
      // 
      // pnlIntranetSecurityLevel
      // 
      this.pnlIntranetSecurityLevel.Controls.Add(this.trackBarIntranet);
      this.pnlIntranetSecurityLevel.Location = new System.Drawing.Point(20, 45);
      this.pnlIntranetSecurityLevel.Name = "pnlIntranetSecurityLevel";
      this.pnlIntranetSecurityLevel.Size = new System.Drawing.Size(67, 154);
      this.pnlIntranetSecurityLevel.TabIndex = 9;
      // 
      // trackBarIntranet
      // 
      this.trackBarIntranet.LargeChange = 1;
      this.trackBarIntranet.Location = new System.Drawing.Point(11, 14);
      this.trackBarIntranet.Maximum = 4;
      this.trackBarIntranet.Name = "trackBarIntranet";
      this.trackBarIntranet.Orientation = System.Windows.Forms.Orientation.Vertical;
      this.trackBarIntranet.Size = new System.Drawing.Size(45, 125);
      this.trackBarIntranet.TabIndex = 2;
      this.trackBarIntranet.TickStyle = System.Windows.Forms.TickStyle.Both;
      this.trackBarIntranet.Value = 1;
      // 
      // pnlTrustedSiteSecurityLevel
      // 
      this.pnlTrustedSiteSecurityLevel.Controls.Add(this.trackBarTrusted);
      this.pnlTrustedSiteSecurityLevel.Location = new System.Drawing.Point(20, 45);
      this.pnlTrustedSiteSecurityLevel.Name = "pnlTrustedSiteSecurityLevel";
      this.pnlTrustedSiteSecurityLevel.Size = new System.Drawing.Size(67, 154);
      this.pnlTrustedSiteSecurityLevel.TabIndex = 10;
      // 
      // trackBarTrusted
      // 
      this.trackBarTrusted.LargeChange = 1;
      this.trackBarTrusted.Location = new System.Drawing.Point(11, 14);
      this.trackBarTrusted.Maximum = 4;
      this.trackBarTrusted.Name = "trackBarTrusted";
      this.trackBarTrusted.Orientation = System.Windows.Forms.Orientation.Vertical;
      this.trackBarTrusted.Size = new System.Drawing.Size(45, 125);
      this.trackBarTrusted.TabIndex = 2;
      this.trackBarTrusted.TickStyle = System.Windows.Forms.TickStyle.Both;
      this.trackBarTrusted.Value = 1;
      // 
      // pnlRestrictedSiteSecurityLevel
      // 
      this.pnlRestrictedSiteSecurityLevel.Controls.Add(this.trackBarRestricted);
      this.pnlRestrictedSiteSecurityLevel.Location = new System.Drawing.Point(20, 45);
      this.pnlRestrictedSiteSecurityLevel.Name = "pnlRestrictedSiteSecurityLevel";
      this.pnlRestrictedSiteSecurityLevel.Size = new System.Drawing.Size(67, 154);
      this.pnlRestrictedSiteSecurityLevel.TabIndex = 11;
      // 
      // trackBarRestricted
      // 
      this.trackBarRestricted.Enabled = false;
      this.trackBarRestricted.LargeChange = 1;
      this.trackBarRestricted.Location = new System.Drawing.Point(11, 14);
      this.trackBarRestricted.Maximum = 4;
      this.trackBarRestricted.Name = "trackBarRestricted";
      this.trackBarRestricted.Orientation = System.Windows.Forms.Orientation.Vertical;
      this.trackBarRestricted.Size = new System.Drawing.Size(45, 125);
      this.trackBarRestricted.TabIndex = 2;
      this.trackBarRestricted.TickStyle = System.Windows.Forms.TickStyle.Both;
      this.trackBarRestricted.Value = 4;
      // 
      // securityLevelInfoCtl1
      // 
      this.securityLevelInfoCtl1.Location = new System.Drawing.Point(117, 44);
      this.securityLevelInfoCtl1.Name = "securityLevelInfoCtl1";
      this.securityLevelInfoCtl1.Size = new System.Drawing.Size(257, 154);
      this.securityLevelInfoCtl1.TabIndex = 10;
      // 
      // InternetOptionsDlg
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(463, 572);
      this.Controls.Add(this.tabControl1);
      this.Controls.Add(this.flowLayoutPanel1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "InternetOptionsDlg";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Internet 选项";
      this.Load += new System.EventHandler(this.InternetOptionsDlg_Load);
      this.flowLayoutPanel1.ResumeLayout(false);
      this.tabControl1.ResumeLayout(false);
      this.tabPage1.ResumeLayout(false);
      this.tabPage1.PerformLayout();
      this.tabPage2.ResumeLayout(false);
      this.tabPage2.PerformLayout();
      this.groupBox6.ResumeLayout(false);
      this.groupBox6.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarInternet)).EndInit();
      this.tabPage3.ResumeLayout(false);
      this.tabPage3.PerformLayout();
      this.tabPage4.ResumeLayout(false);
      this.tabPage4.PerformLayout();
      this.tabPage5.ResumeLayout(false);
      this.tabPage5.PerformLayout();
      this.tabPage6.ResumeLayout(false);
      this.tabPage6.PerformLayout();
      this.tabPage7.ResumeLayout(false);
      this.tabPage7.PerformLayout();
      this.pnlInternet.ResumeLayout(false);
      this.pnlInternet.PerformLayout();
      this.pnlIntranet.ResumeLayout(false);
      this.pnlIntranet.PerformLayout();
      this.pnlTrustedSite.ResumeLayout(false);
      this.pnlTrustedSite.PerformLayout();
      this.pnlRestrictedSite.ResumeLayout(false);
      this.pnlRestrictedSite.PerformLayout();
      this.pnlInternetSecurityLevel.ResumeLayout(false);
      this.pnlInternetSecurityLevel.PerformLayout();
      this.pnlIntranetSecurityLevel.ResumeLayout(false);
      this.pnlIntranetSecurityLevel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarIntranet)).EndInit();
      this.pnlTrustedSiteSecurityLevel.ResumeLayout(false);
      this.pnlTrustedSiteSecurityLevel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarTrusted)).EndInit();
      this.pnlRestrictedSiteSecurityLevel.ResumeLayout(false);
      this.pnlRestrictedSiteSecurityLevel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarRestricted)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.Button btnOK;
    private System.Windows.Forms.TabControl tabControl1;
    private System.Windows.Forms.TabPage tabPage1;
    private System.Windows.Forms.TabPage tabPage2;
    private System.Windows.Forms.TabPage tabPage3;
    private System.Windows.Forms.TabPage tabPage4;
    private System.Windows.Forms.TabPage tabPage5;
    private System.Windows.Forms.TabPage tabPage6;
    private System.Windows.Forms.TabPage tabPage7;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.TextBox tbHomePage;
    private System.Windows.Forms.Button btnUseNewTabPage;
    private System.Windows.Forms.Button btnUseDefault;
    private System.Windows.Forms.Button btnUseCurrentPage;
    private System.Windows.Forms.RadioButton rdHomePage;
    private System.Windows.Forms.RadioButton rdLastLabelPage;
    private System.Windows.Forms.GroupBox groupBox2;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.GroupBox groupBox4;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.GroupBox groupBox3;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.CheckBox chbDelHistoryWhenQuit;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.Button btnGeneralDel;
    private System.Windows.Forms.Button btnGeneralSetting;
    private System.Windows.Forms.Button btnTabPage;
    private System.Windows.Forms.Button btnLanguage;
    private System.Windows.Forms.Button btnFont;
    private System.Windows.Forms.Button btnAuxFunc;
    private System.Windows.Forms.Button btnColor;
    private System.Windows.Forms.GroupBox groupBox5;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.Label label9;
    private System.Windows.Forms.ListView lvRegionSecurity;
    private System.Windows.Forms.ImageList imgListSecurity;
    private System.Windows.Forms.Label label11;
    private System.Windows.Forms.Label label10;
    private System.Windows.Forms.Button button1;
    private System.Windows.Forms.GroupBox groupBox6;
    private System.Windows.Forms.Label label12;
    private System.Windows.Forms.TrackBar trackBarInternet;
    private System.Windows.Forms.CheckBox chkProtectMode;
    private System.Windows.Forms.Button button3;
    private System.Windows.Forms.Button button2;
    private System.Windows.Forms.GroupBox groupBox7;
    private System.Windows.Forms.Label label17;
    private System.Windows.Forms.GroupBox groupBox10;
    private System.Windows.Forms.Label label20;
    private System.Windows.Forms.GroupBox groupBox9;
    private System.Windows.Forms.Label label19;
    private System.Windows.Forms.GroupBox groupBox8;
    private System.Windows.Forms.Label label18;
    private System.Windows.Forms.Button button5;
    private System.Windows.Forms.Button button4;
    private System.Windows.Forms.Button button6;
    private System.Windows.Forms.Button button7;
    private System.Windows.Forms.CheckBox chbNotAllowYourPosition;
    private System.Windows.Forms.CheckBox chbInPrivateDisableExt;
    private System.Windows.Forms.CheckBox chbEnablePopWindow;
    private System.Windows.Forms.Button button8;
    private System.Windows.Forms.Button button10;
    private System.Windows.Forms.Button button11;
    private System.Windows.Forms.GroupBox groupBox12;
    private System.Windows.Forms.Label label22;
    private System.Windows.Forms.GroupBox groupBox13;
    private System.Windows.Forms.Label label23;
    private System.Windows.Forms.GroupBox groupBox14;
    private System.Windows.Forms.Label label24;
    private System.Windows.Forms.Button button9;
    private System.Windows.Forms.Label label25;
    private System.Windows.Forms.Label label21;
    private System.Windows.Forms.Label label26;
    private System.Windows.Forms.Button button12;
    private System.Windows.Forms.Label label27;
    private System.Windows.Forms.Button button13;
    private System.Windows.Forms.Button button15;
    private System.Windows.Forms.Button button14;
    private System.Windows.Forms.GroupBox groupBox15;
    private System.Windows.Forms.Label label29;
    private System.Windows.Forms.GroupBox groupBox11;
    private System.Windows.Forms.Label label28;
    private System.Windows.Forms.Button button17;
    private System.Windows.Forms.Button button16;
    private System.Windows.Forms.ListBox listBox1;
    private System.Windows.Forms.Label label30;
    private System.Windows.Forms.GroupBox groupBox20;
    private System.Windows.Forms.Label label35;
    private System.Windows.Forms.GroupBox groupBox19;
    private System.Windows.Forms.Label label34;
    private System.Windows.Forms.GroupBox groupBox18;
    private System.Windows.Forms.Label label33;
    private System.Windows.Forms.GroupBox groupBox17;
    private System.Windows.Forms.Label label32;
    private System.Windows.Forms.GroupBox groupBox16;
    private System.Windows.Forms.Label label31;
    private System.Windows.Forms.ComboBox cmbOpenLinkType;
    private System.Windows.Forms.Label label36;
    private System.Windows.Forms.Label label37;
    private System.Windows.Forms.Button button18;
    private System.Windows.Forms.Label label38;
    private System.Windows.Forms.ComboBox cmbHtmlEditor;
    private System.Windows.Forms.Label label39;
    private System.Windows.Forms.Button button19;
    private System.Windows.Forms.Label label40;
    private System.Windows.Forms.Button button20;
    private System.Windows.Forms.Label label41;
    private System.Windows.Forms.Label label44;
    private System.Windows.Forms.Button button21;
    private System.Windows.Forms.GroupBox groupBox22;
    private System.Windows.Forms.Label label43;
    private System.Windows.Forms.GroupBox groupBox21;
    private System.Windows.Forms.Label label42;
    private System.Windows.Forms.Button button22;
    private System.Windows.Forms.Label label45;
    private System.Windows.Forms.TreeView tvAdvanceSetting;
    private System.Windows.Forms.Button btnApply;
    private System.Windows.Forms.Panel pnlInternet;
    private System.Windows.Forms.Panel pnlIntranet;
    private System.Windows.Forms.Label label46;
    private System.Windows.Forms.Label label47;
    private System.Windows.Forms.Panel pnlTrustedSite;
    private System.Windows.Forms.Label label48;
    private System.Windows.Forms.Label label49;
    private System.Windows.Forms.Label label50;
    private System.Windows.Forms.Panel pnlRestrictedSite;
    private System.Windows.Forms.Label label51;
    private System.Windows.Forms.Label label52;
    private System.Windows.Forms.Label label53;
    private System.Windows.Forms.Label label54;
    private System.Windows.Forms.Panel pnlInternetSecurityLevel;
    private SecurityLevelInfoCtl securityLevelInfoCtl1;
    private System.Windows.Forms.Panel pnlTrustedSiteSecurityLevel;
    private System.Windows.Forms.TrackBar trackBarTrusted;
    private System.Windows.Forms.Panel pnlIntranetSecurityLevel;
    private System.Windows.Forms.TrackBar trackBarIntranet;
    private System.Windows.Forms.Panel pnlRestrictedSiteSecurityLevel;
    private System.Windows.Forms.TrackBar trackBarRestricted;
  }
}
