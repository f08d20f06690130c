// Opens the IE simulator's Internet Options dialog on the settings file named on the command line
// (default IESimult.data in the current folder; made when missing). OK and Apply write the file.
// Usage: mono IESimulator.exe [settings file] [current page address]
using System;
using System.IO;
using System.Windows.Forms;
using TALVEVEX.DorsaLin.BasicOperAndNet.FindParse.Utils;
using TALVEVEX.NIT.IESimulator.InternetOptions;

static class Program {
  [STAThread]
  static void Main(string[] args) {
    IESimulatorConst.IESimultFullPathFile = Path.GetFullPath(args.Length > 0 ? args[0] : IESimulatorConst.XmlFileName);
    Application.EnableVisualStyles();
    Application.Run(new InternetOptionsDlg { CurrentIEAddress = args.Length > 1 ? args[1] : "about:blank" });
  }
}
