using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using TALVEVEX.DorsaLin.BasicOperAndNet.FindParse.OsSimulXml;
using TALVEVEX.DorsaLin.BasicOperAndNet.FindParse.Utils;
using TALVEVEX.NIT.IESimulator.BLL;
using TALVEVEX.NIT.IESimulator.Model;
using Xunit;

namespace WELSAVIO.Tests.IESimulator
{
    /// <summary>
    /// J32: the IE simulator's settings store (IECommonBLL over IECommonDAO) on a file made here.
    /// </summary>
    // Beside InternetOptionsDlgTests: both set the simulator's settings file.
    [Collection("ProgramProbe")]
    public class IESimulatorStoreTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "iesim-" + Guid.NewGuid().ToString("N"));
        private readonly IECommonBLL bll = new IECommonBLL();

        public IESimulatorStoreTests()
        {
            Directory.CreateDirectory(dir);
            IESimulatorConst.IESimultFullPathFile = Path.Combine(dir, IESimulatorConst.XmlFileName);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        private static CommonModel Item(string sid, string url = null)
        {
            var cm = new CommonModel { Level2NodeName = IESimulatorConst.BrowseHistory, Level3NodeName = IESimulatorConst.BrowseItem, SID = sid, Name = "网页" + sid };
            if (url != null)
            {
                cm.AddNodePropKv(new NodeKeyValue("Url", url));
            }
            return cm;
        }

        private static CommonModel General(string homePage)
        {
            var cm = new CommonModel { Level2NodeName = IESimulatorConst.IEOptions, Level3NodeName = IESimulatorConst.InternetOptionsGeneral };
            cm.AddNodePropKv(new NodeKeyValue("HomePageUrl", homePage));
            return cm;
        }

        [Fact]
        public void Store_AddUpdateLoadDeleteAndUpdateBySid()
        {
            Assert.Equal(1, bll.AddSettingXml(Item("1", "http://a.example/")));
            Assert.Equal(1, bll.AddSettingXml(Item("2", "http://b.example/")));
            Assert.Equal(1, bll.UpdateSettingXmlBySID(Item("2", "http://c.example/")));
            Assert.Equal(1, bll.DeleteModelNodeBySID(Item("1")));
            Assert.Equal(1, bll.UpdateSettingXml(General("http://home.example/")));

            var items = bll.LoadAllXmlNodes(Item(null));
            Assert.Equal(new[] { "2" }, items.Select(i => i.SID));
            Assert.Equal("网页2", items[0].Name);
            Assert.Equal("http://c.example/", items[0].GetNodePropVal("Url"));
            Assert.Equal("http://home.example/", bll.LoadXmlNode(General("")).GetNodePropVal("HomePageUrl"));

            var root = XElement.Load(IESimulatorConst.IESimultFullPathFile);
            Assert.Equal("WinIE", root.Name.LocalName);
            Assert.Single(root.Element("BrowseHistory").Elements("BrowseItem"));
            Assert.Single(root.Element("IEOptions").Elements("InternetOptionsGeneral"));
        }

        [Fact]
        public void Store_SettingsNodeStaysOne_UnknownSidAdds_DuplicateContentSkipped_MissingGivesNullOrZero()
        {
            Assert.Null(bll.LoadXmlNode(General("")));
            Assert.Equal(0, bll.DeleteModelNodeBySID(Item("9")));

            bll.UpdateSettingXml(General("http://a.example/"));
            bll.UpdateSettingXml(General("http://b.example/"));
            var general = bll.LoadAllXmlNodes(General(""));
            Assert.Equal("http://b.example/", general.Single().GetNodePropVal("HomePageUrl"));

            Assert.Equal(1, bll.UpdateSettingXmlBySID(Item("1", "http://a.example/")));
            Assert.Equal(1, bll.UpdateSettingXmlBySID(Item("2", "http://b.example/")));
            Assert.Equal(0, bll.DeleteModelNodeBySID(Item("9")));

            var same = new[] { new NodeKeyValue("Url", "HTTP://A.example/ ") };
            Assert.Equal(0, bll.AddOsSettingXml(Item("3", "http://a.example/"), same.ToList()));
            Assert.Equal(1, bll.AddOsSettingXml(Item("3", "http://c.example/"), new[] { new NodeKeyValue("Url", "http://c.example/") }.ToList()));
            Assert.Equal(new[] { "1", "2", "3" }, bll.LoadAllXmlNodes(Item(null)).Select(i => i.SID));
        }
    }
}
